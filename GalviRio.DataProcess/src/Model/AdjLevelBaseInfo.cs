/*
 * Holds one levelling leg between two points: distance in metres, station count and height
 * difference.
 */
namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：水准闭合环平差数据(内存)
    /// </summary>
    public class AdjLevelBaseInfo
    {
        public string StartPoint;
        public string EndPoint;
        public double Distance;//两水准点之间水准距离统一为米
        public int StaNumber;
        public double deltH;
    }
}
