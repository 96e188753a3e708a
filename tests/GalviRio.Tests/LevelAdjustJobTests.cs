/*
 * Runs the levelling adjustments of LevelAdjustController end to end against the database, using
 * station-height rows. Most tests call Seed first, then one controller action, and check the
 * result tables, the returned report text or the files written under AdjRlt. The expected numbers
 * hold only on freshly seeded rows, because several actions delete and rewrite their result rows.
 * The chainage actions return a file name in Href, and SaveAdjustResutToDataBase takes that name
 * back. The same file name prefix encodes the adjustment kind and range: 0 constrained, 1 free
 * net, 4 closures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.WebAPI.Controllers;
using GalviRio.WebAPI.Models;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Levelling from station-height data through LevelAdjustController, against rows
    /// each test writes afresh. Network: benchmarks L1ABM1 = 100 m and L1ABM2 = 102.5 m, points
    /// L1AP1..3; job L1AJ1 runs BM1-P1, P1-P2, P2-P3, P2-P1 (back) and BM1-P2, job L1AJ2 runs
    /// P3-BM2 and P1-P3; a P1-P2 row of quality 60 must be left out. Every station is indexed on
    /// line L1ALINE between chainage 1050 and 1650. Expected values were worked out independently
    /// (dense least squares with weights 1 / km, pseudo-inverse for the free net about the
    /// approximate heights carried from the first point).
    /// </summary>
    public class LevelAdjustJobTests
    {
        /// <summary>
        /// Seed writes these same codes as SQL literals, so changing a constant also means changing
        /// the matching literal in Seed.
        /// </summary>
        private const string Line = "L1ALINE", Project = "L1APRJ", Job1 = "L1AJ1", Job2 = "L1AJ2";

        /// <summary>
        /// One controller is built the first time a test reads Controller and is then shared by
        /// every test in the class.
        /// </summary>
        private static readonly Lazy<LevelAdjustController> s_controller = new Lazy<LevelAdjustController>(() => new LevelAdjustController());

        private static LevelAdjustController Controller { get { return s_controller.Value; } }

        [Fact]
        public void FreeNetLSAdjustByJobCode_SavesMinimumNormNetUnderTheJob()
        {
            // Clears and rewrites the L1A rows so that result counts and values do not depend on
            // earlier runs.
            Seed();

            // Only Job1's observations are used, so BM2 and P3-BM2 are not in this net, and no
            // known heights are given.
            ResponseVo vo = Controller.FreeNetLSAdjustByJobCode(Job1);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The saved heights are filed under the job code passed in.
            IList<object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_Name", Job1);
            Assert.Equal(new[] { "L1ABM1", "L1AP1", "L1AP2", "L1AP3" }, heights.Select(r => (string)r[0]).ToArray());
            // The approximations start at zero at BM1 and give P1 0.8012, P2 1.3027 from BM1-P2,
            // and P3 1.9048. Their sum is 4.0087, the same as the sum of the adjusted heights,
            // which is the free net's zero-mean-correction condition.
            Assert.Equal(new[] { 0.00049, 0.80257, 1.30177, 1.90387 }, heights.Select(r => Math.Round(D(r[1]), 5)).ToArray());
            // These are point mean errors in mm.
            Assert.Equal(new[] { 0.7602, 0.5597, 0.4743, 1.0095 }, heights.Select(r => Math.Round(D(r[2]), 4)).ToArray());
            // BM1-P1, BM1-P2, P1-P2, P2-P1, P2-P3
            IList<object[]> diffs = Rows("select ADH_V, ADH_RESULT from freedifheightadjustinfo where ADH_JobCode = ? order by ADH_FROM, ADH_To", Job1);
            // The corrections are in mm. P2-P3 gets 0.0 because it is the only observation
            // reaching P3, so it has no redundancy.
            Assert.Equal(new[] { 0.8833, -1.4133, 0.7033, -0.0033, 0.0 }, diffs.Select(r => Math.Round(D(r[0]), 4)).ToArray());
            // diffs[1] is BM1-P2. Its adjusted difference is P2 minus BM1, 1.30177 - 0.00049 ≈
            // 1.30128.
            Assert.Equal(1.301287, D(diffs[1][1]), 6);
            // The weights are 1 / km. BM1-P1 0.5 km gives 2.0, BM1-P2 0.8 gives 1.25, both P1-P2
            // directions 0.4 give 2.5, and P2-P3 0.6 gives 1.666667. The quality-60 row adds no
            // fifth P1-P2 weight.
            Assert.Equal(new[] { 2.0, 1.25, 2.5, 2.5, 1.666667 },
                Rows("select DHO_Weight from freedifheightobsinfo where DHO_JobCode = ? order by DHO_From, DHO_To", Job1).Select(r => Math.Round(D(r[0]), 6)).ToArray());
        }

        [Fact]
        public void FreeNetLSAdjust_SavesBothJobsUnderTheFirstJob()
        {
            Seed();

            // Both jobs' observations are adjusted together. Every result row is filed under the
            // first job code in the list.
            ResponseVo vo = Controller.FreeNetLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            IList<object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_Name", Job1);
            // The known heights seed the approximations; the free net keeps their mean correction at zero.
            Assert.Equal(new[] { "L1ABM1", "L1ABM2", "L1AP1", "L1AP2", "L1AP3" }, heights.Select(r => (string)r[0]).ToArray());
            // BM1 and BM2 start at 100 and 102.5 m, so the heights sit near the known values. They
            // are not held fixed: both come out slightly moved.
            Assert.Equal(new[] { 99.999407, 102.501181, 100.801576, 101.300556, 101.901881 }, heights.Select(r => Math.Round(D(r[1]), 6)).ToArray());
            // The benchmarks get the largest mean errors here, 0.83 and 1.04 mm, because the free
            // net does not fix them.
            Assert.Equal(new[] { 0.8328, 1.0380, 0.5547, 0.5602, 0.6162 }, heights.Select(r => Math.Round(D(r[2]), 4)).ToArray());
            // There are seven differences: five from Job1 and two from Job2.
            Assert.Equal(7, Rows("select ADH_ID from freedifheightadjustinfo where ADH_JobCode = ?", Job1).Count);
            // A second run replaces the rows instead of adding to them.
            Controller.FreeNetLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });
            // Five rows, one per point, after two runs show that the earlier run's rows were
            // removed before the rewrite.
            Assert.Equal(5, Rows("select APH_ID from freeheightadjustinfo where APH_JobCode = ?", Job1).Count);
        }

        [Fact]
        public void FreeNetLSAdjust_JobWithoutDataSkipped()
        {
            Seed();

            // L1AJ9 has no rows at all, and the call still reports success.
            ResponseVo vo = Controller.FreeNetLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, "L1AJ9" }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Four rows, as with Job1 alone. L1AJ9 adds nothing, and BM2 is not added although it
            // is a known point, because Job1 never observes it.
            Assert.Equal(4, Rows("select APH_Name from freeheightadjustinfo where APH_JobCode = ?", Job1).Count);
        }

        [Fact]
        public void ConstraintLSAdjust_ReportsHeightsFromTheKnownPoints()
        {
            Seed();

            // BM1 and BM2 are held at their known heights, and only P1..P3 are solved.
            ResponseVo vo = Controller.ConstraintLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The report text comes back in Data. The same text is also written to a file.
            string report = (string)vo.Data;
            // The cells after the point name are its index, its adjusted height in m and its mean
            // error in mm.
            Assert.Equal(new[] { "1", "100.80168", "0.81" }, Cells(report, "L1AP1"));
            Assert.Equal(new[] { "2", "101.30062", "0.85" }, Cells(report, "L1AP2"));
            Assert.Equal(new[] { "3", "101.90144", "0.84" }, Cells(report, "L1AP3"));
            // sqrt(10.654 / 4) = 1.632 mm.
            Assert.Contains("单位权中误差(mm)：1.632", report);
            Assert.Contains("[PVV]：10.654", report);
            // Seven observations minus three unknown heights leave four redundant ones.
            Assert.Contains("多余观测数：4", report);
            // Filed under the first job's project over the fixed range 0 to 1000.
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Project), "Level_0_0_1000_*.ou1"), f => File.ReadAllText(f) == report);
        }

        [Fact]
        public void ConstraintLSAdjust_UnknownKnownPointId_Fails()
        {
            Seed();

            // The id -1 matches no levelnewinfo row, so no known heights are loaded and the
            // adjustment stops with the fixed failure message.
            ResponseVo vo = Controller.ConstraintLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = new List<int> { -1 } });

            Assert.Equal(Code.Failture, vo.Code);
            Assert.Equal("水准网约束平差失败！ 不能进行水准网约束平差，没有已知点数据！", vo.Msg);
        }

        [Fact]
        public void QuasiStableLSAdjust_AnswersNotImplemented()
        {
            // No Seed is called, since the answer does not depend on any rows.
            ResponseVo vo = Controller.QuasiStableLSAdjust(new QuasiStableAdjustRequestBody
            {
                JobCodes = new List<string> { Job1 }, KnownPointIds = new List<int>(), QSPointNames = new List<string> { "L1AP1", "L1AP2" }
            });

            Assert.Equal(Code.Failture, vo.Code);
            Assert.Equal("未实现该平差方法，请等待后期实现！", vo.Msg);
        }

        [Fact]
        public void GetAjustFileContent_ListsKnownHeightsThenStationObservations()
        {
            Seed();

            // Range covers chainage 1000 to 1700, which takes in every seeded station from 1050 to
            // 1650.
            ResponseVo vo = Controller.GetAjustFileContent(Range());

            // Each known point is written as "name,height". Each observation is written as
            // "from,to,difference m,distance km,station count", and every line ends in CRLF.
            Assert.Equal(Code.SUCCESS, vo.Code);
            // Observations in station-name order; the quality-60 row is left out.
            Assert.Equal("L1ABM1,100\r\nL1ABM2,102.5\r\nL1ABM1,L1AP1,0.8012,0.5,4\r\nL1AP1,L1AP2,0.4985,0.4,4\r\nL1AP2,L1AP3,0.6021,0.6,6\r\n"
                + "L1AP3,L1ABM2,0.5993,0.45,4\r\nL1ABM1,L1AP2,1.3027,0.8,8\r\nL1AP1,L1AP3,1.0994,0.7,6\r\nL1AP2,L1AP1,-0.4992,0.4,4\r\n", vo.Data);
        }

        [Fact]
        public void ConsChainageAdjust_WritesReportNamedInHref()
        {
            Seed();

            // This is the same adjustment as ConstraintLSAdjust, but the stations are picked by
            // chainage on the line rather than by job code.
            ResponseVo vo = Controller.ConsChainageAdjust(Range());

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The name begins with kind 0 (constrained) and the range 1000 to 1700. The rest of
            // the name varies from run to run, so the test only checks the prefix.
            Assert.StartsWith("Level_0_1000_1700_", vo.Href);
            string report = (string)vo.Data;
            // The files for the chainage actions go under AdjRlt/<line code>. ConstraintLSAdjust
            // files its report under the project instead.
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou1")));
            // The heights match ConstraintLSAdjust because the range selects the same seven
            // observations and the same known points.
            Assert.Equal(new[] { "1", "100.80168", "0.81" }, Cells(report, "L1AP1"));
            Assert.Equal(new[] { "3", "101.90144", "0.84" }, Cells(report, "L1AP3"));
            // BM1-P2: observed 1.3027 m, correction -2.08 mm.
            Assert.Equal(new[] { "5", "1.302700", "0.80000", "8", "1.2500", "-2.08", "1.300622", "0.85" }, Cells(report, "L1ABM1", "L1AP2"));
            // The .rlt file holds "name,height,mean error" per point, with the error to three
            // decimals. SaveAdjustResutToDataBase reads this file back.
            Assert.Contains("L1AP1,100.80168,0.813", File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".rlt")));
        }

        [Fact]
        public void FreeNetChainageAdjust_ReportsFreeNetOfTheRange()
        {
            Seed();

            // This is the free net of the range. It matches FreeNetLSAdjust for both jobs: BM1
            // 99.99941 and BM2 102.50118.
            ResponseVo vo = Controller.FreeNetChainageAdjust(Range());

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // The points here are indexed in name order: BM1 1, BM2 2, P1..P3 3..5.
            Assert.Equal(new[] { "1", "99.99941", "0.83" }, Cells(report, "L1ABM1"));
            Assert.Equal(new[] { "2", "102.50118", "1.04" }, Cells(report, "L1ABM2"));
            Assert.Equal(new[] { "5", "101.90188", "0.62" }, Cells(report, "L1AP3"));
            Assert.Contains("单位权中误差(mm)：1.608", report);
            // Seven observations minus four independent heights (five points less one datum
            // defect) leave three redundant ones.
            Assert.Contains("多余观测数：3", report);
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_1_1000_1700_*.ou1"), f => File.ReadAllText(f) == report);
        }

        [Fact]
        public void CalculateCloseError_ReportsLineLoopAndOppositeClosures()
        {
            Seed();

            // This reports closures of lines between known points, of loops, and of differences
            // observed in both directions.
            ResponseVo vo = Controller.CalculateCloseError(Range());

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // 0.8012 + 1.0994 + 0.5993 - 2.5 over 1.65 km, limit 20√L mm.
            Assert.Equal(new[] { "1", "1.65000", "-0.10", "25.69", "合格" }, Cells(report, "L1ABM1-L1AP1-L1AP3-L1ABM2"));
            // Loops on the P1-P2 mean 0.49885: 0.8012 + 0.49885 - 1.3027 and 0.49885 + 0.6021 - 1.0994.
            Assert.Equal(new[] { "1", "1.70000", "-2.65", "26.08", "合格" }, Cells(report, "L1ABM1-L1AP1-L1AP2-L1ABM1"));
            // The loop P1-P2-P3 gives 0.49885 + 0.6021 - 1.0994 = 0.00155 m = 1.55 mm. Its length
            // is 0.4 + 0.6 + 0.7 = 1.7 km, and the limit is 20√1.7 = 26.08 mm.
            Assert.Equal(new[] { "2", "1.70000", "1.55", "26.08", "合格" }, Cells(report, "L1AP1-L1AP2-L1AP3-L1AP1"));
            // P1-P2 was run as 0.4985 and -0.4992. The discrepancy is -0.70 mm, the mean is
            // 0.49885 over 0.4 km, and the limit is 20√0.4 = 12.65 mm.
            Assert.Equal(new[] { "1", "2", "0.498850", "0.40000", "-0.70", "12.65", "合格" }, Cells(report, "L1AP1", "L1AP2"));
            // Md = sqrt(Δ² / R / (4n)), with the single pair Δ = 0.7 mm, R = 0.4 km and n = 1:
            // sqrt(1.225 / 4) = 0.553.
            Assert.Contains("每公里高差偶然中误差Md(mm)：0.553", report);
            // For closures the line code comes after the range in the name, and the extension is
            // .gco.
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_4_1000_1700_" + Line + "_*.gco"), f => File.ReadAllText(f) == report);
        }

        [Fact]
        public void SaveAdjustResutToDataBase_ConstrainedResult_WritesRecordAndFlagsOverLimit()
        {
            Seed();
            // Residual limit 2 mm: only BM1-P2 (-2.078 mm) is over it.
            Exec("insert into consadjustdifheightref (ConsH_ProjectNo, ConsH_V, ConsH_MDH, ConsH_MH) values (?, 2.0, 5.0, 5.0)", Line);
            // Href names the .rlt file that the save reads back. Because of the limit row inserted
            // above, the constrained save flags residuals over 2 mm.
            string fileName = Controller.ConsChainageAdjust(Range()).Href;

            ResponseVo vo = Controller.SaveAdjustResutToDataBase(Line, fileName);

            Assert.Equal(Code.SUCCESS, vo.Code);
            object[] record = Rows("select ACN_ID, ACN_From, ACN_To, ACN_StartDk, ACN_EndDk, ACN_Quality, ACN_AdjType from consnetadjustrecord where ACN_LineCode = ?", Line).Single();
            // The record spans BM1 to P3 and keeps the request's chainage range. Quality is 2
            // here, and 0 in the free-net save, where no limit row exists.
            Assert.Equal("L1ABM1|L1AP3|1000|1700|2|1", record[1] + "|" + record[2] + "|" + D(record[3]) + "|" + D(record[4]) + "|" + record[5] + "|" + record[6]);
            IList<object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh, APH_MhOverRun from consheightadjustinfo where APH_ConsID = ? order by APH_ID", record[0]);
            // No point error reaches the 5 mm limit, so every APH_MhOverRun is 0.
            Assert.Equal(new[] { "L1AP1|100.80168|0.813|0", "L1AP2|101.30062|0.848|0", "L1AP3|101.90144|0.837|0" },
                heights.Select(r => r[0] + "|" + D(r[1]) + "|" + D(r[2]) + "|" + r[3]).ToArray());
            IList<object[]> diffs = Rows("select ADH_FROM, ADH_To, ADH_V, ADH_VOverRun, ADH_MdhOverRun from consdifheightadjustinfo where ADH_ConsID = ? order by ADH_ID", record[0]);
            Assert.Equal(7, diffs.Count);
            // Only |-2.078| is over 2 mm. Its difference error stays under 5 mm, so ADH_MdhOverRun
            // is 0.
            Assert.Equal(new[] { "L1ABM1-L1AP2|-2.078|1|0" }, diffs.Where(r => Convert.ToInt32(r[3]) == 1).Select(r => r[0] + "-" + r[1] + "|" + D(r[2]) + "|" + r[3] + "|" + r[4]).ToArray());
            Assert.Equal(7, Rows("select DHO_ID from consdifheightobsinfo where DHO_ConsID = ?", record[0]).Count);
            object[] net = Rows("select LN_PVV, LN_WeightM, LN_SumLength, LN_KnownCount, LN_UnKnownCount, LN_DHCount, LN_SpareObsCount from levelcontrolnetinfo where LN_ConsID = ?", record[0]).Single();
            // The summed length is 0.5 + 0.4 + 0.6 + 0.4 + 0.8 + 0.45 + 0.7 = 3.85 km. The summary
            // then has 2 known and 3 unknown points, 7 differences and 4 redundant observations.
            Assert.Equal("10.654|1.632|3.85|2|3|7|4", string.Join("|", net.Select(D)));
            // These are approximate heights carried from the known points. P1 is 100 + 0.8012, P2
            // is 100 + 1.3027 via BM1-P2, and P3 is 102.5 - 0.5993 back from BM2.
            Assert.Equal(new[] { 100.0, 102.5, 100.8012, 101.3027, 101.9007 },
                Rows("select NearH_H from nearheightdjresultinfo where NearH_ConsID = ? order by NearH_ID", record[0]).Select(r => D(r[0])).ToArray());
        }

        [Fact]
        public void SaveAdjustResutToDataBase_FreeNetResult_WritesFreeTablesUnderTheLine()
        {
            Seed();
            Controller.FreeNetChainageAdjust(Range());
            // Max takes the greatest matching path. Files from earlier runs may share the prefix.
            string fileName = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_1_1000_1700_*.rlt").Max());

            ResponseVo vo = Controller.SaveAdjustResutToDataBase(Line, fileName);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // A free-net save from a chainage range is filed under the line code, not under a job
            // code.
            Assert.Equal(new[] { "L1ABM1|99.99941", "L1ABM2|102.50118", "L1AP1|100.80158", "L1AP2|101.30056", "L1AP3|101.90188" },
                Rows("select APH_Name, APH_Height from freeheightadjustinfo where APH_JobCode = ? order by APH_ID", Line).Select(r => r[0] + "|" + D(r[1])).ToArray());
            Assert.Equal(7, Rows("select ADH_ID from freedifheightadjustinfo where ADH_JobCode = ?", Line).Count);
            Assert.Equal(0, Convert.ToInt32(Rows("select ACN_Quality from consnetadjustrecord where ACN_LineCode = ?", Line).Single()[0]));
        }

        [Fact]
        public void SaveAdjustResutToDataBase_MissingFile_AnswersException()
        {
            // No file of this name is written by any test, so the save fails while reading the
            // .rlt file.
            ResponseVo vo = Controller.SaveAdjustResutToDataBase(Line, "Level_0_1000_1700_00000000000000");

            Assert.Equal(Code.EXCEPTION, vo.Code);
            Assert.Contains("Level_0_1000_1700_00000000000000.rlt", vo.Msg);
        }

        private static AdjChainageRequestBody Range()
        {
            // TravelType 0 is passed as is. KnownIds supplies both benchmarks.
            return new AdjChainageRequestBody { StartDK = 1000, EndDK = 1700, LineCode = Line, KnownPointIds = KnownIds(), TravelType = 0 };
        }

        private static List<int> KnownIds()
        {
            // The ids are ordered by LBP_ID, and Seed inserts BM1 before BM2.
            return Ids("select LBP_ID from levelnewinfo where LBP_Name in ('L1ABM1', 'L1ABM2') order by LBP_ID");
        }

        /// <summary>
        /// Deletes the rows of the codes above (results included) and writes the line, project, jobs,
        /// known points, station heights and station index.
        /// </summary>
        private static void Seed()
        {
            // All deletes run before the inserts, so a rerun starts from the same rows. The
            // null-job-code clauses also remove result rows that carry only an L1A point name.
            foreach (string sql in new[]
            {
                "delete from railwaybaseinfo where RWB_RailWayNo = 'L1ALINE'", "delete from projectbaseinfo where PB_ProjectNo = 'L1APRJ'",
                "delete from jobbaseinfo where JB_JobCode like 'L1A%'", "delete from levelnewinfo where LBP_Name like 'L1A%'",
                "delete from staadjhighbaseinfo where SAHI_JobCode like 'L1A%'", "delete from cpiiistabaseinfo where CP3SBI_JobCode like 'L1A%'",
                "delete from freeheightadjustinfo where APH_JobCode like 'L1A%' or (APH_JobCode is null and APH_Name like 'L1A%')",
                "delete from freedifheightadjustinfo where ADH_JobCode like 'L1A%' or (ADH_JobCode is null and ADH_FROM like 'L1A%')",
                "delete from freedifheightobsinfo where DHO_JobCode like 'L1A%' or (DHO_JobCode is null and DHO_From like 'L1A%')",
                "delete from consnetadjustrecord where ACN_LineCode = 'L1ALINE'", "delete from consheightadjustinfo where APH_LineCode = 'L1ALINE'",
                "delete from consdifheightadjustinfo where ADH_ProjectNo = 'L1ALINE'", "delete from consdifheightobsinfo where DHO_ProjectNo = 'L1ALINE'",
                "delete from levelcontrolnetinfo where LN_ProjectNo = 'L1ALINE'", "delete from nearheightdjresultinfo where NearH_ProjectNo = 'L1ALINE'",
                "delete from consadjustdifheightref where ConsH_ProjectNo = 'L1ALINE'",
                "insert into railwaybaseinfo (RWB_RailWayNo, RWB_FatherNo) values ('L1ALINE', 'L1ALINE')",
                "insert into projectbaseinfo (PB_ProjectNo, PB_RailWayNo) values ('L1APRJ', 'L1ALINE')",
                "insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_JobType, JB_ObsStartDK, JB_ObsEndDK) values"
                    + " ('L1AJ1', 'L1APRJ', 'L1ALINE', '三角高程测量', 1000, 1300), ('L1AJ2', 'L1APRJ', 'L1ALINE', '三角高程测量', 1300, 1700)",
                "insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_DK, LBP_H) values ('L1ABM1', 'L1ALINE', 1000, 100.0), ('L1ABM2', 'L1ALINE', 1700, 102.5)",
                // Per station: difference (m), distance (km), station count; S09 failed its quality check.
                "insert into staadjhighbaseinfo (SAHI_JobCode, SAHI_StaName, SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Quality, SAHI_Distance, SAHI_StaNumber) values"
                    + " ('L1AJ1', 'L1AS01', 'L1ABM1', 'L1AP1', 0.8012, 0, 0.50, 4), ('L1AJ1', 'L1AS02', 'L1AP1', 'L1AP2', 0.4985, 0, 0.40, 4),"
                    + " ('L1AJ1', 'L1AS03', 'L1AP2', 'L1AP3', 0.6021, 0, 0.60, 6), ('L1AJ1', 'L1AS08', 'L1AP2', 'L1AP1', -0.4992, 0, 0.40, 4),"
                    + " ('L1AJ1', 'L1AS09', 'L1AP1', 'L1AP2', 0.9000, 60, 0.40, 4), ('L1AJ1', 'L1AS05', 'L1ABM1', 'L1AP2', 1.3027, 0, 0.80, 8),"
                    + " ('L1AJ2', 'L1AS04', 'L1AP3', 'L1ABM2', 0.5993, 0, 0.45, 4), ('L1AJ2', 'L1AS06', 'L1AP1', 'L1AP3', 1.0994, 0, 0.70, 6)",
                "insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_StaType, CP3SBI_ProjectNo, CP3SBI_JobType) values"
                    + " ('L1ALINE', 'L1AS01', 'L1AJ1', 1050, 0, 'L1APRJ', '三角高程测量'), ('L1ALINE', 'L1AS02', 'L1AJ1', 1150, 1, 'L1APRJ', '三角高程测量'),"
                    + " ('L1ALINE', 'L1AS03', 'L1AJ1', 1250, 1, 'L1APRJ', '三角高程测量'), ('L1ALINE', 'L1AS08', 'L1AJ1', 1150, 2, 'L1APRJ', '三角高程测量'),"
                    + " ('L1ALINE', 'L1AS09', 'L1AJ1', 1150, 1, 'L1APRJ', '三角高程测量'), ('L1ALINE', 'L1AS05', 'L1AJ1', 1100, 1, 'L1APRJ', '三角高程测量'),"
                    + " ('L1ALINE', 'L1AS04', 'L1AJ2', 1650, 1, 'L1APRJ', '三角高程测量'), ('L1ALINE', 'L1AS06', 'L1AJ2', 1200, 1, 'L1APRJ', '三角高程测量')"
            })
            {
                // The statements run one by one in array order.
                Exec(sql);
            }
        }
    }
}
