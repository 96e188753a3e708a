/*
 * Deletes all adjustment rows of one job code through an HQL statement whose literal is escaped by
 * SqlValue.Escape.
 */
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库H自由网水准测量高差数单次高差（往返测）
    /// </summary>
    public class FreedifheightadjustinfoService : Base.Service.GenericService<Freedifheightadjustinfo, int>, IFreedifheightadjustinfoService
    {
        /// <summary>
        /// The ExecuteHql result is passed back unchanged, with no message added.
        /// </summary>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            string sql = "delete Freedifheightadjustinfo a where a.ADHJobCode =  '" + SqlValue.Escape(jobCode) + "'";
            return this.ExecuteHql(sql);
        }
    }
}
