/*
 * Exposes levelling-network adjustment endpoints keyed by station name: free-network, constraint
 * and quasi-stable adjustment over job codes, constraint and free-network adjustment over a
 * chainage interval, saving a constraint result file to the database, and closure-error
 * calculation. Each action checks its inputs in a fixed order and returns at the first failure,
 * with the parameter-empty code and a specific message set on an empty object vo from
 * PlaneAdjDataAccessor. Valid requests go to LevelAdjInSNameBusinessLogic, and its result is
 * wrapped in a ResponseVo. The actions differ mainly in how many points they demand: none for a
 * free network, at least one known point for a constraint, and at least two quasi-stable names.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Adjustment;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 基于测站名的水准平差
    /// </summary>
    /// <remarks>
    /// 基于测站名的水准平差
    /// </remarks>
    [AllowAnonymous]
    public class LevelAdjustInStaNameController : ApiController
    {
        /// <summary>
        /// Supplies only the empty IVo&lt;object&gt; objects used for error responses.
        /// </summary>
        private PlaneAdjDataAccessor m_dataAccessor;
        /// <summary>
        /// Runs every adjustment and save; each action calls exactly one of its methods.
        /// </summary>
        private LevelAdjInSNameBusinessLogic m_lsAdjBL;

        public LevelAdjustInStaNameController()
        {
            m_dataAccessor = new PlaneAdjDataAccessor();
            m_lsAdjBL = new LevelAdjInSNameBusinessLogic();
        }

        /// <summary>
        /// 根据工作编码进行水准网自由网平差
        /// </summary>
        /// <param name="jobCode">工作编码</param>
        /// <example>数据分析-根据工作编码进行水准平差
        /// POST /LevelAdjustInStaName/FreeNetLSAdjustByJobCode?jobCode= HTTP/1.1
        /// Host: 127.0.0.1:91
        /// </example>
        [HttpPost]
        public ResponseVo FreeNetLSAdjustByJobCode(string jobCode)
        {
            // A null or empty job code stops the request before any adjustment runs.
            if (string.IsNullOrEmpty(jobCode))
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // Single-job overload; no known points are passed.
            return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(jobCode));
        }

        /// <summary>
        /// 进行水准网自由网平差
        /// </summary>
        /// <param name="lAdjData">水准自由网平差参数</param>
        [HttpPost]
        public ResponseVo FreeNetLSAdjust(ParamAdjustRequestBody lAdjData)
        {
            // At least one job code is required, so JobCodes = [] fails here. KnownPointIds may be
            // null or empty, because a free network needs no fixed points.
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // The list overload receives all job codes together with whatever known points were
            // sent.
            return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(lAdjData.JobCodes, lAdjData.KnownPointIds));
        }

        /// <summary>
        /// 进行水准网约束网平差
        /// </summary>
        /// <param name="lAdjData">水准网约束网平差参数</param>
        [HttpPost]
        public ResponseVo ConstraintLSAdjust([FromBody]ParamAdjustRequestBody lAdjData)
        {
            // Job codes are checked first, as in FreeNetLSAdjust.
            if (lAdjData == null || lAdjData.JobCodes == null || lAdjData.JobCodes.Count == 0)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // A constraint adjustment needs at least one known point. Because this check comes
            // after the job-code check, a body missing both gets only the job-code message.
            if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "进行水准网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(vo);
            }
            return new ResponseVo(m_lsAdjBL.ConstraintLAdjustment(lAdjData.JobCodes, lAdjData.KnownPointIds));
        }

        /// <summary>
        /// 进行水准网拟稳平差
        /// </summary>
        /// <param name="qsAdjData">水准网拟稳平差参数</param>
        [HttpPost]
        public ResponseVo QuasiStableLSAdjust([FromBody]QuasiStableAdjustRequestBody qsAdjData)
        {
            // Job codes are again checked before any point list.
            if (qsAdjData == null || qsAdjData.JobCodes == null || qsAdjData.JobCodes.Count == 0)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // At least two quasi-stable point names are required; a list holding a single name is
            // rejected.
            if (qsAdjData.QSPointNames == null || qsAdjData.QSPointNames.Count < 2)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "进行水准网拟稳平差时，拟稳点数不能少于2个！";
                return new ResponseVo(vo);
            }
            return new ResponseVo(m_lsAdjBL.QuasiStableLAdjustment(qsAdjData.JobCodes, qsAdjData.KnownPointIds));
        }

        /// <summary>
        /// 平差里程区间内的数据，进行水准网约束网平差
        /// </summary>
        /// <param name="lAdjData">里程区间水准网约束网平差参数</param>
        [HttpPost]
        public ResponseVo ConsChainageAdjust([FromBody]AdjChainageRequestBody lAdjData)
        {
            // A null body is rejected before any field is read.
            if (lAdjData == null)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }
            else
            {
                // LineCode is only tested for null, so an empty string passes this step.
                if (!lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                // Known points are checked last. A body with a valid interval but an empty
                // KnownPointIds list fails here, while a null body fails at the first check.
                if (lAdjData.KnownPointIds == null || lAdjData.KnownPointIds.Count == 0)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "进行平面网约束网平差，已知点数不能少于1个！";
                    return new ResponseVo(vo);
                }
                // This is the interval overload of ConstraintLAdjustment. TravelType is forwarded
                // without validation.
                return new ResponseVo(m_lsAdjBL.ConstraintLAdjustment(lAdjData.StartDK.Value,
                                                                     lAdjData.EndDK.Value,
                                                                     lAdjData.LineCode,
                                                                     lAdjData.KnownPointIds,
                                                                     lAdjData.TravelType));
            }
        }

        /// <summary>
        /// 进行水准网自由网平差
        /// </summary>
        /// <param name="lAdjData">里程区间水准网自由网平差参数</param>
        [HttpPost]
        public ResponseVo FreeNetChainageAdjust([FromBody]AdjChainageRequestBody lAdjData)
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
                // Unlike ConsChainageAdjust, known points are optional here and are forwarded even
                // when null.
                if (!lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                return new ResponseVo(m_lsAdjBL.FreeNetLAdjustment(lAdjData.StartDK.Value,
                                                                  lAdjData.EndDK.Value,
                                                                  lAdjData.LineCode,
                                                                  lAdjData.KnownPointIds,
                                                                  lAdjData.TravelType));
            }
        }

        /// <summary>
        /// 将约束网平差点坐标结果并入数据库中
        /// </summary>
        /// <param name="lineCode">工程编码</param>
        /// <param name="fileName">平差结果导出文件名称，包括文本和图片</param>
        /// <returns>true-成功，false-失败</returns>
        /// <example>
        /// 数据分析-将约束网平差点坐标结果并入数据库中(_constraint_linetrackfile.txt)
        /// POST /LevelAdjustInStaName/SaveAdjustResutToDataBase?lineCode=CTX&fileName=13976502466267Q274_19950220_constraint_linetrackfile.txt HTTP/1.1
        /// Host: 127.0.0.1:91
        /// </example>
        [HttpPost]
        public ResponseVo SaveAdjustResutToDataBase([FromUri]string lineCode, [FromUri]string fileName)
        {
            // Both the line code and the file name are required.
            if (string.IsNullOrEmpty(lineCode) || string.IsNullOrEmpty(fileName))
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "工程编码或文件名称为空，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // The name must be a bare file name. Any character from Path.GetInvalidFileNameChars,
            // which on Windows includes '\\', '/' and ':', rejects it, so no directory part can be
            // passed. Names made only of dots, such as '.' or '..', trim to empty and are rejected
            // too. The example name ending in _constraint_linetrackfile.txt passes both tests.
            if (fileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || fileName.Trim('.').Length == 0)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "文件名称无效，不能进行数据处理！";
                return new ResponseVo(vo);
            }
            // The arguments go in the order file name, then line code, which is the reverse of
            // this action's own parameter order.
            return new ResponseVo(this.m_lsAdjBL.SaveConstraintLAdjustRlt(fileName, lineCode));
        }

        /// <summary>
        /// 获取闭合差计算
        /// </summary>
        /// <param name="lAdjData">里程区间水准网自由网平差参数</param>
        [HttpPost]
        public ResponseVo CalculateCloseError([FromBody]AdjChainageRequestBody lAdjData)
        {
            // Same null-body check as the interval adjustment actions.
            if (lAdjData == null)
            {
                NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(vo);
            }
            else
            {
                // Start, end and a non-null LineCode are required; KnownPointIds may be absent.
                if (!lAdjData.StartDK.HasValue || !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
                {
                    NDBHelper.Base.Vo.IVo<object> vo = m_dataAccessor.GetObjectVo();
                    vo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                    vo.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                    return new ResponseVo(vo);
                }
                // Known points and TravelType are forwarded as received for the closure-error
                // calculation.
                return new ResponseVo(this.m_lsAdjBL.CalculateCloseError(lAdjData.StartDK.Value,
                                                                        lAdjData.EndDK.Value,
                                                                        lAdjData.LineCode,
                                                                        lAdjData.KnownPointIds,
                                                                        lAdjData.TravelType));
            }
        }
    }
}
