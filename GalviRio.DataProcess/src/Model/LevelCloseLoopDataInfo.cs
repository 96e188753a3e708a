/*
 * Describes one closed levelling loop: its station and centre chainage, the ordered point
 * sequence, the closing error against its limit with a status, and the AdjLevelBaseInfo legs in
 * DH.
 */
using System.Collections.Generic;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：水准闭合环数据
    /// </summary>
    public class LevelCloseLoopDataInfo
    {
        public string stationName;
        public double CenterChainage;//中心里程
        public int PointCount;//自由网参与平差的控制点数量
        public string PointSequence;//首尾相接的控制点序列;
        public double CloseError;
        public double LimitError;
        //判定闭合差是否超限
        public ExceedLimStatus CloseErrorStaus;
        //判定线路单位高差残差是否超限-设置了预警值和限差值
        public double DeltOverError;

        public List<AdjLevelBaseInfo> DH;
    }
}
