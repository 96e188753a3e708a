/*
 * Looks up the Consnetadjustref row for a project number and returns it in a result object, set to
 * NOT_FOUND when nothing usable is found.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Utils;


namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 平差参考信息
    /// </summary>
    public class ConsnetadjustrefService : GenericService<Consnetadjustref, int>, IConsnetadjustrefService
    {
        /// <summary>
        /// 根据项目编号查询平差参考信息
        /// </summary>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public IVo<Consnetadjustref> GetByProjectCode(string projectCode)
        {
            Consnetadjustref searchCondition = new Consnetadjustref();
            searchCondition.ADFProjectNo = projectCode;
            List<string> propertyNames = new List<string>();
            propertyNames.Add("ADFProjectNo");
            // Only ADFProjectNo is listed, so it is the one name given to GetObjectPropertiesName
            // to build the search items for Find.
            IList<string> searchItems = PropetiesTools.GetObjectPropertiesName(searchCondition, propertyNames);
            Consnetadjustref resultData = this.Find(searchCondition, searchItems);
            IVo<Consnetadjustref> resultVo = CreateGenericVo(Code.SUCCESS, resultData);
            // Both null and an Id below 1 count as missing; the code then becomes NOT_FOUND, while
            // the object Find returned stays in the result.
            if (resultData == null || resultData.Id < 1)
            {
                resultVo.Code = Code.NOT_FOUND;
                resultVo.Msg = "未查詢到测点对应的数据";
            }
            return resultVo;
        }
    }
}
