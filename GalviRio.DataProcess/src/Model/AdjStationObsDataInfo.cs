/*
 * Carries one station's averaged sightings, as built by GetAdjustStationObsData, with its name and
 * mid-chainage.
 */
using System.Collections.Generic;

namespace GalviRio.DataProcess.Model
{
    /// <summary>
    /// Desc：极坐标平差单测站数据
    /// </summary>
    public class AdjStationObsDataInfo
    {
        public double MidChainage;
        public string StationName;
        public List<AdjustmentObsLineData> ObserverData;//测量的左右点数据
    }
}
