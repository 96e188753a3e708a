/*
 * Runs each plane-adjustment action of PlaneAdjustController for jobs L6J1 and L6J2. Before each
 * test, Seed clears earlier constrained results and rewrites the project's jobs, observations, GPS
 * points and settings, so every test starts from the same rows. Jobs builds the request from the
 * ids Seed returns. The tests then check the answer, the report text, the result files under
 * AdjRlt/L6P1 picked by Newest, and the result tables. Rounds rebuilds the same observations as
 * raw face-left and face-right rounds for the action that takes measured data instead of job
 * codes. AssertFreeNet checks the free-net coordinate table written by two of the tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Controllers;
using GalviRio.WebAPI.Models;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Plane network adjustment by job codes through PlaneAdjustController, against rows
    /// each test writes afresh. Project L6P1: free stations S1, S2 (job L6J1) and S3 (job L6J2) see
    /// the CPIII points C1..C8 and the GPS points K1 (3380980, 500030) and K2 (3381200, 499970);
    /// directions (ddd.mmss) with 0.5" and distances with 0.5 mm noise. The project's settings
    /// ask for distance errors A + B·D and the a-posteriori unit weight. Expected values were
    /// worked out independently (dense least squares in SI units, minimum norm about the
    /// approximate coordinates for the free nets, strict Helmert estimation).
    /// Needs the database (db/db.sh start).
    /// </summary>
    public class PlaneAdjustJobTests
    {
        /// <summary>
        /// Used as the project number in Seed, in the result folder name and as the job code of the
        /// free-net result rows.
        /// </summary>
        private const string Project = "L6P1";

        /// <summary>
        /// Each entry is job code, station, target, direction in ddd.mmss and distance in metres,
        /// separated by single spaces, and both Seed and Rounds split on that space. S1 has 7
        /// targets, S2 has 8 and S3 has 7, which makes 22 lines.
        /// </summary>
        private static readonly string[] Observations =
        {
            "L6J1 S1 K1 111.4711003 58.31041", "L6J1 S1 C1 155.3115197 30.76095", "L6J1 S1 C2 129.4015661 30.49166",
            "L6J1 S1 C3 309.3929512 30.90398", "L6J1 S1 C4 336.0628769 30.73169", "L6J1 S1 C5 318.1457576 90.47847",
            "L6J1 S1 C6 327.1225677 90.07261", "L6J1 S2 C1 61.0813532 90.29621", "L6J1 S2 C2 52.2508767 89.92893",
            "L6J1 S2 C3 70.3452749 30.82698", "L6J1 S2 C4 44.0756661 30.81469", "L6J1 S2 C5 222.222828 31.14175",
            "L6J1 S2 C6 248.4816044 30.49979", "L6J1 S2 C7 231.4758691 90.30328", "L6J1 S2 C8 240.295968 90.32018",
            "L6J2 S3 C3 242.230772 90.13478", "L6J2 S3 C4 233.2542951 90.41989", "L6J2 S3 C5 250.4417652 30.52186",
            "L6J2 S3 C6 224.1810946 31.11702", "L6J2 S3 C7 46.1227028 30.67509", "L6J2 S3 C8 71.5256363 30.97357",
            "L6J2 S3 K2 27.4233641 58.05380"
        };

        /// <summary>
        /// Both jobs always go together. knownIds holds the database ids of K1 and K2 from Seed, or
        /// an id with no row in the refusal test.
        /// </summary>
        private static ParamAdjustRequestBody Jobs(List<int> knownIds)
        {
            return new ParamAdjustRequestBody { JobCodes = new List<string> { "L6J1", "L6J2" }, KnownPointIds = knownIds };
        }

        [Fact]
        public void AdjustInitData_ListsKnownPointsAndStationObservations()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().AdjustInitData(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The answer is input text separated by CRLF. Empty entries are dropped so that a
            // trailing line break adds no line.
            string[] lines = ((string)vo.Data).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // header, two known points, three stations with a direction and a distance per target
            Assert.Equal(1 + 2 + 3 + 2 * 22, lines.Length);
            // The first direction, S1 to K1, is 111.4711003 and comes back rounded to six decimals
            // as 111.471100. The distance keeps its five decimals.
            Assert.Equal(new[] { "0.5,1,1", "K1,3380980.00000,500030.00000", "K2,3381200.00000,499970.00000", "S1", "K1,L,111.471100", "K1,S,58.31041" }, lines.Take(6));
            // Index 35 is S3. The header and the two known points take indexes 0..2, S1 with 7
            // targets takes 3..17 (one name line plus 14 lines), and S2 with 8 targets takes
            // 18..34.
            Assert.Equal(new[] { "S3", "C3,L,242.230772", "C3,S,90.13478" }, lines.Skip(35).Take(3));
        }

        [Fact]
        public void FreeNetLSAdjust_SavesMinimumNormNetUnderTheProject()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().FreeNetLSAdjust(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The expected triples are for K1, S2 and C8 in that order, the names AssertFreeNet
            // looks up. Each triple is X, Y and the point error.
            AssertFreeNet(new[] { 3380979.999553, 500030.000021, 0.49660 }, new[] { 3381090.000778, 500000.499860, 0.14682 }, new[] { 3381180.101282, 500006.800056, 0.34190 });
            // One direction correction (S1 to C1) and one distance correction (S1 to C3) are read
            // back from rows whose job code is the project number.
            Assert.Equal(-0.0613, D(Rows("select FRA_Correction from freenetdiradjustinfo where FRA_JobCode = ? and FRA_StartPoint = 'S1' and FRA_EndPoint = 'C1'", Project).Single()[0]), 4);
            Assert.Equal(-0.6344, D(Rows("select FSA_Correction from freenetdisadjustinfo where FSA_JobCode = ? and FSA_StartPoint = 'S1' and FSA_EndPoint = 'C3'", Project).Single()[0]), 4);
        }

        [Fact]
        public void HelmertLFreeNetSAdjust_SavesNetWithEstimatedDistanceWeights()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().HelmertLFreeNetSAdjust(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The checks are the same as for the plain free net, but the estimated distance
            // weights move K1's point error from 0.49660 to 0.45299.
            AssertFreeNet(new[] { 3380979.999569, 500030.000020, 0.45299 }, new[] { 3381090.000810, 500000.499869, 0.14404 }, new[] { 3381180.101255, 500006.800048, 0.31503 });
            Assert.Equal(0.9063, D(Rows("select FSA_Correction from freenetdisadjustinfo where FSA_JobCode = ? and FSA_StartPoint = 'S2' and FSA_EndPoint = 'C6'", Project).Single()[0]), 4);
        }

        [Fact]
        public void ConstraintAdjust_WritesReportAndResultFiles()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().ConstraintAdjust(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // The 19 redundant observations are 22 directions plus 22 distances, less 22
            // coordinates of the 11 unknown points and one orientation per station (3).
            Assert.Contains("验前单位权中误差(s):0.50  验后单位权中误差(s):0.24  多余观测数:19", report);
            Assert.Contains("方向[pvv]:0.352  边长[pvv]:0.748", report);
            // These are the first five fields of S1's row in the adjusted coordinate table. For
            // C8, field 4 (0.52) equals the ACP_MP value that SaveAdjRltToDataBase stores.
            Assert.Equal(new[] { "3381030.00059", "499999.99987", "0.34", "0.20", "0.39" }, Row(report, "平差坐标及精度", "S1").Take(5));
            Assert.Equal(new[] { "3381180.10136", "500006.80006" }, Row(report, "平差坐标及精度", "C8").Take(2));
            Assert.Equal("0.52", Row(report, "平差坐标及精度", "C8")[4]);
            // The S2 to C6 rows hold the type (L or S), the observed value and two more fields.
            // The distance's fourth field, 1.00, equals the CSA_V stored for the same line.
            Assert.Equal(new[] { "L", "248.481604", "0.23", "0.10" }, Row(report, "方向观测成果", "S2", "C6").Take(4));
            Assert.Equal(new[] { "S", "30.499790", "0.18", "1.00" }, Row(report, "距离观测成果", "S2", "C6").Take(4));
            // No over-limit file is written, so the answer is the report file itself; the result
            // file lies beside it.
            string file = Newest("PAdjRlt_0_*.ou2");
            // Newest takes the ordinal-last PAdjRlt_0 name, so this check relies on the latest run
            // having the greatest name.
            Assert.Equal(File.ReadAllText(file), report);
            Assert.True(File.Exists(Path.ChangeExtension(file, ".rlt")));
        }

        [Fact]
        public void HelmertConstraintAdjust_ReportsVarianceComponents()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().HelmertConstraintAdjust(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // Helmert estimation keeps the redundancy at 19 but raises the a-posteriori unit
            // weight error from 0.24 to 0.31.
            Assert.Contains("验后单位权中误差(s):0.31  多余观测数:19", report);
            Assert.Contains("方向[pvv]:0.464  边长[pvv]:1.346", report);
            Assert.Contains("迭代次数:5", report);
            Assert.Contains("方差分量(方向,边长):0.0953,0.0952", report);
            Assert.Equal(new[] { "3381120.20068", "499992.89996" }, Row(report, "平差坐标及精度", "C5").Take(2));
            Assert.Equal("0.36", Row(report, "平差坐标及精度", "S3")[4]);
            // Helmert constrained runs are written under the prefix PAdjRlt_1, plain constrained
            // runs under PAdjRlt_0.
            Assert.Equal(File.ReadAllText(Newest("PAdjRlt_1_*.ou2")), report);
        }

        [Fact]
        public void QuasiStableAdjust_BothVariantsAnswerFailure()
        {
            List<int> gps = Seed();
            // C1 and C8 are named as quasi-stable points, and the same body goes to both actions.
            var body = new QuasiStableAdjustRequestBody { JobCodes = new List<string> { "L6J1", "L6J2" }, KnownPointIds = gps, QSPointNames = new List<string> { "C1", "C8" } };

            ResponseVo plain = new PlaneAdjustController().QuasiStableAdjust(body);
            ResponseVo helmert = new PlaneAdjustController().HelmertQuasiStableAdjust(body);

            // Both actions answer ExceptionError; only the plain one is checked for null data.
            Assert.Equal(Code.ExceptionError, plain.Code);
            Assert.Equal(Code.ExceptionError, helmert.Code);
            Assert.Null(plain.Data);
        }

        [Fact]
        public void CalApproxCoordNetType_MapsApproximateCoordinatesAndSightLines()
        {
            List<int> gps = Seed();

            ResponseVo vo = new PlaneAdjustController().CalApproxCoordNetType(Jobs(gps));

            Assert.Equal(Code.SUCCESS, vo.Code);
            var map = (SurveyStationGeoJson)vo.Data;
            var points = map.Points.features.ToDictionary(f => f.properties.a, f => f.geometry.coordinates);
            // The 13 features are C1..C8, K1, K2 and S1..S3.
            Assert.Equal(13, points.Count);
            // Known points come out at exactly their GPS coordinates, approximate points to five
            // decimals.
            Assert.Equal(new[] { 3380980.0, 500030.0 }, points["K1"]);
            Assert.Equal(3381090.00090, points["S2"][0], 5);
            Assert.Equal(500000.49990, points["S2"][1], 5);
            Assert.Equal(3381180.10108, points["C8"][0], 5);
            // one multi-line per station, one segment per sighted point
            Assert.Equal(new[] { 7, 8, 7 }, map.MultiLine.features.Select(f => f.geometry.coordinates.Count));
            // K1 is S1's first target, so the first segment of the first multi-line runs from S1's
            // point to K1's point.
            Assert.Equal(new[] { points["S1"], points["K1"] }, map.MultiLine.features[0].geometry.coordinates[0]);
        }

        [Fact]
        public void SaveAdjRltToDataBase_StoresTheConstrainedResultFile()
        {
            List<int> gps = Seed();
            var controller = new PlaneAdjustController();
            Assert.Equal(Code.SUCCESS, controller.ConstraintAdjust(Jobs(gps)).Code);

            // SaveAdjRltToDataBase takes the project and the .rlt name without its extension, here
            // the name from the constrained run just made.
            ResponseVo vo = controller.SaveAdjRltToDataBase(Project, Path.GetFileNameWithoutExtension(Newest("PAdjRlt_0_*.rlt")));

            Assert.Equal(Code.SUCCESS, vo.Code);
            object[] record = Rows("select ACN_ID, ACN_From, ACN_To, ACN_StartDk, ACN_EndDk, ACN_Quality from consnetadjustrecord where ACN_LineCode = ?", Project).Single();
            // The record spans K1 to K2, chainage 0 to 500, with quality 1.
            Assert.Equal(new object[] { "K1", "K2", 0.0, 500.0, 1 }, new[] { record[1], record[2], D(record[3]), D(record[4]), Convert.ToInt32(record[5]) });
            object[] net = Rows("select PN_PostUW, PN_R, PN_PVV1, PN_PVV2, PN_UknPNum from jf_planecontrolnetinfo where PN_ConsID = ?", record[0]).Single();
            // PN_UknPNum is 11, the 13 points less the two known ones; the other four values
            // repeat the report's figures.
            Assert.Equal(new[] { 0.24, 19, 0.352, 0.748, 11 }, net.Select(D));
            object[] c8 = Rows("select ACP_X, ACP_Y, ACP_MP from adjcoordprecinfo where ACP_ConsId = ? and ACP_PointName = 'C8'", record[0]).Single();
            // The stored C8 coordinates and point error equal C8's row in the report.
            Assert.Equal(new[] { 3381180.10136, 500006.80006, 0.52 }, c8.Select(D));
            // The CPIII direction limit (0.005") is below every correction; the directions to K1
            // and K2 are judged by the CP I/II limit (4").
            IList<object[]> dirs = Rows("select CRA_StartPoint, CRA_EndPoint, CRA_V, CRA_VOverRun from consnetdiradjinfo where CRA_ConsID = ? and CRA_StartPoint = 'S1' order by CRA_EndPoint", record[0]);
            // Against Seed's settings, |-0.01| is below ADF_ConsCP12DirV (4), so K1's flag is 0;
            // |-0.07| is above ADF_ConsCPIIIDirV (0.005), so C1's flag is 1.
            Assert.Equal(new object[] { "S1", "K1", -0.01, 0 }, new[] { dirs[6][0], dirs[6][1], D(dirs[6][2]), Convert.ToInt32(dirs[6][3]) });
            Assert.Equal(new object[] { "S1", "C1", -0.07, 1 }, new[] { dirs[0][0], dirs[0][1], D(dirs[0][2]), Convert.ToInt32(dirs[0][3]) });
            Assert.Equal(1.0, D(Rows("select CSA_V from consnetdisadjinfo where CSA_ConsID = ? and CSA_StartPoint = 'S2' and CSA_EndPoint = 'C6'", record[0]).Single()[0]));
            Assert.Equal(new object[] { "S1", 3381030.00048, 499999.99978 },
                Rows("select NearC_Name, NearC_X, NearC_Y from consnet_approx_coord where NearC_ConsID = ? and NearC_LineCode = ? and NearC_Name = 'S1'", record[0], Project).Single().Select((v, i) => i == 0 ? v : D(v)));
            // The 22 rows match the number of station-target lines in Observations.
            Assert.Equal(22, Rows("select DSP_ID from dirsideprecinfo where DSP_ConsId = ?", record[0]).Count);
            // neighbours within 150 m; K1-C1 exceeds the direction error limit of 1.7"
            IList<object[]> neighbours = Rows("select DSP_StartPoint, DSP_EndPoint, DSP_MA, DSP_MAOverRun from cpiiidirsideprecinfo where DSP_ConsId = ?", record[0]);
            Assert.Equal(64, neighbours.Count);
            object[] k1c1 = neighbours.Single(r => (string)r[0] == "K1" && (string)r[1] == "C1");
            // 1.93 exceeds ADF_DirObsMA (1.7) from Seed, hence flag 1.
            Assert.Equal(new object[] { 1.93, 1 }, new object[] { D(k1c1[2]), Convert.ToInt32(k1c1[3]) });
        }

        [Fact]
        public void HelmertFreeNetMeasDataAdjust_ReducesPostedRoundsAndAdjusts()
        {
            // One round per station with the observations above on face left and, 180° on, face
            // right; the reduced directions differ from them only by each station's zero direction.
            ResponseVo vo = new PlaneAdjustController().HelmertFreeNetMeasDataAdjust(Rounds());

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Prefix 3 marks a Helmert free net. The 0 and 1000 sit where the chainage runs put
            // start and end.
            Assert.StartsWith("PAdjRlt_3_0_1000_", vo.Href);
            string report = (string)vo.Data;
            // The 18 redundant observations are 44 observations less 13·2 coordinates and 3
            // orientations, plus the datum defect of 3 of a net with measured distances.
            Assert.Contains("验后单位权中误差(s):0.31  多余观测数:18", report);
            Assert.Contains("迭代次数:4", report);
            // the Helmert free net of the same observations by job codes
            Assert.Equal(new[] { "3380979.99957", "500030.00002" }, Row(report, "平差坐标及精度", "K1").Take(2));
            // Field 4 (the point error) of K1, S2 and C8 matches the job-code Helmert free net
            // (0.45299, 0.14404, 0.31503) rounded to two decimals.
            Assert.Equal(new[] { "0.45", "0.14", "0.32" }, new[] { "K1", "S2", "C8" }.Select(p => Row(report, "平差坐标及精度", p)[4]));
            // This run's result lands under AdjRlt/XXXX, not under the project's folder.
            Assert.Equal(File.ReadAllText(Path.Combine("AdjRlt", "XXXX", vo.Href + ".ou2")), report);
        }

        [Fact]
        public void ConstraintAdjust_UnknownKnownPointRefused()
        {
            Seed();

            // int.MaxValue matches no GPS row, so no known point reaches the adjustment.
            ResponseVo vo = new PlaneAdjustController().ConstraintAdjust(Jobs(new List<int> { int.MaxValue }));

            Assert.Equal(Code.ExceptionError, vo.Code);
            Assert.Equal("没有已知点数据，不能进行平差！", vo.Msg);
        }

        [Fact]
        public void HelmertFreeNetMeasDataAdjust_AnswersTheRawDataErrorOfItsOwnRequest()
        {
            var controller = new PlaneAdjustController();
            AdjustInitiData prism = Rounds();
            // SurveyData[2] is S3 because stations keep their Observations order. Record 2 is a
            // face-left reading, so after this change the face-left and face-right prism heights
            // of the round differ.
            prism.SurveyData[2].StaData[0].RecordLines[2].PrismHeight = 0.05;
            AdjustInitiData faces = Rounds();
            // S2 has 8 targets, so records 0..8 are face left and 9..17 are face right. Removing
            // record 12 leaves 9 face-left records against 8 face-right ones.
            faces.SurveyData[1].StaData[0].RecordLines.RemoveAt(12);

            // Both requests go through one controller, and each answer must carry the message for
            // its own data.
            ResponseVo first = controller.HelmertFreeNetMeasDataAdjust(prism);
            ResponseVo second = controller.HelmertFreeNetMeasDataAdjust(faces);

            Assert.Equal((Code)1000, first.Code);
            Assert.Equal("测站S3第1 测回内盘左盘右棱镜高不一致!", first.Msg);
            Assert.Equal((Code)1000, second.Code);
            Assert.Equal("测站S2第1测回盘左和盘右观测值个数不相等", second.Msg);
        }

        private static void AssertFreeNet(params double[][] expected)
        {
            // Rows are sorted by name, so C1..C8 come before K1, K2 and S1..S3.
            IList<object[]> rows = Rows("select FCP_PointName, FCP_X, FCP_Y, FCP_MP from freenetadjcoordprecinfo where FCP_JobCode = ? order by FCP_PointName", Project);
            Assert.Equal(new[] { "C1", "C2", "C3", "C4", "C5", "C6", "C7", "C8", "K1", "K2", "S1", "S2", "S3" }, rows.Select(r => (string)r[0]));
            string[] names = { "K1", "S2", "C8" };
            for (int i = 0; i < names.Length; i++)
            {
                object[] row = rows.Single(r => (string)r[0] == names[i]);
                // The tolerance is 0.00002 for X, Y and point error alike.
                Assert.Equal(expected[i][0], D(row[1]), 0.00002);
                Assert.Equal(expected[i][1], D(row[2]), 0.00002);
                Assert.Equal(expected[i][2], D(row[3]), 0.00002);
            }
        }

        /// <summary>
        /// Raw observations of the three stations: face left on the targets and back on the first,
        /// face right the other way round; zenith 90° (270° on face right), prism height 0.
        /// </summary>
        private static AdjustInitiData Rounds()
        {
            // The error settings 0.5, 1 and 1 are the same three numbers as the header line of the
            // job-code input text.
            var data = new AdjustInitiData
            {
                MSError = 0.5, FixedError = 1, ScaleError = 1,
                KnownPoints = new List<MPoint2D> { new MPoint2D { PointName = "K1", X = 3380980, Y = 500030 }, new MPoint2D { PointName = "K2", X = 3381200, Y = 499970 } },
                SurveyData = new List<CpiiiOriStaDataInfo>()
            };
            // GroupBy keeps first-seen order, so the stations come as S1, S2, S3.
            foreach (var station in Observations.Select(o => o.Split(' ')).GroupBy(f => f[1]))
            {
                // Face left takes every target in Observations order and then the first target
                // again to close the round; S1 gives 8 records.
                var left = station.Concat(station.Take(1)).ToList();
                // Face right takes the first target, the rest in reverse order, and then the first
                // target again, which is also 8 records for S1.
                var right = station.Take(1).Concat(station.Skip(1).Reverse()).Concat(station.Take(1));
                // Face-right directions move by 180° and stay below 360. For example 111.4711003
                // becomes 291.4711003, and 309.3929512 becomes 129.3929512.
                var lines = left.Select(f => Record(f, 0, 90)).Concat(right.Select(f => Record(f, double.Parse(f[3], CultureInfo.InvariantCulture) < 180 ? 180 : -180, 270))).ToList();
                // Each station gets one position, numbered 1, that holds all of its face-left and
                // face-right records.
                data.SurveyData.Add(new CpiiiOriStaDataInfo { StaName = station.Key, StaData = new List<StaPosition> { new StaPosition { StaNumber = 1, RecordLines = lines } } });
            }
            return data;
        }

        private static DataRecordLine Record(string[] f, double face, double zenith)
        {
            return new DataRecordLine
            {
                TargetName = f[2],
                HoriAngel = double.Parse(f[3], CultureInfo.InvariantCulture) + face,
                VertAngle = zenith,
                SlopeDist = double.Parse(f[4], CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// The newest result file of the project's folder (AdjRltFileDir is relative to the working
        /// folder).
        /// </summary>
        private static string Newest(string pattern)
        {
            // Full paths are sorted ordinally and the last one is taken as the newest.
            return Directory.GetFiles(Path.Combine("AdjRlt", Project), pattern).OrderBy(f => f, StringComparer.Ordinal).Last();
        }

        /// <summary>
        /// Jobs, observations, GPS points and settings of project L6P1, with the constrained
        /// results of earlier runs removed; returns the ids of K1 and K2.
        /// </summary>
        private static List<int> Seed()
        {
            // Rows are cleared before insert so that a rerun starts from the same data.
            Exec("delete from staadjbaseinfo where SABI_JobCode in ('L6J1', 'L6J2')");
            Exec("delete from jobbaseinfo where JB_JobCode in ('L6J1', 'L6J2')");
            Exec("delete from jobgpsdatainfo where JDGPS_ProjectNo = ?", Project);
            Exec("delete from consnetadjustref where ADF_ProjectNo = ?", Project);
            // Each argument after the project names a result table together with its column
            // prefix.
            DeleteBy("LineCode", Project, "consnetdiradjinfo:CRA", "consnetdisadjinfo:CSA", "adjcoordprecinfo:ACP", "dirsideprecinfo:DSP", "cpiiidirsideprecinfo:DSP", "jf_planecontrolnetinfo:PN", "consnet_approx_coord:NearC", "consnetadjustrecord:ACN");
            Exec("insert into jobbaseinfo (JB_JobCode, JB_ProjectNo) values ('L6J1', ?), ('L6J2', ?)", Project, Project);
            foreach (string[] f in Observations.Select(o => o.Split(' ')))
            {
                // Directions and distances are parsed as decimals with the invariant culture, so
                // the decimal point does not depend on the machine's culture.
                Exec("insert into staadjbaseinfo (SABI_JobCode, SABI_StaName, SABI_PointName, SABI_HZVal, SABI_Distance) values (?, ?, ?, ?, ?)",
                    f[0], f[1], f[2], decimal.Parse(f[3], CultureInfo.InvariantCulture), decimal.Parse(f[4], CultureInfo.InvariantCulture));
            }
            Exec("insert into jobgpsdatainfo (JDGPS_ProjectNo, JDGPS_Name, JDGPS_X, JDGPS_Y) values (?, 'K1', 3380980, 500030), (?, 'K2', 3381200, 499970)", Project, Project);
            // Values go in column order. ADF_ConsCP12DirV is 4, ADF_ConsCPIIIDirV is 0.005,
            // ADF_ConsCP12DisV is 4, ADF_ConsCPIIIDisV is 2 and ADF_DirObsMA is 1.7. These are the
            // limits the over-run checks in SaveAdjRltToDataBase_StoresTheConstrainedResultFile
            // are read against.
            Exec("insert into consnetadjustref (ADF_ProjectNo, ADF_ConsCP12DirV, ADF_ConsCPIIIDirV, ADF_ConsCP12DisV, ADF_ConsCPIIIDisV, ADF_ConsDisM, ADF_DirObsMA, ADF_DisMS, ADF_MP, ADF_Weight, ADF_WeigEquation, ADF_IteratorError) " +
                "values (?, 4, 0.005, 4, 2, 1, 1.7, 1, 2, '1', '0', 0.001)", Project);
            // The ids are ordered by JDGPS_ID.
            return Ids("select JDGPS_ID from jobgpsdatainfo where JDGPS_ProjectNo = ? order by JDGPS_ID", Project);
        }
    }
}
