/*
 * Builds plane-network input for LSEUnCPlaneAdjustment from a fixed observation table and checks
 * that computing approximate coordinates fails when extra observations add points with no link to
 * K1 or K2. InitData turns the table, plus any extra rows, into per-station direction and distance
 * arrays, then adds the two known points and the error settings.
 */
using System.Collections.Generic;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Adjustment;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Approximate coordinates of a plane network through LSEUnCPlaneAdjustment, as the plane
    /// business classes call it. Seven points, K1 and K2 known, every point a station with
    /// directions (packed ddd.mmss) and distances, and a station whose targets no known point reaches.
    /// </summary>
    public class PlaneAdjustTests
    {
        /// <summary>
        /// Columns are station, target, direction (ddd.mmss) and distance in metres. Each of K1, K2
        /// and P1..P5 appears as a station.
        /// </summary>
        private static readonly string[,] Obs =
        {
            { "K1", "K2", "188.305325", "1094.0287" },
            { "K1", "P1", "161.314957", "469.5736" },
            { "K1", "P2", "246.244713", "601.6645" },
            { "K1", "P4", "164.011419", "823.6495" },
            { "K2", "P3", "358.442143", "451.2211" },
            { "K2", "P1", "82.354899", "708.3768" },
            { "K2", "P4", "109.502599", "485.0783" },
            { "K2", "K1", "65.053163", "1094.0283" },
            { "P1", "K1", "342.344861", "469.5716" },
            { "P1", "P4", "168.214628", "355.1039" },
            { "P1", "K2", "207.040857", "708.3787" },
            { "P1", "P3", "241.161396", "798.1183" },
            { "P1", "P2", "287.203185", "729.4518" },
            { "P2", "P1", "146.143867", "729.4510" },
            { "P2", "K1", "106.215440", "601.6631" },
            { "P2", "P3", "219.143806", "601.0811" },
            { "P2", "P5", "248.503863", "614.0047" },
            { "P3", "P2", "168.431179", "601.0825" },
            { "P3", "P5", "91.125586", "310.6429" },
            { "P3", "K2", "291.352316", "451.2225" },
            { "P3", "P1", "229.385532", "798.1243" },
            { "P4", "K1", "26.152312", "823.6541" },
            { "P4", "P1", "29.325874", "355.1040" },
            { "P4", "K2", "275.295698", "485.0782" },
            { "P5", "P2", "199.511697", "614.0031" },
            { "P5", "P3", "272.445918", "310.6464" },
            { "P5", "K2", "284.500805", "750.2670" }
        };

        /// <summary>
        /// fixedError and scaledError go into every distance and into the overall settings.
        /// </summary>
        private static MAdjInitDataInfo InitData(double fixedError, double scaledError, string[,] extra = null)
        {
            var rows = new List<string[]>();
            // A null extra becomes an empty 0×4 table, so the loop needs no special case.
            foreach (var table in new[] { Obs, extra ?? new string[0, 4] })
            {
                for (int i = 0; i < table.GetLength(0); i++)
                {
                    rows.Add(new[] { table[i, 0], table[i, 1], table[i, 2], table[i, 3] });
                }
            }
            // Rows are grouped by station. Each row yields a direction with error 1 and one set,
            // and a distance with the given error terms.
            var stations = rows.GroupBy(r => r[0]).Select(g => new MSurveyStationDataInfo
            {
                StationName = g.Key,
                DirValues = g.Select(r => new MSurveyDirectData { StationName = r[0], TargetName = r[1], DirValue = double.Parse(r[2]), MSErr = 1, PcsNum = 1 }).ToArray(),
                SideValus = g.Select(r => new MSurveySideData { StationName = r[0], TargetName = r[1], SideValue = double.Parse(r[3]), FixedErr = fixedError, ScaledErr = scaledError, PcsNum = 1 }).ToArray()
            }).ToArray();
            // There are two known points; azimuths and baselines are empty arrays.
            return new MAdjInitDataInfo
            {
                KnownPoints = new[]
                {
                    new MPoint2D { PointName = "K1", X = 3381000.0, Y = 500000.0 },
                    new MPoint2D { PointName = "K2", X = 3381649.9998, Y = 500879.9997 }
                },
                ObserverValues = stations,
                Anzimuths = new MSurveyDirectData[0],
                BaseLines = new MSurveySideData[0],
                MSError = 1.0,
                FixedError = fixedError,
                ScaledError = scaledError
            };
        }

        [Fact]
        public void CalculateApproxCoords_UnreachablePointFails()
        {
            // S9 sees only Q1 and Q2, which no other row mentions, so no chain of observations
            // joins them to K1 or K2.
            var adj = new LSEUnCPlaneAdjustment(InitData(1.0, 1.0, new[,] { { "S9", "Q1", "10.0000", "100.0" }, { "S9", "Q2", "100.0000", "120.0" } }),
                MSideMSEType.MSE_A_BD, MUnitWeightType.MV_DETERMINE, 0.001, 25);

            // The failure comes back through the return value and ErrorMsg.
            Assert.False(adj.CalculateApproxCoords());
            Assert.Equal("存在与已知点不连通的点！", adj.ErrorMsg);
        }
    }
}
