/*
 * Deletes all height-adjustment rows of one job code through HQL, escaping the job code first.
 */
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库G自由网水准测量高差平差报告
    /// </summary>
    public class FreeheightadjustinfoService : Base.Service.GenericService<Freeheightadjustinfo, int>, IFreeheightadjustinfoService
    {
        /// <summary>
        /// The ExecuteHql result is passed back unchanged, with no message added.
        /// </summary>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            string sql = "delete Freeheightadjustinfo a where a.APHJobCode =  '" + SqlValue.Escape(jobCode) + "'";
            return this.ExecuteHql(sql);
        }
    }
}
