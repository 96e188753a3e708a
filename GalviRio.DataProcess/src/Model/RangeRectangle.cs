namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// 经纬度范围矩形
    /// </summary>
    public class RangeRectangle
    {
        /// <summary>
        /// 纬度最小值
        /// </summary>
        public double MinLat { get; set; }
        /// <summary>
        /// 纬度最大值
        /// </summary>
        public double MaxLat { get; set; }
        /// <summary>
        /// 经度最小值
        /// </summary>
        public double MinLng { get; set; }
        /// <summary>
        /// 经度最大值
        /// </summary>
        public double MaxLng { get; set; }
    }
}
