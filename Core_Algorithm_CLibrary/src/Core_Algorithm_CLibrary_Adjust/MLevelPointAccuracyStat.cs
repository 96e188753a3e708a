/*
 * Bundles point accuracy wrappers with their average and the point with the largest error; the
 * fields are public and stored as given, with no checks or recomputation.
 */
using CoordinateLibrary;

namespace Core_Algorithm_CLibrary_Adjust
{
    public class MLevelPointAccuracyStat 
    {

        public MLevelPointAccuracy[] LevelPointAcys;

        public MLevelPointAccuracy MaxErrorPoint;

        public double AvgeMh;

        public MLevelPointAccuracyStat(MLevelPointAccuracy[] lPointAcys, double aveMh, MLevelPointAccuracy maxErrorMhPoint)
        {
            LevelPointAcys = lPointAcys;

            MaxErrorPoint = maxErrorMhPoint;

            AvgeMh = aveMh;
        }

        public MLevelPointAccuracyStat()
        {
        }
    }
}
