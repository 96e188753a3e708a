/*
 * Looks up CPIII raw observation rows for one station of one job, limited to the status held in
 * ValidDataStatus. A probe Cpiiioriobsinfo is filled with the three filter values. The names of
 * those properties go through PropetiesTools.GetObjectPropertiesName, and the inherited FindAll
 * receives both the probe and the names. The result list is wrapped in an IVo, which turns
 * NOT_FOUND when nothing matches.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using System.Collections;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// CPIII控制网原始观测数据服务实现
    /// </summary>
    public class CpiiioriobsinfoService : GenericService<Cpiiioriobsinfo, System.Int32>, ICpiiioriobsinfoService
    {
        /// <summary>
        /// 原始数据查询所用的状态值
        /// </summary>
        public int ValidDataStatus;

        /// <summary>
        /// 根据作业编码和测站名称获取CPIII原始观测数据
        /// </summary>
        /// <param name="jobCode">作业编码</param>
        /// <param name="staName">测站名称</param>
        public IVo<object> FindByJobCodeAndStationName(string jobCode, string staName)
        {
            Cpiiioriobsinfo instance = new Cpiiioriobsinfo();
            instance.CP3OOStaName = staName;
            instance.CP3OOJobCode = jobCode;
            // ValidDataStatus is a public field read on each call, so it must be set before
            // querying. If it is never set it stays 0, and the filter then matches state 0.
            instance.CP3OOState = ValidDataStatus;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("CP3OOStaName");
            propertieslist.Add("CP3OOJobCode");
            propertieslist.Add("CP3OOState");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Cpiiioriobsinfo> lstCpiiioriobsinfo = FindAll(instance, propertiesNameList);
            
            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstCpiiioriobsinfo);
            // A null list and an empty list are handled alike. Data keeps whatever FindAll
            // returned, and the message names the station.
            if (lstCpiiioriobsinfo == null || lstCpiiioriobsinfo.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "测站" + staName + "未查询到观测数据!";
            }
            return vo;
        }
    }
}
