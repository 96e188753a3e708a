namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：定义水准数据自动平差后计算结果数据格式
    /// </summary>
    public class LevelDataAdjustOverModel
    {
        public string  PointName { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public string Travel { get; set; }
        /// <summary>
        /// 平差最小相对中误差的点位名称
        /// </summary>
        public string MatchElevationPoint { get; set; }
        /// <summary>
        /// 最小相对中误差对应的垂直方向中误差值
        /// </summary>
        public double MatchVValue { get; set; }
        /// <summary>
        /// 最小相对中误差对应的相对中误差
        /// </summary>
        public double MatchLValue { get; set; }
        /// <summary>
        /// 匹配平差点对应的控制点名称
        /// </summary>
        public string MatchControlPoint { get; set; }
    }

}
