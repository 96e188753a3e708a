/*
 * Exposes analysis endpoints over adjustment data: comparing measured values with adjusted values
 * for a free network, checking whether levelling data meets an iterative-adjustment limit, and
 * computing a map of levelling adjustment changes. The chainage-based actions read an
 * AdjChainageRequestBody from the request body and validate it in two steps. A null body fails
 * first, then a missing StartDK, EndDK or LineCode, and both give the same message. Error
 * responses are built on an empty object vo taken from PlaneAdjDataAccessor. Valid requests go to
 * DataAnalysisBusinessLogic, and its result is wrapped in a ResponseVo.
 */
using System.Net.Http;
using System.Web.Http;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Adjustment;
using GalviRio.DataProcess.DataAnalysis;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 数据分析
    /// </summary>
    /// <remarks>
    /// 数据分析
    /// </remarks>
    [AllowAnonymous]
    public class DataAnalysisController : ApiController
    {
        /// <summary>
        /// Used in this controller only as a source of empty IVo&lt;object&gt; instances for error
        /// responses.
        /// </summary>
        private PlaneAdjDataAccessor m_dataAccessor;
        /// <summary>
        /// Performs every analysis; each action forwards to one of its methods.
        /// </summary>
        private DataAnalysisBusinessLogic m_dataAnalysis;

        public DataAnalysisController()
        {
            m_dataAccessor = new PlaneAdjDataAccessor();
            m_dataAnalysis = new DataAnalysisBusinessLogic();
        }
        /// <summary>
        /// 导线、导线网区间(DK3+4-DK10+5)内所有控制点(自由网)套取实测值与平差值较差计算
        /// </summary>
        /// <param name="pAdjData">里程区间范围内平面网约束/自由网测量数据</param>
        [HttpPost]
        public ResponseVo FreeNetAdjDisCompare([FromBody]AdjChainageRequestBody pAdjData)
        {
            // A body that is absent or cannot be deserialized binds as null and is rejected here.
            if (pAdjData == null)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }
            else
            {
                // LineCode is only tested for null, so an empty string passes. KnownPointIds and
                // TravelType are not checked and are forwarded as received.
                if (!pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                // StartDK and EndDK are passed in the order given; a start greater than the end is
                // not swapped here.
                return new ResponseVo(m_dataAnalysis.GetFreeNetAdjCompare(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        /// <summary>
        /// 导线、导线网区间(DK3+4-DK10+5)所有控制点(自由网)套取实测值与平差值较差计算
        /// </summary>
        /// <param name="jobCode">工作编码</param>
        /// <example>导线测量-导线、导线网区间内所有控制点(自由网)套取实测值与平差值较差计算
        /// GET /DataAnalysis/FreeNetAdjDisCompareByJobCode?jobCode= HTTP/1.1
        /// Host: 127.0.0.1:91
        /// </example>
        [HttpGet]
        public ResponseVo FreeNetAdjDisCompareByJobCode([FromUri]string jobCode)
        {
            // The job-code variant needs only this one value; null and empty are rejected the same
            // way.
            if (string.IsNullOrEmpty(jobCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "工作编码为空，不能进行数据处理！" };
            }
            // This calls the GetFreeNetAdjCompare overload that takes only the job code.
            return new ResponseVo(m_dataAnalysis.GetFreeNetAdjCompare(jobCode));
        }

        /// <summary>
        /// 水准数据是否满足迭代平差
        /// </summary>
        /// <param name="lAdjData">里程区间</param>
        /// <param name="orderType">0-按高差配赋，1-按路线长度配赋，默认按路线长度配赋</param>
        /// <param name="limitV">限定差值，默认为2，单位(mm)</param>
        [HttpPost]
        public ResponseVo LevelDataAdjustCorrectOver([FromBody]AdjChainageRequestBody lAdjData, [FromUri]int orderType, [FromUri]double limitV)
        {
            if (lAdjData == null)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }
            else
            {
                // Same two-step validation as FreeNetAdjDisCompare, with the same message for both
                // failures.
                if (!lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                // orderType and limitV come from the query string and are forwarded without range
                // checks. For example, orderType=1 and limitV=2 arrive as 1 and 2.0.
                return new ResponseVo(m_dataAnalysis.LevelingAdjustDataIsOver(lAdjData.StartDK.Value, 
                                                                              lAdjData.EndDK.Value, 
                                                                              lAdjData.LineCode, 
                                                                              lAdjData.KnownPointIds,
                                                                              lAdjData.TravelType,
                                                                              orderType,
                                                                              limitV));
            }
        }

        /// <summary>
        /// 计算水准数据平差改变量地图
        /// </summary>
        /// <param name="lAdjData">里程区间</param>
        /// <param name="limitV">限定差值，默认为2，单位(mm)</param>
        [HttpPost]
        public ResponseVo CalLevelDiffAdjustDataMap([FromBody]AdjChainageRequestBody lAdjData, [FromUri]double limitV)
        {
            if (lAdjData == null)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }
            else
            {
                // The body must carry both chainage bounds and a non-null LineCode; an empty
                // LineCode still passes.
                if (!lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                // limitV is forwarded unchanged. This action takes no orderType, unlike
                // LevelDataAdjustCorrectOver.
                return new ResponseVo(m_dataAnalysis.CalLevelingAdjustDataMap(lAdjData.StartDK.Value,
                                                                              lAdjData.EndDK.Value,
                                                                              lAdjData.LineCode,
                                                                              lAdjData.KnownPointIds,
                                                                              lAdjData.TravelType,
                                                                              limitV));
            }
        }
    }
}
