/*
 * Manages per-station adjustment base records. It deletes them for one job and station, and reads
 * them by job and station, by job alone, or by lists of jobs and stations. The two probe-based
 * finders fill a Staadjbaseinfo, pass the chosen property names through
 * PropetiesTools.GetObjectPropertiesName and call the inherited FindAll. The delete and the list
 * lookup build query text with HqlLiteral.Escape; the HQL delete uses entity property names, while
 * the SQL lookup uses table and column names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NHibernate.Util;
using System.Linq;
using System.Collections;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 测站平差基础信息服务实现
    /// </summary>
    public class StaadjbaseinfoService : GenericService<Staadjbaseinfo, System.Int32>, IStaadjbaseinfoService
    {
        /// <summary>
        /// 根据作业编码和测站名称删除平差基础信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            // Both values must match. A null station name escapes to null and concatenates as '',
            // so only rows with an empty name would match.
            string hql = "delete Staadjbaseinfo s where s.SABIJobCode =  '" + HqlLiteral.Escape(jobCode) + "' And s.SABIStaName= '" + HqlLiteral.Escape(stationName) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码和测站名称获取平差基础信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        public IVo<object> FindByJobCodeAndStationName(string jobCode, string stationName)
        {
            Staadjbaseinfo instance = new Staadjbaseinfo();
            instance.SABIJobCode = jobCode;
            instance.SABIStaName=stationName;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SABIJobCode");
            propertieslist.Add("SABIStaName");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Staadjbaseinfo> lstStaadjbaseinfo = FindAll(instance, propertiesNameList);
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstStaadjbaseinfo);
            // Both finders return NOT_FOUND with the same message on a null or empty list. The
            // message asks the user to run the data quality check first.
            if (lstStaadjbaseinfo == null || lstStaadjbaseinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到当前测站的平差基础信息，请确认已经进行数据质量检核！"; 
            }
            return vo;
        }

        /// <summary>
        /// 根据作业编码获取平差基础信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        public IVo<object> FindByJobCode(string jobCode)
        {
            Staadjbaseinfo instance = new Staadjbaseinfo();
            instance.SABIJobCode = jobCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SABIJobCode");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Staadjbaseinfo> lstStaadjbaseinfo = FindAll(instance, propertiesNameList);
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstStaadjbaseinfo);
            if (lstStaadjbaseinfo == null || lstStaadjbaseinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到当前测站的平差基础信息，请确认已经进行数据质量检核！";
            }
            return vo;
        }

        /// <summary>
        /// 根据作业编码和测站名称，获取平差基础信息
        /// </summary>
        /// <param name="jobCodes">作业编码列表</param>
        /// <param name="staNames">测站名称列表</param>
        /// <returns>平差基础信息</returns>
        public IVo<object> FindByStaNames(List<string> jobCodes, List<string> staNames)
        {
            string jobCodesStr = "";
            StringBuilder jobCodeList = new StringBuilder();
            for (int i = 0; i < jobCodes.Count; i++)
            {
                // Each code is escaped and quoted with a trailing comma, so ["J1","J2"] builds
                // 'J1','J2', before the last comma is cut.
                jobCodeList.Append("'" + HqlLiteral.Escape(jobCodes[i]) + "',");
            }

            jobCodesStr = jobCodeList.ToString();
            // Cutting the last character needs at least one element. An empty list leaves an empty
            // string and Substring(0, -1) throws ArgumentOutOfRangeException, while a null list
            // throws at Count.
            jobCodesStr = jobCodesStr.Substring(0, jobCodesStr.Length - 1);


            string staNamesstr = "";
            StringBuilder staNameList = new StringBuilder();
            for (int i = 0; i < staNames.Count; i++)
            {
                staNameList.Append("'" + HqlLiteral.Escape(staNames[i]) + "',");
            }

            staNamesstr = staNameList.ToString();
            // The same rule applies to station names: the list must hold at least one name.
            staNamesstr = staNamesstr.Substring(0, staNamesstr.Length - 1);


            // A row must match one of the jobs and one of the stations. So jobs [J1, J2] with
            // stations [S1] return S1 rows from either job, ordered by station name.
            string sql = "Select * from  staadjbaseinfo s where s.SABI_JobCode in (" + jobCodesStr  + ") and s.SABI_StaName in (" + staNamesstr+ ") Order by SABI_StaName";

            return FindAllBySql(sql);
        }
    }
}
