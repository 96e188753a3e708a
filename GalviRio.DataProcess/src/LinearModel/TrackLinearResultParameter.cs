/*
 * Identifies one processing run. TrackLinearDataConverter copies JobCode, PrjNo, ObsNum, ObsDate
 * and SpliteId onto every result row it builds.
 */
using System;

namespace GalviRio.DataProcess.LinearModel
{
    public class TrackLinearResultParameter
    {
        public string LineCode { get; set; }

        public string JobCode { get; set; }

        public string PrjNo { get; set; }

        public int ObsNum { get; set; }

        public int FromNum { get; set; }

        public DateTime ObsDate { get; set; }

        public int SpliteId { get; set; }

        /// <summary>
        /// 二次拨道次数
        /// </summary>
        public int TwoPassNum { get; set; }
    }
}
