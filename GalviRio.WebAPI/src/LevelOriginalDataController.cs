/*
 * Exposes endpoints that run leveling processing from raw observation data, addressed either by
 * job codes or by a chainage range plus project number. The constructor builds two collaborators.
 * The data accessor is used here only to supply a blank result object for error replies, and the
 * business-logic object performs every calculation. Each action checks its required inputs and
 * returns ErrorData with a fixed message when one is absent; otherwise it wraps the business
 * result in a ResponseVo. CreateDifferenceFromOriData chains two business calls for one job code
 * and runs the second only if the first succeeds.
 */
using System.Web.Http;
using System.Web.Http.Results;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Adjustment;
using GalviRio.DataProcess.Information;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    [AllowAnonymous]
    public class LevelOriginalDataController : ApiController
    {
        /// <summary>
        /// Used only to get an empty IVo&lt;object&gt;, which the error branches fill with a code
        /// and a message.
        /// </summary>
        private LevelAdjDataAccessor m_dataAccessor;

        /// <summary>
        /// Every computing action delegates to this object. It holds no request data between calls
        /// in this controller.
        /// </summary>
        private LevelAdjFromOriginDataBusLogic m_lsAdjFromOriDataBL;

        public LevelOriginalDataController()
        {
            m_dataAccessor = new LevelAdjDataAccessor();

            m_lsAdjFromOriDataBL = new LevelAdjFromOriginDataBusLogic();
        }

        /// <summary>
        /// 从原始数据生成三角高差的计算
        /// </summary>
        /// <param name="jobCode">水准作业编码</param>
        /// <returns></returns>
        [HttpPost]
        public ResponseVo CreateDifferenceFromOriData([FromUri] string jobCode)
        {
            // IsNullOrEmpty treats an absent query parameter and an empty one the same way.
            if (string.IsNullOrEmpty(jobCode))
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "作业编码为空，不能进行高差生成计算！";
                return new ResponseVo(vo);
            }

            // Order matters here: station base info is created only after height differences have
            // been generated successfully.
            IVo<object> createDiffRslt = m_lsAdjFromOriDataBL.CreateLevelDiffFromOriginalData(jobCode);

            // On failure the first step's result, with its own code and message, is returned
            // unchanged, and CreateStaBaseInfo is never called.
            if (!createDiffRslt.IsSuccess())
            {
                return new ResponseVo(createDiffRslt);
            }

            // On success only the second step's result reaches the caller. The first step's
            // success result is discarded.
            return new ResponseVo(m_lsAdjFromOriDataBL.CreateStaBaseInfo(jobCode));
        }

        /// <summary>
        /// 从原始数据计算三角高差并比较他们的较差
        /// </summary>
        /// <param name="jobCode">水准作业编码</param>
        /// <returns></returns>
        [HttpGet]
        public ResponseVo CompareToTrianguleLevelDiffRlt([FromUri]string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "作业编码为空，不能进行高差比较计算！";
                return new ResponseVo(vo);
            }

            // Unlike CreateDifferenceFromOriData, no generation step runs first. The comparison is
            // called directly with the job code.
            return new ResponseVo(m_lsAdjFromOriDataBL.CompareToTrianguleLevelDiffRlt(jobCode));
        }
        
        /// <summary>
        /// 从水准原始数据进行约束平差并计算出精度评定指标的参数
        /// </summary>
        /// <param name="lAdjData">水准原始数据的作业编码和已知点数据</param>
        /// <returns></returns>
        public ResponseVo ConsAdjustFromOriginData([FromBody]ParamAdjustRequestBody lAdjData)
        {
            // At least one job code is required. For example, a body with JobCodes = [] gets
            // ErrorData here.
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }

            // This check runs after the job code check, so a body missing both job codes and known
            // points reports only the job code message.
            if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "进行水准网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(vo);
            }


            // Both lists are passed on as received. Duplicate ids are not filtered out in this
            // controller.
            return new ResponseVo(m_lsAdjFromOriDataBL.ConstraintLSAdjust(lAdjData.JobCodes, lAdjData.KnownPointIds));
        }

        /// <summary>
        /// 从水准原始数据进行自由平差并计算出精度评定指标的参数
        /// </summary>
        /// <param name="lAdjData">水准原始数据的作业编码和已知点数据</param>
        /// <returns></returns>
        public ResponseVo FreeNetAdjustFromOriginData([FromBody] ParamAdjustRequestBody lAdjData)
        {
            // Only job codes are checked. KnownPointIds may be null or empty because a free
            // network adjustment does not require fixed points.
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }

            // This overload takes job codes. FreeNetAdjustByLevelData calls a same-named overload
            // that takes a chainage range instead.
            return new ResponseVo(m_lsAdjFromOriDataBL.FreeNetLAdjustment(lAdjData.JobCodes,lAdjData.KnownPointIds));
        }

        /// <summary>
        /// 水准自由网平差计算
        /// </summary>
        /// <param name="lAdjData"></param>
        /// <returns></returns>
        public ResponseVo FreeNetAdjustByLevelData([FromBody] LevelDataAdjParameter lAdjData)
        {
            // Same guard as the chainage endpoints, except that the project is identified by
            // ProjectNo and not by a line code.
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
               !lAdjData.EndDK.HasValue || lAdjData.ProjectNo == null)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }

            return new ResponseVo(m_lsAdjFromOriDataBL.FreeNetLAdjustment(lAdjData.StartDK.Value,
                lAdjData.EndDK.Value, lAdjData.ProjectNo, lAdjData.KnownPointIds,lAdjData.TravelType));
        }

        /// <summary>
        /// 水准约束网平差计算
        /// </summary>
        /// <param name="lAdjData"></param>
        /// <returns></returns>
        public ResponseVo ConsAdjustByLevelData([FromBody] LevelDataAdjParameter lAdjData)
        {
            // One combined condition covers all five checks. Any failure returns the same message
            // naming all four fields, so the caller cannot tell which one was missing.
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
               !lAdjData.EndDK.HasValue || lAdjData.ProjectNo == null|| lAdjData.KnownPointIds == null|| lAdjData.KnownPointIds.Count ==0)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "数据格式不正确，开始里程、结束里程、工程编码、已知点id不能为空！";
                return new ResponseVo(vo);
            }

            return new ResponseVo(m_lsAdjFromOriDataBL.ConstraintLAdjustment(lAdjData.StartDK.Value,
                lAdjData.EndDK.Value, lAdjData.ProjectNo, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// 计算水准环闭合差
        /// </summary>
        /// <param name="lAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        public ResponseVo CalculateCloseErrorByLevelData([FromBody] LevelDataAdjParameter lAdjData)
        {
            // Known point ids are not required for the closure calculation and are passed on even
            // when null.
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
                !lAdjData.EndDK.HasValue || lAdjData.ProjectNo == null)
            {
                IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = Code.ErrorData;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }

            // TravelType is passed unchecked, as in the other chainage-based actions.
            return new ResponseVo(m_lsAdjFromOriDataBL.CalculateCloseError(lAdjData.StartDK.Value,
                lAdjData.EndDK.Value, lAdjData.ProjectNo, lAdjData.KnownPointIds,lAdjData.TravelType));
        }
    }
}
