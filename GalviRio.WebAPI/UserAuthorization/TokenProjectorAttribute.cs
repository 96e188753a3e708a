/*
 * Runs before each action it marks: it takes the first value of the token header and, when that is
 * missing, empty or refused by SignInService.IsValidToken, sets a response so the action never
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using GalviRio.DataProcess.LinearModel;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.UserAuthorization
{
    /// <summary>
    /// 令牌验证：请求头token中没有令牌或令牌无效时，不执行接口，返回INVALID_TOKEN
    /// </summary>
    public class TokenProjectorAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// 请求头中令牌的名称
        /// </summary>
        public const string TokenHeader = "token";

        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            IEnumerable<string> values;
            string token = actionContext.Request.Headers.TryGetValues(TokenHeader, out values) ? values.FirstOrDefault() : null;
            if (string.IsNullOrEmpty(token) || !SignInService.IsValidToken(token))
            {
                ResponseVo resVo = new ResponseVo() { Code = Code.INVALID_TOKEN, Msg = ResponseAPIMsg.INVALID_TOKEN };
                // Setting Response ends the pipeline; the HTTP status stays 200, so callers must
                // read INVALID_TOKEN from the body's Code.
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.OK, resVo);
            }
        }
    }
}
