/*
 * ASP.NET Web API controller with three POST actions that each take a job code, answer a null or
 * empty code with an IDnull-coded object from PlaneAdjDataAccessor, and otherwise pass the code to
 * a business-logic class and wrap its result in ResponseVo. Each action carries Obsolete with its
 * error flag set, so C# code that calls them directly fails to compile.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Tracing;
using GalviRio.DataProcess.railwayline;
using GalviRio.DataProcess.LineCalCulate;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Models;
using GalviRio.DataProcess;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 线路评估相关控制器
    /// </summary>
    [AllowAnonymous]
    public class RailwayLineEvaluationController : ApiController
    {
        #region 轨道质量指数

        /// <summary>
        /// 更新线路评估信息
        /// </summary>
        /// <param name="jobCode">工作编码</param>
        /// <returns></returns>
        [HttpPost]
        [Obsolete("This Interface is obsolete ", true)]
        public ResponseVo Update(string jobCode)
        {
            // Only null and empty are rejected here; a whitespace-only job code passes and reaches
            // the business layer.
            if (string.IsNullOrEmpty(jobCode))
            {
                // The error reply is built from the object returned by GetObjectVo, with only its
                // Code and Msg set here.
                var EvalValue = new PlaneAdjDataAccessor().GetObjectVo();
                EvalValue.Code = Code.IDnull;
                EvalValue.Msg = "工作编码为空，不能进行数据处理！";
                return new ResponseVo(EvalValue);
            }

            // A new RailwayLineEvaluationBL is made per request, and its result is wrapped as it
            // is.
            return new ResponseVo(new RailwayLineEvaluationBL().UpdatePathwayEvlInfo(jobCode));
        }
        #endregion

        #region 轨道数据验证评估

        /// <summary>
        /// 轨道数据验证评估
        /// </summary>
        /// <param name="jobCode">工作编码</param>
        /// <returns></returns>
        [HttpPost]
        [Obsolete("This Interface is obsolete ", true)]
        public ResponseVo EvalKeySecTrackData(string jobCode)
        {
            // Same guard as Update; only the message text differs.
            if (string.IsNullOrEmpty(jobCode))
            {
                var EvalValue = new PlaneAdjDataAccessor().GetObjectVo();
                EvalValue.Code = Code.IDnull;
                EvalValue.Msg = "工作编码为空，不能进行数据评估！";
                return new ResponseVo(EvalValue);
            }

            // Validation goes through LineCalBusinessLogic, not the RailwayLineEvaluationBL used
            // by the other two actions.
            return new ResponseVo(new LineCalBusinessLogic().ValidatData(jobCode));
        }
        #endregion

        #region 作业数据重叠检测

        /// <summary>
        /// 作业数据重叠检测
        /// </summary>
        /// <param name="jobCode">工作编码</param>
        /// <returns></returns>
        [HttpPost]
        [Obsolete("This Interface is obsolete ", true)]
        public ResponseVo JobDataOverLapping(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                var EvalValue = new PlaneAdjDataAccessor().GetObjectVo();
                EvalValue.Code = Code.IDnull;
                EvalValue.Msg = "工作编码为空，不能进行数据评估！";
                return new ResponseVo(EvalValue);
            }

            // The overlap check result is returned wrapped as it is, like the other actions.
            return new ResponseVo(new RailwayLineEvaluationBL().JobDataOverLapping(jobCode));
        }
        #endregion
    }
}
