using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Adjustment;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Levelling network adjustment and closures through LSCPlusLevelAdjustment, as the levelling
    /// business classes call it. Expected values were worked out independently (dense least squares,
    /// pseudo-inverse for the free net).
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
        public void ConstraintAdjust_FixesKnownHeights()
        {
            var adj = new LSCPlusLevelAdjustment(Diffs(), Knowns(), LevelWeightType.Dist);

            Assert.True(adj.ConstraintAdjust());
            var rlt = adj.GetAdjRlt();
            Assert.Equal(new[] { "P1", "P2", "P3" }, rlt.PointAcys.Select(p => p.PName).ToArray());
            Assert.Equal(11.002102564, rlt.PointAcys[0].H, 7);
            Assert.Equal(11.502794872, rlt.PointAcys[1].H, 7);
            Assert.Equal(10.204317949, rlt.PointAcys[2].H, 7);
            Assert.Equal(1.5823, rlt.PointAcys[0].Mh, 3);
            // corrections in mm
            double[] v = { 0.102564, -2.307692, 0.205128, 2.215385, 1.476923, 0.307692 };
            for (int i = 0; i < v.Length; i++)
            {
                Assert.Equal(v[i], rlt.DiffAcys[i].V, 4);
            }
            Assert.Equal(1.002102564, rlt.DiffAcys[0].Rlt, 7);
            Assert.Equal(3, rlt.ParamAcy.R);
            Assert.Equal(10.461538, rlt.ParamAcy.PVV, 5);
            Assert.Equal(1.867399, rlt.ParamAcy.Sigma, 5);
        }

        [Fact]
        public void FreeNetAdjust_KeepsMeanOfApproximateHeights()
        {
            var adj = new LSCPlusLevelAdjustment(Diffs(), Knowns(), LevelWeightType.Dist);

            Assert.True(adj.FreeNetAdjust());
            var rlt = adj.GetAdjRlt();
            // every point is free; the datum is the mean of the approximate heights
            double[] h = { 9.999709091, 11.999345455, 11.001709091, 11.502345455, 10.203890909 };
            Assert.Equal(new[] { "A", "B", "P1", "P2", "P3" }, rlt.PointAcys.Select(p => p.PName).ToArray());
            for (int i = 0; i < h.Length; i++)
            {
                Assert.Equal(h[i], rlt.PointAcys[i].H, 7);
            }
            Assert.Equal(rlt.ApproxHeights.Sum(p => p.H), rlt.PointAcys.Sum(p => p.H), 9);
            double[] v = { 0.0, -2.363636, 0.0, 2.181818, 1.454545, 0.363636 };
            for (int i = 0; i < v.Length; i++)
            {
                Assert.Equal(v[i], rlt.DiffAcys[i].V, 4);
            }
            Assert.Equal(2, rlt.ParamAcy.R);
            Assert.Equal(2.283007, rlt.ParamAcy.Sigma, 5);
        }

        [Fact]
        public void CalculateCloseError_GivesLineAndLoopMisclosures()
        {
            var adj = new LSCPlusLevelAdjustment(Diffs(), Knowns(), LevelWeightType.Dist);

            Assert.True(adj.CalculateCloseError());
            // P1-P2 enters as the mean of its two runs, 0.502 m
            var line = Assert.Single(adj.GetLineClouser());
            Assert.Equal(4.5, line.LineLength, 9);
            Assert.Equal(1.0, line.ClosedError, 6);
            var loop = Assert.Single(adj.GetLoopClouser());
            Assert.Equal(3.5, loop.LineLength, 9);
            Assert.Equal(5.0, System.Math.Abs(loop.ClosedError), 6);
            var opposite = Assert.Single(adj.GetOppsiteDiffObs());
            Assert.Equal("P1", opposite.SP);
            Assert.Equal(2, opposite.OppositeLevelDiffs.Length);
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
