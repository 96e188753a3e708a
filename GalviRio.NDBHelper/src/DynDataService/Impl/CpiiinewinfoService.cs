/*
 * Reads CPIII point rows from a per-line table named cpiiinewinfo_ followed by whatever
 * RailcpiiipinfoService.SafeTableSuffix returns for the line code. Both queries are raw SQL sorted
 * by CP3D_GTDK ascending, and their columns are mapped onto Cpiiinewinfo by name. The resulting
 * list is wrapped in an IVo: SUCCESS with the rows and a count message, or NOT_FOUND with null
 * data and a message when nothing matches.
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
    /// CPIII统一建库数据服务
    /// </summary>
    public class CpiiinewinfoService : DynDataGenericService<Cpiiinewinfo, int>, ICpiiinewinfoService
    {
        /// <summary>
        ///  根据单元号得到所以点的值
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="spliteList">单元号编码结构</param>
        /// <returns>返回数据</returns>
        public IVo<Object> GetByCpiiiSpliteIds(string lineCode, List<int> spliteList)
        {
            // Each split number is quoted and then joined, so [3, 5] becomes '3','5' inside IN
            // (...). An empty list yields IN ('').
            string strids = "'" + string.Join("','", spliteList) + "'";
            string sql = " SELECT * from cpiiinewinfo_" + RailcpiiipinfoService.SafeTableSuffix(lineCode) + "  s where s.CP3D_SplitNo In(" + strids + ") order by  CP3D_GTDK asc";
            IQuery query = this.GetCurrentSession()
                .CreateSQLQuery(sql);
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(Cpiiinewinfo)));
            IList<Cpiiinewinfo> lsit = query.List<Cpiiinewinfo>();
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

        /// <summary>
        /// 根据线路编号和线别得到CPIII点
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="travelType"></param>
        /// <returns></returns>
        public IVo<Object> GetByLineCodeAndTravelType(string lineCode, string travelType)
        {
            string whereSql = "";
            // Only the exact values "L" or "R" add a filter on CP3D_PointTravel. Any other value,
            // null included, leaves the query returning every row of the line's table.
            if (travelType == "L" || travelType == "R")
            {
                whereSql += " Where CP3D_PointTravel = :travelType ";
            }
            string sql = " SELECT * from cpiiinewinfo_" + RailcpiiipinfoService.SafeTableSuffix(lineCode) + whereSql + " order by  CP3D_GTDK asc";
            IQuery query = this.GetCurrentSession()
                .CreateSQLQuery(sql);
            // The where text is non-empty only when the filter was added above, so the named
            // parameter is bound only when its placeholder is actually in the SQL.
            if (whereSql.Length > 1)
            {
                query.SetParameter("travelType", travelType);
            }
            query.SetResultTransformer(new AliasToBeanResultTransformer(typeof(Cpiiinewinfo)));
            IList<Cpiiinewinfo> lsit = query.List<Cpiiinewinfo>();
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
