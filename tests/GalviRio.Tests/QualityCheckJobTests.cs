/*
 * Runs QualityCheckController's checks end to end against the database. Each test seeds a job with
 * total-station readings built from known coordinates, calls one controller action, and compares
 * the rows, report files or GeoJSON it produces with values recomputed from those coordinates. The
 * static constructor builds the shared geometry once. Seed turns it into project, tolerance,
 * station, target-order and reading rows, and Dispose removes both jobs' rows after each test.
 * Tests that read segment, free-net or map results call StationCheck first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Controllers;
using GalviRio.WebAPI.Models;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Station and segment quality checks through QualityCheckController, on a CPIII
    /// network each test writes afresh: ten point pairs along a straight line (irregular spacing,
    /// points L8TP01..20, odd on the left), three free stations L8TS1..3, each 15 m ahead of the
    /// middle of two pairs, observing six pairs in three rounds. The raw readings are made from the
    /// coordinates with a 2" collimation and 3" index error, earth curvature and refraction, and
    /// 0.4" / 0.15 mm noise; station L8TS2 has a 9" collimation in round 2. Expected values come
    /// from the coordinates. Job and line codes are new for each run; each test's rows go when it
    /// ends.
    /// </summary>
    public class QualityCheckJobTests : IDisposable
    {
        /// <summary>
        /// Line gets a random eight-hex-digit suffix, so separate runs do not share rows. Job is
        /// seeded as a 3D survey job and Tri as a triangulated-height job, both under this line.
        /// </summary>
        private static readonly string Line = "L8T" + Guid.NewGuid().ToString("N").Substring(0, 8), Job = Line + "J1", Tri = Line + "J2";
        /// <summary>
        /// Sec converts one arcsecond to radians (π/(180·3600)). Curvature is (1 − k)/(2R) with k =
        /// 0.14 and R = 6371 km, multiplied by the horizontal distance squared; at 100 m it comes
        /// to about 0.67 mm.
        /// </summary>
        private const double Sec = Math.PI / 648000, Curvature = (1 - 0.14) / (2 * 6.371e6);
        /// <summary>
        /// The line's bearing. Every point's X and Y come from its chainage along this bearing and
        /// its signed offset across it.
        /// </summary>
        private static readonly double A0 = 32 * Math.PI / 180;
        /// <summary>
        /// Chainages of the ten point pairs; pair k is named L8TP(2k+1) and L8TP(2k+2).
        /// </summary>
        private static readonly double[] PairDK = { 1000, 1061.3, 1119.6, 1182.4, 1240.9, 1301.2, 1359.8, 1421.5, 1480.3, 1541.4 };
        /// <summary>
        /// Every point and station by name, filled by the static constructor. Tests look up
        /// expected coordinates and heights here from the names found in result rows.
        /// </summary>
        private static readonly Dictionary<string, Pt> All = new Dictionary<string, Pt>();
        /// <summary>
        /// Kept in the order L8TS1..3; Stations[0] fixes the frame that NearFirstFrame compares
        /// against.
        /// </summary>
        private static readonly List<Sta> Stations = new List<Sta>();

        private class Pt { public string Name; public double DK, X, Y, H; }
        /// <summary>
        /// Order holds the station's 12 targets in observation order. Seed uses it to write
        /// readings, and the tests use it for the expected row order.
        /// </summary>
        private class Sta : Pt { public List<Pt> Order; }

        /// <summary>
        /// Builds the shared network once for all tests in the class; the tests only read it.
        /// </summary>
        static QualityCheckJobTests()
        {
            for (int k = 0; k < PairDK.Length; k++)
            {
                // Left target of pair k sits 0.4 m past the pair's chainage. Its offset grows with
                // k², from 6.0 at k = 0 to 7.053 at k = 9, and its height rises 31 mm per pair.
                At(new Pt { Name = "L8TP" + (2 * k + 1).ToString("00"), DK = PairDK[k] + 0.4, H = 500.10 + 0.031 * k }, 6.0 + 0.013 * k * k);
                // Right target sits 0.3 m before the pair's chainage. Its offset runs from −6.1 at
                // k = 0 to −5.209 at k = 9, and its height follows a quadratic profile.
                At(new Pt { Name = "L8TP" + (2 * k + 2).ToString("00"), DK = PairDK[k] - 0.3, H = 500.05 + 0.027 * k + 0.004 * k * k }, -6.1 + 0.011 * k * k);
            }
            for (int j = 0; j < 3; j++)
            {
                // Targets in observation order: clockwise from the line's direction.
                var s = (Sta)At(new Sta { Name = "L8TS" + (j + 1), DK = (PairDK[2 * j + 2] + PairDK[2 * j + 3]) / 2 + 15 + 0.7 * j, H = 501.6 + 0.05 * j }, 0.3 * (1 - 2 * (j % 2)));
                // Pairs in [2j, 2j+6) give pairs 0–5, 2–7 and 4–9, so neighbouring stations share
                // four pairs. StartsWith keeps stations, which are also in All, out of the target
                // list. The sort key is −π along the forward bearing and grows clockwise to +π.
                s.Order = All.Values.Where(p => p.Name.StartsWith("L8TP") && Pair(p) >= 2 * j && Pair(p) < 2 * j + 6)
                    .OrderBy(p => Wrap(Az(s, p) - A0 - Math.PI)).ToList();
                Stations.Add(s);
            }
        }

        /// <summary>
        /// Removes the rows of both jobs and their projects, whichever one the test seeded.
        /// </summary>
        public void Dispose()
        {
            Clean(Job);
            Clean(Tri);
        }

        [Fact]
        public void StationCheck_ReducesRoundsRatesStationsAndSchedulesJob()
        {
            Seed(Job, "三维测量");

            ResponseVo vo = new QualityCheckController().StationCheck(Job);

            Assert.Equal(Code.SUCCESS, vo.Code);
            foreach (Sta s in Stations)
            {
                // One mean per target: direction reduced to the first target, horizontal distance,
                // height difference from the instrument; station chainage = mean of the targets'.
                IList<object[]> means = Rows("select SABI_PointName, SABI_HZVal, SABI_Distance, SABI_H, SABI_StaDK from staadjbaseinfo where SABI_JobCode = ? and SABI_StaName = ? order by SABI_ID", Job, s.Name);
                Assert.Equal(s.Order.Select(p => p.Name), means.Select(r => (string)r[0]));
                // Expected station chainage is the mean of the 12 targets' chainages, not the
                // seeded CP3SO_MidDK; for L8TS1 that is 1150.95 against the seeded 1166.
                double midDK = s.Order.Average(p => p.DK);
                for (int i = 0; i < means.Count; i++)
                {
                    // The stored direction is in d.mmss form. FromDms turns it into radians, and
                    // the true direction relative to the first target is subtracted. Wrap keeps a
                    // near-zero error from showing up as a full turn, and the remainder is in
                    // arcseconds.
                    Near(0, Wrap(FromDms(D(means[i][1])) - Az(s, s.Order[i]) + Az(s, s.Order[0])) / Sec, 1.0);
                    Near(Dist(s, s.Order[i]), D(means[i][2]), 0.0003);
                    // The expected value is the true height difference, while Seed lowered each
                    // reading by the Curvature term (about 2 mm at 170 m). The check therefore has
                    // to restore it to come within 0.3 mm.
                    Near(s.Order[i].H - s.H, D(means[i][3]), 0.0003);
                    Near(midDK, D(means[i][4]), 1e-6);
                }
                object[] index = Rows("select CP3SBI_MidDK, CP3SBI_StaType, CP3SBI_StaPoints, CP3SBI_StaCount, CP3SBI_LineCode from cpiiistabaseinfo where CP3SBI_JobCode = ? and CP3SBI_StaName = ?", Job, s.Name).Single();
                Near(midDK, D(index[0]), 1e-6);
                Assert.Equal("0|12|3|" + Line, string.Join("|", index.Skip(1)));

                // Height differences between targets: the sides along both rails and across.
                IList<object[]> dh = Rows("select SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Distance from staadjhighbaseinfo where SAHI_JobCode = ? and SAHI_StaName = ?", Job, s.Name);
                // The 16 sides are five neighbouring sides along each rail's six targets, plus the
                // six sides across the pairs.
                Assert.Equal(5 + 5 + 6, dh.Count);
                Assert.All(dh, r => Near(All[(string)r[1]].H - All[(string)r[0]].H, D(r[2]), 0.0003));
                // The stored distance is the sum of the station's horizontal distances to both
                // ends, in kilometres; for example, 80 m and 90 m give 0.17.
                Assert.All(dh, r => Near((Dist(s, All[(string)r[0]]) + Dist(s, All[(string)r[1]])) / 1000, D(r[3]), 1e-6));

                // In-round 2C of every target and round: 2 x collimation.
                IList<object[]> inRound = Rows("select SIQI_SurveyNum, SIQI_2C, SIQI_VerDishVal, SIQI_Quality from staindataqualityinfo where SIQI_JobCode = ? and SIQI_StaName = ?", Job, s.Name);
                // Three rounds of 13 readings per face: the 12 targets plus the closing repeat of
                // the first.
                Assert.Equal(3 * 13, inRound.Count);
                // Seed uses a collimation of 2" (9" for L8TS2 round 2), so 2C is 4" or 18".
                Assert.All(inRound, r => Near(s.Name == "L8TS2" && (int)r[0] == 2 ? 18 : 4, D(r[1]), 2));
                // This is the 3" index error Seed adds to the zenith readings of both faces.
                Assert.All(inRound, r => Near(3, D(r[2]), 1.5));
                // Only L8TS2's round 2 exceeds the 15" in-round 2C limit, which flags all 13 of
                // its rows.
                Assert.Equal(s.Name == "L8TS2" ? 13 : 0, inRound.Count(r => (int)r[3] == 1));
                IList<object[]> between = Rows("select SOQI_SurveyNum1, SOQI_SurveyNum2, SOQI_2C, SOQI_Quality from staoutdataqualityinfo where SOQI_JobCode = ? and SOQI_StaName = ?", Job, s.Name);
                // One row per round pair (1–2, 1–3, 2–3) and reading, so 3 × 13 rows.
                Assert.Equal(3 * 13, between.Count);
                // The difference is first round minus second: 18 − 4 = 14 when round 2 comes
                // first, 4 − 18 = −14 when it comes second, and 0 otherwise.
                Assert.All(between, r => Near(s.Name != "L8TS2" ? 0 : (int)r[0] == 2 ? 14 : (int)r[1] == 2 ? -14 : 0, D(r[2]), 2.5));
                // Both pairs that include round 2 exceed the 9" between-round limit, giving 2 × 13
                // = 26 flagged rows.
                Assert.Equal(s.Name == "L8TS2" ? 26 : 0, between.Count(r => (int)r[3] == 1));
            }
            // L8TS2 over its 2C limits is an alert station (2), which makes the job quality alert (3).
            Assert.Equal(new object[] { 0, 2, 0 }, Rows("select CP3SO_QualityState from cpiiistaobsinfo where CP3SO_JobCode = ? order by CP3SO_StationName", Job).Select(r => r[0]));
            Assert.Equal(new object[] { 0, 2, 0 }, Rows("select CP3SBI_QualityStatus from cpiiistabaseinfo where CP3SBI_JobCode = ? order by CP3SBI_StaName", Job).Select(r => r[0]));
            // The schedule moves from the seeded 1 to 2, and observation quality from 0 to 3.
            Assert.Equal("2|3", string.Join("|", Rows("select JB_Schedule, JB_ObsQuality from jobbaseinfo where JB_JobCode = ?", Job).Single()));
            // The job's GPS row was seeded with DK 0; the check overwrites it with the first
            // station's target-mean chainage, 1150.95.
            Near(Stations[0].Order.Average(p => p.DK), D(Rows("select JDGPS_DK from jobgpsdatainfo where JDGPS_ProjectNo = ?", Job + "P").Single()[0]), 1e-6);
        }

        [Fact]
        public void StationObsDataCheck_RewritesOnlyThatStation()
        {
            Seed(Job, "三维测量");
            var controller = new QualityCheckController();
            controller.StationCheck(Job);
            // Taken after a full check, so the single-station rerun can be compared against it.
            IList<object[]> before = Rows("select SABI_ID, SABI_StaName, SABI_H from staadjbaseinfo where SABI_JobCode = ? order by SABI_ID", Job);

            ResponseVo vo = controller.StationObsDataCheck(Job, "L8TS3");

            Assert.Equal(Code.SUCCESS, vo.Code);
            IList<object[]> after = Rows("select SABI_ID, SABI_StaName, SABI_H from staadjbaseinfo where SABI_JobCode = ? order by SABI_ID", Job);
            // The other stations keep their row IDs, which shows their rows were not deleted and
            // rewritten.
            Assert.Equal(before.Where(r => (string)r[1] != "L8TS3").Select(r => r[0]), after.Where(r => (string)r[1] != "L8TS3").Select(r => r[0]));
            // L8TS3's rows all have IDs above the earlier maximum, which shows they were deleted
            // and inserted again.
            Assert.All(after.Where(r => (string)r[1] == "L8TS3"), r => Assert.True((int)r[0] > before.Max(b => (int)b[0])));
            // The same heights appear in the same order, so the rerun reproduces the earlier
            // values.
            Assert.Equal(before.Where(r => (string)r[1] == "L8TS3").Select(r => r[2]), after.Where(r => (string)r[1] == "L8TS3").Select(r => r[2]));
        }

        [Fact]
        public void TriangulatedHeightPreprocess_KeepsOneLoopOverAllTargets()
        {
            Seed(Tri, "三角高程测量");

            ResponseVo vo = new QualityCheckController().TriangulatedHeightPreprocess(Tri);

            Assert.Equal(Code.SUCCESS, vo.Code);
            foreach (Sta s in Stations)
            {
                // One loop through the targets in direction order, closing on the first one.
                object[] loop = Rows("select SHCI_Num, SHCI_PointOrder, SHCI_Closure, SHCI_DK from jf_stahighcloseinfo where SHCI_JobCode = ? and SHCI_StaName = ?", Tri, s.Name).Single();
                // Expects 12 targets, a 13-name order closing on the first, and a closure compared
                // as text, so it must be exactly 0.
                Assert.Equal("12|" + string.Join(",", s.Order.Select(p => p.Name)) + "," + s.Order[0].Name + "|0", loop[0] + "|" + loop[1] + "|" + D(loop[2]));
                Near(s.Order.Average(p => p.DK), D(loop[3]), 1e-6);
                IList<object[]> dh = Rows("select SAHI_Point1, SAHI_Point2, SAHI_H from staadjhighbaseinfo where SAHI_JobCode = ? and SAHI_StaName = ? order by SAHI_ID", Tri, s.Name);
                Assert.Equal(s.Order.Select(p => p.Name), dh.Select(r => (string)r[0]));
                // The second points are the order rotated by one, so the last difference runs from
                // the last target back to the first.
                Assert.Equal(s.Order.Skip(1).Concat(s.Order.Take(1)).Select(p => p.Name), dh.Select(r => (string)r[1]));
                Assert.All(dh, r => Near(All[(string)r[1]].H - All[(string)r[0]].H, D(r[2]), 0.0003));
            }
        }

        [Fact]
        public void StationCheck_PrismHeightLeavesHorizontalDistances()
        {
            Seed(Job, "三维测量");
            // Puts a 0.2 m prism height on every raw reading; horizontal distances must stay
            // unchanged. Only L8TS1 is checked.
            Exec("update cpiiioriobsinfo set CP3OO_MBHigh = 0.2 where CP3OO_JobCode = ?", Job);

            Assert.Equal(Code.SUCCESS, new QualityCheckController().StationCheck(Job).Code);
            Sta s = Stations[0];
            IList<object[]> means = Rows("select SABI_Distance from staadjbaseinfo where SABI_JobCode = ? and SABI_StaName = ? order by SABI_ID", Job, s.Name);
            Assert.Equal(s.Order.Count, means.Count);
            for (int i = 0; i < means.Count; i++)
            {
                Near(Dist(s, s.Order[i]), D(means[i][0]), 0.0003);
            }
        }

        [Fact]
        public void StationCheck_UnequalFaces_StopsWithTheRawDataError()
        {
            Seed(Job, "三维测量");
            // Point orders restart at 1 each round, with face left at 1–13 and face right at
            // 14–26. Deleting order 20 of round 2 therefore leaves 13 face-left and 12 face-right
            // readings.
            Exec("delete from cpiiioriobsinfo where CP3OO_JobCode = ? and CP3OO_StaName = 'L8TS2' and CP3OO_ObsChCount = 2 and CP3OO_ChPointOrder = 20", Job);

            ResponseVo vo = new QualityCheckController().StationCheck(Job);

            Assert.Equal(Code.ERROR_SYSTEM, vo.Code);
            // The message says that station L8TS2's round 2 has unequal numbers of face-left and
            // face-right readings.
            Assert.Equal("测站L8TS2第2测回盘左和盘右观测值个数不相等", vo.Msg);
            // No means are written for L8TS2; rows of the other stations are not asserted.
            Assert.Empty(Rows("select SABI_ID from staadjbaseinfo where SABI_JobCode = ? and SABI_StaName = 'L8TS2'", Job));
        }

        [Fact]
        public void GetControlNetTypeInfo_ChainsStationsIntoTheFirstStationsFrame()
        {
            Seed(Job, "三维测量");
            var controller = new QualityCheckController();
            controller.StationCheck(Job);

            ResponseVo vo = controller.GetControlNetTypeInfo(Job, 0.004);

            Assert.Equal(Code.SUCCESS, vo.Code);
            var map = (SurveyStationGeoJson)vo.Data;
            // Every station adds itself and its twelve targets, carried into the frame of L8TS1.
            Assert.Equal(Stations.SelectMany(s => new[] { s.Name }.Concat(s.Order.Select(p => p.Name))).OrderBy(n => n), map.Points.features.Select(f => f.properties.a).OrderBy(n => n));
            Assert.All(map.Points.features, f => NearFirstFrame(All[f.properties.a], f.geometry.coordinates, 0.005));
            // One line feature per station, each with 12 coordinates.
            Assert.Equal(new[] { 12, 12, 12 }, map.MultiLine.features.Select(f => f.geometry.coordinates.Count));
        }

        [Fact]
        public void GetControlNetByChainage_MapsTheStationsInRange()
        {
            Seed(Job, "三维测量");
            var controller = new QualityCheckController();
            controller.StationCheck(Job);

            // The range 1100–1300 holds only L8TS1 and L8TS2. This holds for both the seeded
            // chainages (1166, 1286.75, 1407.05) and the target means (1150.95, 1270.95, 1390.9).
            ResponseVo vo = controller.GetControlNetByChainage(new AdjChainageRequestBody { LineCode = Line, StartDK = 1100, EndDK = 1300, TravelType = 1 }, 0.004);

            Assert.Equal(Code.SUCCESS, vo.Code);
            var points = ((SurveyStationGeoJson)vo.Data).Points.features;
            Assert.Equal(new[] { "L8TS1", "L8TS2" }, points.Select(f => f.properties.a).Where(n => n.StartsWith("L8TS")));
            // Two stations with 12 targets each make 26 features, with shared targets repeated.
            Assert.Equal(2 * 13, points.Count);
            Assert.All(points, f => NearFirstFrame(All[f.properties.a], f.geometry.coordinates, 0.005));
        }

        [Fact]
        public void SegemntDataPreprocess_ChecksThirdSidesSegmentLoopsAndFreeNet()
        {
            Seed(Job, "三维测量");
            var controller = new QualityCheckController();
            controller.StationCheck(Job);
            // Reports are removed first, so the files read below come from this call.
            DeleteReports();

            ResponseVo vo = controller.SegemntDataPreprocess(Job);

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.StartsWith("PAdjRlt_3_0_10000000_", vo.Href);
            // Assert.EndsWith takes the expected ending first, so the returned text must end with
            // the whole .ou2 file.
            Assert.EndsWith(File.ReadAllText(Path.Combine("AdjRlt", "0000000", vo.Href + ".ou2")), (string)vo.Data);
            // The report has to mention Helmert variance component estimation.
            Assert.Contains("赫尔默特方差分量估计", (string)vo.Data);

            // Third sides: neighbouring targets on each rail and across, from each station.
            IList<object[]> sides = Rows("select TSI_PointName1, TSI_PointName2, TSI_ChordLength from thirdsidinfo where TSI_JobCode = ?", Job);
            // Each station gives 16 sides, the same set as the station height differences.
            Assert.Equal(3 * 16, sides.Count);
            Assert.All(sides, r => Near(Dist(All[(string)r[0]], All[(string)r[1]]), D(r[2]), 0.0005));
            // Sides seen from two stations (pairs 2-5 and 4-7) are compared: mean and spread.
            IList<object[]> checks = Rows("select TSV_PointName1, TSV_PointName2, TSV_ChordLength, TSV_Range, TSV_RangeOverrun from thirdsidvalresultinfo where TSV_JobCode = ?", Job);
            // Pairs 2–7 hold 5 + 5 + 6 = 16 sides.
            Assert.Equal(16, checks.Count);
            Assert.All(checks, r => Near(Dist(All[(string)r[0]], All[(string)r[1]]), D(r[2]), 0.0005));
            Assert.All(checks, r => Assert.InRange(D(r[3]), 0, 0.8));
            // Segment levelling loops: one per neighbouring pairs, each station's loops once.
            IList<object[]> loops = Rows("select SHCI_PointOrder, SHCI_Closure, SHCI_Quality from jf_secadjhighcloseinfo where SHCI_JobCode = ?", Job);
            // Loop k runs left k, left k+1, right k+1, right k and back to left k, for k = 0..8.
            // Names are zero-padded, so sorting the text keeps them in k order.
            Assert.Equal(Enumerable.Range(0, 9).Select(k => string.Join(",", new[] { 2 * k + 1, 2 * k + 3, 2 * k + 4, 2 * k + 2, 2 * k + 1 }.Select(n => "L8TP" + n.ToString("00")))), loops.Select(r => (string)r[0]).OrderBy(o => o));
            Assert.All(loops, r => Assert.InRange(D(r[1]), -0.5, 0.5));

            // Helmert free net of the job: all 23 points.
            IList<object[]> coords = Rows("select FCP_PointName, FCP_X, FCP_Y from freenetadjcoordprecinfo where FCP_JobCode = ?", Job);
            // 20 targets and 3 stations.
            Assert.Equal(23, coords.Count);
            Assert.All(coords, r => NearFirstFrame(All[(string)r[0]], new List<double> { D(r[1]), D(r[2]) }, 0.002));
            // Twelve directions and twelve distances per station give 36 of each, all with small
            // corrections.
            Assert.Equal(36, Rows("select FRA_ID from freenetdiradjustinfo where FRA_JobCode = ? and abs(FRA_Correction) < 1.5", Job).Count);
            Assert.Equal(36, Rows("select FSA_ID from freenetdisadjustinfo where FSA_JobCode = ? and abs(FSA_Correction) < 0.5", Job).Count);
            // Preprocessing sets JobState 2 and Schedule 3, and replaces StationCheck's quality 3
            // with 2.
            Assert.Equal("2|3|2", string.Join("|", Rows("select JB_JobState, JB_Schedule, JB_ObsQuality from jobbaseinfo where JB_JobCode = ?", Job).Single()));
        }

        [Fact]
        public void FreeNetLSAdjust_ReportsThePlaneFreeNetOfTheJob()
        {
            Seed(Job, "三维测量");
            var controller = new QualityCheckController();
            controller.StationCheck(Job);
            DeleteReports();

            ResponseVo vo = controller.FreeNetLSAdjust(Job);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The prefix here is _2_, against _3_ from segment preprocessing.
            Assert.StartsWith("PAdjRlt_2_0_10000000_", vo.Href);
            string dir = Path.Combine("AdjRlt", "0000000");
            Assert.EndsWith(File.ReadAllText(Path.Combine(dir, vo.Href + ".ou2")), (string)vo.Data);
            // 72 directions and distances; 23 points, 3 orientations, less the datum's 3.
            Assert.Contains("多余观测数:26", (string)vo.Data);
            string[] rlt = File.ReadAllLines(Path.Combine(dir, vo.Href + ".rlt"));
            // Collects the lines after the [CoordinateAdjustResult] header up to the next
            // bracketed header, each split into name, x and y.
            var adjusted = rlt.SkipWhile(l => l != "[CoordinateAdjustResult]").Skip(1).TakeWhile(l => !l.StartsWith("[")).Select(l => l.Split(',')).ToList();
            Assert.Equal(23, adjusted.Count);
            Assert.All(adjusted, c => NearFirstFrame(All[c[0]], new List<double> { double.Parse(c[1]), double.Parse(c[2]) }, 0.002));
        }

        /// <summary>
        /// Writes project, job, tolerances, station list, point order list and the raw readings of
        /// all three stations.
        /// </summary>
        private static void Seed(string job, string subType)
        {
            // Project codes are job + "P"; Clean and the GPS assertion use the same rule.
            string prj = job + "P";
            // Clearing first removes rows left by an earlier test that used the same job code.
            Clean(job);
            Exec("insert into projectbaseinfo (PB_ProjectNo, PB_RailWayNo, PB_SubPrjType) values (?, ?, ?)", prj, Line, subType);
            Exec("insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_Schedule, JB_ObsQuality) values (?, ?, ?, '1', '0')", job, prj, Line);
            // Limits (", mm): in a round 6 closure, 15 2C, 10 index error, 1 faces' distance, 9
            // index and 9 2C spread; between rounds 9 2C, 6 vertical angle, 9 index, 1 distance, 6 direction.
            Exec("insert into staindataqualityref (SIDR_ProjectNo, SIDR_ToZeroNum, SIDR_2C, SIDR_VerDishValX, SIDR_SlopeDis, SIDR_DifDirX, SIDR_DifDir2C) values (?, 6, 15, 10, 1, 9, 9)", prj);
            Exec("insert into staoutdataqualityref (SODR_ProjectNo, SODR_2C, SODR_VerDirVal, SODR_DirectionX, SODR_SlopeDis, SODR_DirectionsL) values (?, 9, 6, 9, 1, 6)", prj);
            // Seeded with DK 0; StationCheck replaces the DK.
            Exec("insert into jobgpsdatainfo (JDGPS_ProjectNo, JDGPS_Name, JDGPS_LineCode, JDGPS_DK) values (?, 'L8TS1', ?, 0)", prj, Line);
            // A fixed seed gives every test the same noise, so results repeat from run to run.
            var random = new Random(8);
            // Box–Muller normal deviate with deviation sigma. 1 − NextDouble lies in (0, 1], which
            // keeps the log finite.
            Func<double, double> noise = sigma => sigma * Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
            foreach (Sta s in Stations)
            {
                // MidDK is seeded with the station's own chainage, not the target mean that the
                // check computes.
                Exec("insert into cpiiistaobsinfo (CP3SO_JobCode, CP3SO_StationName, CP3SO_PointCount, CP3SO_ChCount, CP3SO_MidDK) values (?, ?, 12, 3, ?)", job, s.Name, s.DK);
                foreach (Pt p in s.Order)
                {
                    // Odd point numbers are stored on travel L, even numbers on R.
                    Exec("insert into cpiiiordermatchinfo (COM_JobCode, COM_StationName, COM_ProjectNo, COM_RailWayNo, COM_PointName, COM_DK, COM_PointTravel) values (?, ?, ?, ?, ?, ?, ?)",
                        job, s.Name, prj, Line, p.Name, p.DK, int.Parse(p.Name.Substring(4)) % 2 == 1 ? "L" : "R");
                }
                // Face left turns through the targets and closes on the first; face right runs back.
                List<Pt> left = s.Order.Concat(s.Order.Take(1)).ToList();
                // For targets A..L, face left reads A..L then A, and face right reads A, L, K, …,
                // A; each face has 13 readings.
                List<Pt> right = s.Order.Take(1).Concat(Enumerable.Reverse(s.Order)).ToList();
                for (int round = 1; round <= 3; round++)
                {
                    // Collimation is 2", except 9" at L8TS2 round 2. The circle starts at
                    // 0°00'17", 60°00'17" and 120°00'17" in rounds 1–3.
                    double c = (s.Name == "L8TS2" && round == 2 ? 9 : 2) * Sec, start = (60 * (round - 1) * 3600 + 17) * Sec;
                    // Orders run 1–26 through both faces of a round and restart each round.
                    int order = 0;
                    foreach (List<Pt> face in new[] { left, right })
                    {
                        for (int i = 0; i < face.Count; i++)
                        {
                            Pt p = face[i];
                            // dh is the apparent height difference, lowered by curvature and
                            // refraction. sd uses the true difference, so the slope distance stays
                            // geometric.
                            double hd = Dist(s, p), dh = p.H - s.H - Curvature * hd * hd, sd = Math.Sqrt(hd * hd + (p.H - s.H) * (p.H - s.H));
                            // The closing reading of each face drifts by 0.6", which gives a round
                            // closure well inside the 6" limit.
                            double zenith = Math.PI / 2 - Math.Asin(dh / sd), drift = i == face.Count - 1 ? 0.6 * Sec : 0;
                            bool isLeft = face == left;
                            // Face right reads 180° − c, so left minus (right − 180°) gives 2C =
                            // 2c.
                            double hz = Az(s, p) - Az(s, s.Order[0]) + start + (isLeft ? c : Math.PI - c) + drift + noise(0.4 * Sec);
                            // Face right reads 360° − zenith. With 3" added to both faces, the
                            // index error (L + R − 360°)/2 comes to 3".
                            double v = (isLeft ? zenith : 2 * Math.PI - zenith) + 3 * Sec + noise(0.4 * Sec);
                            // Slope distances carry 0.15 mm noise and are rounded to 8 decimals.
                            Exec("insert into cpiiioriobsinfo (CP3OO_JobCode, CP3OO_StaName, CP3OO_PointName, CP3OO_ChPointOrder, CP3OO_ObsChCount, CP3OO_ObsDirect, CP3OO_HZ, CP3OO_HV, CP3OO_SD)"
                                + " values (?, ?, ?, ?, ?, ?, ?, ?, ?)", job, s.Name, p.Name, ++order, round, isLeft ? "L" : "R", Dms(hz), Dms(v), Math.Round(sd + noise(0.00015), 8));
                        }
                    }
                }
            }
        }

        private static void Clean(string job)
        {
            // Each entry pairs a table with the column prefix its queries use, as in
            // cpiiioriobsinfo with CP3OO_JobCode. The second call does the same for the project
            // tables keyed by job + "P".
            DeleteBy("JobCode", job, "cpiiioriobsinfo:CP3OO", "cpiiistaobsinfo:CP3SO", "cpiiiordermatchinfo:COM", "jobbaseinfo:JB", "staadjbaseinfo:SABI", "staadjhighbaseinfo:SAHI",
                "jf_stahighcloseinfo:SHCI", "staindataqualityinfo:SIQI", "staoutdataqualityinfo:SOQI", "cpiiistabaseinfo:CP3SBI", "thirdsidinfo:TSI", "thirdsidvalresultinfo:TSV",
                "jf_secadjhighcloseinfo:SHCI", "freenetadjcoordprecinfo:FCP", "freenetdiradjustinfo:FRA", "freenetdisadjustinfo:FSA", "freenetdirsideprecinfo:DSP");
            DeleteBy("ProjectNo", job + "P", "projectbaseinfo:PB", "staindataqualityref:SIDR", "staoutdataqualityref:SODR", "jobgpsdatainfo:JDGPS");
        }

        /// <summary>
        /// The report folder of the job-wide plane adjustments goes, so each run has to make it.
        /// </summary>
        private static void DeleteReports()
        {
            if (Directory.Exists(Path.Combine("AdjRlt", "0000000")))
            {
                Directory.Delete(Path.Combine("AdjRlt", "0000000"), true);
            }
        }

        /// <summary>
        /// Places a point at t = DK − 1000 along A0 and at its offset across the line, then
        /// registers it in All. For example, DK 1000.4 with offset 6 gives X ≈ 0.339 + 3.180 =
        /// 3.519 and Y ≈ 0.212 − 5.088 = −4.876.
        /// </summary>
        private static Pt At(Pt p, double offset)
        {
            double t = p.DK - 1000;
            p.X = t * Math.Cos(A0) + offset * Math.Sin(A0);
            p.Y = t * Math.Sin(A0) - offset * Math.Cos(A0);
            All[p.Name] = p;
            return p;
        }

        /// <summary>
        /// Pair index taken from the number after the first four characters: L8TP01 and L8TP02 give
        /// 0, L8TP19 and L8TP20 give 9.
        /// </summary>
        private static int Pair(Pt p) { return (int.Parse(p.Name.Substring(4)) - 1) / 2; }

        /// <summary>
        /// Bearing as Atan2(dy, dx), growing from the X axis towards the Y axis.
        /// </summary>
        private static double Az(Pt from, Pt to) { return Math.Atan2(to.Y - from.Y, to.X - from.X); }

        private static double Dist(Pt a, Pt b) { return Math.Sqrt((b.X - a.X) * (b.X - a.X) + (b.Y - a.Y) * (b.Y - a.Y)); }

        /// <summary>
        /// Removes whole turns to bring an angle into [−π, π]; for example, 350° becomes −10°.
        /// </summary>
        private static double Wrap(double rad) { return rad - 2 * Math.PI * Math.Round(rad / (2 * Math.PI)); }

        /// <summary>
        /// A point in the frame of the first station: origin there, x towards its first target,
        /// y clockwise.
        /// </summary>
        private static void NearFirstFrame(Pt p, IList<double> xy, double tolerance)
        {
            Sta s = Stations[0];
            // Polar coordinates of p seen from L8TS1, with the angle measured from its first
            // target, turned into x = d·cos a and y = d·sin a.
            double d = Dist(s, p), a = Az(s, p) - Az(s, s.Order[0]);
            Assert.True(Math.Abs(d * Math.Cos(a) - xy[0]) <= tolerance && Math.Abs(d * Math.Sin(a) - xy[1]) <= tolerance,
                p.Name + ": " + xy[0] + ", " + xy[1] + " against " + d * Math.Cos(a) + ", " + d * Math.Sin(a));
        }

        private static double Dms(double rad)
        {
            // Normalises the angle into [0, 2π) and converts it to arcseconds rounded to 0.0001".
            double s = Math.Round((rad - 2 * Math.PI * Math.Floor(rad / (2 * Math.PI))) * 648000 / Math.PI, 4);
            int d = (int)(s / 3600), m = (int)((s - d * 3600) / 60);
            // Packs the angle as d.mmss, with seconds from the fifth decimal on: 60°00'17" gives
            // 60.0017 and 123°45'6.5" gives 123.45065.
            return Math.Round(d + m / 100.0 + (s - d * 3600 - m * 60) / 10000, 8);
        }

        private static double FromDms(double dms)
        {
            // The added 1e-10 stops Floor from losing a digit when a value is stored just below
            // it, such as 60.0017 held as 60.00169999…. The sign is removed first and restored on
            // return.
            double a = Math.Abs(dms) + 1e-10, d = Math.Floor(a), m = Math.Floor((a - d) * 100);
            return Math.Sign(dms) * (d + m / 60 + ((a - d) * 100 - m) * 100 / 3600) * Math.PI / 180;
        }

        private static void Near(double expected, double actual, double tolerance)
        {
            Assert.True(Math.Abs(expected - actual) <= tolerance, actual + " is not within " + tolerance + " of " + expected);
        }
    }
}
