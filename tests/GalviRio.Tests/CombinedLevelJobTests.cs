/*
 * Each fact reseeds line L2CB with Seed, calls one LevelAdjustController action over chainages 900
 * to 1500, and checks the response code together with report rows, database rows or files under
 * AdjRlt/L2CB. The facts share one controller and the same tables, so each one reseeds before
 * calling, except the one that sends an empty known-point list and checks only the rejection code
 * and message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// Combined levelling and trigonometric-height adjustment by chainage through
    /// LevelAdjustController, against rows each test writes afresh. Line L2CB, range 900-1500:
    /// benchmarks L2BM1 = 100 m and L2BM2 = 101.5 m, points L2P1..L2P4; 3D station L2S1 (BM1-P1,
    /// BM1-P2, P1-P2), trigonometric-height stations L2T1 (P2-P3, P1-P3, P3-P4) and L2T2 (P3-BM2,
    /// P4-BM2), levelling runs BM1-P2, P2-BM2 and P4-P1 indexed as L2LV_1_&lt;HDD_ID&gt;; a
    /// trigonometric station and a levelling run at 2000/2100 lie outside the range. Expected
    /// values were worked out independently (dense least squares with weights 1 / km,
    /// pseudo-inverse for the free net about the approximate heights carried from the benchmarks).
    /// </summary>
    public class CombinedLevelJobTests
    {
        private const string Line = "L2CB";

        /// <summary>
        /// Lazy builds the controller once, on first use, and every fact in the class shares that
        /// instance.
        /// </summary>
        private static readonly Lazy<LevelAdjustController> s_controller = new Lazy<LevelAdjustController>(() => new LevelAdjustController());

        private static LevelAdjustController Controller { get { return s_controller.Value; } }

        [Fact]
        public void ConsCombinedAdjustLevelAndTriangel_AdjustsStationAndLevellingDifferencesTogether()
        {
            // Reseeding first makes every fact start from the same rows, whatever earlier facts
            // wrote into the free-net tables.
            Seed();

            // KnownIds yields the ids of both benchmarks, so the constrained net is held at 100 m
            // and 101.5 m.
            ResponseVo vo = Controller.ConsCombinedAdjustLevelAndTriangel(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // Href is the base name of the result files; the returned report must match the .ou1
            // file exactly.
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou1")));
            Assert.Equal(new[] { "1", "100.50016", "0.17" }, Cells(report, "L2P1"));
            Assert.Equal(new[] { "4", "101.00042", "0.20" }, Cells(report, "L2P4"));
            // the levelling run BM1-P2 after the 3D station's sight of it
            Assert.Equal(new[] { "9", "0.800200", "0.15000", "2", "6.6667", "-0.43", "0.799773", "0.16" }, Cells(report, "L2BM1", "L2P2"));
            // In the row above, weight 6.6667 is 1 / 0.15 km and the residual -0.43 mm is 0.799773
            // - 0.800200 m.
            Assert.Contains("单位权中误差(mm)：1.108", report);
            // 11 differences are the eight station sights in range plus three levelling runs; L2T9
            // at 2000 and the run at 2100 are left out.
            Assert.Contains("高差观测数：11", report);
            // In the .rlt line, 0.727 mm is the adjusted 0.700227 less the observed 0.699500.
            Assert.Contains("L2P2,L2BM2,0.699500,0.20000,0.700227,0.727,0.164", File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".rlt")));
        }

        [Fact]
        public void FreeNetCombinedAdjustLevelAndTriangle_ReplacesFreeNetRowsOfTheLine()
        {
            Seed();

            ResponseVo vo = Controller.FreeNetCombinedAdjustLevelAndTriangle(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Rows are sorted by name; L2OLD, the stale row Seed writes, must be gone, so the
            // action replaces the line's free-net heights.
            Assert.Equal(new[] { "L2BM1|99.99983|0.18", "L2BM2|101.50003|0.18", "L2P1|100.50006|0.14", "L2P2|100.79967|0.13", "L2P3|101.20003|0.13", "L2P4|101.00039|0.16" },
                Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_Name", Line)
                    .Select(r => r[0] + "|" + Math.Round(D(r[1]), 5) + "|" + Math.Round(D(r[2]), 2)).ToArray());
            IList<object[]> diffs = Rows("select ADH_FROM, ADH_To, ADH_V from freedifheightadjustinfo where ADH_JobCode = ?", Line);
            // All 11 differences in range are stored for the free net.
            Assert.Equal(11, diffs.Count);
            Assert.Equal(0.8571, Math.Round(D(diffs.Single(r => (string)r[0] == "L2P2" && (string)r[1] == "L2BM2")[2]), 4));
            // Weight 5.0 is 1 / 0.20 km for the levelling run P2-BM2.
            Assert.Equal(5.0, D(Rows("select DHO_Weight from freedifheightobsinfo where DHO_JobCode = ? and DHO_From = 'L2P2' and DHO_To = 'L2BM2'", Line).Single()[0]));
            Assert.Contains("单位权中误差(mm)：1.157", (string)vo.Data);
            // The report is also written to a file named after the range; one matching file must
            // hold the returned text.
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_1_900_1500_*.ou1"), f => File.ReadAllText(f) == (string)vo.Data);
        }

        [Fact]
        public void CalClosedLoopCombinedLevelAndTriangle_ClosesOnSegmentMeans()
        {
            Seed();

            ResponseVo vo = Controller.CalClosedLoopCombinedLevelAndTriangle(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // 0.5003 + 0.7002 + 0.3003 - 1.5 over 0.2 km, limit 20√L mm
            Assert.Equal(new[] { "1", "0.20000", "0.80", "8.94", "合格" }, Cells(report, "L2BM1-L2P1-L2P3-L2BM2"));
            // BM1-P2 as the mean of the trigonometric 0.7996 (0.07 km) and the levelled 0.8002 (0.15 km)
            Assert.Equal(new[] { "3", "0.22000", "-0.10", "9.38", "合格" }, Cells(report, "L2BM1-L2P1-L2P2-L2BM1"));
            // P2 → BM2 → P3 → P2 gives 0.6995 - 0.3003 - 0.4004 = -0.0012 m, i.e. -1.20 mm over
            // 0.20 + 0.06 + 0.06 = 0.32 km against 20√0.32 ≈ 11.31 mm; in the loop above, 0.22 km
            // is 0.06 + 0.05 plus the mean length 0.11 of the two BM1-P2 observations.
            Assert.Equal(new[] { "5", "0.32000", "-1.20", "11.31", "合格" }, Cells(report, "L2P2-L2BM2-L2P3-L2P2"));
            Assert.Contains("总数：5    超限数：0", report);
            // The loop report is saved under a name carrying the range and the line code.
            Assert.Contains(Directory.GetFiles(Path.Combine("AdjRlt", Line), "Level_4_900_1500_" + Line + "_*.gco"), f => File.ReadAllText(f) == report);
        }

        [Fact]
        public void LevelingConsAdjust_TakesTrigonometricStationsAndLevellingOnly()
        {
            Seed();

            ResponseVo vo = Controller.LevelingConsAdjust(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            Assert.Equal(report, File.ReadAllText(Path.Combine("AdjRlt", Line, vo.Href + ".ou1")));
            // Without the 3D station L2S1 no observation joins P1 and P2 directly, so no report
            // line names both.
            Assert.DoesNotContain(report.Split('\n'), l => l.Contains("L2P1") && l.Contains("L2P2"));
            Assert.Equal(new[] { "3", "100.49988", "0.32" }, Cells(report, "L2P1"));
            // Weight 5.0000 is again 1 / 0.20 km.
            Assert.Equal(new[] { "7", "0.699500", "0.20000", "3", "5.0000", "0.58", "0.700080", "0.25" }, Cells(report, "L2P2", "L2BM2"));
            Assert.Contains("[PVV]：5.534", report);
            // 8 differences: the five sights of L2T1 and L2T2 plus the three levelling runs in
            // range.
            Assert.Contains("高差观测数：8", report);
        }

        [Fact]
        public void LevelingFreeNetAdjust_ReplacesFreeNetRowsOfTheLine()
        {
            Seed();

            ResponseVo vo = Controller.LevelingFreeNetAdjust(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            Assert.Equal(new[] { "L2BM1|99.99964|0.45", "L2BM2|101.50005|0.21", "L2P1|100.49988|0.27", "L2P2|100.79984|0.21", "L2P3|101.20003|0.16", "L2P4|101.00036|0.2" },
                Rows("select APH_Name, APH_Height, APH_Mh from freeheightadjustinfo where APH_JobCode = ? order by APH_Name", Line)
                    .Select(r => r[0] + "|" + Math.Round(D(r[1]), 5) + "|" + Math.Round(D(r[2]), 2)).ToArray());
            // The same 8 differences are stored as free-net rows.
            Assert.Equal(8, Rows("select ADH_ID from freedifheightadjustinfo where ADH_JobCode = ?", Line).Count);
            Assert.Contains("单位权中误差(mm)：1.262", (string)vo.Data);
        }

        [Fact]
        public void LevelingCalClosed_ClosesTrigonometricAndLevellingNet()
        {
            Seed();

            ResponseVo vo = Controller.LevelingCalClosed(Range(KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // 0.8002 + 0.4004 + 0.3003 - 1.5 over 0.27 km
            Assert.Equal(new[] { "1", "0.27000", "0.90", "10.39", "合格" }, Cells(report, "L2BM1-L2P2-L2P3-L2BM2"));
            // Taken the other way round, P2 → P3 → BM2 → P2 gives 0.4004 + 0.3003 - 0.6995 = +1.20
            // mm over the same 0.32 km.
            Assert.Equal(new[] { "3", "0.32000", "1.20", "11.31", "合格" }, Cells(report, "L2P2-L2P3-L2BM2-L2P2"));
            Assert.Contains("总数：3    超限数：0", report);
        }

        [Fact]
        public void ConsCombinedAdjustLevelAndTriangel_NoKnownPoint_AnswersFormatError()
        {
            // No Seed here: the empty known-point list alone must be rejected with
            // PARAM_FMT_ERROR.
            ResponseVo vo = Controller.ConsCombinedAdjustLevelAndTriangel(Range(new List<int>()));

            Assert.Equal(Code.PARAM_FMT_ERROR, vo.Code);
            Assert.Equal("进行约束网平差计算，已知点数不能少于1个！", vo.Msg);
        }

        [Fact]
        public void LevelingFreeNetAdjust_NoKnownPoint_LeavesTrigonometricStationsOut()
        {
            Seed();

            // KnownPointIds is null here rather than empty.
            ResponseVo vo = Controller.LevelingFreeNetAdjust(Range(null));

            // The levelling runs alone leave P4-P1 apart from BM1-P2-BM2.
            Assert.Equal(Code.Failture, vo.Code);
            Assert.Equal("水准网自由网平差失败！ 存在与已知点不连通的点！", vo.Msg);
        }

        private static AdjChainageRequestBody Range(List<int> knownIds)
        {
            // Range and TravelType are the same for every fact; the rows Seed places at 2000 and
            // 2100 fall outside 900-1500.
            return new AdjChainageRequestBody { StartDK = 900, EndDK = 1500, LineCode = Line, KnownPointIds = knownIds, TravelType = 0 };
        }

        private static List<int> KnownIds()
        {
            // Ordered by LBP_ID, this returns the two benchmarks Seed writes, BM1 first.
            return Ids("select LBP_ID from levelnewinfo where LBP_RailWayNo = ? order by LBP_ID", Line);
        }

        /// <summary>
        /// Deletes the rows of line L2CB (free-net results included, one stale height left to be
        /// replaced) and writes stations, station heights, levelling runs and their index, and the
        /// known heights.
        /// </summary>
        private static void Seed()
        {
            Exec("delete from cpiiistabaseinfo where CP3SBI_LineCode = ?", Line);
            // Station heights are cleared by the job code Seed writes them with.
            Exec("delete from staadjhighbaseinfo where SAHI_JobCode = 'L2CBJOB'");
            Exec("delete from leveldifferencedata where HDD_LineCode = ?", Line);
            Exec("delete from levelnewinfo where LBP_RailWayNo = ?", Line);
            Exec("delete from freeheightadjustinfo where APH_JobCode = ?", Line);
            Exec("delete from freedifheightobsinfo where DHO_JobCode = ?", Line);
            Exec("delete from freedifheightadjustinfo where ADH_JobCode = ?", Line);
            // A stale free-net height, L2OLD, lets the free-net facts show that the line's rows
            // are replaced.
            Exec("insert into freeheightadjustinfo (APH_JobCode, APH_Name, APH_Height) values (?, 'L2OLD', 1)", Line);
            // Each entry is name, chainage and job type; L2T9 at 2000 lies outside the requested
            // range.
            foreach (string s in new[] { "L2S1 1000 三维测量", "L2T1 1100 三角高程测量", "L2T2 1200 三角高程测量", "L2T9 2000 三角高程测量" })
            {
                string[] f = s.Split(' ');
                Station(f[0], "L2CBJOB", int.Parse(f[1]), f[2]);
            }
            // station, from, to, difference (m), distance (km)
            foreach (string s in new[]
            {
                "L2S1 L2BM1 L2P1 0.5003 0.06", "L2S1 L2BM1 L2P2 0.7996 0.07", "L2S1 L2P1 L2P2 0.2995 0.05", "L2T1 L2P2 L2P3 0.4004 0.06",
                "L2T1 L2P1 L2P3 0.7002 0.08", "L2T1 L2P3 L2P4 -0.1997 0.05", "L2T2 L2P3 L2BM2 0.3003 0.06", "L2T2 L2P4 L2BM2 0.4996 0.07",
                "L2T9 L2P4 L2P9 1.0 0.05"
            })
            {
                string[] f = s.Split(' ');
                // Invariant-culture parsing keeps '.' as the decimal separator whatever the
                // machine culture.
                Exec("insert into staadjhighbaseinfo (SAHI_JobCode, SAHI_StaName, SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Distance, SAHI_StaNumber) values ('L2CBJOB', ?, ?, ?, ?, ?, 1)",
                    f[0], f[1], f[2], decimal.Parse(f[3], CultureInfo.InvariantCulture), decimal.Parse(f[4], CultureInfo.InvariantCulture));
            }
            // from, to, difference (m), distance (km), stations, chainage of the levelling station
            foreach (string s in new[] { "L2BM1 L2P2 0.8002 0.15 2 1050", "L2P2 L2BM2 0.6995 0.20 3 1150", "L2P4 L2P1 -0.5004 0.12 2 1250", "L2P9 L2BM2 0.5 0.1 1 2100" })
            {
                string[] f = s.Split(' ');
                Exec("insert into leveldifferencedata (HDD_LineCode, HDD_ProjectNo, HDD_JobCode, HDD_StartPoint, HDD_EndPoint, HDD_LevelDiff, HDD_LevelDistance, HDD_StationNum)"
                    + " values (?, ?, 'L2CBLV', ?, ?, ?, ?, ?)", Line, Line, f[0], f[1],
                    decimal.Parse(f[2], CultureInfo.InvariantCulture), decimal.Parse(f[3], CultureInfo.InvariantCulture), int.Parse(f[4]));
                // The id just assigned is read back as the line's largest HDD_ID, so the levelling
                // station L2LV_1_<id> refers to this run; this holds while ids grow and nothing
                // else inserts rows for the line meanwhile.
                int hdd = Ids("select max(HDD_ID) from leveldifferencedata where HDD_LineCode = ?", Line)[0];
                // The sixth field, the station chainage, decides whether the run falls inside the
                // range; the run at 2100 does not.
                Station("L2LV_1_" + hdd, "L2CBLV", int.Parse(f[5]), "高程测量");
            }
            Exec("insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_H) values ('L2BM1', ?, 100.0), ('L2BM2', ?, 101.5)", Line, Line);
        }

        private static void Station(string name, string job, int chainage, string jobType)
        {
            // ProjectNo is filled with the line code as well.
            Exec("insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_ProjectNo, CP3SBI_JobType) values (?, ?, ?, ?, ?, ?)",
                Line, name, job, chainage, Line, jobType);
        }
    }
}
