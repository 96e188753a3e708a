/*
 * Runs raw SQL queries for CPIII point rows in a per-line table named railcpiiipinfo_ followed by
 * the filtered line code, and wraps the mapped Railcpiiipinfo list in an IVo result. Both finders
 * build the table name through SafeTableSuffix, bind caller values as named parameters and sort by
 * CP3D_DK ascending. When nothing matches they return NOT_FOUND with null data; otherwise they
 * return SUCCESS with the list and a message giving its count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;

namespace GalviRio.NDBHelper.DynDataService.Impl
{
    public class RailcpiiipinfoService:DynDataGenericService<GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo, int>, GalviRio.NDBHelper.DynDataService.Interface.IRailcpiiipinfoService, IService<GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo, int>
    {
        /// <summary>
        /// 根据点名获取对应的CPIII点信息
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="unitNames">点名列表</param>
        /// <returns></returns>
        public IVo<Object> FindByUniqNames(String lineCode, List<String> unitNames)
        {
            // Builds one LIKE clause per name and joins them with OR, so a row matches if its
            // CP3D_UniqName contains any of the names; unitNames must not be null. Example:
            // ["A","B"] gives (s.CP3D_UniqName like :uniqName0 OR s.CP3D_UniqName like
            // :uniqName1), bound to %A% and %B%.
            List<String> conditions = new List<String>();
            for (int i = 0; i < unitNames.Count; i++)
            {
                conditions.Add("s.CP3D_UniqName like :uniqName" + i);
            }
            // With an empty list the filter becomes like '%%', which matches every row whose
            // CP3D_UniqName is not null.
            if (conditions.Count < 1)
            {
                conditions.Add("s.CP3D_UniqName like '%%'");
            }
            String uniqNamesStr = String.Join(" OR ", conditions);
            uniqNamesStr = "  (" + uniqNamesStr + ")";
            String strSqlQuery = " SELECT * from railcpiiipinfo_" + SafeTableSuffix(lineCode) + "  s where " +uniqNamesStr+ "  order by   s.CP3D_DK asc";
            var query = base.GetCurrentSession().CreateSQLQuery(strSqlQuery);
            // Binds the parameters in the same index order as the clauses above, wrapping each
            // name in % so it matches as a substring.
            for (int i = 0; i < unitNames.Count; i++)
            {
                query.SetString("uniqName" + i, "%" + unitNames[i] + "%");
            }
            // AliasToBean fills one Railcpiiipinfo per row by matching each result column name to
            // the property of that name.
            var lstRailcpiiipinfos = query.SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo))).List<GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo>();
            if (lstRailcpiiipinfos == null || lstRailcpiiipinfos.Count< 1)
            {
                IVo<Object> vo1 = base.CreateGenericVo(Code.NOT_FOUND, null);
                vo1.Msg = "未查询到对应的CPIII点数据信息！";
                return vo1;
            }

            IVo<Object> vo = base.CreateGenericVo(Code.SUCCESS, lstRailcpiiipinfos);
            vo.Msg = "查询数据成果，共查询到" + lstRailcpiiipinfos.Count.ToString() + "条数据！";
            return vo;
        }

        /// <summary>
        /// 根据里程范围对应的CPIII点数据
        /// </summary>
        /// <param name="lineCode">线路编号</param>
        /// <param name="startDK">开始里程</param>
        /// <param name="endDK">结束里程</param>
        /// <returns></returns>
        public IVo<Object> FindByChainageRange(String lineCode, double startDK, double endDK)
        {

            // Both bounds are inclusive, so for 100 and 200 the rows at exactly 100 and 200 are
            // returned; a start above the end matches nothing and yields NOT_FOUND.
            String strSqlQuery = " SELECT * from railcpiiipinfo_" + SafeTableSuffix(lineCode) + "  s where s.CP3D_DK>= :startDK And s.CP3D_DK <= :endDK  order by  CP3D_DK asc";
            var lstRailcpiiipinfos = base.GetCurrentSession().CreateSQLQuery(strSqlQuery).SetDouble("startDK", startDK).SetDouble("endDK", endDK).SetResultTransformer(NHibernate.Transform.Transformers.AliasToBean(typeof(GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo))).List<GalviRio.NDBHelper.DynDataModel.Railcpiiipinfo>();
            if (lstRailcpiiipinfos == null || lstRailcpiiipinfos.Count < 1)
            {
                IVo<Object> vo1 = base.CreateGenericVo(Code.NOT_FOUND, null);
                vo1.Msg = "未查询到对应的CPIII点数据信息！";
                return vo1;
            }

            IVo<Object> vo = base.CreateGenericVo(Code.SUCCESS, lstRailcpiiipinfos);
            vo.Msg = "查询数据成果，共查询到" + lstRailcpiiipinfos.Count.ToString() + "条数据！";
            return vo;
        }

        /// <summary>
        /// 只保留表名后缀中的字母、数字和下划线
        /// </summary>
        internal static String SafeTableSuffix(String lineCode)
        {
            // Keeps only letters, digits and underscores and treats null as empty: "L-01 A"
            // becomes "L01A", and null leaves the bare table name railcpiiipinfo_.
            return new String((lineCode ?? String.Empty).Where(c => Char.IsLetterOrDigit(c) || c == '_').ToArray());
        }
    }
}
