using System;
using System.Collections.Generic;
using System.Globalization;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    public class GradientinfoService : GenericService<Gradientinfo, int>, IGradientinfoService
    {    
        /// <summary>
        /// Returns all gradient records for a line. An empty result is reported as NOT_FOUND with
        /// the adjustment-basis message.
        /// </summary>
        public IVo<Object> FindByLineCode(string lineCode)
        {
            Gradientinfo query = new Gradientinfo();
            query.GARailWayNo = lineCode;
            List<string> properties = new List<string>();
            properties.Add("GARailWayNo");

            IList<string> propertyNames = PropetiesTools.GetObjectPropertiesName(query, properties);

            IList<Gradientinfo> items = FindAll(query, propertyNames);
            IVo<Object> vo = CreateGenericVo(Code.SUCCESS, items);
            if (items == null || items.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到当前测站的平差基础信息，请确认已经进行数据质量检核！";
            }
            return vo;
        }

        /// <summary>
        /// Selects grade change points from the greatest one at or below startDk up to the least
        /// one at or above endDk. Both ends are included, so the grades around the range are
        /// covered. The two subqueries are restricted to the same line code.
        /// </summary>
        public IVo<Object> FindByLineCodeAndChainage(String lineCode, Decimal startDk, Decimal endDk)
        {
            String strSql = @" SELECT *from gradientinfo  s where s.GA_3PerfortationDK >= (select max(GA_3PerfortationDK) from gradientinfo   where GA_3PerfortationDK <=" + startDk.ToString(CultureInfo.InvariantCulture) + " and GA_RailWayNo ='" + EscapeSqlValue(lineCode) + "'"
                    + ") and  s.GA_3PerfortationDK <=(select min(GA_3PerfortationDK) from gradientinfo   where GA_3PerfortationDK >=" + endDk.ToString(CultureInfo.InvariantCulture) + " and GA_RailWayNo ='" + EscapeSqlValue(lineCode) + "'" + ")" + "  and GA_RailWayNo ='" + EscapeSqlValue(lineCode) + "'";
            return this.FindAllBySql(strSql);
        }

        /// <summary>
        /// Doubles backslashes and single quotes for use inside a quoted MySQL literal. A null
        /// input returns null.
        /// </summary>
        private static String EscapeSqlValue(String value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
