/*
 * Reads station leveling-difference base info from a view in one of two ways: by a list of ids
 * through an NHibernate criteria query, or by an inclusive chainage range on one line through raw
 * SQL. The id lookup maps an empty result to NOT_FOUND. The range lookup hands back whatever
 * FindAllBySql reports. The line code passes through EscapeSqlValue before it is spliced into the
 * SQL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class ViewStaadjleveldiffbaseinfoService : GenericService<ViewStaadjleveldiffbaseinfo, int >,IViewStaadjleveldiffbaseinfoService {
		/// <summary>
		/// 通过ids查询测站水准基本信息信息
		/// </summary>
		/// <returns>The by ids.</returns>
		/// <param name="ids">Identifiers.</param>
		public IVo<object> FindByIds(List<int> ids)
		{
			var icr = this.GetCurrentSession().CreateCriteria(typeof(ViewStaadjleveldiffbaseinfo));
			icr.Add(Restrictions.In("Id", ids));
			IList<ViewStaadjleveldiffbaseinfo> staAdjLevelDiffBaseInfos = icr.List<ViewStaadjleveldiffbaseinfo>();
			// The result starts as SUCCESS with no data, and Data is set only after the non-empty
			// check passes.
			IVo<object> result = CreateGenericVo(Code.SUCCESS, null);
			if (staAdjLevelDiffBaseInfos == null || staAdjLevelDiffBaseInfos.Count == 0)
			{
				result.Code = Code.NOT_FOUND;
				result.Msg = "未查询到已知点数据信息";
				return result;
			}
			result.Data = staAdjLevelDiffBaseInfos;
			return result;
		}
        /// <summary>
        /// 通过里程范围和线路编码，查询测站水准基本信息
        /// </summary>
        /// <param name="startDK">开始里程</param>
        /// <param name="endDK">结束里程</param>
        /// <param name="lineCode">线路编码</param>
        public IVo<object> FindByChainageAndLineCode(double startDK, double endDK, string lineCode)
        {
            // Both bounds are inclusive; unlike the leveling-point query, they are neither swapped
            // nor padded.
            string sql = "Select * from  v_staadjleveldiffbaseinfo s where s.COM_DK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.COm_DK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.RWB_FatherNo in ('" + EscapeSqlValue(lineCode) + "') Order by COM_DK";
            return FindAllBySql(sql);
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles backslashes and single quotes, so a'b\c becomes a''b\\c; null stays null.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
