/*
 * Fetches a single alarm point by project number and point name. A probe Alarmpoint carries the
 * two filter values, and PropetiesTools.GetObjectPropertiesName turns the listed property names
 * into the list passed to the inherited Find. The one result, or null, is wrapped in an IVo.
 */
using System;
using System.Collections.Generic;
using NHibernate.Util;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Ndbload;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 报警点服务实现
    /// </summary>
    public class AlarmpointService : GenericService<Alarmpoint, System.Int32>, IAlarmpointService
    {
        /// <summary>
        /// 根据工程号和报警点名称获取报警点信息
        /// </summary>
        /// <param name="prjNo">工程编码</param>
        /// <param name="pName">报警点名称</param>
        public IVo<object> FindByPrjNoAndPName(string prjNo, string pName)
        {
            Alarmpoint instance = new Alarmpoint();
            instance.APProejctNo = prjNo;
            instance.APPointName = pName;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("APProejctNo");
            propertieslist.Add("APPointName");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            Alarmpoint lstAlarmpoint = Find(instance, propertiesNameList);

            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstAlarmpoint);
            // Find yields a single object, so only a null result sets NOT_FOUND. The message names
            // both the project code and the point name.
            if (lstAlarmpoint == null)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到工程编码为:" + prjNo + ", 测点名称：" + pName + " 的报警点信息！";
            }
            return vo;
        }
    }
}
