using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Utils;


namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 水准平差参考信息
    /// </summary>
    public class ConsadjustdifheightrefService : GenericService<Consadjustdifheightref, int>, IConsadjustdifheightrefService
    {
        /// <summary>
        /// 根据项目编号查询水准平差参考信息
        /// </summary>
        /// <param name="projectCode"></param>
        /// <returns></returns>
        public IVo<Consadjustdifheightref> GetByProjectCode(string projectCode)
        {
            // Only ConsHProjectNo is listed as a search item, so Find matches on the project
            // number alone.
            Consadjustdifheightref searchCondition = new Consadjustdifheightref();
            searchCondition.ConsHProjectNo = projectCode;
            List<string> propertyNames = new List<string>();
            propertyNames.Add("ConsHProjectNo");
            // The property names must match the property on Consadjustdifheightref exactly, or the
            // filter item is not built.
            IList<string> searchItems = PropetiesTools.GetObjectPropertiesName(searchCondition, propertyNames);
            Consadjustdifheightref resultData = this.Find(searchCondition, searchItems);
            IVo<Consadjustdifheightref> resultVo = CreateGenericVo(Code.SUCCESS, resultData);
            // Both a null result and an entity with Id below 1 are reported as NOT_FOUND. The Vo
            // still carries whatever Find returned.
            if (resultData == null || resultData.Id < 1)
            {
                resultVo.Code = Code.NOT_FOUND;
                resultVo.Msg = "未查詢到测点对应的数据";
            }
            return resultVo;
        }
    }
}
