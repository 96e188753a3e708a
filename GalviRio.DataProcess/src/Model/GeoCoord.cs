namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 大地坐标父类
    /// 用于飞行仪CPII 和CPIII点位数据
    /// 
    /// </summary>
    public class GeoCoord
    {
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lng { get; set; }
    }
}
