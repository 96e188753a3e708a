/*
 * Deletes direction-adjustment rows of a job through HQL and reads them back through the inherited
 * predicate lookup. A missing or empty result is reported as NOT_FOUND.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.DAO;
using GalviRio.NDBHelper.SqlStatement.Columns;
using GalviRio.NDBHelper.SqlStatement.ColumnsReflection;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// N3-D数据库A方向观测水平角方向平差信息表数据表Service类
    /// </summary>
    public class FreenetdiradjustinfoService : Base.Service.GenericService<Freenetdiradjustinfo, int>, IFreenetdiradjustinfoService
    {
        /// <summary>
        /// The job code is escaped and the ExecuteHql result is returned unchanged.
        /// </summary>
        public IVo<object> DeleteByJobCode(string jobCode)
        {
            string sql = "delete Freenetdiradjustinfo f where f.FRAJobCode =  '" + SqlValue.Escape(jobCode) + "'";
            return this.ExecuteHql(sql);
        }
        /// <summary>
        /// Only FRAJobCode is named as a condition, so every row of the job is matched.
        /// </summary>
        public IVo<object> FindByJobCode(string jobCode)
        {
            Freenetdiradjustinfo predicate = new Freenetdiradjustinfo();
            predicate.FRAJobCode = jobCode;

            List<string> propName = new List<string>();
            propName.Add("FRAJobCode");
            List<string> list = PropetiesTools.GetObjectPropertiesName(predicate, propName);

            IList<Freenetdiradjustinfo> ilist = this.FindAll(predicate, list);

            // A null or empty list switches the SUCCESS result to NOT_FOUND with a message asking
            // for the quality check to be run.
            IVo<object> ivo = this.CreateGenericVo(Code.SUCCESS, ilist);
            if (ilist == null || ilist.Count == 0)
            {
                ivo.Code = Code.NOT_FOUND;
                ivo.Msg = "未查询到当前作业自由网方向观测平差数据，请确认已经进行数据质量检核！";
            }
            return ivo;
        }
    }
}
