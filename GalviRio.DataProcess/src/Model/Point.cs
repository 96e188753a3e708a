namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 线路基本线元类--点
    /// </summary>
    public class Point
    {
        /// <summary>
        /// 点位名称
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// X坐标
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// Y坐标
        /// </summary>
        public double Y { get; set; }
    }
}
