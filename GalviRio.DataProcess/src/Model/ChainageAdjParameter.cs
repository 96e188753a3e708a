namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 里程元素综合平差参数模型
    /// </summary>
    public class ChainageAdjParameter
    {
        /// <summary>
        /// 线路编号
        /// </summary>
        public string LineCode { get; set; }
        /// <summary>
        /// 平差起始里程
        /// </summary>
        public double? StartDK { get; set; }
        /// <summary>
        /// 平差结束里程
        /// </summary>
        public double? EndDK { get; set; }
        /// <summary>
        /// 平差形式
        /// </summary>
        public int TravelType { get; set; }
    }
}
