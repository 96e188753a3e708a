/*
 * Fetches the single detailed-mileage line record whose job name equals a given job code, and
 * reports NOT_FOUND when none exists.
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
    /// 详细里程-线路信息 Service
    /// </summary>
    public class ViewInputpathwayLinearService : GenericService<ViewInputpathwayLinear,int>, IViewInputpathwayLinearService
    {
        #region IViewInputpathwayLinearService Members

        public IVo<object> FindByJobCode( string jobCode )
        {
            ViewInputpathwayLinear condition = new ViewInputpathwayLinear();
            // The job code is matched against PWLJobName, the only property listed for the
            // condition.
            condition.PWLJobName = jobCode;
            List<string> includeList = new List<string>();
            includeList.Add("PWLJobName");
            List<string> conditionProp = PropetiesTools.GetObjectPropertiesName(condition, includeList);
            // Find yields one record, unlike the FindAll list in the line-unit service.
            ViewInputpathwayLinear result = this.Find(condition, conditionProp);
            IVo<object> vo = this.CreateGenericVo<object>(Code.SUCCESS, result);
            // Only null counts as missing here. Unlike FindByShortName, a record with Id 0 would
            // still be reported as SUCCESS.
            if(null == result) {
                vo.Code = Code.NOT_FOUND;
                vo.Msg = "未查询到作业编码为" + jobCode + "的作业基本信息";
            }
            return vo;
        }

        #endregion
    }
}
