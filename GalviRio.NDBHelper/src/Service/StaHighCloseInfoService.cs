/*
 * Deletes the station closed-loop records of one job and station, and reads all of a job's
 * records. The delete is an HQL bulk statement run through ExecuteHql. The read uses a probe
 * Stahighcloseinfo, the property-name list from PropetiesTools and the inherited FindAll. The
 * delete matches on both SHCIJobCode and SHCIStaName, while the read matches only on the job code.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using System.Collections;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 测站闭合环服务实现
    /// </summary>
    public class StahighcloseinfoService : GenericService<Stahighcloseinfo, System.Int32>, IStahighcloseinfoService
    {
        /// <summary>
        /// 根据作业编码和测站名称删除测站闭合环
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="stationName">测站名称</param>
        public IVo<object> DeleteByJobCodeAndStationName(string jobCode, string stationName)
        {
            // Values are escaped and quoted, so a station name like S'1 reaches the query as
            // 'S''1'.
            string hql = "delete Stahighcloseinfo s where s.SHCIJobCode =  '" + HqlLiteral.Escape(jobCode) + "' And s.SHCIStaName= '" + HqlLiteral.Escape(stationName) + "'";
            return ExecuteHql(hql);
        }

        /// <summary>
        /// 根据作业编码获取测站闭合环
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <returns>测站闭合环</returns>
        public IVo<object> FindByJobCode(string jobCode)
        {
            Stahighcloseinfo instance = new Stahighcloseinfo();
            instance.SHCIJobCode=jobCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("SHCIJobCode");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Stahighcloseinfo> lstStahighcloseinfo = FindAll(instance, propertiesNameList);
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstStahighcloseinfo);
            // A null or empty list sets NOT_FOUND, and Data keeps the FindAll result.
            if (lstStahighcloseinfo == null || lstStahighcloseinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到测站闭合环数据";
            }
            return vo;
        }
    }
}
