/*
 * Reads the rows of one job from the per-line table sleeperoutgeoinfo_ plus the line code. The job
 * code is bound as a named parameter, and columns are mapped onto Sleeperoutgeoinfo by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.DynDataService.Interface;
using GalviRio.NDBHelper.Model;
using NHibernate;
using GalviRio.NDBHelper.Base.Vo;
using NHibernate.Transform;

namespace GalviRio.NDBHelper.DynDataService.Impl
{
    /// <summary>
    /// 轨枕外观搭接限差统计表
    /// </summary>
    public class SleeperoutgeoinfoService : DynDataGenericService<Sleeperoutgeoinfo, int>, ISleeperoutgeoinfoService
    {
        /// <summary>
        /// 根据作业编号查询结构
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="jobCode">作业编码</param>
        /// <returns>返回执行结果</returns>
        public IVo<Object> FindByJobCode(string lineCode, string jobCode)
        {
            // Rows are sorted by SleeperDK, and rows at the same mileage by PointName, so their
            // order is repeatable.
            string sql = " SELECT * from sleeperoutgeoinfo_" + lineCode + "  s where s.JobCode =:jobCode order by  SleeperDK asc, PointName";
            ISQLQuery query = this.GetCurrentSession().CreateSQLQuery(sql);
            query.SetString("jobCode", jobCode);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(Sleeperoutgeoinfo)));
            IList<Sleeperoutgeoinfo> lsit = query.List<Sleeperoutgeoinfo>();
            // An empty result becomes NOT_FOUND with null data. Otherwise the list is returned
            // with SUCCESS and a message giving the row count.
            if (lsit == null || lsit.Count < 1)
            {
                IVo<Object> vo = this.CreateGenericVo(Code.NOT_FOUND, null);
                vo.Msg = "未查询到对应的点数据信息！";
                return vo;
            }

            IVo<Object> vo1 = this.CreateGenericVo(Code.SUCCESS, lsit);
            vo1.Msg = "查询数据成果，共查询到"+lsit.Count.ToString()+"条数据！";
            return vo1;
        }

       


    }
}
