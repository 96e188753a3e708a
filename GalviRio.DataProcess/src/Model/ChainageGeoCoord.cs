namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 大地坐标+里程类
    /// 继承父类GeoCoord
    /// </summary>
    public class ChainageGeoCoord:GeoCoord
    {
        /// <summary>
        /// 连续里程
        /// </summary>
        public double ContinuousMileage { get; set; }
        /// <summary>
        /// 运营里程
        /// </summary>
        public double OperatingMileage { get; set; }
        /// <summary>
        /// 里程拆分位
        /// </summary>
        public int SpliteId { get; set; }
    }
}
