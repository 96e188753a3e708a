/*
 * Handles per-station height-difference adjustment records. It deletes them for one job and
 * station, and reads those with quality under 50 by job, by point names, or by lists of jobs and
 * stations. The delete and the two HQL finders use entity property names with ExecuteHql or
 * FindAllByHql, while the list finder uses raw SQL column names with FindAllBySql. Each string
 * value passes through HqlLiteral.Escape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using NHibernate.Util;
using System.Linq;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service 
{
    /// <summary>
    /// 测站高差平差基础信息服务实现
    /// </summary>
    public class StaadjhighbaseinfoService : GenericService<Staadjhighbaseinfo, System.Int32>, IStaadjhighbaseinfoService
    {
        /// <summary>
        /// 根据作业编码和测站名称删除高差平差基础信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            string hql = "delete Staadjhighbaseinfo s where s.SAHIJobCode =  '" + HqlLiteral.Escape(jobCode) + "' And s.SAHIStaName= '" + HqlLiteral.Escape(stationName) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码获取全网数据质量检核后符合精度的高差观测数据信息
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>作业内高差观测数据信息</returns>
        public IVo<object> FindByJobCode(string jobCode)
        {
            // The quality bound is fixed at below 50, so records at 50 or above never come back
            // from this finder.
            string hql = " select t from Staadjhighbaseinfo t where t.SAHIJobCode='" + HqlLiteral.Escape(jobCode) + "' And SAHIQuality <50 ";
            IVo<object> vo = FindAllByHql(hql);
            // The cast assumes Data is a List<Staadjhighbaseinfo>, and any other type throws
            // InvalidCastException. When no rows come back, Code is set to SYSTEM_ERROR here
            // rather than NOT_FOUND.
            if (vo.Data == null || ((List<Staadjhighbaseinfo>)vo.Data).Count == 0)
            {
                vo.Code = Code.SYSTEM_ERROR;
                vo.Msg = "未查询到高差数据";
            }
            return vo;
        }

        /// <summary>
        /// 根据点名列表获取全网数据质量检核后符合精度的高差观测数据信息
        /// </summary>
        /// <param name="pNames">点名列表</param>
        /// <returns>高差观测数据信息</returns>
        public IVo<object> FindByPointNames(List<string> pNames)
        {
            // Joins the escaped names with ',' so the quotes around them in the query close the
            // list. For example, [P1, P2] becomes P1','P2 and then in('P1','P2').
            string joinedNames = string.Join("','",pNames.Select(n => HqlLiteral.Escape(n)));
            // A record matches when either endpoint is in the list. An empty list yields in(''),
            // which matches only empty point names.
            string hql = " select t from Staadjhighbaseinfo t where ( t.SAHIPoint1 in('" + joinedNames + "')  OR t.SAHIPoint2 in('" + joinedNames + "')) And SAHIQuality <50 ";
            IVo<object> vo = FindAllByHql(hql);
            if (vo.Data == null || ((List<Staadjhighbaseinfo>)vo.Data).Count == 0)
            {
                vo.Code = Code.SYSTEM_ERROR;
                vo.Msg = "未查询到高差数据";
            }
            return vo;
        }

        /// <summary>
        /// 根据作业编码和测站名称，获取高差平差基础信息
        /// </summary>
        /// <param name="jobCodes">作业编码列表</param>
        /// <param name="staNames">测站名称列表</param>
        /// <returns>高差平差基础信息</returns>
        public IVo<object> FindByStaNames(List<string> jobCodes, List<string> staNames)
        {

            string jobCodesStr = "";
            StringBuilder jobCodeList = new StringBuilder();
            for (int i = 0; i < jobCodes.Count; i++)
            {
                jobCodeList.Append("'" + HqlLiteral.Escape(jobCodes[i]) + "',");
            }

            jobCodesStr = jobCodeList.ToString();
            // As in the loop above, at least one job code and one station name are required, or
            // Substring(0, -1) throws.
            jobCodesStr = jobCodesStr.Substring(0, jobCodesStr.Length - 1);


            string staNamesstr = "";
            StringBuilder staNameList = new StringBuilder();
            for (int i = 0; i < staNames.Count; i++)
            {
                staNameList.Append("'" + HqlLiteral.Escape(staNames[i]) + "',");
            }

            staNamesstr = staNameList.ToString();
            staNamesstr = staNamesstr.Substring(0, staNamesstr.Length - 1);


            // Applies the same quality bound of below 50 as the HQL finders, using the raw column
            // name.
            string sql = "Select * from  staadjhighbaseinfo s where  s.SAHI_JobCode in (" + jobCodesStr + ") And s.SAHI_StaName in (" + staNamesstr + ")  And s.SAHI_Quality <50 Order by SAHI_StaName";

            return FindAllBySql(sql);
        }
    }
}
