/*
 * Plain data holder for one point's overrun: its name, the overrun type, the limit and the actual
 * value.
 */
namespace GalviRio.DataProcess.LineCalCulate
{
   public class TwoTimesTrackDataInfo
    {
        public string PointName { get; set; }

        public string OverRunType { get; set; }

        public double Limit { get; set; }

        public double ActValue { get; set; }
    }
}
