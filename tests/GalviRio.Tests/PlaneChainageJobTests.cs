/*
 * Runs the chainage-range plane adjustments of PlaneAdjustController and the comparison of the
 * free net against GPS distances in DataAnalysisController for line L7PLN. Before each test, Seed
 * clears and rewrites the railway, strip, stations, observations, benchmark, job and GPS rows.
 * Range builds the request from a chainage interval (900 to 1300 unless given) and the GPS ids
 * Seed returns. Reports are parsed with Row through Coord, AssertPoint and Distance. Layout gives
 * the design position of each point for the map test, and AssertComparison checks the comparison
 * table shared by two tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// Plane network adjustment by chainage (PlaneAdjust) and the free net compared with GPS
    /// distances (DataAnalysis), through the controllers, against rows each test writes afresh.
    /// Line L7PLN: CPIII points L7_01..L7_10 in pairs (X = 3381000 + 60 m steps, Y = 500000 -/+
    /// 7.5 m, heights about 500 m) seen from four 3D free stations; directions (ddd.mmss) with
    /// 0.5" and distances with 0.5 mm noise, the distances measured at their height, 79 ppm longer
    /// than on the projection plane (strip height 0, strip number 2 taken as height anomaly). The
    /// heights come from the trigonometric station L7T1 on benchmark L7BM1; GPS points L7_01,
    /// L7_06, L7_10 and L7_GX (outside the net). Expected values were worked out independently
    /// (dense least squares, minimum norm for the free nets, strict Helmert estimation).
    /// Needs the database (db/db.sh start).
    /// </summary>
    public class PlaneChainageJobTests
    {
        /// <summary>
        /// Used as railway number, line code, result folder name and strip railway.
        /// </summary>
        private const string Line = "L7PLN";

        /// <summary>
        /// Fields are station, target, direction (ddd.mmss), distance, and a sixth value that Seed
        /// writes to SABI_H. Seed prefixes each line with job L7JOB1.
        /// </summary>
        private static readonly string[] Observations =
        {
            "L7S1 L7_01 330.25503973 31.12932 -1.2", "L7S1 L7_02 302.22337757 30.74126 -0.9", "L7S1 L7_03 119.30018068 31.12948 -0.7",
            "L7S1 L7_04 147.33189997 30.74124 -0.4", "L7S1 L7_05 129.41474203 90.38929 -0.2", "L7S1 L7_06 139.13234504 90.25623 0.1",
            "L7S2 L7_01 24.09238539 90.27158 -1.6", "L7S2 L7_02 14.37464831 90.37067 -1.3", "L7S2 L7_03 32.43301092 30.78506 -1.1",
            "L7S2 L7_04 4.39457163 31.07660 -0.8", "L7S2 L7_05 186.49105216 30.78584 -0.6", "L7S2 L7_06 214.52556564 31.07663 -0.3",
            "L7S2 L7_07 195.23170883 90.27098 -0.1", "L7S2 L7_08 204.54550357 90.37097 0.2", "L7S3 L7_03 6.04435158 90.34402 -1.6",
            "L7S3 L7_04 356.33055068 90.29521 -1.3", "L7S3 L7_05 15.41588023 30.99985 -1.1", "L7S3 L7_06 347.37478301 30.85405 -0.8",
            "L7S3 L7_07 166.33047936 30.99993 -0.6", "L7S3 L7_08 194.37166994 30.85373 -0.3", "L7S3 L7_09 176.10203389 90.34519 -0.1",
            "L7S3 L7_10 185.41573707 90.29512 0.2", "L7S4 L7_05 1.46329776 90.29568 -1.7", "L7S4 L7_06 352.14558360 90.34392 -1.4",
            "L7S4 L7_07 10.41518588 30.85463 -1.2", "L7S4 L7_08 342.37399091 31.00021 -0.9", "L7S4 L7_09 163.42225087 30.85468 -0.7",
            "L7S4 L7_10 191.46350793 30.99954 -0.4"
        };

        /// <summary>
        /// start and end are passed as given; the reversed-range test sends 1300 and then 900.
        /// </summary>
        private static AdjChainageRequestBody Range(List<int> knownIds, double start = 900, double end = 1300)
        {
            return new AdjChainageRequestBody { StartDK = start, EndDK = end, LineCode = Line, KnownPointIds = knownIds };
        }

        [Fact]
        public void AdjustInitDataByChainage_WritesInputTextAndCreatesTransferParameter()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().AdjustInitDataByChainage(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The answer is input text separated by CRLF, with empty entries dropped.
            string[] lines = ((string)vo.Data).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // header, three known points, four stations with a direction and a distance per target
            Assert.Equal(1 + 3 + 4 + 2 * 28, lines.Length);
            Assert.Equal("0.5,1,1", lines[0]);
            // L7_06 is listed at its GPS coordinates. L7_09's direction comes back rounded to six
            // decimals (163.42225087 becomes 163.422251) and its distance unchanged.
            Assert.Contains("L7_06,3381120.00000,500007.50000", lines);
            Assert.Contains("L7_09,L,163.422251", lines);
            Assert.Contains("L7_09,S,30.85468", lines);
            // L7T1 has a mid-chainage of 1000, inside the range, yet no line of the input text
            // holds it.
            Assert.DoesNotContain("L7T1", lines);
            // A transfer-parameter row for the line and its strip is created, carrying the railway
            // name.
            IList<object[]> param = Rows("select CTP_LineName from coordtransferparamter where CTP_LineCode = ? and CTP_SpliteId = ?", Line, SpliteId());
            Assert.Equal("L7测试线", (string)Assert.Single(param)[0]);
        }

        [Fact]
        public void ConsChainageAdjust_ReducesDistancesToProjectionPlane()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().ConsChainageAdjust(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // This action leaves Href empty, so the report file is found by its name pattern.
            Assert.Null(vo.Href);
            string report = (string)vo.Data;
            // 31.12932 m at a mean geodetic height of 502.6 m, reduced by 1 - 502.6 / 6371000
            Assert.Equal("31.126864", Row(report, "距离观测成果", "L7S1", "L7_01", "S")[0]);
            // The second check: 90.34392 m becomes 90.336773 m, again about 79 ppm shorter.
            Assert.Equal("90.336773", Row(report, "距离观测成果", "L7S4", "L7_06", "S")[0]);
            // Adjusted points must match within 0.000015 m. L7_06 is a known point and stays at
            // its GPS coordinates.
            AssertPoint(report, "L7_02", 3381000.00057, 500007.50013);
            AssertPoint(report, "L7_09", 3381240.00060, 499992.50003);
            AssertPoint(report, "L7S2", 3381090.00036, 499999.40005);
            AssertPoint(report, "L7_06", 3381120.0, 500007.5);
            // The 30 redundant observations are 56 observations less 22 coordinates of the 11
            // points that are not known and 4 station orientations.
            Assert.Contains("验后单位权中误差(s):0.28  多余观测数:30", report);
            Assert.Contains("方向[pvv]:1.184  边长[pvv]:1.233", report);
            // Some PAdjRlt_0_900_1300 file has to hold the report; earlier runs may leave more
            // than one such file.
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Line), "PAdjRlt_0_900_1300_*.ou2"), f => File.ReadAllText(f) == report);
        }

        [Fact]
        public void HelmertConsChainageAdjust_ReversedRange_EstimatesVarianceComponents()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().HelmertConsChainageAdjust(Range(gps, 1300, 900));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Even with the range reversed, the name reads 900 before 1300.
            Assert.StartsWith("PAdjRlt_1_900_1300_", vo.Href);
            string report = (string)vo.Data;
            AssertPoint(report, "L7_02", 3381000.00027, 500007.50006);
            AssertPoint(report, "L7_09", 3381240.00051, 499992.49991);
            AssertPoint(report, "L7S2", 3381090.00003, 499999.39998);
            Assert.Contains("验后单位权中误差(s):0.49", report);
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou2")));
            // The .rlt result file lies beside the .ou2 report.
            Assert.True(File.Exists(Path.Combine("AdjRlt", Line, vo.Href + ".rlt")));
        }

        [Fact]
        public void FreeNetChainageAdjust_KeepsApproximateCentroidAndMeasuredScale()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().FreeNetChainageAdjust(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.StartsWith("PAdjRlt_2_900_1300_", vo.Href);
            string report = (string)vo.Data;
            // free net: no projection reduction, so the net keeps the scale of the measured distances
            Assert.Equal(240.48744, Distance(report, "L7_01", "L7_10"), 0.00002);
            Assert.Equal(240.48740, Distance(report, "L7_02", "L7_09"), 0.00002);
            string[] names = Enumerable.Range(1, 10).Select(k => "L7_" + k.ToString("00")).Concat(new[] { "L7S1", "L7S2", "L7S3", "L7S4" }).ToArray();
            // The sum of approximate X equals the sum of adjusted X within 0.2 mm, and the same
            // holds for Y, so the 14 points keep their approximate centroid.
            Assert.Equal(names.Sum(n => Coord(report, "近似坐标", n)[0]), names.Sum(n => Coord(report, "平差坐标及精度", n)[0]), 0.0002);
            Assert.Equal(names.Sum(n => Coord(report, "近似坐标", n)[1]), names.Sum(n => Coord(report, "平差坐标及精度", n)[1]), 0.0002);
            // 27 is 56 observations less 14·2 coordinates and 4 orientations, plus a datum defect
            // of 3.
            Assert.Contains("多余观测数:27", report);
            Assert.Contains("方向[pvv]:0.927  边长[pvv]:1.332", report);
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou2")));
        }

        [Fact]
        public void HelmertFreeNetChainageAdjust_EstimatesVarianceComponentsOfFreeNet()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().HelmertFreeNetChainageAdjust(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.StartsWith("PAdjRlt_3_900_1300_", vo.Href);
            string report = (string)vo.Data;
            // The Helmert free-net distances differ slightly from the plain free net's (240.48744
            // and 240.48740).
            Assert.Equal(240.48751, Distance(report, "L7_01", "L7_10"), 0.00002);
            Assert.Equal(240.48760, Distance(report, "L7_02", "L7_09"), 0.00002);
            Assert.Contains("验后单位权中误差(s):0.52", report);
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou2")));
        }

        [Fact]
        public void QuasiStableChainageAdjust_BothVariantsAnswerEmpty()
        {
            List<int> gps = Seed();
            var controller = new PlaneAdjustController();

            // Both quasi-stable actions answer success with no data and no message.
            foreach (ResponseVo vo in new[] { controller.QuasiStableChainageAdjust(Range(gps)), controller.HelmertQuasiStableChainageAdjust(Range(gps)) })
            {
                Assert.Equal(Code.SUCCESS, vo.Code);
                Assert.Null(vo.Data);
                Assert.Null(vo.Msg);
            }
        }

        [Fact]
        public void CalApproxCoordNetTypeByChainage_DrawsStationsSightLines()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().CalApproxCoordNetTypeByChainage(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            var map = (SurveyStationGeoJson)vo.Data;
            // The 14 points are L7_01..L7_10 and L7S1..L7S4; L7T1 and L7_GX are absent.
            Assert.Equal(14, map.Points.features.Count);
            // Segments per station: L7S1 sees L7_01..06 (6), L7S2 sees L7_01..08 (8), L7S3 sees
            // L7_03..10 (8) and L7S4 sees L7_05..10 (6).
            Assert.Equal(new[] { 6, 8, 8, 6 }, map.MultiLine.features.Select(f => f.geometry.coordinates.Count).ToArray());
            // approximate coordinates within 2 cm of the layout; the known points where GPS puts them
            foreach (JsonPoint p in map.Points.features)
            {
                double[] layout = Layout(p.properties.a);
                Assert.Equal(layout[0], p.geometry.coordinates[0], 0.02);
                Assert.Equal(layout[1], p.geometry.coordinates[1], 0.02);
            }
            JsonPoint l706 = map.Points.features.Single(p => p.properties.a == "L7_06");
            // A GPS point keeps its exact coordinates.
            Assert.Equal(new[] { 3381120.0, 500007.5 }, l706.geometry.coordinates);
            // The first station's multi-line starts at that station's own point.
            Assert.Equal(map.Points.features.Single(p => p.properties.a == "L7S1").geometry.coordinates, map.MultiLine.features[0].geometry.coordinates[0][0]);
        }

        [Fact]
        public void FreeNetAdjDisCompare_ComparesFreeNetWithGpsDistances()
        {
            List<int> gps = Seed();

            ResponseVo vo = new DataAnalysisController().FreeNetAdjDisCompare(Range(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            AssertComparison((string)vo.Data);
            // Here Href is the full file name, extension included.
            Assert.Equal(vo.Data, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href)));
        }

        [Fact]
        public void FreeNetAdjDisCompareByJobCode_ComparesOverTheJobsRailway()
        {
            Seed();

            // Only the job code is given, yet the comparison matches the one for the chainage
            // range.
            ResponseVo vo = new DataAnalysisController().FreeNetAdjDisCompareByJobCode("L7JOB1");

            Assert.Equal(Code.SUCCESS, vo.Code);
            AssertComparison((string)vo.Data);
            // The name has an empty part after PAdjCompare_.
            Assert.StartsWith("PAdjCompare__", vo.Href);
        }

        [Fact]
        public void ConsChainageAdjust_UnknownKnownPoint_AnswersNoKnownPoint()
        {
            Seed();

            // -1 is no GPS id, so no known point reaches the adjustment.
            ResponseVo vo = new PlaneAdjustController().ConsChainageAdjust(Range(new List<int> { -1 }));

            Assert.Equal(Code.ExceptionError, vo.Code);
            Assert.Equal("没有已知点数据，不能进行平差！", vo.Msg);
        }

        [Fact]
        public void ConsChainageAdjust_EmptyKnownPointList_AnswersParameterError()
        {
            // No Seed is needed here: the empty id list alone gives DataError.
            ResponseVo vo = new PlaneAdjustController().ConsChainageAdjust(Range(new List<int>()));

            Assert.Equal(Code.DataError, vo.Code);
            Assert.Equal("进行平面网约束网平差，已知点数不能少于1个！", vo.Msg);
        }

        [Fact]
        public void FreeNetAdjDisCompare_RangeWithoutStations_AnswersNoData()
        {
            List<int> gps = Seed();

            // No station's mid-chainage lies between 5000 and 6000.
            ResponseVo vo = new DataAnalysisController().FreeNetAdjDisCompare(Range(gps, 5000, 6000));

            Assert.Equal(Code.DATABASEERROR, vo.Code);
            Assert.Equal("未查询到相关数据！", vo.Msg);
        }

        /// <summary>
        /// The three pairs of GPS points of the net (L7_GX has no free-net point); the free net is
        /// about 79 ppm longer, as its distances are not reduced to the projection plane.
        /// </summary>
        private static void AssertComparison(string report)
        {
            // Lines of exactly ten fields are table rows; the first such row is skipped as the
            // header.
            string[][] rows = report.Split('\n').Select(l => l.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(c => c.Length == 10).Skip(1).ToArray();
            // The three rows are the pairs among L7_01, L7_06 and L7_10.
            Assert.Equal(3, rows.Length);
            string split = SpliteId().ToString();
            // The fields are row number, strip id, two points with their chainage, free-net
            // distance, GPS distance, difference and ratio. For this row 0.00953 / 120.00000 =
            // 7.94e-5, shown as 0.07942 per thousand.
            Assert.Equal(new[] { "1", split, "L7_10", "K1+240", "L7_06", "K1+120", "120.00953", "120.00000", "0.00953", "0.07942" }, rows[0]);
            // For L7_10 to L7_01 the GPS distance is √(240² + 15²) = 240.46829. The free net is
            // 0.01921 longer, which is 0.07989 per thousand.
            Assert.Equal(new[] { "240.48751", "240.46829", "0.01921", "0.07989" }, rows[1].Skip(6));
            // For L7_06 to L7_01 the GPS distance is √(120² + 15²) = 120.93387.
            Assert.Equal(new[] { "L7_06", "K1+120", "L7_01", "K1+000", "120.94359", "120.93387" }, rows[2].Skip(2).Take(6));
        }

        private static double[] Layout(string name)
        {
            if (name.StartsWith("L7S"))
            {
                // The station digit minus one gives s. For L7S3, s = 2, so X = 3381150 (matching
                // its MidDK of 1150) and Y = 500000.3. Only single-digit station numbers are read.
                int s = name[3] - '1';
                return new[] { 3381030.0 + 60 * s, new[] { 500000.8, 499999.4, 500000.3, 499999.7 }[s] };
            }
            int k = int.Parse(name.Substring(3)) - 1;
            // For L7_09, k = 8, so X = 3381000 + 60·4 = 3381240, and Y = 499992.5 because k is
            // even.
            return new[] { 3381000.0 + 60 * (k / 2), k % 2 == 0 ? 499992.5 : 500007.5 };
        }

        private static void AssertPoint(string report, string name, double x, double y)
        {
            double[] c = Coord(report, "平差坐标及精度", name);
            // The tolerance is 0.015 mm in each axis.
            Assert.Equal(x, c[0], 0.000015);
            Assert.Equal(y, c[1], 0.000015);
        }

        private static double Distance(string report, string a, string b)
        {
            double[] p = Coord(report, "平差坐标及精度", a);
            double[] q = Coord(report, "平差坐标及精度", b);
            // The plane distance is taken from the report's adjusted X and Y.
            return Math.Sqrt(Math.Pow(p[0] - q[0], 2) + Math.Pow(p[1] - q[1], 2));
        }

        private static double[] Coord(string report, string table, string name)
        {
            // These are the first two fields of the point's row, parsed with the invariant
            // culture.
            return Row(report, table, name).Take(2).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        private static int SpliteId()
        {
            // This is the line's newest strip. Seed inserts exactly one, so this is that strip's
            // id.
            return Ids("select max(SS_ID) from splitstripinfo where SS_RailWayNo = ?", Line)[0];
        }

        /// <summary>
        /// Railway, projection strip, stations, observations, benchmark, job and GPS points of line
        /// L7PLN; returns the ids of the GPS points L7_01, L7_06 and L7_10.
        /// </summary>
        private static List<int> Seed()
        {
            // Rows are cleared before insert so that every test starts from the same data.
            Exec("delete from cpiiistabaseinfo where CP3SBI_LineCode = ?", Line);
            Exec("delete from staadjbaseinfo where SABI_JobCode in ('L7JOB1', 'L7JOB2')");
            Exec("delete from levelnewinfo where LBP_RailWayNo = ?", Line);
            Exec("delete from jobgpsdatainfo where JDGPS_LineCode = ?", Line);
            Exec("delete from railwaybaseinfo where RWB_RailWayNo = ?", Line);
            Exec("delete from splitstripinfo where SS_RailWayNo = ?", Line);
            Exec("delete from coordtransferparamter where CTP_LineCode = ?", Line);
            Exec("delete from jobbaseinfo where JB_JobCode = 'L7JOB1'");
            Exec("insert into railwaybaseinfo (RWB_RailWayNo, RWB_Name, RWB_FatherNo) values (?, 'L7测试线', ?)", Line, Line);
            // Strip 1 has projection height 0, number 2 and covers chainage 0 to 5000.
            Exec("insert into splitstripinfo (SS_SplitNo, SS_RailWayNo, SS_ProjectH, SS_Number, SS_StartDK, SS_EndDK) values (1, ?, 0, 2, 0, 5000)", Line);
            // Job L7JOB1 observes from DK 1000 to DK 1240.
            Exec("insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_ObsStartDK, JB_ObsEndDK) values ('L7JOB1', 'L7PLN01', ?, 1000, 1240)", Line);
            foreach (string s in new[] { "L7S1 1030 L7JOB1 三维测量", "L7S2 1090 L7JOB1 三维测量", "L7S3 1150 L7JOB1 三维测量", "L7S4 1210 L7JOB1 三维测量", "L7T1 1000 L7JOB2 三角高程测量" })
            {
                string[] f = s.Split(' ');
                // MidDK gives each station its chainage. L7T1 belongs to L7JOB2 with a job type
                // different from the four free stations.
                Exec("insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_ProjectNo, CP3SBI_JobType) values (?, ?, ?, ?, 'L7PLN01', ?)",
                    Line, f[0], f[2], int.Parse(f[1]), f[3]);
            }
            // Each line has six fields, and the last one goes to SABI_H.
            foreach (string s in Observations.Select(o => "L7JOB1 " + o).Concat(new[] { "L7JOB2 L7T1 L7BM1 200 12 -5.6", "L7JOB2 L7T1 L7_01 10 8 -0.6", "L7JOB2 L7T1 L7_02 60 9 -0.3" }))
            {
                string[] f = s.Split(' ');
                Exec("insert into staadjbaseinfo (SABI_JobCode, SABI_StaName, SABI_PointName, SABI_HZVal, SABI_Distance, SABI_H) values (?, ?, ?, ?, ?, ?)",
                    f[0], f[1], f[2], decimal.Parse(f[3], CultureInfo.InvariantCulture), decimal.Parse(f[4], CultureInfo.InvariantCulture), decimal.Parse(f[5], CultureInfo.InvariantCulture));
            }
            // Benchmark L7BM1 is at DK 995 with height 495.0.
            Exec("insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_DK, LBP_H) values ('L7BM1', ?, 995, 495.0)", Line);
            foreach (string s in new[] { "L7_01 3381000 499992.5 1000", "L7_06 3381120 500007.5 1120", "L7_10 3381240 500007.5 1240", "L7_GX 3381100 500050 1100" })
            {
                string[] f = s.Split(' ');
                // SpliteId runs after the strip insert above, so every GPS row refers to the new
                // strip.
                Exec("insert into jobgpsdatainfo (JDGPS_ProjectNo, JDGPS_Name, JDGPS_SpliteID, JDGPS_X, JDGPS_Y, JDGPS_LineCode, JDGPS_DK) values ('L7PLN01', ?, ?, ?, ?, ?, ?)",
                    f[0], SpliteId(), decimal.Parse(f[1], CultureInfo.InvariantCulture), decimal.Parse(f[2], CultureInfo.InvariantCulture), Line, int.Parse(f[3]));
            }
            // L7_GX is left out of the known point ids.
            return Ids("select JDGPS_ID from jobgpsdatainfo where JDGPS_LineCode = ? and JDGPS_Name <> 'L7_GX' order by JDGPS_ID", Line);
        }
    }
}
