using System.Collections.Generic;

namespace GalviRio.WebAPI.Models
{
    /// <summary>
    /// 按项目和里程范围进行水准平差的请求参数
    /// </summary>
    public class LevelDataAdjParameter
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
        /// 项目编号
        /// </summary>
        public string ProjectNo { get; set; }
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
