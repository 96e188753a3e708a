/*
 * Reads the rows of one job from a table following the same sleeperoutgeoinfo_ plus line code
 * pattern, but maps the columns by name onto SleeperoutgeoinfoTL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.DynDataModel;
using NHibernate;
using GalviRio.NDBHelper.Base.Vo;
using NHibernate.Transform;

namespace GalviRio.NDBHelper.DynDataService.Impl
{
    /// <summary>
    /// 枕木外观搭接限差统计表
    /// </summary>
    public class SleeperoutgeoinfoTLService:DynDataGenericService<SleeperoutgeoinfoTL, int>, ISleeperoutgeoinfoTLService
    {
        /// <summary>
        /// 根据作业编号查询结构
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回执行结果</returns>
        public IVo<Object> FindByJobCode(string lineCode, string jobCode)
        {
            // SleeperDK is the only sort key, so rows sharing a mileage come back in whatever
            // order the database returns them.
            string sql = " SELECT * from sleeperoutgeoinfo_" + lineCode + "  s where s.JobCode =:jobCode order by  SleeperDK asc";
            ISQLQuery query = this.GetCurrentSession().CreateSQLQuery(sql);
            // The job code is bound as a named parameter rather than spliced into the SQL text;
            // only the line code is concatenated into it.
            query.SetString("jobCode", jobCode);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(SleeperoutgeoinfoTL)));
            IList<SleeperoutgeoinfoTL> lsit = query.List<SleeperoutgeoinfoTL>();
            // No rows gives NOT_FOUND with null data and a message. Otherwise SUCCESS carries the
            // list and a message with its count.
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到" + lsit.Count.ToString() + "条数据！";
            return vo1;
        }

    }
}
