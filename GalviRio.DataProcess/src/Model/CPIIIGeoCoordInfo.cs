namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 大地坐标+里程类
    /// 继承ChainageGeoCoord类
    /// </summary>
    public class CPIIIGeoCoordInfo:ChainageGeoCoord
    {
        /// <summary>
        /// 点位名称
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// 点位行别
        /// </summary>
        public string PointTravel { get; set; }
    }
}
