/*
 * Deletes all observation rows of one job code through HQL, escaping the job code with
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
    /// 自由网水准测量高差数单次高差（往返测）
    /// </summary>
    public class FreedifheightobsinfoService : Base.Service.GenericService<Freedifheightobsinfo, int>, IFreedifheightobsinfoService
    {
        /// <summary>
        /// The ExecuteHql result is passed back unchanged, with no message added.
        /// </summary>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            string sql = "delete Freedifheightobsinfo a where a.DHOJobCode =  '" + SqlValue.Escape(jobCode) + "'";
            return this.ExecuteHql(sql);
        }
    }
}
