/*
 * Exposes four POST endpoints that take a chainage range, line code, travel type and, for three of
 * them, known point ids, and pass them to one business-logic object created in the constructor.
 * Each action first rejects a null body, a missing start or end chainage, or a null line code with
 * an ErrorData response and a fixed message. Otherwise the business result is wrapped in a
 * ResponseVo.
 */
using System.Web.Http;
using GalviRio.DataProcess.Adjustment;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Models;

namespace GalviRio.WebAPI.Controllers
{
    [AllowAnonymous]
    public class LevelGrosErrorDetectController : ApiController
    {
        /// <summary>
        /// Web API builds a new controller for each request, so this object is not shared between
        /// requests.
        /// </summary>
        private LevelAndTriGrosErrorDetectAdjBL m_lsBL;

        public LevelGrosErrorDetectController()
        {
            m_lsBL = new LevelAndTriGrosErrorDetectAdjBL();
        }

        /// <summary>
        /// 计算三角高差较差
        /// </summary>
        /// <param name="lAdjData">调整数据的参数</param>
        /// <returns>返回较差</returns>
        [HttpPost]
        public ResponseVo CombinedTriangleDifference([FromBody] AdjChainageRequestBody lAdjData)
        {
            // The null check on lAdjData comes first, so the short-circuiting || stops before
            // StartDK is read. The HasValue checks make the later .Value calls unable to throw.
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
                !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                return new ResponseVo
                {
                    Code = Code.ErrorData,
                    Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！"
                };
            }

            // KnownPointIds is not passed to this calculation. TravelType is passed on as
            // received, without any check.
            return new ResponseVo(m_lsBL.CombinedTriangleDifference(lAdjData.StartDK.Value, lAdjData.EndDK.Value,
                lAdjData.LineCode, lAdjData.TravelType));
        }

        /// <summary>
        /// 水准自由网平差计算
        /// </summary>
        /// <param name="lAdjData">调整数据的参数</param>
        /// <returns>返回较差</returns>
        [HttpPost]
        public ResponseVo FreeNetAdjust([FromBody]AdjChainageRequestBody lAdjData,[FromUri]double limitError)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
                !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                return new ResponseVo
                {
                    Code = Code.ErrorData,
                    Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！"
                };
            }

            // limitError is read from the query string, not the body. Here KnownPointIds may be
            // null or empty, because only ConsNetAdjust requires a known point.
            return new ResponseVo(m_lsBL.LevelFreeNetAdjust(lAdjData.StartDK.Value, lAdjData.EndDK.Value,
                lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType, limitError));
        }

        /// <summary>
        /// 水准环约束网平差计算
        /// </summary>
        /// <param name="lAdjData">调整数据的参数</param>
        /// <returns>返回较差和赋必要的设置</returns>
        [HttpPost]
        public ResponseVo ConsNetAdjust([FromBody] AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
                !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                return new ResponseVo
                {
                    Code = Code.ErrorData,
                    Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！"
                };
            }
            // A constrained adjustment needs at least one fixed point. For example, KnownPointIds
            // = [] is rejected here, before LevelConsNetAdjust is called.
            if (lAdjData.KnownPointIds ==null || lAdjData.KnownPointIds.Count == 0)
            {
                return new ResponseVo
                {
                    Code = Code.ErrorData,
                    Msg = "进行约束网平差计算，已知点数不能少于1个！"
                };
            }
            return new ResponseVo(m_lsBL.LevelConsNetAdjust(lAdjData.StartDK.Value, lAdjData.EndDK.Value,
                lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));
        }

        [HttpPost]
        public ResponseVo CalLevelClousreError([FromBody] AdjChainageRequestBody lAdjData)
        {
            if (lAdjData == null || !lAdjData.StartDK.HasValue ||
               !lAdjData.EndDK.HasValue || lAdjData.LineCode == null)
            {
                return new ResponseVo
                {
                    Code = Code.ErrorData,
                    Msg = "数据格式不正确，开始里程、结束里程或工程编码不能为空！"
                };
            }
            // Known point ids are passed on without the count check that ConsNetAdjust applies, so
            // LevelLineClousre can receive a null or empty list.
            return new ResponseVo(m_lsBL.LevelLineClousre(lAdjData.StartDK.Value, lAdjData.EndDK.Value,
                lAdjData.LineCode, lAdjData.KnownPointIds, lAdjData.TravelType));

        }
    }
}
