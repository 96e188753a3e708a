using System.Collections.Generic;
using GalviRio.DataProcess.CPIII;
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.DataAnalysis
{
    /// <summary>
    /// 数据分析比较项目
    /// </summary>
    public class DataCompareSpiliteGroup
    {
        /// <summary>
        /// 比较的数据组
        /// </summary>
        public List<DataCompareInfo> SpliteData { get; set; }
    }

    /// <summary>
    /// 数据比较参数设置
    /// </summary>
    public class DataCompareInfo
    {
        /// <summary>
        /// 点名
        /// </summary>
        public string PointName { get; set; }
        /// <summary>
        /// 单位为m
        /// </summary>
        public double Chainage { get; set; }
        /// <summary>
        /// 拟稳网平差后X坐标值
        /// </summary>
        public double FreeNetCoordX { get; set; }
        /// <summary>
        /// 拟稳网平差后Y坐标值
        /// </summary>
        public double FreeNetCoordY { get; set; }
        /// <summary>
        /// GPS约束平差后X坐标值
        /// </summary>
        public double GpsAdjCoordX { get; set; }
        /// <summary>
        /// GPS约束平差后Y坐标值
        /// </summary>
        public double GpsAdjCoordY { get; set; }
        /// <summary>
        /// 分割ID
        /// </summary>
        public int SpliteId { get; set; }
    }

    /// <summary>
    /// 数据距离比较模型参数
    /// </summary>
    public class DataDistanceCompareModel
    {
        /// <summary>
        /// 起点点名
        /// </summary>
        public string StartPoint { get; set; }
        /// <summary>
        /// 起点DK
        /// </summary>
        public double StartDk { get; set; }
        /// <summary>
        /// 终点点名
        /// </summary>
        public string EndPoint { get; set; }
        /// <summary>
        /// 终点DK
        /// </summary>
        public double EndDk { get; set; }
        /// <summary>
        /// 分割ID 
        /// </summary>
        public int SpliteId { get; set; }
        /// <summary>
        /// 拟稳网平差后相邻点距离
        /// </summary>
        public double FreeNetAdjDis { get; set; }
        /// <summary>
        /// GPS约束平差后相邻点距离
        /// </summary>
        public double GpsConsAdjDis { get; set; }
        /// <summary>
        /// 偏差
        /// </summary>
        public double DeltDis { get; set; }
        /// <summary>
        /// 每公里偏差
        /// </summary>
        public double PerkmDeltDis { get; set; }
        /// <summary>
        /// 变形标记
        /// </summary>
        public int Deformation { get; set; }
    }
}
