using System.Collections.Generic;

namespace GalviRio.WebAPI.Models
{
    /// <summary>
    /// 拟稳平差的请求参数
    /// </summary>
    public class QuasiStableAdjustRequestBody : ParamAdjustRequestBody
    {
        /// <summary>
        /// 拟稳点名称
        /// </summary>
        public List<string> QSPointNames { get; set; }
    }
}
