/*
 * Exposes Web API actions for plane control network adjustment: free-net, constraint and
 * quasi-stable adjustment, each in a plain and a Helmert form, plus initial adjustment data,
 * approximate coordinates with net type, and saving a constraint result. Observations are selected
 * in one of two ways: by a list of job codes, or by a chainage range from StartDK to EndDK on a
 * line code together with a travel type. Every action first validates its request. On failure it
 * fills an object vo from the data accessor with Code.DataError and a message. Otherwise it
 * forwards the request fields to the adjustment business logic, and both outcomes are wrapped in a
 * ResponseVo. The one exception is HelmertFreeNetMeasDataAdjust, which hands its body to the
 * measurement-data logic instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Net.Http;
using GalviRio.WebAPI.Models;
using GalviRio.DataProcess;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.DataProcess.LMROW.Vo;
using GalviRio.DataProcess.Adjustment.Plane;
using GalviRio.WebAPI.Lib;
using GalviRio.WebAPI.UserAuthorization;
using GalviRio.DataProcess.Adjustment;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 平面控制网平差接口
    /// </summary>
    [AllowAnonymousAttribute]
    public class PlaneAdjustController : ApiController
    {
        /// <summary>
        /// Used only to get an empty object vo that the error branches fill with a code and a
        /// message before wrapping it.
        /// </summary>
        private PlaneAdjDataAccessor m_dataAccessor;
        /// <summary>
        /// Declared through the interface but constructed as the C+E implementation. Every job-code
        /// and chainage action calls through this field, so changing the constructed type changes
        /// all of them at once.
        /// </summary>
        private IPlanAdjustBusinessLogic m_lsAdjBL;
        /// <summary>
        /// Used only by HelmertFreeNetMeasDataAdjust, which adjusts data carried in the request
        /// body rather than data loaded by job code or chainage.
        /// </summary>
        private PlaneMeasDataBusinessLogic m_planeMeasDataBL;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PlaneAdjustController()
        {
            // Web API creates a controller instance per request by default, so these three helpers
            // are rebuilt for every call and hold nothing between requests.
            m_dataAccessor = new PlaneAdjDataAccessor();
            m_lsAdjBL = new CPlusEUnPlaneAdjBusinessLogic();
            m_planeMeasDataBL = new PlaneMeasDataBusinessLogic();
        }

        /// <summary>
        /// 计算平差初始值
        /// </summary>
        /// <param name="pAdjData">参数</param>
        /// <returns></returns>
        [TokenProjector]
        [HttpPost]
        public ResponseVo AdjustInitData([FromBody]ParamAdjustRequestBody pAdjData)
        {
            // A null body and an empty job list are tested separately so the client gets a
            // distinct message for each. KnownPointIds is not tested and is passed on as it is,
            // including null or empty.
            if (pAdjData == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // Errors travel in the same ResponseVo wrapper as results, so a caller tells
                // failure from success by reading Code, here DataError.
                rltData.Code = Code.DataError;
                rltData.Msg = "没有选择作业或已知点数据！";

                return new ResponseVo(rltData);
            }
            //获取作业的计算结果
            else if (pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Uses the job-code overload of GetAdjustRltData. AdjustInitDataByChainage reaches
                // the same method through its range overload.
                return new ResponseVo(m_lsAdjBL.GetAdjustRltData(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        /// <summary>
        /// 进行平面控制网初始值平差数据获取
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [TokenProjector]
        [HttpPost]
        public ResponseVo AdjustInitDataByChainage([FromBody]AdjChainageRequestBody pAdjData)
        {
            // StartDK and EndDK are nullable, so a range end missing from the JSON is caught here.
            // LineCode is only tested for null, so an empty string passes this check.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Value is read only after HasValue succeeded above, so it cannot throw here.
                // KnownPointIds and TravelType are forwarded without checks.
                return new ResponseVo(m_lsAdjBL.GetAdjustRltData(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        #region C+E
        #region 自由网平差

        /// <summary>
        /// CPLUSE  平面控制网自由网平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo FreeNetLSAdjust([FromBody]ParamAdjustRequestBody pAdjData)
        {
            //获取作业的计算结果
            if (pAdjData == null || pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // A null body is folded into the job-list test, so a missing body gets the same
                // empty-job-code message as an empty list.
                rltData.Code = Code.DataError;
                rltData.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Only the job list is required for the free-net adjustment. Known point ids are
                // forwarded as given, and may be null or empty.
                return new ResponseVo(m_lsAdjBL.FreeNetPAdjustment(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        /// <summary>
        /// CPLUSE Helmert平面控制网自由网平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertLFreeNetSAdjust([FromBody]ParamAdjustRequestBody pAdjData)
        {
            if (pAdjData == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // A null body gets its own message here, unlike FreeNetLSAdjust, which reports it
                // as an empty job list.
                rltData.Code = Code.DataError;
                rltData.Msg = "传入的数据格式有误！";

                return new ResponseVo(rltData);
            }
            else if (pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)//获取作业的平差初始值
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else
            {
                // The Helmert free-net variant takes the same two lists as FreeNetLSAdjust but
                // calls the Helmert method of the business logic.
                return new ResponseVo(m_lsAdjBL.HelmertFreeNetPAdjustment(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        #endregion

        #region 约束平差

        /// <summary>
        /// CPLUSE 平面控制网约束平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo ConstraintAdjust([FromBody]ParamAdjustRequestBody pAdjData)
        {
            // Three checks run in order and the first failure decides the message: null body, then
            // empty job list, then empty known points. For example, a body with two job codes and
            // an empty KnownPointIds gets the known-point message.
            if (pAdjData == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "没有选择作业或已知点数据！";

                return new ResponseVo(rltData);
            }
            //获取作业的计算结果
            else if (pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else if (pAdjData.KnownPointIds == null || pAdjData.KnownPointIds.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // At least one known point id is required. A null list or a count of 0 is rejected
                // here, while a count of 1 passes.
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Reached only with a non-empty job list and at least one known point id.
                return new ResponseVo(m_lsAdjBL.ConstraintPAdjustment(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        /// <summary>
        /// CPLUSE Helmert平面控制网约束平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertConstraintAdjust([FromBody]ParamAdjustRequestBody pAdjData)
        {
            //获取作业的计算结果
            if (pAdjData == null || pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // The null body and the empty job list share one test and one message. The
                // known-point test follows, with the same at-least-one rule as ConstraintAdjust.
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else if (pAdjData.KnownPointIds == null || pAdjData.KnownPointIds.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网约束网平差，已知点数不能少于1个！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the Helmert counterpart of ConstraintPAdjustment with the same job codes
                // and known point ids.
                return new ResponseVo(m_lsAdjBL.HelmertConstraintPAdjustment(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        #endregion

        #region 拟稳平差
        /// <summary>
        /// CPLUSE 平面控制网拟稳平差
        /// </summary>
        /// <param name="qsAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo QuasiStableAdjust([FromBody]QuasiStableAdjustRequestBody qsAdjData)
        {
            //获取作业的计算结果
            if (qsAdjData == null || qsAdjData.JobCodes == null || qsAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // The job list is checked first, then QSPointNames. The job check also covers a
                // null body, so the later access to QSPointNames never sees a null body.
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else if (qsAdjData.QSPointNames == null || qsAdjData.QSPointNames.Count < 2)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // QSPointNames must hold at least 2 entries: a list of 1 is rejected, while a list
                // of 2 passes. KnownPointIds is not checked in this action.
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网拟稳平差时，拟稳点数不能少于2个！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Only JobCodes and KnownPointIds are passed to the business logic. QSPointNames
                // takes part in the validation above and nothing more.
                return new ResponseVo(m_lsAdjBL.QuasiStablePAdjustment(qsAdjData.JobCodes, qsAdjData.KnownPointIds));
            }
        }

        /// <summary>
        /// CPLUSE Helmert 平面控制网拟稳平差
        /// </summary>
        /// <param name="qsAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertQuasiStableAdjust([FromBody]QuasiStableAdjustRequestBody qsAdjData)
        {
            //获取作业的计算结果
            if (qsAdjData == null || qsAdjData.JobCodes == null || qsAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // Same null-body and job-list test as QuasiStableAdjust, with the same message.
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else if (qsAdjData.QSPointNames == null || qsAdjData.QSPointNames.Count < 2)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // Same at-least-two rule on QSPointNames as QuasiStableAdjust.
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网拟稳平差时，拟稳点数不能少于2个！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the Helmert quasi-stable method with JobCodes and KnownPointIds, mirroring
                // QuasiStableAdjust.
                return new ResponseVo(m_lsAdjBL.HelmertQuasiStablePAdjustment(qsAdjData.JobCodes, qsAdjData.KnownPointIds));
            }
        }

        #endregion

        /// <summary>
        /// 计算近似坐标和网型
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo CalApproxCoordNetType([FromBody]ParamAdjustRequestBody pAdjData)
        {
            //获取作业的计算结果
            if (pAdjData == null || pAdjData.JobCodes == null || pAdjData.JobCodes.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // Only the job list is required to compute approximate coordinates and the net
                // type. Known point ids may be null or empty.
                rltData.Code = Code.DataError;
                rltData.Msg = "作业编码为空，不能进行数据处理！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the job-code overload of CalculateNetTypeMap.
                // CalApproxCoordNetTypeByChainage uses the range overload.
                return new ResponseVo(m_lsAdjBL.CalculateNetTypeMap(pAdjData.JobCodes, pAdjData.KnownPointIds));
            }
        }

        /// <summary>
        /// 保存约束平差结果到数据库
        /// </summary>
        /// <param name="lineCode"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo SaveAdjRltToDataBase([FromUri]String lineCode, [FromUri]String fileName)
        {
            // Both values come from the query string. IsNullOrEmpty rejects an empty string as
            // well as a missing value, which is stricter than the null-only LineCode test in the
            // chainage actions.
            if (String.IsNullOrEmpty(lineCode) || String.IsNullOrEmpty(fileName))
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "工程编码或文件名称为空，不能进行数据处理！";

                return new ResponseVo(rltData);
            }
            else
            {
                // SaveConstraintPAdjustRlt takes fileName first and lineCode second, the reverse
                // of this action's parameter order. Keep that order if either signature changes.
                return new ResponseVo(m_lsAdjBL.SaveConstraintPAdjustRlt(fileName, lineCode));
            }
        }
        #endregion

        #region Chainage
        #region 按里程工程约束平差
        /// <summary>
        /// CPLUSE 按工程里程控制网约束平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo ConsChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // The range and line-code test runs before the known-point test, so a body missing
            // StartDK reports the format message even when KnownPointIds is also empty.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";

                return new ResponseVo(rltData);
            }
            //获取作业的计算结果
            else if (pAdjData.KnownPointIds == null || pAdjData.KnownPointIds.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                // Same rule as the job-code constraint action: a null list or a count of 0 is
                // rejected, and 1 or more passes.
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网约束网平差，已知点数不能少于1个！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the chainage overload of ConstraintPAdjustment with both range ends, the
                // line code, the known points and TravelType, which is not validated.
                return new ResponseVo(m_lsAdjBL.ConstraintPAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        /// <summary>
        /// CPLUSE 按工程里程Helmert平面控制网约束平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertConsChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // Same two ordered checks as ConsChainageAdjust: first the range and line code, then
            // at least one known point.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";

                return new ResponseVo(rltData);
            }
            else if (pAdjData.KnownPointIds == null || pAdjData.KnownPointIds.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网约束网平差，已知点数不能少于1个！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the Helmert counterpart of the chainage constraint adjustment, with the
                // same five arguments as ConsChainageAdjust.
                return new ResponseVo(m_lsAdjBL.HelmertConstraintPAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        #endregion

        #region 按工程里程自由网平差

        /// <summary>
        /// 按工程里程平面控制网自由网平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        public ResponseVo FreeNetChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // Only the range and line code are validated. Known points are optional for this
            // free-net adjustment over a chainage range.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the chainage overload of FreeNetPAdjustment. KnownPointIds may be null or
                // empty here.
                return new ResponseVo(m_lsAdjBL.FreeNetPAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        /// <summary>
        /// 按里程工程Helmert平面控制网自由网平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertFreeNetChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // Same single range and line-code test as FreeNetChainageAdjust.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the Helmert counterpart of the chainage free-net adjustment, with the same
                // five arguments.
                return new ResponseVo(m_lsAdjBL.HelmertFreeNetPAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        #endregion

        #region 按里程工程拟稳平差
        /// <summary>
        /// 按工程里程平面控制网拟稳平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        public ResponseVo QuasiStableChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // AdjChainageRequestBody has no quasi-stable point list in this action, so the second
            // check is on KnownPointIds, which must hold at least one id.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(rltData);
            }
            else if (pAdjData.KnownPointIds == null || pAdjData.KnownPointIds.Count == 0)
            {
                //进行验证，如果验证失败返回错误信息
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "进行平面网约束网平差，已知点数不能少于1个！";

                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the chainage overload of QuasiStablePAdjustment with the range, the line
                // code, the known points and the travel type.
                return new ResponseVo(m_lsAdjBL.QuasiStablePAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        /// <summary>
        /// 按工程里程Helmert平面控制网拟稳平差
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertQuasiStableChainageAdjust([FromBody]AdjChainageRequestBody pAdjData)
        {
            // Only the range and line code are checked here. Unlike QuasiStableChainageAdjust, an
            // empty KnownPointIds list is accepted.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the Helmert counterpart of the chainage quasi-stable adjustment, with the
                // same five arguments.
                return new ResponseVo(m_lsAdjBL.HelmertQuasiStablePAdjustment(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }

        #endregion

        /// <summary>
        /// 按工程里程计算网型
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo CalApproxCoordNetTypeByChainage([FromBody]AdjChainageRequestBody pAdjData)
        {
            // Same range and line-code test as the other chainage actions. Known points are not
            // required to compute the net type.
            if (pAdjData == null || !pAdjData.StartDK.HasValue || !pAdjData.EndDK.HasValue || pAdjData.LineCode == null)
            {
                IVo<Object> rltData = m_dataAccessor.GetObjectVo();
                rltData.Code = Code.DataError;
                rltData.Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！";
                return new ResponseVo(rltData);
            }
            else
            {
                // Calls the chainage overload of CalculateNetTypeMap, passing KnownPointIds and
                // TravelType as received.
                return new ResponseVo(m_lsAdjBL.CalculateNetTypeMap(pAdjData.StartDK.Value, pAdjData.EndDK.Value, pAdjData.LineCode, pAdjData.KnownPointIds, pAdjData.TravelType));
            }
        }
        #endregion

        #region 对传入的数据进行平差
        /// <summary>
        /// 对传入的数据进行Helmert自由网平差转换
        /// </summary>
        /// <param name="pAdjData"></param>
        /// <returns></returns>
        [HttpPost]
        [TokenProjector]
        public ResponseVo HelmertFreeNetMeasDataAdjust([FromBody]AdjustInitiData pAdjData)
        {
            // No validation happens in this action. The body, null included, goes straight to
            // HelmertFreeNetAdjust, and its result is wrapped in a ResponseVo.
            return new ResponseVo(m_planeMeasDataBL.HelmertFreeNetAdjust(pAdjData));
        }
        #endregion
    }
}
