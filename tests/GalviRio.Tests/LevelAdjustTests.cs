using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Adjustment;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Levelling closures without observations, and a constrained adjustment whose known point is
    /// not in the network, through LSCPlusLevelAdjustment, as the levelling business classes call it.
    /// </summary>
    public class LevelAdjustTests
    {
        // A = 10 m and B = 12 m known; line A-P1-P2-B, loop P1-P3-P2, P1-P2 run both ways.
        // Distances in km, differences in m.
        private static MElevationDifference[] Diffs()
        {
            return new[]
            {
                Diff("A", "P1", 1.002, 1.0),
                Diff("P1", "P2", 0.503, 1.5),
                Diff("P2", "B", 0.497, 2.0),
                Diff("P1", "P3", -0.800, 1.2),
                Diff("P3", "P2", 1.297, 0.8),
                Diff("P2", "P1", -0.501, 1.5)
            };
        }

        private static MElevationDifference Diff(string sp, string ep, double h, double dist)
        {
            return new MElevationDifference { SP = sp, EP = ep, DiffValue = h, Dist = dist, StaNum = 1 };
        }

        private static MKnHeight[] Knowns()
        {
            return new[] { new MKnHeight { PName = "A", H = 10.0 }, new MKnHeight { PName = "B", H = 12.0 } };
        }

        [Fact]
        public void CalculateCloseError_NoObservations_Fails()
        {
            var adj = new LSCPlusLevelAdjustment(new MElevationDifference[0], Knowns(), LevelWeightType.Dist);

            Assert.False(adj.CalculateCloseError());
            Assert.Equal("闭合环计算失败：没有观测数据！", adj.AdjErrorMsg);
        }

        [Fact]
        public void ConstraintAdjust_FailsWithoutKnownPointInNetwork()
        {
            var adj = new LSCPlusLevelAdjustment(Diffs(), new[] { new MKnHeight { PName = "Z", H = 5.0 } }, LevelWeightType.Dist);

            Assert.False(adj.ConstraintAdjust());
            Assert.Null(adj.GetAdjRlt().PointAcys);
        }
    }
}
