/*
 * Each test clears the rows of lines L4GE and L4DA, seeds its own observations through one of
 * three helpers, calls one LevelGrosErrorDetectController or DataAnalysisController action over
 * chainage 900 to 1500, and checks the ResponseVo code together with stored rows or report cells.
 * SeedStations writes raw per-station trigonometric-height readings; SeedTriangleDiffs writes the
 * already combined segment differences, one levelling run and the known heights;
 * SeedPlaneAndHeights writes directions, distances, height differences, GPS points and order-match
 * rows. Every test works on the same database tables, so each seeding helper starts with Clear.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// Trigonometric-height gross-error detection (LevelGrosErrorDetect) and the levelling data
    /// checks of DataAnalysis, through the controllers, against rows each test writes afresh.
    /// Line L4GE: points L4A (10 m), L4P1..L4P5, L4B (12.3 m) seen from four stations; L4P2-L4P5
    /// carries +25 mm and L4B-L4P3 -18 mm, and a levelling run L4P5-L4P2 exists. Line L4DA: CPIII
    /// points L4D_01..08 (X = 3381000 + 60 m steps, Y = 500000 -/+ 7.5 m) and L4DBM1 seen from
    /// three 3D stations and one trigonometric-height station; L4D_05-L4D_07 from L4DS2 carries
    /// +6 mm. Expected values were worked out independently (dense least squares, pseudo-inverse
    /// for the free net). Needs the database (db/db.sh start).
    /// </summary>
    public class GrossErrorJobTests
    {
        /// <summary>
        /// Builds the request for chainage 900 to 1500, which covers every seeded station (L4GE at
        /// 1000 to 1300 and 1150, L4DA at 990 to 1150); KnownPointIds stays null unless ids are
        /// passed.
        /// </summary>
        private static AdjChainageRequestBody Range(string lineCode, List<int> knownIds = null)
        {
            return new AdjChainageRequestBody { StartDK = 900, EndDK = 1500, LineCode = lineCode, KnownPointIds = knownIds };
        }

        [Fact]
        public void CombinedTriangleDifference_StoresSegmentMeansWithStationChainage()
        {
            // Only the raw station readings are seeded here, so any triangle_elevation_difference
            // rows for L4GE must come from the controller.
            SeedStations();

            ResponseVo vo = new LevelGrosErrorDetectController().CombinedTriangleDifference(Range("L4GE"));

            Assert.Equal(Code.SUCCESS, vo.Code);
            // Four stations with six pairs each give 24 readings; pairs seen from two stations
            // collapse into one row, which leaves 15 distinct segments.
            IList<object[]> rows = Rows("select startPoint, endPoint, levelDiff, levelDist, chainage, status from triangle_elevation_difference where lineCode = 'L4GE' order by id");
            Assert.Equal(15, rows.Count);
            // L4P4-L4P2: -0.3999 from L4DS2 and +0.3994 turned from L4DS3, at the first station's chainage
            object[] p4p2 = rows.Single(r => (string)r[0] == "L4P4" && (string)r[1] == "L4P2");
            Assert.Equal(-0.39965, D(p4p2[2]), 8);
            Assert.Equal(0.06, D(p4p2[3]), 8);
            Assert.Equal(1100.0, D(p4p2[4]), 8);
            // L4P1-L4P2 is seen by L4S1 (chainage 1000) and, turned, by L4S2 (1100); the row takes
            // the first station's chainage, 1000.
            Assert.Equal(1000.0, D(rows.Single(r => (string)r[0] == "L4P1" && (string)r[1] == "L4P2")[4]), 8);
            // Every stored row is active (status 0); status 100 is the frozen marker that the
            // later tests seed or expect.
            Assert.All(rows, r => Assert.Equal(0, Convert.ToInt32(r[5])));
        }

        [Fact]
        public void FreeNetAdjust_FreezesGrossErrorAndRestoresLevelledOne()
        {
            // All fifteen combined rows are seeded active, so freezing has to come from the
            // detection itself.
            SeedTriangleDiffs(false);

            ResponseVo vo = new LevelGrosErrorDetectController().FreeNetAdjust(Range("L4GE"), 5);

            Assert.Equal(Code.SUCCESS, vo.Code);
            // After the run only L4B-L4P3 (the -18 mm reading) carries status 100; L4P2-L4P5,
            // which carries +25 mm, is not frozen because the levelling run L4P5-L4P2 covers that
            // segment.
            Assert.Equal(new[] { "L4B-L4P3" }, Rows("select concat(startPoint, '-', endPoint) from triangle_elevation_difference where lineCode = 'L4GE' and status = 100")
                .Select(r => (string)r[0]).ToArray());
            string report = (string)vo.Data;
            // the rejected table, then the report: L4P2-L4P5 readjusted with the levelled 0.9003 m over 0.12 km
            Assert.Equal(new[] { "1", "0.06000", "-1.41830" }, Cells(report, "L4B", "L4P3"));
            // Cells drops the point names and keeps the other tokens; 0.900300 is the levelled
            // -0.9003 turned to the L4P2→L4P5 direction, over the run's 0.12 km.
            Assert.Equal(new[] { "14", "0.900300", "0.12000", "1", "1.0000", "-0.03", "0.900270", "0.16" }, Cells(report, "L4P2", "L4P5"));
            Assert.Equal(new[] { "1", "-0.00009", "0.13" }, Cells(report, "L4A"));
            Assert.Equal(new[] { "7", "2.29902", "0.17" }, Cells(report, "L4B"));
            // Seven points in a free net leave one datum defect, so six unknowns; fourteen
            // observations (fifteen minus the frozen one) give the eight redundant observations
            // checked next.
            Assert.Contains("单位权中误差(mm)：0.249", report);
            Assert.Contains("多余观测数：8", report);
        }

        [Fact]
        public void ConsNetAdjust_AdjustsActiveRowsOnKnownHeights()
        {
            // Seeded with L4B-L4P3 already frozen, so fourteen rows stay active.
            SeedTriangleDiffs(true);

            // KnownIds passes the ids of L4A (10.0 m) and L4B (12.3 m).
            ResponseVo vo = new LevelGrosErrorDetectController().ConsNetAdjust(Range("L4GE", KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            Assert.Equal(new[] { "1", "10.49915", "3.87" }, Cells(report, "L4P1"));
            Assert.Equal(new[] { "5", "12.10528", "3.87" }, Cells(report, "L4P5"));
            // In the constrained run L4P2-L4P5 keeps the trigonometric 0.9245 and gets a residual
            // of -14.97 mm: 0.9245 − 0.01497 = 0.909529.
            Assert.Equal(new[] { "10", "0.924500", "0.06000", "1", "1.0000", "-14.97", "0.909529", "3.87" }, Cells(report, "L4P2", "L4P5"));
            Assert.Contains("[PVV]：359.806", report);
            Assert.Contains("高差观测数：14", report);
        }

        [Fact]
        public void ConsNetAdjust_UnknownKnownPoint_AnswersNoKnownData()
        {
            SeedTriangleDiffs(true);

            // An id of -1 names none of the seeded known points, so the controller finds no known
            // heights and answers with the invalid-parameter code.
            ResponseVo vo = new LevelGrosErrorDetectController().ConsNetAdjust(Range("L4GE", new List<int> { -1 }));

            Assert.Equal(Code.FAIL_INVALID_PARAM, vo.Code);
            Assert.Equal("不能进行水准网约束平差，没有已知点数据！", vo.Msg);
        }

        [Fact]
        public void CalLevelClousreError_WritesLineAndLoopClosures()
        {
            SeedTriangleDiffs(true);

            ResponseVo vo = new LevelGrosErrorDetectController().CalLevelClousreError(Range("L4GE", KnownIds()));

            Assert.Equal(Code.SUCCESS, vo.Code);
            string report = (string)vo.Data;
            // Line L4A-L4P1-L4P4-L4B over 3 × 0.06 km: 0.4996 + 1.0996 + 0.6996 = 2.2988 against
            // 12.3 − 10.0 = 2.3 gives −1.20 mm, inside 20·√0.18 = 8.49 mm.
            Assert.Equal(new[] { "1", "0.18000", "-1.20", "8.49", "合格" }, Cells(report, "L4A-L4P1-L4P4-L4B"));
            // Loop L4P2-L4P5-L4P3-L4P2: 0.9245 − 1.2005 + 0.3001 = 0.0241 m, so 24.10 mm exceeds
            // the same 8.49 mm and is marked over limit.
            Assert.Equal(new[] { "6", "0.18000", "24.10", "8.49", "超限" }, Cells(report, "L4P2-L4P5-L4P3-L4P2"));
            Assert.Contains("总数：8    超限数：2", report);
        }

        [Fact]
        public void LevelDataAdjustCorrectOver_ListsPointsWithResidualOverLimit()
        {
            // The returned GPS ids of L4D_01 and L4D_07 go into the request as its known points.
            List<int> gps = SeedPlaneAndHeights();

            ResponseVo vo = new DataAnalysisController().LevelDataAdjustCorrectOver(Range("L4DA", gps), 0, 2);

            Assert.Equal(Code.SUCCESS, vo.Code);
            var rows = (List<LevelDataAdjustOverModel>)vo.Data;
            Assert.Equal(11, rows.Count);
            // The listed rows must come back ordered by X ascending.
            Assert.Equal(rows.Select(r => r.X).OrderBy(x => x), rows.Select(r => r.X));
            // L4D_05 is matched with L4D_07 through L4DS2's seeded reading 0.1356 m, the one
            // carrying +6 mm, which leaves a residual of -4.5545.
            LevelDataAdjustOverModel p5 = rows.Single(r => r.PointName == "L4D_05");
            Assert.Equal("L4D_07", p5.MatchElevationPoint);
            Assert.Equal(-4.5545, p5.MatchVValue, 4);
            Assert.Equal(0.1356, p5.MatchLValue, 6);
            Assert.Equal("L", p5.Travel);
            // X = 3381000 + 2 × 60 and Y = 500000 − 7.5, the left-side offset of an up-line (L)
            // point.
            Assert.Equal(3381120.0, p5.X, 3);
            Assert.Equal(499992.5, p5.Y, 3);
            // L4D_02 is tied to the benchmark L4DBM1 through station L4DT1.
            Assert.Equal("L4DBM1", rows.Single(r => r.PointName == "L4D_02").MatchControlPoint);
            Assert.Null(rows.Single(r => r.PointName == "L4D_06").MatchElevationPoint);
        }

        [Fact]
        public void CalLevelDiffAdjustDataMap_DrawsSightsLevellingAndOverLimitLines()
        {
            List<int> gps = SeedPlaneAndHeights();

            ResponseVo vo = new DataAnalysisController().CalLevelDiffAdjustDataMap(Range("L4DA", gps), 2);

            Assert.Equal(Code.SUCCESS, vo.Code);
            var map = (SurveyStationGeoJson)vo.Data;
            // 13 points, then the label of the over-limit line at its middle
            Assert.Equal(14, map.Points.features.Count);
            JsonPoint label = map.Points.features.Last();
            Assert.Equal("-4.55", label.properties.a);
            // The label sits midway between L4D_05 (X 3381120) and L4D_07 (X 3381180).
            Assert.Equal(3381150.0, label.geometry.coordinates[0], 3);
            Assert.Equal(499992.5, label.geometry.coordinates[1], 3);
            // Twenty-one sight lines match the 21 seeded direction and distance rows, 22 levelling
            // lines match the 22 height-difference rows, and one line is over the limit.
            Assert.Equal(new[] { 21, 22, 1 }, map.MultiLine.features.Select(f => f.geometry.coordinates.Count).ToArray());
        }

        private static List<int> KnownIds()
        {
            // Read back in insertion order, so L4A comes before L4B.
            return Ids("select LBP_ID from levelnewinfo where LBP_RailWayNo = 'L4GE' order by LBP_ID");
        }

        private static void Clear()
        {
            // Removes every row the three seeding helpers write for both lines, so earlier runs or
            // earlier tests leave nothing behind.
            Exec("delete from cpiiistabaseinfo where CP3SBI_LineCode in ('L4GE', 'L4DA')");
            Exec("delete from staadjhighbaseinfo where SAHI_JobCode in ('L4GEJOB', 'L4DAJOB')");
            Exec("delete from staadjbaseinfo where SABI_JobCode = 'L4DAJOB'");
            Exec("delete from triangle_elevation_difference where lineCode = 'L4GE'");
            Exec("delete from leveldifferencedata where HDD_LineCode = 'L4GE'");
            Exec("delete from levelnewinfo where LBP_RailWayNo = 'L4GE'");
            Exec("delete from jobgpsdatainfo where JDGPS_ProjectNo = 'L4DAPRJ'");
            Exec("delete from cpiiiordermatchinfo where COM_RailWayNo = 'L4DA'");
        }

        private static void Station(string line, string job, string name, int chainage, string jobType)
        {
            // The line code is written both as line and as project number; the chainage goes into
            // CP3SBI_MidDK.
            Exec("insert into cpiiistabaseinfo (CP3SBI_LineCode, CP3SBI_StaName, CP3SBI_JobCode, CP3SBI_MidDK, CP3SBI_ProjectNo, CP3SBI_JobType) values (?, ?, ?, ?, ?, ?)",
                line, name, job, chainage, line, jobType);
        }

        /// <summary>
        /// Four trigonometric-height stations; each sees four consecutive points (L4S2 and L4S4 the
        /// other way round) and gives the height differences of their six pairs.
        /// </summary>
        private static void SeedStations()
        {
            Clear();
            string[,] obs =
            {
                { "L4S1", "L4A", "L4P1", "0.4996" }, { "L4S1", "L4A", "L4P2", "1.1994" }, { "L4S1", "L4A", "L4P3", "0.8998" },
                { "L4S1", "L4P1", "L4P2", "0.6994" }, { "L4S1", "L4P1", "L4P3", "0.3993" }, { "L4S1", "L4P2", "L4P3", "-0.3002" },
                { "L4S2", "L4P2", "L4P1", "-0.6993" }, { "L4S2", "L4P3", "L4P1", "-0.3995" }, { "L4S2", "L4P4", "L4P1", "-1.0996" },
                { "L4S2", "L4P3", "L4P2", "0.2996" }, { "L4S2", "L4P4", "L4P2", "-0.3999" }, { "L4S2", "L4P4", "L4P3", "-0.7004" },
                { "L4S3", "L4P2", "L4P3", "-0.3005" }, { "L4S3", "L4P2", "L4P4", "0.3994" }, { "L4S3", "L4P2", "L4P5", "0.9245" },
                { "L4S3", "L4P3", "L4P4", "0.7007" }, { "L4S3", "L4P3", "L4P5", "1.2005" }, { "L4S3", "L4P4", "L4P5", "0.5005" },
                { "L4S4", "L4P4", "L4P3", "-0.6995" }, { "L4S4", "L4P5", "L4P3", "-1.2005" }, { "L4S4", "L4B", "L4P3", "-1.4183" },
                { "L4S4", "L4P5", "L4P4", "-0.4998" }, { "L4S4", "L4B", "L4P4", "-0.6996" }, { "L4S4", "L4B", "L4P5", "-0.1994" }
            };
            for (int s = 1; s <= 4; s++)
            {
                // Station s gets chainage 900 + 100·s, so L4S1 to L4S4 lie at 1000 to 1300.
                Station("L4GE", "L4GEJOB", "L4S" + s, 900 + 100 * s, "三角高程测量");
            }
            for (int i = 0; i < obs.GetLength(0); i++)
            {
                // Each reading is stored over 0.06 km with one station; invariant-culture parsing
                // keeps the decimal point whatever the machine's culture is.
                Exec("insert into staadjhighbaseinfo (SAHI_JobCode, SAHI_StaName, SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Distance, SAHI_StaNumber) values ('L4GEJOB', ?, ?, ?, ?, 0.06, 1)",
                    obs[i, 0], obs[i, 1], obs[i, 2], decimal.Parse(obs[i, 3], CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// The fifteen combined differences (0.06 km, one station each), L4B-L4P3 frozen when asked;
        /// the levelling run L4P5-L4P2 reached through a levelling station named after its id; the
        /// known heights of L4A and L4B.
        /// </summary>
        private static void SeedTriangleDiffs(bool frozen)
        {
            Clear();
            string[,] diffs =
            {
                { "L4A", "L4P1", "0.4996" }, { "L4A", "L4P2", "1.1994" }, { "L4A", "L4P3", "0.8998" }, { "L4P1", "L4P2", "0.69935" },
                { "L4P1", "L4P3", "0.3994" }, { "L4P2", "L4P3", "-0.3001" }, { "L4P4", "L4P1", "-1.0996" }, { "L4P4", "L4P2", "-0.39965" },
                { "L4P4", "L4P3", "-0.7002" }, { "L4P2", "L4P5", "0.9245" }, { "L4P3", "L4P5", "1.2005" }, { "L4P4", "L4P5", "0.50015" },
                { "L4B", "L4P3", "-1.4183" }, { "L4B", "L4P4", "-0.6996" }, { "L4B", "L4P5", "-0.1994" }
            };
            for (int i = 0; i < diffs.GetLength(0); i++)
            {
                // Chainage 1200 for every row; status becomes 100 only for L4B-L4P3 and only when
                // frozen is true. Values like 0.69935 are the means of two station readings.
                Exec("insert into triangle_elevation_difference (lineCode, chainage, startPoint, endPoint, levelDist, levelDiff, status, staNum) values ('L4GE', 1200, ?, ?, 0.06, ?, ?, 1)",
                    diffs[i, 0], diffs[i, 1], decimal.Parse(diffs[i, 2], CultureInfo.InvariantCulture), frozen && diffs[i, 0] == "L4B" && diffs[i, 1] == "L4P3" ? 100 : 0);
            }
            // The run is stored as L4P5→L4P2, −0.9003 m over 0.12 km with two stations, opposite
            // to the L4P2→L4P5 triangle row.
            Exec("insert into leveldifferencedata (HDD_LineCode, HDD_ProjectNo, HDD_JobCode, HDD_StartPoint, HDD_EndPoint, HDD_LevelDiff, HDD_LevelDistance, HDD_StationNum)"
                + " values ('L4GE', 'L4GE', 'L4GEJOB', 'L4P5', 'L4P2', -0.9003, 0.12, 2)");
            // Clear removed the line's earlier rows, so the max id is the row just inserted.
            int hdd = Ids("select max(HDD_ID) from leveldifferencedata where HDD_LineCode = 'L4GE'")[0];
            // The levelling station carries that id in its name at chainage 1150, inside the
            // request range.
            Station("L4GE", "L4GEJOB", "L4LV_1_" + hdd, 1150, "高程测量");
            // The known heights of L4A and L4B that KnownIds reads back.
            Exec("insert into levelnewinfo (LBP_Name, LBP_RailWayNo, LBP_H) values ('L4A', 'L4GE', 10.0), ('L4B', 'L4GE', 12.3)");
        }

        /// <summary>
        /// Directions (ddd.mmss) and distances (m) free of noise, height differences (m, km) with
        /// noise; GPS points L4D_01 and L4D_07; up-line (L) and down-line (R) order match. Returns
        /// the GPS ids.
        /// </summary>
        private static List<int> SeedPlaneAndHeights()
        {
            Clear();
            // Each entry holds station name, chainage and survey type, separated by spaces.
            foreach (string s in new[] { "L4DS1 1030 三维测量", "L4DS2 1090 三维测量", "L4DS3 1150 三维测量", "L4DT1 990 三角高程测量" })
            {
                string[] f = s.Split(' ');
                Station("L4DA", "L4DAJOB", f[0], int.Parse(f[1]), f[2]);
            }
            foreach (string s in new[]
            {
                "L4DS1 L4D_01 154.49277 31.0483", "L4DS1 L4D_02 126.45322 30.8058", "L4DS1 L4D_03 304.57415 31.0483",
                "L4DS1 L4D_04 333.01371 30.8058", "L4DS1 L4D_05 314.4848 90.3549", "L4DS1 L4D_06 324.20252 90.2718",
                "L4DS2 L4D_03 72.5938 30.8287", "L4DS2 L4D_04 44.55332 31.0227", "L4DS2 L4D_05 226.21499 30.8287",
                "L4DS2 L4D_06 254.25546 31.0227", "L4DS2 L4D_07 235.10055 90.2796", "L4DS2 L4D_08 244.41431 90.3461",
                "L4DS3 L4D_05 325.2328 30.9974", "L4DS3 L4D_06 297.19161 30.8519", "L4DS3 L4D_07 116.14336 30.9974",
                "L4DS3 L4D_08 144.18454 30.8519", "L4DS3 L4D_03 315.46125 90.3374", "L4DS3 L4D_04 306.14347 90.2875",
                "L4DT1 L4DBM1 78.57016 33.5410", "L4DT1 L4D_01 225.15373 20.1556", "L4DT1 L4D_02 271.28453 10.3078"
            })
            {
                string[] f = s.Split(' ');
                // Direction in ddd.mmss and distance in metres, both parsed with the invariant
                // culture.
                Exec("insert into staadjbaseinfo (SABI_JobCode, SABI_StaName, SABI_PointName, SABI_HZVal, SABI_Distance) values ('L4DAJOB', ?, ?, ?, ?)",
                    f[0], f[1], decimal.Parse(f[2], CultureInfo.InvariantCulture), decimal.Parse(f[3], CultureInfo.InvariantCulture));
            }
            foreach (string s in new[]
            {
                "L4DS1 L4D_01 L4D_02 0.0118 0.06185", "L4DS1 L4D_01 L4D_03 0.1497 0.0621", "L4DS1 L4D_02 L4D_04 0.1502 0.06161",
                "L4DS1 L4D_03 L4D_04 0.0116 0.06185", "L4DS1 L4D_03 L4D_05 0.15 0.1214", "L4DS1 L4D_04 L4D_06 0.1429 0.12108",
                "L4DS1 L4D_05 L4D_06 0.0046 0.18063", "L4DS2 L4D_03 L4D_04 0.012 0.06185", "L4DS2 L4D_03 L4D_05 0.1495 0.06166",
                "L4DS2 L4D_04 L4D_06 0.1429 0.06205", "L4DS2 L4D_05 L4D_06 0.0046 0.06185", "L4DS2 L4D_05 L4D_07 0.1356 0.12111",
                "L4DS2 L4D_06 L4D_08 0.1359 0.12137", "L4DS2 L4D_07 L4D_08 0.0113 0.18063", "L4DS3 L4D_05 L4D_06 0.0046 0.06185",
                "L4DS3 L4D_05 L4D_07 0.1297 0.06199", "L4DS3 L4D_06 L4D_08 0.1361 0.0617", "L4DS3 L4D_07 L4D_08 0.0114 0.06185",
                "L4DS3 L4D_03 L4D_05 0.1501 0.12133", "L4DS3 L4D_04 L4D_06 0.1429 0.12114", "L4DT1 L4DBM1 L4D_01 0.3005 0.0537",
                "L4DT1 L4DBM1 L4D_02 0.3115 0.04385"
            })
            {
                string[] f = s.Split(' ');
                // Height difference in metres and length in kilometres; the L4D_05-L4D_07 reading
                // from L4DS2 carries the +6 mm.
                Exec("insert into staadjhighbaseinfo (SAHI_JobCode, SAHI_StaName, SAHI_Point1, SAHI_Point2, SAHI_H, SAHI_Distance, SAHI_StaNumber) values ('L4DAJOB', ?, ?, ?, ?, ?, 1)",
                    f[0], f[1], f[2], decimal.Parse(f[3], CultureInfo.InvariantCulture), decimal.Parse(f[4], CultureInfo.InvariantCulture));
            }
            // The GPS coordinates equal the seeded geometry of L4D_01 and L4D_07, both on the left
            // at Y 499992.5.
            Exec("insert into jobgpsdatainfo (JDGPS_ProjectNo, JDGPS_Name, JDGPS_X, JDGPS_Y, JDGPS_LineCode) values"
                + " ('L4DAPRJ', 'L4D_01', 3381000, 499992.5, 'L4DA'), ('L4DAPRJ', 'L4D_07', 3381180, 499992.5, 'L4DA')");
            for (int k = 0; k < 8; k++)
            {
                // Integer division pairs the points: k 0 and 1 share chainage 1000, k 6 and 7
                // share 1090; even k (L4D_01, _03, …) is up-line L, odd k is down-line R.
                Exec("insert into cpiiiordermatchinfo (COM_RailWayNo, COM_PointName, COM_DK, COM_PointTravel) values ('L4DA', ?, ?, ?)",
                    "L4D_0" + (k + 1), 1000 + 30 * (k / 2), k % 2 == 0 ? "L" : "R");
            }
            // Returned in insertion order: L4D_01 first, then L4D_07.
            return Ids("select JDGPS_ID from jobgpsdatainfo where JDGPS_ProjectNo = 'L4DAPRJ' order by JDGPS_ID");
        }
    }
}
