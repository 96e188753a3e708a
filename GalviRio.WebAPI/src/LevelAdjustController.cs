/*
 * Exposes leveling-network adjustments as anonymous Web API actions. Each action validates its
 * request, hands the checked values to one LevelAdjBusinessLogic instance, and wraps the IVo it
 * returns in a ResponseVo. Requests take two shapes: lists of job codes (ParamAdjustRequestBody,
 * QuasiStableAdjustRequestBody) and chainage ranges (AdjChainageRequestBody with StartDK, EndDK,
 * LineCode, KnownPointIds and TravelType). A failed check returns a vo from
 * PlaneAdjDataAccessor.GetObjectVo with Code.PARAM_FMT_ERROR and a message, and the business logic
 * is never called. Constraint variants need at least one known point id; free-net, closure and
 * file-content variants do not.
 */
using System.Web.Http;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Adjustment;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// [AllowAnonymous] lets every action here run without an authenticated user, overriding any
    /// global authorization filter.
    /// </summary>
    [AllowAnonymous]
    public class LevelAdjustController : ApiController
    {
        /// <summary>
        /// Used only to get blank IVo&lt;object&gt; instances for the validation-error responses;
        /// no data is read through it here.
        /// </summary>
        private PlaneAdjDataAccessor m_dataAccessor;
        /// <summary>
        /// Does all adjustment and closure work; each successful path returns its IVo wrapped in a
        /// ResponseVo.
        /// </summary>
        private LevelAdjBusinessLogic m_lsAdjBL;
        public LevelAdjustController()
        {
            m_dataAccessor = new PlaneAdjDataAccessor();
            m_lsAdjBL = new LevelAdjBusinessLogic();
        }
        /// <summary>
        /// jobCode is a simple type with no [FromBody], so Web API binds it from the query string,
        /// e.g. ?jobCode=X. An absent or empty value returns PARAM_FMT_ERROR before any
        /// calculation.
        /// </summary>
        [HttpPost]
        public ResponseVo FreeNetLSAdjustByJobCode(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                IVo <object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo (tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(jobCode));
        }

        /// <summary>
        /// Without [FromBody], the complex ParamAdjustRequestBody is still read from the body by
        /// Web API's default binding. Free-net adjustment needs no known points, so KnownPointIds
        /// may be null or empty and is passed on as it is.
        /// </summary>
        [HttpPost]
        public ResponseVo FreeNetLSAdjust(ParamAdjustRequestBody lAdjData)
        {
            // A null body, a null list and an empty list are rejected the same way, so the
            // business logic always gets at least one job code.
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(lAdjData.JobCodes, lAdjData.KnownPointIds));
        }

        /// <summary>
        /// Constraint adjustment over job codes. Unlike the free-net overload, it also needs known
        /// point ids.
        /// </summary>
        [HttpPost]
        public ResponseVo ConstraintLSAdjust([FromBody]ParamAdjustRequestBody lAdjData)
        {
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(tmp_Vo);
            }
            // This check runs after the job-code check, so a request missing both reports the
            // job-code error first.
            if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "进行水准网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.ConstraintLAdjustment(lAdjData.JobCodes, lAdjData.KnownPointIds));
        }

        [HttpPost]
        public ResponseVo QuasiStableLSAdjust([FromBody]QuasiStableAdjustRequestBody qsAdjData)
        {
            if (qsAdjData == null || qsAdjData.JobCodes == null || qsAdjData.JobCodes.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(tmp_Vo);
            }
            // A quasi-stable adjustment needs at least two entries in QSPointNames; a list with
            // one name returns PARAM_FMT_ERROR.
            if (qsAdjData.QSPointNames == null || qsAdjData.QSPointNames.Count < 2)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "进行水准网拟稳平差时，拟稳点数不能少于2个！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.QuasiStableLAdjustment(qsAdjData.JobCodes, qsAdjData.KnownPointIds));
        }

        /// <summary>
        /// Constraint adjustment over the range StartDK..EndDK on line LineCode, with TravelType
        /// passed on unchecked. StartDK and EndDK are nullable so that their absence can be
        /// detected, and .Value is read only after HasValue is confirmed. LineCode is only checked
        /// for null, so an empty string gets through.
        /// </summary>
        [HttpPost]
        public ResponseVo ConsChainageAdjust([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }
            // At least one known point id is required, as in every constraint variant in this
            // controller.
            if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "进行平面网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.ConstraintLAdjustment(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// Uses the same range validation as ConsChainageAdjust but has no known-point rule, so a
        /// null KnownPointIds reaches FreeNetLAdjustment unchanged.
        /// </summary>
        [HttpPost]
        public ResponseVo FreeNetChainageAdjust([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// Both values come from the query string through [FromUri]; if either is null or empty,
        /// the action returns PARAM_FMT_ERROR.
        /// </summary>
        [HttpPost]
        public ResponseVo SaveAdjustResutToDataBase([FromUri]string lineCode, [FromUri]string fileName)
        {
            if (string.IsNullOrEmpty(lineCode) || string.IsNullOrEmpty(fileName))
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "工程编码或文件名称为空，不能进行数据处理！";
                return new ResponseVo(tmp_Vo);
            }

            // The business method takes fileName first and lineCode second, the reverse of this
            // action's parameter order.
            return new ResponseVo(m_lsAdjBL.SaveConstraintLAdjustRlt( fileName,lineCode));
        }

        /// <summary>
        /// Closure-error calculation over a chainage range. Only the range fields are validated;
        /// KnownPointIds and TravelType are forwarded whatever their values.
        /// </summary>
        [HttpPost]
        public ResponseVo CalculateCloseError([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.CalculateCloseError(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// Returns the adjustment file content for a chainage range, validated like the other range
        /// actions; known points are optional.
        /// </summary>
        [HttpPost]
        public ResponseVo GetAjustFileContent([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.GetAdjustFileContent(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// 联合平差计算，水准导入三角高程
        /// </summary>
        [HttpPost]
        public ResponseVo ConsCombinedAdjustLevelAndTriangel([FromBody]AdjChainageRequestBody lAdjData)
        {
            // Combined level and trigonometric-height adjustment with constraints: the range is
            // checked first, then at least one known point is required.
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }
            if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "进行约束网平差计算，已知点数不能少于1个！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.ConsCombinedAdjustLevelAndTriangel(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// 自由网联合平差计算，水准导入三角高程
        /// </summary>
        [HttpPost]
        public ResponseVo FreeNetCombinedAdjustLevelAndTriangle([FromBody]AdjChainageRequestBody lAdjData)
        {
            // Free-net form of the combined adjustment, so known points are not required.
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.FreeNetCombinedAdjustLevelAndTriangle(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// This action has no HTTP verb attribute, and its name starts with no verb prefix, so Web
        /// API's convention lets it accept POST like its neighbours.
        /// </summary>
        public ResponseVo CalClosedLoopCombinedLevelAndTriangle([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            // Closure error for the combined level and trigonometric network over the range; known
            // points are optional.
            return new ResponseVo(m_lsAdjBL.CalCloseErrorCombinedLevelAndTriangle(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// 使用指定的已知点，对水准单条路线进行约束平差
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ResponseVo LevelingConsAdjust([FromBody]AdjChainageRequestBody lAdjData)
        {
            // The range is checked, then at least one known point is required; either failure
            // returns before LevelingConsAdjust runs.
            if (lAdjData==null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode==null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }
            if (lAdjData.KnownPointIds==null || lAdjData.KnownPointIds.Count==0)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "进行约束网平差计算，已知点数不能少于1个！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.LevelingConsAdjust( lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// 使用水准自由网对水准单条路线进行平差
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ResponseVo LevelingFreeNetAdjust([FromBody]AdjChainageRequestBody lAdjData)
        {
            // Only the range fields are validated; known points are optional for the free-net
            // single-route adjustment.
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.LevelingFreeNetAdjust( lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        /// <summary>
        /// This action also has no verb attribute, so it accepts POST by convention. Its validation
        /// matches the other range actions and known points are optional.
        /// </summary>
        public ResponseVo LevelingCalClosed([FromBody]AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                IVo<object> tmp_Vo = m_dataAccessor.GetObjectVo();
                tmp_Vo.Code = Code.PARAM_FMT_ERROR;
                tmp_Vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(tmp_Vo);
            }

            return new ResponseVo(m_lsAdjBL.LevelingCalCloseError(lAdjData.StartDK.Value, lAdjData.EndDK.Value, lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }
    }
}
