namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 线路基本线元数据
    /// </summary>
    public class BaseAlignment
    {
        /// <summary>
        /// 线元起始方位角
        /// </summary>
        public double startAngel { get; set; }
        /// <summary>
        /// 线元起始里程
        /// </summary>
        public double startChainage { get; set; }
        /// <summary>
        /// 线元起始半径
        /// </summary>
        public double startRadius { get; set; }
        /// <summary>
        /// 线元长度
        /// </summary>
        public double length { get; set; }
        /// <summary>
        /// 线元终止方位角
        /// </summary>
        public double endAngle { get; set; }
        /// <summary>
        /// 线元终止半径
        /// </summary>
        public double endRadius { get; set; }
        /// <summary>
        /// 线元类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 线元起始点
        /// </summary>
        public Point startPoint { get; set; }
        /// <summary>
        /// 线元终止点
        /// </summary>
        public Point endPoint { get; set; }
    }
}
