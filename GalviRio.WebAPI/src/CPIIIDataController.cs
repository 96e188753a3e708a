/*
 * Exposes one POST action that computes CPIII relative coordinates for an adjustment job. An empty
 * job code gets a parameter-empty response; any other code goes to a new CPIII business-logic
 * object, and its result is wrapped in a ResponseVo.
 */
using System.Net.Http;
using System.Web.Http;
using GalviRio.DataProcess.CPIII;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    /// <summary>
    /// CPIII
    /// </summary>
    /// <remarks>
    /// CPIII
    /// </remarks>
    [AllowAnonymous]
    public class CPIIIDataController : ApiController
    {
        /// <summary>
        /// 计算CPIII相对坐标
        /// </summary>
        /// <param name="jobCode">CPIII方式平差工作编码</param>
        /// <example>
        /// POST /CPIIIData/CalCpiiiChainageAndOffSet?jobCode=CPIII_yichangJX_1448875213337331S697 HTTP/1.1
        /// </example>
        [HttpPost]
        public ResponseVo CalCpiiiChainageAndOffSet(string jobCode)
        {
            if (string.IsNullOrEmpty(jobCode))
            {
                return new ResponseVo() { Code = NDBHelper.Base.Vo.Code.QuestParamIsEmpty, Msg = "工作编码为空，不能进行数据处理！" };
            }
            // A fresh business-logic instance is built for every call and is not kept afterwards.
            ResponseVo resVo = new ResponseVo(new CpiiiDataProcessBusinessLogic().CalCpiiiChainageAndOffset(jobCode));
            return resVo;
        }
    }
}
