using System;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：高速铁路工程测量规范基础类
    /// </summary>
    [Serializable]
    public class PointCO
    {
        /// <summary>
        /// 偏移量
        /// </summary>
        public double Offset;
        /// <summary>
        /// 里程
        /// </summary>
        public double Chainage;
        /// <summary>
        /// 点名
        /// </summary>
        public string PName;
    }
}
