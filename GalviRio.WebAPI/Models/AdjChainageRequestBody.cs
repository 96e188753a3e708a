using System.Collections.Generic;

namespace GalviRio.WebAPI.Models
{
    /// <summary>
    /// 按里程范围平差的请求参数
    /// </summary>
    public class AdjChainageRequestBody
    {
        /// <summary>
        /// 平差起始里程
        /// </summary>
        public double? StartDK { get; set; }
        /// <summary>
        /// 平差结束里程
        /// </summary>
        public double? EndDK { get; set; }
        /// <summary>
        /// 线路编号
        /// </summary>
        public string LineCode { get; set; }
        /// <summary>
        /// 已知点ID
        /// </summary>
        public List<int> KnownPointIds { get; set; }
        /// <summary>
        /// 平差形式
        /// </summary>
        public int TravelType { get; set; }
    }
}
