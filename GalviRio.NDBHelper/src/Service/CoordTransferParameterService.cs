/*
 * Finds a Coordtransferparamter either by line code plus split Id or by split Id alone, returning
 * it in a result object that is set to NOT_FOUND when Find returns null.
 */
using System.Collections.Generic;
using GalviRio.NDBHelper.Base.Service;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Base.Utils;

namespace GalviRio.NDBHelper.Service
{
    /// <summary>
    /// 坐标转换参数类
    /// </summary>
    public class CoordTransferParameterService : GenericService<Coordtransferparamter, int>, ICoordTransferParameterService
    {
        /// <summary>
        /// 根据线路编码和分带Id查询转换参数对象
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="spliteId"></param>
        /// <returns></returns>
        public IVo<Model.Coordtransferparamter> GetByLineCodeAndSpliteId(string lineCode, int spliteId)
        {
            Coordtransferparamter searchCondition = new Coordtransferparamter();
            searchCondition.CTPLineCode = lineCode;
            searchCondition.CTPSpliteId = spliteId;
            List<string> propertyNames = new List<string>();
            propertyNames.Add("CTPLineCode");
            propertyNames.Add("CTPSpliteId");
            // Both CTPLineCode and CTPSpliteId are listed, so the search items given to Find cover
            // the pair.
            IList<string> searchItems = PropetiesTools.GetObjectPropertiesName(searchCondition, propertyNames);
            Coordtransferparamter resultData = this.Find(searchCondition, searchItems);
            IVo<Coordtransferparamter> resultVo = CreateGenericVo(Code.SUCCESS, resultData);
            // Only null counts as missing here, unlike the project lookups that also reject an Id
            // below 1. The message echoes both search values.
            if (resultData == null)
            {
                resultVo.Code = Code.NOT_FOUND;
                resultVo.Msg = "未查询到线路编码为:" + lineCode + ",分带Id为:" + spliteId + "的坐标转换参数！";
            }
            return resultVo;
        }
        /// <summary>
        /// 根据分带Id查询转换参数对象
        /// </summary>
        /// <param name="spliteId"></param>
        /// <returns></returns>
        public IVo<Model.Coordtransferparamter> GetBySpliteId(int spliteId)
        {
            Coordtransferparamter searchCondition = new Coordtransferparamter();
            searchCondition.CTPSpliteId = spliteId;
            List<string> propertyNames = new List<string>();
            propertyNames.Add("CTPSpliteId");
            IList<string> searchItems = PropetiesTools.GetObjectPropertiesName(searchCondition, propertyNames);
            Coordtransferparamter resultData = this.Find(searchCondition, searchItems);
            IVo<Coordtransferparamter> resultVo = CreateGenericVo(Code.SUCCESS, resultData);
            // With only CTPSpliteId searched, a null result gives NOT_FOUND and a message naming
            // that Id.
            if (resultData == null)
            {
                resultVo.Code = Code.NOT_FOUND;
                resultVo.Msg = "未查询到分带Id为:" + spliteId + "的坐标转换参数！";
            }
            return resultVo;
        }
    }
}
