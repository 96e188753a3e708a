/*
 * Compares two observation sets, SetID1 and SetID2, for one sighting from SP to EP: differences in
 * 2C, index error, horizontal angle, vertical angle and distance, each paired with an
 * ExceedLimStatus.
 */
namespace GalviRio.DataProcess.Model
{
    public class PositionNumberCheckResult
    {
        public int SetID1;
        public int SetID2;
        public string SP;
        public string EP;
        public double Delta2CBtwSets;
        public ExceedLimStatus Delta2CBtwSetsStatus;
        public double DeltaVXBtwSets;
        public ExceedLimStatus DeltaVXBtwSetsStatus;
        public double DeltaHzBtwSets;
        public ExceedLimStatus DeltaHzBtwSetsStatus;
        public double DeltaHvBtwSets;
        public ExceedLimStatus DeltaHvBtwSetsStatus;
        public double DeltaSidBtwSets;
        public ExceedLimStatus DeltaSidBtwSetsStatus;
    }
}
