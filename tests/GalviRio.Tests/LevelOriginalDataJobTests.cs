/*
 * Runs the levelling actions of LevelOriginalDataController from raw back- and foresight readings
 * against the database. CreateDifferenceFromOriData turns a job's readings into segment
 * differences and writes station index rows. Several tests call it first because the comparison,
 * range adjustment and closure actions read those differences back. The other adjustments take job
 * codes and read the raw data directly. Seed clears and rewrites the L5X rows, and also the
 * per-line CPIII point table, whose chainage and up/down values give the station chainage and
 * type. Most tests call Seed before anything else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.DynDataService;
using GalviRio.WebAPI.Controllers;
using GalviRio.WebAPI.Models;
using NHibernate;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Levelling from raw levelling data through LevelOriginalDataController, against rows
    /// each test writes afresh. Network: benchmarks L5XBM1 = 100 m and L5XBM2 = 101 m, CPIII
    /// points L5XCP1..3; job L5XJ1 (typed turning points) runs six segments, job L5XJ2 (turning
    /// points named by numbers) runs two of them back. Expected values were worked out
    /// independently (station means of the readings, dense least squares with weights 1 / km,
    /// pseudo-inverse for the free net).
    /// </summary>
    public class LevelOriginalDataJobTests
    {
        /// <summary>
        /// The jobs carry line code L5X01A, whose railwaybaseinfo father is L5X01, and results are
        /// expected under Line = L5X01.
        /// </summary>
        private const string Line = "L5X01", Project = "L5X01P001", Job1 = "L5XJ1", Job2 = "L5XJ2";

        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own controller.
        /// </summary>
        private readonly LevelOriginalDataController m_controller = new LevelOriginalDataController();

        [Fact]
        public void CreateDifferenceFromOriData_WritesSegmentsAndStationIndex()
        {
            Seed();

            // Job1's survey type is 0, and its turning points TP1 and TP2 are typed 3 in the
            // readings.
            ResponseVo vo = CreateDifferences(Job1);

            Assert.Equal(Code.SUCCESS, vo.Code);
            IList<object[]> diffs = Rows("select HDD_ID, HDD_StartPoint, HDD_EndPoint, HDD_LevelDiff, HDD_LevelDistance, HDD_LevelWeight, HDD_StationNum, HDD_LineCode, HDD_ProjectNo"
                + " from leveldifferencedata where HDD_JobCode = ? order by HDD_ID", Job1);
            Assert.Equal(new[] { "L5XBM1-L5XCP1", "L5XCP1-L5XCP2", "L5XCP2-L5XCP3", "L5XCP3-L5XBM2", "L5XCP1-L5XCP3", "L5XCP2-L5XBM2" },
                diffs.Select(r => r[1] + "-" + r[2]).ToArray());
            // Two stations through turning point TP1: 0.2 + 0.1504 m over (120 + 100) / 2 m.
            Assert.Equal(new[] { 0.3504, 0.4697, -0.2098, 0.3905, 0.2598, 0.1801 }, diffs.Select(r => D(r[3])).ToArray());
            // The distances are in km: half the sum of a station's four sight lengths, summed over
            // the segment. CP1-CP2 is 4 × 40 / 2 = 80 m = 0.08 km.
            Assert.Equal(new[] { 0.11, 0.08, 0.13, 0.09, 0.10, 0.11 }, diffs.Select(r => D(r[4])).ToArray());
            // The weight is 1 / 0.11 km.
            Assert.Equal(9.09090909, D(diffs[0][5]), 8);
            // Segments through one turning point count two stations.
            Assert.Equal(new[] { 2, 1, 2, 1, 1, 1 }, diffs.Select(r => Convert.ToInt32(r[6])).ToArray());
            Assert.All(diffs, r => Assert.Equal(Line + "|" + Project, r[7] + "|" + r[8]));

            // One station per segment, named after the segment's row; chainage the mean of its two
            // points, type 1 when both are on the up track, 2 when both are down, else 0.
            IList<object[]> stations = Rows("select CP3SBI_StaName, CP3SBI_MidDK, CP3SBI_StaType, CP3SBI_LineCode, CP3SBI_ProjectNo"
                + " from cpiiistabaseinfo where CP3SBI_JobCode = ? order by CP3SBI_ID", Job1);
            // The station name joins the line code and the segment's HDD_ID.
            Assert.Equal(diffs.Select(r => "Leveling_" + Line + "_" + r[0]).ToArray(), stations.Select(r => (string)r[0]).ToArray());
            // CP1-CP3 is (1100 + 1300) / 2 = 1200, and CP2-BM2 is (1200 + 1400) / 2 = 1300.
            Assert.Equal(new[] { 1050.0, 1150.0, 1250.0, 1350.0, 1200.0, 1300.0 }, stations.Select(r => D(r[1])).ToArray());
            // BM1 and CP1 are both up track, giving 1. CP2 and CP3 are both down, giving 2. Mixed
            // pairs give 0.
            Assert.Equal(new[] { 1, 0, 2, 0, 0, 0 }, stations.Select(r => Convert.ToInt32(r[2])).ToArray());
            Assert.All(stations, r => Assert.Equal(Line + "|" + Project, r[3] + "|" + r[4]));
        }

        [Fact]
        public void CreateDifferenceFromOriData_PointMissingFromCpiiiTable_WritesNoStations()
        {
            Seed();
            // L5XZZ9 is not in the CPIII point table, and L5XJ3 has no levelsurveybaseinfo row.
            Exec("insert into levelorigindata (LOD_JobCode, LOD_BSPName, LOD_BSPType, LOD_FSPName, LOD_FSPType, LOD_BSFirst, LOD_BSSecond, LOD_FSFirst, LOD_FSSecond,"
                + " LOD_BSDisFirst, LOD_BSDisSecond, LOD_FSDisFirst, LOD_FSDisSecond) values ('L5XJ3', 'L5XCP1', 1, 'L5XZZ9', 1, 1.2, 1.2, 1.1, 1.1, 20, 20, 20, 20)");
            Exec("insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_JobType) values ('L5XJ3', ?, 'L5X01A', '高程-线上水准')", Project);

            ResponseVo vo = CreateDifferences("L5XJ3");

            // The difference row is still written, but no station rows are, so the mismatch is
            // found after the differences are saved.
            Assert.Equal(Code.CodeException, vo.Code);
            Assert.Contains("高差观测L5XCP1至L5XZZ9中存在不匹配的点", vo.Msg);
            Assert.Single(Rows("select HDD_ID from leveldifferencedata where HDD_JobCode = 'L5XJ3'"));
            Assert.Empty(Rows("select CP3SBI_ID from cpiiistabaseinfo where CP3SBI_JobCode = 'L5XJ3'"));
        }

        [Fact]
        public void CreateDifferenceFromOriData_OneSection_WritesIt()
        {
            Seed();
            // Survey type 1 with a single direct station: the segment is that one station.
            Exec("insert into levelsurveybaseinfo (LSB_JobCode, LSP_TempPointType) values ('L5XJ4', 1)");
            Exec("insert into levelorigindata (LOD_JobCode, LOD_BSPName, LOD_BSPType, LOD_FSPName, LOD_FSPType, LOD_BSFirst, LOD_BSSecond, LOD_FSFirst, LOD_FSSecond,"
                + " LOD_BSDisFirst, LOD_BSDisSecond, LOD_FSDisFirst, LOD_FSDisSecond) values ('L5XJ4', 'L5XCP2', 0, 'L5XCP1', 0, 1.1000, 1.1000, 1.5701, 1.5701, 41, 41, 41, 41)");
            Exec("insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_JobType) values ('L5XJ4', ?, 'L5X01A', '高程-线上水准')", Project);

            Assert.Equal(Code.SUCCESS, CreateDifferences("L5XJ4").Code);
            // 1.1000 - 1.5701 = -0.4701.
            Assert.Equal(-0.4701, D(Rows("select HDD_LevelDiff from leveldifferencedata where HDD_JobCode = 'L5XJ4'").Single()[0]));
        }

        [Fact]
        public void CompareToTrianguleLevelDiffRlt_ReportsDifferenceToTrigonometricHeights()
        {
            Seed();
            // The comparison reads leveldifferencedata, so the differences must exist first.
            CreateDifferences(Job1);

            // This compares against the trigonometric heights of job L5XT1 on the same points.
            ResponseVo vo = m_controller.CompareToTrianguleLevelDiffRlt(Job1);

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // L5XCP1-L5XCP2 was run both ways (0.4702, -0.4696: mean 0.4699 over 60.1 m), so
            // 0.4697 - 0.4699 = -0.2 mm in two runs; L5XCP3-L5XCP2 once against the levelling
            // direction: -0.2098 + 0.2093 = -0.5 mm.
            Assert.Equal(new[] { "2", "0.08000", "0.46970", "60.10000", "0.46990", "-0.20", "2" }, Cells(report, "L5XCP1", "L5XCP2"));
            // The cells are segment index, levelling distance km, levelling difference,
            // trigonometric distance m, trigonometric mean, difference mm and number of
            // trigonometric runs.
            Assert.Equal(new[] { "3", "0.13000", "-0.20980", "58.00000", "0.20930", "-0.50", "1" }, Cells(report, "L5XCP2", "L5XCP3"));
            // With no trigonometric run between BM1 and CP1, the last four cells are "--".
            Assert.Equal(new[] { "1", "0.11000", "0.35040", "--", "--", "--", "--" }, Cells(report, "L5XBM1", "L5XCP1"));
            // 1000 and 1400 in the name are Job1's observed chainage range.
            Assert.Equal(report, File.ReadAllText(Directory.GetFiles(LevelDir(), "Level_CopareLevelDiff_1000_1400_*.cpl").Max()));
        }

        [Fact]
        public void ConsAdjustFromOriginData_SavesHeightsStatisticsAndAdjustedDifferences()
        {
            Seed();

            // No CreateDifferences call is needed. Both jobs' raw readings are reduced here, and
            // the eight adjusted segments are written into Job1's difference rows.
            ResponseVo vo = m_controller.ConsAdjustFromOriginData(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            IList<object[]> heights = Rows("select LSR_SurveyPoint, LSR_SurveyValue, LSR_PointError, LSR_SurveyType, LSR_SurveyStatus, LSR_DataSource"
                + " from levelsurveyresult where LSR_JobCode = ? order by LSR_ID", Job1);
            Assert.Equal(new[] { "L5XCP1", "L5XCP2", "L5XCP3" }, heights.Select(r => (string)r[0]).ToArray());
            // These are constrained heights with BM1 = 100 and BM2 = 101 m held.
            Assert.Equal(new[] { 100.350071, 100.819882, 100.609784 }, heights.Select(r => Math.Round(D(r[1]), 6)).ToArray());
            Assert.Equal(new[] { 0.1885, 0.1849, 0.1876 }, heights.Select(r => Math.Round(D(r[2]), 4)).ToArray());
            // These fixed type, status and source codes are written on every height row.
            Assert.All(heights, r => Assert.Equal("svt03|svs0|sds1", r[3] + "|" + r[4] + "|" + r[5]));
            object[] stat = Rows("select LAS_PVV, LAS_R, LAS_Sigma, LAS_LineLenght, LAS_KnPointNum, LAS_UnknPointNum, LAS_TotalDiffNum from leveladjuststatistic where LAS_JobCode = ?", Job1).Single();
            // sqrt(3.8145 / 5) = 0.8734 mm.
            Assert.Equal(3.8145, D(stat[0]), 4);
            Assert.Equal(0.8734, D(stat[2]), 4);
            // The line length is 0.62 km for Job1 plus 0.13 and 0.082 km for Job2's two segments.
            Assert.Equal(0.832, D(stat[3]), 6);
            // Eight differences minus three unknown heights leave five redundant ones.
            Assert.Equal("5|2|3|8", stat[1] + "|" + stat[4] + "|" + stat[5] + "|" + stat[6]);
            // The first job's differences are replaced by all eight adjusted ones (corrections in mm).
            IList<object[]> diffs = Rows("select HDD_StartPoint, HDD_LevelV, HDD_LevelRlt from leveldifferencedata where HDD_JobCode = ? order by HDD_ID", Job1);
            Assert.Equal(8, diffs.Count);
            Assert.Equal(new[] { -0.329, 0.112, -0.298, -0.284, -0.087, 0.018, -0.002, 0.288 }, diffs.Select(r => Math.Round(D(r[1]), 3)).ToArray());
            // The first adjusted difference is CP1 minus BM1: 100.350071 - 100.
            Assert.Equal(0.350071, D(diffs[0][2]), 6);
        }

        [Fact]
        public void ConsAdjustFromOriginData_UnknownKnownPointId_Fails()
        {
            Seed();

            // The id -1 loads no known heights, and the message says so.
            ResponseVo vo = m_controller.ConsAdjustFromOriginData(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1 }, KnownPointIds = new List<int> { -1 } });

            Assert.Equal(Code.CodeException, vo.Code);
            Assert.Contains("没有已知点数据", vo.Msg);
        }

        [Fact]
        public void ConsAdjustFromOriginData_JobRecordMissing_HeightsNotSavedReported()
        {
            Seed();
            // With Job1's job record gone, the call answers NOT_FOUND and saves no heights for
            // Job1.
            Exec("delete from jobbaseinfo where JB_JobCode = ?", Job1);

            ResponseVo vo = m_controller.ConsAdjustFromOriginData(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.NOT_FOUND, vo.Code);
            Assert.Empty(Rows("select LSR_ID from levelsurveyresult where LSR_JobCode = ?", Job1));
        }

        [Fact]
        public void FreeNetAdjustFromOriginData_ReportsMinimumNormHeights()
        {
            Seed();

            // No known points are given, so the datum is the free net about approximations
            // starting from zero at BM1.
            ResponseVo vo = m_controller.FreeNetAdjustFromOriginData(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 } });

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // Approximate heights from L5XBM1 = 0; the free net keeps their mean correction at zero.
            Assert.Equal(new[] { "1", "-0.00012", "0.21" }, Cells(report, "L5XBM1"));
            // The indices follow the order in which points first appear in the segments, not name
            // order.
            Assert.Equal(new[] { "2", "0.35028", "0.10" }, Cells(report, "L5XCP1"));
            Assert.Equal(new[] { "5", "1.00046", "0.15" }, Cells(report, "L5XBM2"));
            Assert.Contains("[PVV]：2.105", report);
            // sqrt(2.105 / 4) = 0.725 mm. There are eight differences and four independent
            // heights.
            Assert.Contains("单位权中误差(mm)：0.725", report);
            Assert.Contains("多余观测数：4", report);
        }

        [Fact]
        public void FreeNetAdjustByLevelData_SavesFreeNetHeightsUnderTheLine()
        {
            Seed();
            // The range actions read leveldifferencedata, so both jobs' differences are created
            // first.
            CreateDifferences(Job1);
            CreateDifferences(Job2);

            // The range 1000 to 1400 is combined with the project number to select the
            // differences.
            ResponseVo vo = m_controller.FreeNetAdjustByLevelData(new LevelDataAdjParameter { StartDK = 1000, EndDK = 1400, ProjectNo = Project });

            Assert.Equal(Code.SUCCESS, vo.Code);
            IList<object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_ID", Line);
            // Rows are filed under the line code L5X01. The order matches the point order of the
            // segments.
            Assert.Equal(new[] { "L5XBM1", "L5XCP1", "L5XCP2", "L5XCP3", "L5XBM2" }, heights.Select(r => (string)r[0]).ToArray());
            // These agree with the free net of FreeNetAdjustFromOriginData, for example CP1
            // 0.35028.
            Assert.Equal(new[] { -0.000116, 0.350284, 0.820174, 0.610104, 1.000455 }, heights.Select(r => Math.Round(D(r[1]), 6)).ToArray());
            Assert.Equal(new[] { 0.2096, 0.0958, 0.0962, 0.1100, 0.1474 }, heights.Select(r => Math.Round(D(r[2]), 4)).ToArray());
            // Job1's six and Job2's two segments give eight differences.
            Assert.Equal(8, Rows("select ADH_ID from freedifheightadjustinfo where ADH_JobCode = ?", Line).Count);
        }

        [Fact]
        public void ConsAdjustByLevelData_WritesReportNamedInHref()
        {
            Seed();
            CreateDifferences(Job1);
            CreateDifferences(Job2);

            ResponseVo vo = m_controller.ConsAdjustByLevelData(new LevelDataAdjParameter { StartDK = 1000, EndDK = 1400, ProjectNo = Project, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.StartsWith("Level_0_1000_1400_", vo.Href);
            string report = (string)vo.Data;
            Assert.Equal(report, File.ReadAllText(Path.Combine(LevelDir(), vo.Href + ".ou1")));
            Assert.True(File.Exists(Path.Combine(LevelDir(), vo.Href + ".rlt")));
            // The heights and the 0.873 mm unit-weight error match ConsAdjustFromOriginData on the
            // same data.
            Assert.Equal(new[] { "1", "100.35007", "0.19" }, Cells(report, "L5XCP1"));
            Assert.Equal(new[] { "2", "100.81988", "0.18" }, Cells(report, "L5XCP2"));
            Assert.Equal(new[] { "3", "100.60978", "0.19" }, Cells(report, "L5XCP3"));
            Assert.Contains("单位权中误差(mm)：0.873", report);
        }

        [Fact]
        public void CalculateCloseErrorByLevelData_ReportsLineLoopAndOppositeClosures()
        {
            Seed();
            CreateDifferences(Job1);
            CreateDifferences(Job2);

            ResponseVo vo = m_controller.CalculateCloseErrorByLevelData(new LevelDataAdjParameter { StartDK = 1000, EndDK = 1400, ProjectNo = Project, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // Line BM1-CP1-CP3-BM2: 0.3504 + 0.2598 + 0.3905 - 1.0 over 0.3 km, limit 20√L.
            Assert.Equal(new[] { "1", "0.30000", "0.70", "10.95", "合格" }, Cells(report, "L5XBM1-L5XCP1-L5XCP3-L5XBM2"));
            // Loop CP1-CP2-CP3 on the segment means: 0.4699 - 0.20995 - 0.2598.
            Assert.Equal(new[] { "1", "0.31100", "0.15", "11.15", "合格" }, Cells(report, "L5XCP1-L5XCP2-L5XCP3-L5XCP1"));
            // The two-way pairs are CP1-CP2, Δ -0.4 mm over the mean 0.081 km, and CP2-CP3, Δ 0.3
            // mm over 0.13 km. (0.16 / 0.081 + 0.09 / 0.13) / (4 × 2) = 0.3335, whose root is
            // 0.577.
            Assert.Contains("每公里高差偶然中误差Md(mm)：0.577", report);
        }

        private ResponseVo CreateDifferences(string jobCode)
        {
            // Reduces one job's raw readings into differences and station rows. Tests that need
            // differences call this first.
            return m_controller.CreateDifferenceFromOriData(jobCode);
        }

        private List<int> KnownIds()
        {
            // BM1 is inserted before BM2, so it comes first by LBP_ID.
            return Ids("select LBP_ID from levelnewinfo where LBP_Name in ('L5XBM1', 'L5XBM2') order by LBP_ID");
        }

        private static string LevelDir()
        {
            // The range actions of this controller write their reports here.
            return Path.Combine("AdjRlt", Line);
        }

        /// <summary>
        /// Deletes the rows of the codes above and writes the raw levelling, the line's CPIII points,
        /// the jobs, the known points and a trigonometric-height job.
        /// </summary>
        private static void Seed()
        {
            // The deletes come before the inserts, so every run starts from the same rows. The
            // final rows add trigonometric heights, under another project, for the comparison
            // test.
            foreach (string sql in new[]
            {
                "delete from railwaybaseinfo where RWB_RailWayNo = 'L5X01A'", "delete from projectbaseinfo where PB_ProjectNo = 'L5X01P001'",
                "delete from jobbaseinfo where JB_JobCode like 'L5X%'", "delete from levelsurveybaseinfo where LSB_JobCode like 'L5X%'",
                "delete from levelorigindata where LOD_JobCode like 'L5X%'", "delete from leveldifferencedata where HDD_JobCode like 'L5X%'",
                "delete from cpiiistabaseinfo where CP3SBI_JobCode like 'L5X%'", "delete from staadjhighbaseinfo where SAHI_JobCode like 'L5X%'",
                "delete from levelnewinfo where LBP_Name like 'L5X%'", "delete from levelsurveyresult where LSR_JobCode like 'L5X%'",
                "delete from leveladjuststatistic where LAS_JobCode like 'L5X%'", "delete from freeheightadjustinfo where APH_JobCode = 'L5X01'",
                "delete from freedifheightadjustinfo where ADH_JobCode = 'L5X01'", "delete from freedifheightobsinfo where DHO_JobCode = 'L5X01'",
                "insert into railwaybaseinfo (RWB_RailWayNo, RWB_FatherNo) values ('L5X01A', 'L5X01')",
                "insert into projectbaseinfo (PB_ProjectNo, PB_RailWayNo) values ('L5X01P001', 'L5X01')",
                "insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_JobType, JB_ObsStartDK, JB_ObsEndDK, JB_TCEndTime) values"
                    + " ('L5XJ1', 'L5X01P001', 'L5X01A', '高程-线上水准', 1000, 1400, '2026-05-01 12:00:00'),"
                    + " ('L5XJ2', 'L5X01P001', 'L5X01A', '高程-线上水准', 1100, 1300, '2026-05-02 12:00:00')",
                "insert into levelsurveybaseinfo (LSB_JobCode, LSP_TempPointType) values ('L5XJ1', 0), ('L5XJ2', 1)",
                // Per station: back and foresight readings (m) twice, and their four sight lengths (m).
                "insert into levelorigindata (LOD_JobCode, LOD_BSPName, LOD_BSPType, LOD_FSPName, LOD_FSPType, LOD_BSFirst, LOD_BSSecond, LOD_FSFirst, LOD_FSSecond,"
                    + " LOD_BSDisFirst, LOD_BSDisSecond, LOD_FSDisFirst, LOD_FSDisSecond) values"
                    + " ('L5XJ1', 'L5XBM1', 1, 'TP1', 3, 1.5000, 1.5002, 1.3000, 1.3002, 30.0, 30.2, 29.8, 30.0),"
                    + " ('L5XJ1', 'TP1', 3, 'L5XCP1', 1, 1.4000, 1.4004, 1.2498, 1.2498, 25.0, 25.0, 25.2, 24.8),"
                    + " ('L5XJ1', 'L5XCP1', 1, 'L5XCP2', 1, 1.6000, 1.6000, 1.1303, 1.1303, 40, 40, 40, 40),"
                    + " ('L5XJ1', 'L5XCP2', 1, 'TP2', 3, 1.2000, 1.2000, 1.3000, 1.3000, 35, 35, 35, 35),"
                    + " ('L5XJ1', 'TP2', 3, 'L5XCP3', 1, 1.1000, 1.1000, 1.2098, 1.2098, 30, 30, 30, 30),"
                    + " ('L5XJ1', 'L5XCP3', 1, 'L5XBM2', 1, 1.5000, 1.5000, 1.1095, 1.1095, 45, 45, 45, 45),"
                    + " ('L5XJ1', 'L5XCP1', 1, 'L5XCP3', 1, 1.4000, 1.4000, 1.1402, 1.1402, 50, 50, 50, 50),"
                    + " ('L5XJ1', 'L5XCP2', 1, 'L5XBM2', 1, 1.3000, 1.3000, 1.1199, 1.1199, 55, 55, 55, 55),"
                    + " ('L5XJ2', 'L5XCP3', 0, '1', 0, 1.3000, 1.3000, 1.2000, 1.2000, 32, 32, 32, 32),"
                    + " ('L5XJ2', '1', 0, 'L5XCP2', 0, 1.2500, 1.2501, 1.1399, 1.1400, 33, 33, 33, 33),"
                    + " ('L5XJ2', 'L5XCP2', 0, 'L5XCP1', 0, 1.1000, 1.1000, 1.5701, 1.5701, 41, 41, 41, 41)",
                "insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_H) values ('L5XBM1', 'L5X01', 100.0), ('L5XBM2', 'L5X01', 101.0)",
                "insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_ProjectNo, CP3SBI_JobType) values"
                    + " ('L5X01', 'L5XTS1', 'L5XT1', 1150, 'L5X01P002', '三角高程测量'), ('L5X01', 'L5XTS2', 'L5XT1', 1160, 'L5X01P002', '三角高程测量'),"
                    + " ('L5X01', 'L5XTS3', 'L5XT1', 1250, 'L5X01P002', '三角高程测量')",
                "insert into staadjhighbaseinfo (SAHI_JobCode, SAHI_StaName, SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Distance, SAHI_StaNumber) values"
                    + " ('L5XT1', 'L5XTS1', 'L5XCP1', 'L5XCP2', 0.4702, 60.0, 1), ('L5XT1', 'L5XTS2', 'L5XCP2', 'L5XCP1', -0.4696, 60.2, 1),"
                    + " ('L5XT1', 'L5XTS3', 'L5XCP3', 'L5XCP2', 0.2093, 58.0, 1)"
            })
            {
                // The statements run one by one in array order.
                Exec(sql);
            }

            // The CPIII point table is per line, so it is created here when absent and then
            // refilled. Disposing the session ends the using block.
            using (IStatelessSession session = DynDataFactoryDao.Instance().GetRailcpiiipinfoService().GetCurrentSession())
            {
                session.CreateSQLQuery("create table if not exists railcpiiipinfo_L5X01 (CP3D_ID int not null auto_increment primary key, CP3D_Name varchar(150),"
                    + " CP3D_DK decimal(20,8) not null default 0, CP3D_TravelType varchar(60), CP3D_UniqName varchar(120)) default charset=utf8").ExecuteUpdate();
                session.CreateSQLQuery("delete from railcpiiipinfo_L5X01").ExecuteUpdate();
                // The chainages 1000 to 1400 and the up/down values give the station chainage and
                // type checked in the first test.
                session.CreateSQLQuery("insert into railcpiiipinfo_L5X01 (CP3D_Name, CP3D_UniqName, CP3D_DK, CP3D_TravelType) values ('L5XBM1', 'L5XBM1', 1000, '上行'),"
                    + " ('L5XCP1', 'L5XCP1', 1100, '上行'), ('L5XCP2', 'L5XCP2', 1200, '下行'), ('L5XCP3', 'L5XCP3', 1300, '下行'), ('L5XBM2', 'L5XBM2', 1400, '上行')").ExecuteUpdate();
            }
        }
    }
}
