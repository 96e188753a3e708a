/*
 * Reads rows of the v_staadjbaseinfo view for station adjustment. Two lookups match a probe entity
 * by job code, or by job code and station name, through PropetiesTools and FindAll. A third builds
 * raw SQL for a mileage range on one line and can drop one sub-project type. Each lookup returns
 * an IVo with SUCCESS or NOT_FOUND.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using NHibernate.Criterion;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;

namespace GalviRio.NDBHelper.Service {
	public class ViewStaadjbaseinfoService : GenericService<ViewStaadjbaseinfo, int >,IViewStaadjbaseinfoService {
		/// <summary>
		/// 通过测站工作基础信息基本信息
		/// </summary>
		/// <param name="jobCode">作业编码</param>
		/// <param name="stationName">测站名称</param>
		public IVo<object> FindByJobCodeAndStationNmae(string jobCode,string stationName) {
			ViewStaadjbaseinfo entity = new ViewStaadjbaseinfo();
			entity.SABIJobCode = jobCode;
			entity.SABIStaName = stationName;
			IList<string> parameterList=new List<string>(); 
			parameterList.Add("SABIJobCode");
			parameterList.Add("SABIStaName");
			// Both property names are passed, so a row must match the job code and the station
			// name.
			IList<string> parameterNames = PropetiesTools.GetObjectPropertiesName(entity,parameterList);
			IList<ViewStaadjbaseinfo> stationAdjBaseInfo = FindAll(entity,parameterNames);
			IVo<object> result = CreateGenericVo(Code.SUCCESS,stationAdjBaseInfo);
			// The empty list stays in Data when the code becomes NOT_FOUND.
			if(stationAdjBaseInfo == null || stationAdjBaseInfo.Count == 0)
			{
				result.Code =  Code.NOT_FOUND;
				result.Msg = "未查询到当前测站的平差基础信息，请确认已经进行数据质量检核！";
			}
			return result;
		}
		
        /// <summary>
        /// 通过作业编码，查询对应的测站基准信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        public IVo<object> FindByJobCode(string jobCode)
        {
            ViewStaadjbaseinfo entity = new ViewStaadjbaseinfo();
            entity.SABIJobCode = jobCode;
            IList<string> parameterList = new List<string>();
            parameterList.Add("SABIJobCode");
            IList<string> parameterNames = PropetiesTools.GetObjectPropertiesName(entity, parameterList);
            IList<ViewStaadjbaseinfo> stationAdjBaseInfo = FindAll(entity, parameterNames);
            IVo<object> result = CreateGenericVo(Code.SUCCESS, stationAdjBaseInfo);
            if (stationAdjBaseInfo == null || stationAdjBaseInfo.Count == 0)
            {
                result.Code = Code.NOT_FOUND;
                result.Msg = "未查询到当前测站的平差基础信息，请确认已经进行数据质量检核！";
            }
            return result;
        }

        public IVo<object> FindByChainageAndProjectCodes(double startDK,double endDK,string lineCode,bool isLeveling)
        {
            string levelingStr = "";
            // When isLeveling is false, rows whose PB_SubPrjType equals the quoted type are
            // dropped. Under SQL <> rules, rows with a NULL PB_SubPrjType are dropped too.
            if (!isLeveling)
            {
                levelingStr = " And s.PB_SubPrjType <> '三角高程测量'";
            }
            // The range is inclusive and is not swapped, so startDK greater than endDK matches no
            // rows. The single escaped lineCode is compared with RWB_FatherNo through a one-item
            // IN list, and the doubles are written with '.' as the decimal mark.
            string sql = "Select * from  v_staadjbaseinfo s where s.SABI_StaDK >= " + startDK.ToString(CultureInfo.InvariantCulture) + " And s.SABI_StaDK <=  " + endDK.ToString(CultureInfo.InvariantCulture) + " And s.RWB_FatherNo in ('"+EscapeSqlValue(lineCode)+"') "+levelingStr+" Order by SABI_StaDK";
            return FindAllBySql(sql);
        }

        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
