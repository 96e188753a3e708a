/*
 * Returns every unit record linked to a railway line, matching on the line code alone.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service.Interface;

namespace GalviRio.NDBHelper.Service.Impl
{
    /// <summary>
    /// 线路下的相关的单位信息 service
    /// </summary>
    public class VRailwayunitinfoService : GenericService<VRailwayunitinfo,int>, IVRailwayunitinfoService
    {
        public IVo<object> FindByLineCode(string lineCode)
        {
            VRailwayunitinfo condition =new VRailwayunitinfo();
            condition.RURailWayNo = lineCode;

            List<string> includeList = new List<string>();
            includeList.Add("RURailWayNo");
            List<string> conditionProp = PropetiesTools.GetObjectPropertiesName(condition, includeList);

            // The other properties of condition stay at their defaults, and only the RURailWayNo
            // name was put in the include list used for the query.
            IList<VRailwayunitinfo> result = this.FindAll(condition, conditionProp);
            IVo<object> vo = this.CreateGenericVo<object>(Code.SUCCESS, result);
            // An empty list counts as not found as well as null, and the message names the line
            // code.
            if (null == result || result.Count == 0)
            {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到线路编码为:" + lineCode + " 的线路相关单位信息！";
            }
            return vo;
        }
    }
}
