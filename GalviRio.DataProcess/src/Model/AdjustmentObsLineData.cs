/*
 * One averaged sighting from station SP to target EP, built by GetAdjustStationObsData: mean
 * direction, vertical angle, slope and horizontal distance, height difference, prism heights.
 */
namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：极坐标平差所需要的左右视线距离角度信息
    /// </summary>
    public class AdjustmentObsLineData
    {
        public string SP;
        public string EP;
        public double AveHZ;
        public double AveHV;
        public double AveSD;
        public double AveDeltaH;
        public double AveHD;
        public double StaPrismH;
        public double ObjPrismH;
        public double StaH;
        public double ObjH;
    }
}
