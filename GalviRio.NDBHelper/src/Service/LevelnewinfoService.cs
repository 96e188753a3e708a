/*
 * Queries Levelnewinfo points three ways: by ID list through Criteria, by line code and a mileage
 * range, and by line code and point names. The last two build raw SQL for FindAllBySql and always
 * return that result, adding a message when it failed. Text inputs pass through EscapeSqlValue
 * before they are placed in the SQL.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class LevelnewinfoService : GenericService<Levelnewinfo, int >,ILevelnewinfoService {
		/// <summary>
		/// 通过ids查询已知点数据信息（本次使用到的已知点）
		/// </summary>
		/// <returns>The by ids.</returns>
		/// <param name="ids">Identifiers.</param>
		public IVo<object> FindByIds(List<int> ids)
		{
            // A null list returns INVALID_REQUEST_PARAMS before any query is built.
            if (ids==null)
            {
                IVo<object> invalidResult = CreateGenericVo(Code.INVALID_REQUEST_PARAMS, null);
                invalidResult.Msg = "未查询到已知点数据信息";
                return invalidResult;
            }
			var icr = this.GetCurrentSession().CreateCriteria(typeof(Levelnewinfo));
			icr.Add(Restrictions.In("Id", ids));
			IList<Levelnewinfo> levelNewInfos = icr.List<Levelnewinfo>();
			IVo<object> result = CreateGenericVo(Code.SUCCESS, null);
			if (levelNewInfos == null || levelNewInfos.Count == 0)
			{
				result.Code = Code.NOT_FOUND;
				result.Msg = "未查询到已知点数据信息";
				return result;
			}
			result.Data = levelNewInfos;
			return result;
		}
        /// <summary>
        /// 通过线路编码和里程范围查询已知点数据信息（根据使用到的水准点的里程范围）
        /// </summary>
        /// <param name="lineCode">线路编码.</param>
        /// <param name="startDK">开始里程.</param>
        /// <param name="endDK">结束里程.</param>
        public IVo<object> FindByLineCodeAndChainage(string lineCode, double startDK, double endDK)
        {
            // The bounds are swapped if needed, so a call with (20, 10) searches the same range as
            // (10, 20).
            if (startDK > endDK)
            {
                double tempData = startDK;
                startDK = endDK;
                endDK = tempData;
            }
            // This widens the inclusive range by 0.0001 on each side. For example, 10.5..20
            // becomes 10.4999..20.0001, so a stored LBP_DK within that distance of a bound still
            // matches.
            startDK = startDK - 0.0001;
            endDK = endDK + 0.0001;
            // The doubles go in through ToString with the invariant culture, so the SQL always uses
            // '.' as the decimal mark.
            string sql = " SELECT * from levelnewinfo  where   LBP_RailWayNo ='" + EscapeSqlValue(lineCode) + "' And LBP_DK>="+startDK.ToString(CultureInfo.InvariantCulture)+" And LBP_DK<="+endDK.ToString(CultureInfo.InvariantCulture)+" Order by  LBP_Name ";
            IVo<Object> levelNewList = FindAllBySql(sql);
            // Both branches return the same object. A failed query only gets its Msg replaced.
            if (!levelNewList.IsSuccess())
            {
                levelNewList.Msg = "未查询到当前水准点数据信息！！！";
                return levelNewList;
            }
            return levelNewList;
        }
        /// <summary>
        /// 通过线路编码和点名称，查询已知点数据信息
        /// </summary>
        /// <param name="lineCode">线路编码.</param>
        /// <param name="pNames">点名称.</param>
        public IVo<object> FindByLineCodeAndPointNames(string lineCode, List <string> pNames)
        {
            string nameStr = "";
            // With a null or empty name list no name filter is added, so every point on the line
            // is returned, sorted by LBP_Name.
            if(pNames!=null&& pNames.Count>0)
            {
                string temp = "'";
                // For example, ["BM1","BM'2"] becomes 'BM1','BM''2'.
                temp += string.Join("','",pNames.ConvertAll<string>(EscapeSqlValue));
                temp += "'";
                nameStr = " And LBP_Name in (" + temp + ") ";
            }
            string sql = " SELECT * from levelnewinfo  where   LBP_RailWayNo ='" + EscapeSqlValue(lineCode) + "'"+nameStr+"  Order by  LBP_Name ";
            IVo<Object> levelNewList = FindAllBySql(sql);
            if(!levelNewList.IsSuccess())
            {
             levelNewList.Msg = "未查询到已知点信息！！！";
             return levelNewList;
            }
        return levelNewList;
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
