/*
 * Tests the station-name levelling controller end to end against the live database and the AdjRlt
 * directory. Each test that needs data first calls Seed, which deletes every row keyed on the L3X
 * codes and writes the same project, jobs, observations, station index and known points again. It
 * then calls one controller action directly and checks the ResponseVo code, message and report
 * text, the .ou1/.rlt/.gco files written under AdjRlt, and the result rows read back through Db.
 * Report lines are read with the class's own single-name Cells, which C# binds before the imported
 * Db.Cells because lookup finds class members first.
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
    /// Levelling on station-name data through LevelAdjustInStaNameController, against rows
    /// each test writes afresh. Stations L3XS1..3 (job L3XJ1, up track) and L3XS4 (job L3XJ2, down
    /// track) each observe three of the points L3XP1..5 (Staadjbaseinfo: station to point, m, sight
    /// in m); L3XP1 = 10 m and L3XP4 = 10.8 m are known. Expected values were worked out
    /// independently (dense least squares with weights 1 / km, pseudo-inverse for the free net,
    /// loop sums by hand).
    /// </summary>
    public class LevelAdjustInStaNameJobTests
    {
        /// <summary>
        /// Every code starts with L3X, so Seed's "like 'L3X%'" deletes reach all of them; Line is
        /// the line code that the chainage actions and their result tables use.
        /// </summary>
        private const string Job1 = "L3XJ1", Job2 = "L3XJ2", Line = "L3XLINE";

        /// <summary>
        /// xUnit builds a new test-class instance per test, so each test gets its own controller;
        /// its actions are called as plain methods, not through HTTP routing.
        /// </summary>
        private readonly LevelAdjustInStaNameController m_controller = new LevelAdjustInStaNameController();

        [Fact]
        public void FreeNetLSAdjustByJobCode_SavesFreeHeightsAndReport()
        {
            Seed();

            ResponseVo vo = m_controller.FreeNetLSAdjustByJobCode(Job1);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // The report goes under the railway of the job's project.
            Assert.Contains((string)vo.Data, Directory.GetFiles(Path.Combine("AdjRlt", "L3XRW"), "Level_0_0_1000_*.ou1").Select(File.ReadAllText));
            Assert.Contains("单位权中误差(mm)：2.714", (string)vo.Data);
            // Job L3XJ1 has 9 observations and 7 points; a free net has a datum defect of 1, so 9
            // − (7 − 1) = 3 redundant observations.
            Assert.Contains("多余观测数：3", (string)vo.Data);
            IList<object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_Name", Job1);
            // The names come back sorted, so heights[4] in the next assertion is L3XS1, the
            // reference for the relative heights.
            Assert.Equal(new[] { "L3XP1", "L3XP2", "L3XP3", "L3XP4", "L3XS1", "L3XS2", "L3XS3" }, heights.Select(r => (string)r[0]).ToArray());
            // Heights above L3XS1.
            Assert.Equal(new[] { -1.500396, -1.000033, -0.299937, -0.700007, 0, 0.499895, -0.500187 },
                heights.Select(r => Math.Round(D(r[1]) - D(heights[4][1]), 6)).ToArray());
            // Mh of each point, rounded to four places; the corrections below come one per
            // observation, 9 in all, in From/To order.
            Assert.Equal(new[] { 0.3404, 0.3313, 0.2455, 0.3416, 0.2726, 0.2609, 0.2749 }, heights.Select(r => Math.Round(D(r[2]), 4)).ToArray());
            // Corrections in mm.
            Assert.Equal(new[] { -0.0956, -0.2329, 0.4635, 0.2717, -0.3319, 0.3973, 0.1911, 0.1502, -0.2207 },
                Rows("select ADH_V from freedifheightadjustinfo where ADH_JobCode = ? order by ADH_FROM, ADH_To", Job1).Select(r => Math.Round(D(r[0]), 4)).ToArray());
        }

        [Fact]
        public void FreeNetLSAdjustByJobCode_EmptyOrJobWithoutData_Refused()
        {
            Seed();

            // An empty job code is refused with QuestParamIsEmpty.
            Assert.Equal(Code.QuestParamIsEmpty, m_controller.FreeNetLSAdjustByJobCode("").Code);
            // L3XJ3 exists in jobbaseinfo but Seed gives it no staadjbaseinfo rows, so the
            // controller finds no height differences for it.
            ResponseVo vo = m_controller.FreeNetLSAdjustByJobCode("L3XJ3");
            Assert.Equal(Code.FAIL_NO_DATA, vo.Code);
            Assert.Equal("未查询到作业编码为L3XJ3的高差数据！", vo.Msg);
        }

        [Fact]
        public void FreeNetLSAdjust_JoinsJobsAtSharedPoints()
        {
            Seed();

            // L3XS4 of the second job observes L3XP4 and L3XP2, which L3XJ1 also observes, so the
            // two jobs form one net.
            ResponseVo vo = m_controller.FreeNetLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.Null(vo.Data);
            // Saved under the first job code.
            Dictionary<string, object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ?", Job1)
                .ToDictionary(r => (string)r[0]);
            // 9 = 5 points plus 4 stations; the 12 corrections checked below are the 9 + 3
            // observations of both jobs.
            Assert.Equal(9, heights.Count);
            Assert.Equal(0.100924, D(heights["L3XP5"][1]) - D(heights["L3XP1"][1]), 6);
            Assert.Equal(0.500220, D(heights["L3XS4"][1]) - D(heights["L3XP4"][1]), 6);
            Assert.Equal(new[] { 0.3252, 0.4767 }, new[] { "L3XP1", "L3XP5" }.Select(n => Math.Round(D(heights[n][2]), 4)).ToArray());
            Assert.Equal(12, Rows("select ADH_ID from freedifheightadjustinfo where ADH_JobCode = ?", Job1).Count);
        }

        [Fact]
        public void FreeNetLSAdjust_JobWithoutDataSkipped()
        {
            Seed();

            // L3XJ3 has no observations; the request still succeeds and only L3XJ1's 7 heights are
            // saved.
            ResponseVo vo = m_controller.FreeNetLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, "L3XJ3" }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.Equal(7, Rows("select APH_Name from freeheightadjustinfo where APH_JobCode = ?", Job1).Count);
        }

        [Fact]
        public void ConstraintLSAdjust_FixesKnownHeights()
        {
            Seed();

            // L3XP1 = 10 m and L3XP4 = 10.8 m are held fixed, through the ids KnownIds reads back.
            ResponseVo vo = m_controller.ConstraintLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1, Job2 }, KnownPointIds = KnownIds() });

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // The report goes under the project of the first job.
            Assert.Contains(report, Directory.GetFiles(Path.Combine("AdjRlt", "L3XPRJ"), "Level_0_0_1000_*.ou1").Select(File.ReadAllText));
            // Each pair is the adjusted height and its error as the report prints them.
            Assert.Equal(new[] { "10.50011", "0.33" }, Cells(report, "L3XP2"));
            Assert.Equal(new[] { "11.30029", "0.33" }, Cells(report, "L3XS4"));
            Assert.Equal(new[] { "10.10059", "0.54" }, Cells(report, "L3XP5"));
            Assert.Contains("单位权中误差(mm)：2.305", report);
            // 12 observations, 9 points of which 2 are known, 7 unknowns: 12 − 7 = 5 redundant
            // observations.
            Assert.Contains("多余观测数：5", report);
        }

        [Fact]
        public void ConstraintLSAdjust_NoKnownPointOrUnknownId_Refused()
        {
            Seed();

            ResponseVo none = m_controller.ConstraintLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1 }, KnownPointIds = new List<int>() });
            ResponseVo unknown = m_controller.ConstraintLSAdjust(new ParamAdjustRequestBody { JobCodes = new List<string> { Job1 }, KnownPointIds = new List<int> { -1 } });

            Assert.Equal(Code.QuestParamIsEmpty, none.Code);
            Assert.Equal(Code.FAIL_ADJUST, unknown.Code);
            Assert.Contains("没有已知点数据", unknown.Msg);
        }

        [Fact]
        public void QuasiStableLSAdjust_AnswersNotImplemented()
        {
            // No Seed here; one QS point name is refused as empty, and a second one gets past that
            // check to the not-implemented answer.
            var body = new QuasiStableAdjustRequestBody { JobCodes = new List<string> { Job1 }, KnownPointIds = new List<int>(), QSPointNames = new List<string> { "L3XP1" } };

            Assert.Equal(Code.QuestParamIsEmpty, m_controller.QuasiStableLSAdjust(body).Code);
            body.QSPointNames.Add("L3XP2");
            ResponseVo vo = m_controller.QuasiStableLSAdjust(body);
            Assert.Equal(Code.FAIL_ADJUST, vo.Code);
            Assert.Equal("未实现该平差方法，请等待后期实现！", vo.Msg);
        }

        [Fact]
        public void ConsChainageAdjust_WritesReportNamedInHref()
        {
            Seed();

            // Range(0) asks for chainage 900..1500 with travel type 0; the Href prefix carries 0,
            // 900 and 1500 from the request.
            ResponseVo vo = m_controller.ConsChainageAdjust(Range(0));

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.StartsWith("Level_0_900_1500_", vo.Href);
            // The .ou1 file in AdjRlt/L3XLINE under the Href name holds exactly the report
            // returned in Data.
            Assert.Equal(vo.Data, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou1")));
            // Travel type 0 takes both tracks, so L3XS4 and L3XP5 are in.
            string[] rlt = File.ReadAllLines(Path.Combine("AdjRlt", Line, vo.Href + ".rlt"));
            // .rlt lines are comma-separated; point lines give name, height and error to three
            // places.
            Assert.Contains("L3XS4,11.30029,0.333", rlt);
            Assert.Contains("L3XP5,10.10059,0.545", rlt);
            // An observation line: S3 to P1, observed −1.0004 m over 0.05000, the seeded 50 m in
            // km, then the adjusted difference −0.999957 and two more values.
            Assert.Contains("L3XS3,L3XP1,-1.000400,0.05000,-0.999957,0.443,0.263", rlt);
        }

        [Fact]
        public void ChainageActions_MissingEndKnownPointsOrStations_Refused()
        {
            Seed();
            // Each request differs from a valid Range(0) in one field: no end chainage, no known
            // points, or a line code with no stations.
            AdjChainageRequestBody noEnd = Range(0);
            noEnd.EndDK = null;
            AdjChainageRequestBody noKnown = Range(0);
            noKnown.KnownPointIds = new List<int>();
            AdjChainageRequestBody otherLine = Range(0);
            otherLine.LineCode = "L3XNONE";

            Assert.Equal(Code.QuestParamIsEmpty, m_controller.ConsChainageAdjust(noEnd).Code);
            Assert.Equal(Code.QuestParamIsEmpty, m_controller.ConsChainageAdjust(noKnown).Code);
            ResponseVo vo = m_controller.CalculateCloseError(otherLine);
            Assert.Equal(Code.FAIL_ADJUST, vo.Code);
            // The unknown line reaches the closure calculation and fails there, with a message
            // beginning 闭合环计算失败.
            Assert.StartsWith("闭合环计算失败", vo.Msg);
        }

        [Fact]
        public void FreeNetChainageAdjust_UpTrackStationsOnly()
        {
            Seed();

            // Travel type 1 keeps only stations of CP3SBI_StaType 1, so L3XS1..3 and not L3XS4.
            ResponseVo vo = m_controller.FreeNetChainageAdjust(Range(1));

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.Contains((string)vo.Data, Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_1_900_1500_*.ou1").Select(File.ReadAllText));
            // Chainage free-net results are stored with the line code in APH_JobCode.
            Dictionary<string, object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ?", Line).ToDictionary(r => (string)r[0]);
            Assert.Equal(new[] { "L3XP1", "L3XP2", "L3XP3", "L3XP4", "L3XS1", "L3XS2", "L3XS3" }, heights.Keys.OrderBy(n => n).ToArray());
            // These equal the values from FreeNetLSAdjustByJobCode, as the up-track stations are
            // exactly job L3XJ1's observations.
            Assert.Equal(0.499895, D(heights["L3XS2"][1]) - D(heights["L3XS1"][1]), 6);
            Assert.Equal(0.2749, D(heights["L3XS3"][2]), 4);
        }

        [Fact]
        public void SaveAdjustResutToDataBase_ConstrainedResultIntoTables()
        {
            Seed();
            // The constrained adjustment writes the files first; its Href names the files to save.
            string href = m_controller.ConsChainageAdjust(Range(0)).Href;

            ResponseVo vo = m_controller.SaveAdjustResutToDataBase(Line, href);

            Assert.Equal(Code.SUCCESS, vo.Code);
            object[] record = Rows("select ACN_ID, ACN_From, ACN_To, ACN_StartDk, ACN_EndDk, ACN_AdjType, ACN_Quality from consnetadjustrecord where ACN_LineCode = ?", Line).Single();
            // All six fields are joined into one string so a single assertion shows every
            // mismatch.
            Assert.Equal("L3XP1|L3XP5|900|1500|1|0", record[1] + "|" + record[2] + "|" + D(record[3]) + "|" + D(record[4]) + "|" + record[5] + "|" + record[6]);
            Dictionary<string, object[]> heights = Rows("select APH_Name, APH_Height, APH_Mh from consheightadjustinfo where APH_ConsID = ?", record[0]).ToDictionary(r => (string)r[0]);
            Assert.Equal(7, heights.Count);
            // The same height and error as the L3XP5 line of the .rlt file.
            Assert.Equal(new[] { 10.10059, 0.545 }, new[] { D(heights["L3XP5"][1]), D(heights["L3XP5"][2]) });
            Assert.Equal(12, Rows("select ADH_ID from consdifheightadjustinfo where ADH_ConsID = ?", record[0]).Count);
            Assert.Equal(9, Rows("select NearH_ID from nearheightdjresultinfo where NearH_ConsID = ?", record[0]).Count);
            object[] net = Rows("select LN_PVV, LN_WeightM, LN_KnownCount, LN_UnKnownCount, LN_DHCount from levelcontrolnetinfo where LN_ConsID = ?", record[0]).Single();
            // LN_WeightM follows from the other numbers: √(26.557 / (12 − 7)) = √5.311 ≈ 2.305,
            // the report's unit-weight error.
            Assert.Equal(new[] { 26.557, 2.305, 2, 7, 12 }, net.Select(D).ToArray());
        }

        [Fact]
        public void SaveAdjustResutToDataBase_FreeNetResultIntoFreeTables()
        {
            Seed();
            m_controller.FreeNetChainageAdjust(Range(1));
            // The free-net answer names no file; its .rlt is the newest of type 1.
            string file = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_1_900_1500_*.rlt").Max());
            // Mh is zeroed first, so the check below can only pass if the save rewrites it from
            // the file.
            Exec("update freeheightadjustinfo set APH_Mh = 0 where APH_JobCode = ?", Line);

            ResponseVo vo = m_controller.SaveAdjustResutToDataBase(Line, file);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Rewritten from the file, Mh to three places.
            Assert.Equal(0.275, D(Rows("select APH_Mh from freeheightadjustinfo where APH_JobCode = ? and APH_Name = 'L3XS3'", Line).Single()[0]));
            // Seed removed this line's earlier records, so exactly one comes from this save.
            Assert.Single(Rows("select ACN_ID from consnetadjustrecord where ACN_LineCode = ?", Line));
        }

        [Fact]
        public void SaveAdjustResutToDataBase_InvalidOrOutsideFileName_Refused()
        {
            // No Seed: each refusal happens on the names alone.
            Assert.Equal(Code.QuestParamIsEmpty, m_controller.SaveAdjustResutToDataBase(Line, "").Code);
            // A file name with a path separator is refused by message.
            Assert.Equal("文件名称无效，不能进行数据处理！", m_controller.SaveAdjustResutToDataBase(Line, "a/b").Msg);
            // A line code of ".." points outside the adjustment directory, so the save answers
            // FAIL_SAVE.
            ResponseVo outside = m_controller.SaveAdjustResutToDataBase("..", "Level_0_900_1500_1");
            Assert.Equal(Code.FAIL_SAVE, outside.Code);
            Assert.Equal("存储失败，文件不在平差文件目录中！", outside.Msg);
        }

        [Fact]
        public void CalculateCloseError_ReportsLineAndLoopClosures()
        {
            Seed();

            ResponseVo vo = m_controller.CalculateCloseError(Range(0));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // The closure report is written as a .gco file whose name includes the line code.
            Assert.Contains(report, Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_4_0_10000_" + Line + "_*.gco").Select(File.ReadAllText));
            // P1-S3-P4: 1.0004 - 0.1996 - (10.8 - 10) m over 75 m, limit 20√L mm.
            Assert.Equal(new[] { "0.07500", "0.80", "5.48", "合格" }, Cells(report, "L3XP1-L3XS3-L3XP4"));
            // S1-P2-S2-P3-S1: -0.9998 + 1.5002 - 0.7995 + 0.3004 m; S4-P4-S2-P2-S4 joins the second job.
            Assert.Equal(new[] { "0.12500", "1.30", "7.07", "合格" }, Cells(report, "L3XS1-L3XP2-L3XS2-L3XP3-L3XS1"));
            // Sides 30 + 45 + 35 + 40 = 150 m; 20√0.150 = 7.75 mm, against a 0.20 mm closure.
            Assert.Equal(new[] { "0.15000", "0.20", "7.75", "合格" }, Cells(report, "L3XS4-L3XP4-L3XS2-L3XP2-L3XS4"));
        }

        private static AdjChainageRequestBody Range(int travelType)
        {
            // 900..1500 covers the mid chainages 1000..1300 of all four seeded stations; only
            // travelType changes which of them are used.
            return new AdjChainageRequestBody { StartDK = 900, EndDK = 1500, LineCode = Line, KnownPointIds = KnownIds(), TravelType = travelType };
        }

        private static List<int> KnownIds()
        {
            // Seed does not set LBP_ID, so the ids of the known points are read back by name after
            // each seeding.
            return Ids("select LBP_ID from levelnewinfo where LBP_Name in ('L3XP1', 'L3XP4')");
        }

        /// <summary>
        /// The cells of the last report line that holds the given name, without the name.
        /// </summary>
        private static string[] Cells(string report, string name)
        {
            // Last picks the final matching line, so earlier report lines that also hold the name
            // are passed over.
            string[] cells = report.Split('\n').Select(l => l.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries)).Last(c => c.Contains(name));
            // After the name is removed, the first remaining token is dropped too, so the result
            // begins at the cell that follows.
            return cells.Where(t => t != name).Skip(1).ToArray();
        }

        /// <summary>
        /// Deletes the rows of the codes above and the results saved for them, then writes the
        /// project, the jobs, the station observations, the station index and the known points.
        /// </summary>
        private static void Seed()
        {
            // The deletes run before the inserts so that a rerun starts from the same rows; result
            // tables are also cleared of rows with a null code whose names start with L3X.
            foreach (string sql in new[]
            {
                "delete from projectbaseinfo where PB_ProjectNo = 'L3XPRJ'", "delete from jobbaseinfo where JB_JobCode like 'L3X%'",
                "delete from staadjbaseinfo where SABI_JobCode like 'L3X%'", "delete from cpiiistabaseinfo where CP3SBI_LineCode = 'L3XLINE'",
                "delete from levelnewinfo where LBP_Name like 'L3X%'",
                "delete from freeheightadjustinfo where APH_JobCode like 'L3X%' or (APH_JobCode is null and APH_Name like 'L3X%')",
                "delete from freedifheightadjustinfo where ADH_JobCode like 'L3X%' or (ADH_JobCode is null and ADH_FROM like 'L3X%')",
                "delete from freedifheightobsinfo where DHO_JobCode like 'L3X%' or (DHO_JobCode is null and DHO_From like 'L3X%')",
                "delete from consnetadjustrecord where ACN_LineCode = 'L3XLINE'", "delete from consheightadjustinfo where APH_LineCode = 'L3XLINE'",
                "delete from consdifheightadjustinfo where ADH_ProjectNo = 'L3XLINE'", "delete from consdifheightobsinfo where DHO_ProjectNo = 'L3XLINE'",
                "delete from levelcontrolnetinfo where LN_ProjectNo = 'L3XLINE'", "delete from nearheightdjresultinfo where NearH_ProjectNo = 'L3XLINE'",
                "insert into projectbaseinfo (PB_ProjectNo, PB_RailWayNo) values ('L3XPRJ', 'L3XRW')",
                "insert into jobbaseinfo (JB_JobCode, JB_ProjectNo, JB_LineCode, JB_JobType) values ('L3XJ1', 'L3XPRJ', 'L3XRW', '三角高程测量'),"
                    + " ('L3XJ2', 'L3XPRJ', 'L3XRW', '三角高程测量'), ('L3XJ3', 'L3XPRJ', 'L3XRW', '三角高程测量')",
                "insert into staadjbaseinfo (SABI_JobCode, SABI_StaName, SABI_PointName, SABI_Distance, SABI_H) values"
                    + " ('L3XJ1', 'L3XS1', 'L3XP1', 25, -1.5003), ('L3XJ1', 'L3XS1', 'L3XP2', 30, -0.9998), ('L3XJ1', 'L3XS1', 'L3XP3', 40, -0.3004),"
                    + " ('L3XJ1', 'L3XS2', 'L3XP2', 35, -1.5002), ('L3XJ1', 'L3XS2', 'L3XP3', 20, -0.7995), ('L3XJ1', 'L3XS2', 'L3XP4', 45, -1.2003),"
                    + " ('L3XJ1', 'L3XS3', 'L3XP3', 30, 0.2001), ('L3XJ1', 'L3XS3', 'L3XP4', 25, -0.1996), ('L3XJ1', 'L3XS3', 'L3XP1', 50, -1.0004),"
                    + " ('L3XJ2', 'L3XS4', 'L3XP4', 30, -0.5002), ('L3XJ2', 'L3XS4', 'L3XP5', 35, -1.1997), ('L3XJ2', 'L3XS4', 'L3XP2', 40, -0.8003)",
                // Up-track stations (type 1) and one down-track station (type 2) in 900..1500.
                "insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_StaType, CP3SBI_ProjectNo, CP3SBI_JobType) values"
                    + " ('L3XLINE', 'L3XS1', 'L3XJ1', 1000, 1, 'L3XPRJ', '三角高程测量'), ('L3XLINE', 'L3XS2', 'L3XJ1', 1100, 1, 'L3XPRJ', '三角高程测量'),"
                    + " ('L3XLINE', 'L3XS3', 'L3XJ1', 1200, 1, 'L3XPRJ', '三角高程测量'), ('L3XLINE', 'L3XS4', 'L3XJ2', 1300, 2, 'L3XPRJ', '三角高程测量')",
                "insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_DK, LBP_H) values ('L3XP1', 'L3XRW', 1000, 10.0), ('L3XP4', 'L3XRW', 1200, 10.8)"
            })
            {
                // Each statement is run on its own, with no parameters.
                Exec(sql);
            }
        }
    }
}
