/*
 * Exposes one POST action that creates coordinate-transfer parameters for a line and zone. It
 * rejects an empty lineCode or a non-positive spliteId, then delegates to the controller's
 * CoordTransferParameterBL and wraps the result.
 */
using System.Net.Http;
using System.Web.Http;
using GalviRio.DataProcess.Adjustment;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// 坐标转换参数
    /// </summary>
    /// <remarks>
    /// 坐标转换参数
    /// </remarks>
    [AllowAnonymous]
    public class CoordParameterController : ApiController
    {
        private CoordTransferParameterBL coordTransferParmBL;
        public CoordParameterController()
        {
            coordTransferParmBL = new CoordTransferParameterBL();
        }
        /// <summary>
        /// 创建坐标转换参数
        /// </summary>
        /// <param name="lineCode">工程编码</param>
        /// <param name="spliteId">分带号 1-3度带, 2-6度带</param>
        /// <remarks>
        /// 创建坐标转换参数
        /// </remarks>
        /// <example>
        /// POST /CoordParameter/CreateParameter?lineCode=ZK_DESD&spliteId=2 HTTP/1.1
        /// </example>
        [HttpPost]
        public ResponseVo CreateParameter([FromUri]string lineCode, [FromUri]int spliteId)
        {
            ResponseVo resVo = new ResponseVo();
            // spliteId=0 or a negative value fails here. Both 1 and 2, and also any larger value,
            // pass through to the business logic.
            if (string.IsNullOrEmpty(lineCode) || spliteId <= 0)
            {
                resVo.Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty;
                resVo.Msg = "线路名称或分带号不能为空!!!!";
                return resVo;
            }
            return new ResponseVo(this.coordTransferParmBL.CreateParamter(lineCode, spliteId));
        }
    }
}
