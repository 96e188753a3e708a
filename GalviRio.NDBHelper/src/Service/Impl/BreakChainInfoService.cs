/*
 * Lists the break-chain records of one railway line by filtering on BCRailWayNo. It uses a probe
 * Breakchaininfo and the inherited FindAll, then returns the list in an IVo.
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
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 断链信息服务实现
    /// </summary>
    public class BreakchaininfoService : GenericService<Breakchaininfo, System.Int32>, IBreakchaininfoService
    {
        /// <summary>
        /// 根据线路编码获取断链信息
        /// </summary>
        /// <param name="lineCode">线路编码</param>
        /// <returns>线路下所有的断链信息</returns>
        public  IVo<object> FindByLineCode(string lineCode)
        {
            Breakchaininfo instance = new Breakchaininfo();
            instance.BCRailWayNo = lineCode;
            List<string> propertieslist = new List<string>();
            propertieslist.Add("BCRailWayNo");
            List<string> propertiesNameList = PropetiesTools.GetObjectPropertiesName(instance, propertieslist);
            IList<Breakchaininfo> lstBreakchaininfo= FindAll(instance, propertiesNameList);

            IVo<object> vo = CreateGenericVo<object>(Code.SUCCESS, lstBreakchaininfo);
            // A null or empty result keeps whatever FindAll returned as Data. Only Code becomes
            // NOT_FOUND, and Msg names the line code, so callers should test Code rather than
            // Data.
            if (lstBreakchaininfo == null||lstBreakchaininfo.Count==0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到线路编为：" + lineCode + "的断链数据信息!";
            }
            return vo;
        }
    }
}
