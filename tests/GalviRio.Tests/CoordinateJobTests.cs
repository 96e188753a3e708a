/*
 * Drives the coordinate, chainage, repair and evaluation jobs end to end against the database,
 * each test building its own alignment, strip, point and job rows under a family code unique to
 * the test instance. Service rows go in through Add, which records a matching delete, and per-line
 * tables are created from a SQL script by DynTables, which records a DROP for each. Because xUnit
 * makes a new instance per test and disposes it afterwards, Dispose runs every recorded action and
 * leaves nothing behind. Most tests call a controller action directly and read the stored rows
 * back through the services; the RailwayLineEvaluation tests go through Post.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using GalviRio.DataProcess.CPIII.Common;
using GalviRio.DataProcess.LineCalCulate;
using GalviRio.DataProcess.Model;
using GalviRio.NDBHelper.Base.Utils;
using GalviRio.NDBHelper.Base.Vo;
using GalviRio.NDBHelper.Model;
using GalviRio.NDBHelper.Service;
using GalviRio.WebAPI.Controllers;
using GalviRio.WebAPI.Models;
using MySql.Data.MySqlClient;
using Newtonsoft.Json.Linq;
using Xunit;
using static GalviRio.Tests.Db;

namespace GalviRio.Tests
{
    /// <summary>
    /// Chainage and coordinate jobs of the CoordConverter, CoordParameter, CPIIIData and
    /// RailwayLineEvaluation controllers, on a line family the test inserts (code ending 0 = parent, 1 = up line, 2 = down line). The up line
    /// runs north from (3280000, 480000) at chainage 10000, turns right at JD1 (3281000, 480000)
    /// with R = 2000 m and 100 m transitions towards (3282000, 480500); strip 1 is CGCS2000 on
    /// 105°, strip 2 on 105°30′. Expected values come from an independent computation
    /// (numerically integrated alignment, Krüger-series Gauss inverse, GCJ-02 formulas).
    /// Needs the database (db/db.sh start).
    /// </summary>
    public class CoordinateJobTests : IDisposable
    {
        /// <summary>
        /// For example, a family "L9ab12cd34" gives parent "L9ab12cd340", up line "L9ab12cd341" and
        /// job "L9ab12cd34J".
        /// </summary>
        private readonly string fam = "L9" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Alarm points, key sections, repair facts and the per-line tables use this code, while
        /// alignment, strip and gradient rows are stored under Up.
        /// </summary>
        private string Parent { get { return fam + "0"; } }
        private string Up { get { return fam + "1"; } }
        private string Job { get { return fam + "J"; } }
        private readonly FactoryDao dao = FactoryDao.Instance();
        /// <summary>
        /// Actions are appended as rows and tables are created, and Dispose runs them in that same
        /// order.
        /// </summary>
        private readonly List<Action> cleanup = new List<Action>();

        [Fact]
        public void ChainageOffset_ToPlaneGeographicAndBack()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");
            var controller = new CoordConverterController();

            // Chainage 11000 lies on the circular arc, between ZH 10477.8159 and HZ 11505.1111.
            // The point therefore sits about 55.69 m east of the straight northward line.
            var plane = (Survey.Core.Alignment.Point2D)controller.MileageOffsetToCartesianCoordinate(Up, 11000, 0).Data;
            // Longitude 104.797 lies west of the 105° meridian of strip 1, which matches a Gauss Y
            // below the 500000 false easting (480055).
            var geo = (GeoCoord)controller.MileageOffsetToGeoCoord(Up, 11200, 0).Data;
            // The reverse direction projects (3281000, 480200) onto the alignment; the expected
            // chainage 11040.85 lies inside the arc.
            ResponseVo back = controller.CartesianCoordinateToMileageOffset(Up, 3281000, 480200, 1);

            // Each InRange window is about ±1 mm, or about ±1e-7 degrees, around the independently
            // computed value.
            Assert.InRange(plane.PX, 3280995.6236, 3280995.6256);
            Assert.InRange(plane.PY, 480055.6884, 480055.6904);
            Assert.InRange(geo.Lat, 29.6459348, 29.6459350);
            Assert.InRange(geo.Lng, 104.7973036, 104.7973038);
            var chainage = (PointCO)back.Data;
            Assert.Equal(Code.SUCCESS, back.Code);
            Assert.InRange(chainage.Chainage, 11040.8475, 11040.8495);
        }

        [Fact]
        public void LineCentre_SampledEvery20mWithOperatingMileage()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");
            // The break chain maps continuous chainage 11000 to 11050, so every sample past it has
            // an operating mileage 50 m higher.
            Add(dao.GetBreakchaininfoService(), new Breakchaininfo { BCOrder = 1, BCDK = 11000, BCChainXCtDK = 11050, BCRailWayNo = Up });
            // Its Elements are "[]", yet the samples still cover all five elements of the design.
            // The element row is put there only to show that the query does not overwrite or
            // duplicate it.
            Add(dao.GetLineelementService(), new Lineelement { LineCode = Up, SpliteId = 1, Elements = "[]" });

            var points = (List<ChainageGeoCoord>)new CoordConverterController().CalLineCenterGeoCoords(Up, (int)GeoCoordTransferType.WGS).Data;

            // The query leaves the stored element row in place.
            Assert.Single(Find(dao.GetLineelementService(), new Lineelement { LineCode = Up }, "LineCode"));

            // Elements of 477.8, 100, 827.3, 100 and 595.8 m: 23+5+41+5+29 samples plus 5 end points.
            Assert.Equal(108, points.Count);
            // Sampling restarts at each element start: 10000 + 477.8159 gives ZH, +100 gives the
            // arc start 10577.8159, and +440 (22 steps of 20 m) gives 11017.8159.
            var p = points.Single(r => Math.Abs(r.ContinuousMileage - 11017.8159) < 0.001);
            // 11017.8159 is past the break at 11000, so 50 is added, giving 11067.8159.
            Assert.Equal(11067.8159, p.OperatingMileage, 3);
            Assert.InRange(p.Lat, 29.6471052, 29.6471054);
            Assert.InRange(p.Lng, 104.7940627, 104.7940629);
        }

        [Fact]
        public void CpiiiPoints_EachProjectedWithItsOwnStrip()
        {
            AddCpiiiPoints();
            AddStrip(Up, 1, "105°00′00″");
            // C5 names strip 2, which has its own meridian of 105°30′, while the others use strip
            // 1.
            AddStrip(Up, 2, "105°30′00″");

            // With WGS as the target, each point keeps the strip it was surveyed in rather than
            // one strip for the whole line.
            var points = (List<ChainageGeoCoord>)new CoordConverterController().CalCPIIIGeoCoords(Up, (int)GeoCoordTransferType.WGS).Data;

            var byName = points.Cast<CPIIIGeoCoordInfo>().ToDictionary(r => r.PointName);
            Assert.Equal(new[] { "C1", "C2", "C3", "C4", "C5" }, byName.Keys.OrderBy(n => n).ToArray());
            Assert.InRange(byName["C1"].Lat, 29.6406725, 29.6406727);
            Assert.InRange(byName["C1"].Lng, 104.7934310, 104.7934312);
            // C5's longitude 105.297 lies west of 105.5, consistent with Y 480363 below 500000 in
            // strip 2; projected through strip 1 it would come out near 104.8.
            Assert.InRange(byName["C5"].Lat, 29.6535964, 29.6535966);
            Assert.InRange(byName["C5"].Lng, 105.2971814, 105.2971816);
        }

        [Fact]
        public void CpiiiPoints_MissingStripRefused()
        {
            AddCpiiiPoints();
            AddStrip(Up, 1, "105°00′00″");

            // Only strip 1 exists while C5 needs strip 2. The whole call is refused and returns no
            // data, rather than skipping C5.
            ResponseVo result = new CoordConverterController().CalCPIIIGeoCoords(Up, 0);

            Assert.Equal(CPIIIQuality.NoneSplitInfo, result.Code);
            Assert.Null(result.Data);
        }

        [Fact]
        public void AlarmPoints_GeocodedInBatch_PointOffAlignmentKept()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");
            var service = dao.GetAlarmpointService();
            // A1 at 10200 lies on the alignment, which runs from 10000 to 12100.96.
            Add(service, new Alarmpoint { APLineCode = Parent, APProejctNo = fam, APPointName = "A1", APDK = 10200, APSurveyType = "svt01" });
            // A2 at 20000 lies past the end point at 12100.96.
            Add(service, new Alarmpoint { APLineCode = Parent, APProejctNo = fam, APPointName = "A2", APDK = 20000, APSurveyType = "svt01" });

            // The call takes no arguments and works over the stored alarm points, including this
            // family's.
            ResponseVo result = new CoordConverterController().CalAllAlarmPointsGeoCoord();

            // An off-alignment point does not fail the batch: SUCCESS is still returned, and A2's
            // latitude and longitude stay 0.
            Assert.Equal(Code.SUCCESS, result.Code);
            var a1 = (Alarmpoint)service.FindByPrjNoAndPName(fam, "A1").Data;
            var a2 = (Alarmpoint)service.FindByPrjNoAndPName(fam, "A2").Data;
            Assert.InRange(a1.APPB, 29.63702447m, 29.63702467m);
            Assert.InRange(a1.APPL, 104.79616417m, 104.79616437m);
            Assert.Equal(0m, a2.APPB);
            Assert.Equal(0m, a2.APPL);
        }

        [Fact]
        public void AlarmPoint_OffAlignmentReportsDataError()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");
            Add(dao.GetAlarmpointService(), new Alarmpoint { APLineCode = Parent, APProejctNo = fam, APPointName = "A2", APDK = 20000 });

            // For a single point off the alignment the call reports DATAERROR instead.
            ResponseVo result = new CoordConverterController().CalAlarmPointGeoCoord(fam, "A2");

            Assert.Equal(Code.DATAERROR, result.Code);
        }

        [Fact]
        public void KeySection_GeocodedAtMidChainage()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");
            var service = dao.GetKeysectionsinfoService();
            // The section's mid chainage is (11400 + 11600) / 2 = 11500, just before HZ 11505.11.
            Add(service, new Keysectionsinfo { KSIRailWayNo = Parent, KSINo = fam, KSIStartDK = 11400, KSIEndDK = 11600 });

            ResponseVo result = new CoordConverterController().CalKeySectionGeoCoord(fam);

            Assert.Equal(Code.SUCCESS, result.Code);
            var section = (Keysectionsinfo)service.FindByKeySecNo(fam).Data;
            Assert.InRange(section.KSIPB, 29.64841696m, 29.64841716m);
            Assert.InRange(section.KSIPL, 104.79852840m, 104.79852860m);
            // Besides the coordinates, the call stamps the inspection date with today's date.
            Assert.Equal(DateTime.Today, section.KSIInspectionDate.Date);
        }

        [Fact]
        public void AlignmentElements_StoredWithBoundingBox()
        {
            AddLine(Up);
            AddStrip(Up, 1, "105°00′00″");

            // The action's result is not read; the check goes through the row it stores.
            new CoordConverterController().CalAlignmentElements(Up);
            // The controller creates this row, not Add, so its cleanup is registered here by line
            // code and strip 1.
            cleanup.Add(() => dao.GetLineelementService().DeleteByLineCode(Up, 1));

            var row = Find(dao.GetLineelementService(), new Lineelement { LineCode = Up }, "LineCode").Single();
            Assert.Equal(1, row.SpliteId);
            Assert.InRange(row.MinLng, 104.79615886m, 104.79615906m);
            Assert.InRange(row.MaxLng, 104.80129297m, 104.80129317m);
            Assert.InRange(row.MinLat, 29.63521971m, 29.63521991m);
            Assert.InRange(row.MaxLat, 29.65326730m, 29.65326750m);
            var elements = Newtonsoft.Json.JsonConvert.DeserializeObject<List<BaseAlignment>>(row.Elements);
            // The 100 m elements carry type "02" and the 827.295 m arc "01". The lengths add to
            // 2100.961, which equals 12100.961 − 10000.
            Assert.Equal(new[] { "00", "02", "01", "02", "00" }, elements.Select(e => e.type).ToArray());
            Assert.Equal(new[] { 477.816, 100, 827.295, 100, 595.850 }, elements.Select(e => Math.Round(e.length, 3)).ToArray());
            // endRadius is 2000 at the end of the entering transition and of the arc, and 0
            // elsewhere.
            Assert.Equal(new[] { 0, 2000, 2000, 0, 0.0 }, elements.Select(e => e.endRadius).ToArray());
        }

        [Fact]
        public void TransferParameter_CreatedOnceForLineAndStrip()
        {
            // The railway row supplies the name that is copied into CTPLineName.
            Add(dao.GetRailwaybaseinfoService(), new Railwaybaseinfo { RWBRailWayNo = Up, RWBName = "Line " + fam, RWBFatherNo = Parent });
            var controller = new CoordParameterController();

            ResponseVo first = controller.CreateParameter(Up, 2);
            // A second call for the same line and strip returns ParameterExist; Single below shows
            // no second row was added.
            ResponseVo second = controller.CreateParameter(Up, 2);

            Assert.Equal(Code.SUCCESS, first.Code);
            Assert.Equal(Code.ParameterExist, second.Code);
            var p = Find(dao.GetCoordTransferParamterService(), new Coordtransferparamter { CTPLineCode = Up }, "CTPLineCode").Single();
            // The parameter row comes from the controller rather than Add, so it is deleted here,
            // before the assertions, so that a failing assertion cannot leave it behind.
            dao.GetCoordTransferParamterService().Delete(p.Id);
            Assert.Equal(2, p.CTPSpliteId);
            Assert.Equal("Line " + fam, p.CTPLineName);
            Assert.Equal(0m, p.CTPScale);
            // Only ranges are checked for rotation and shifts, not exact values.
            Assert.InRange(p.CTPAlfa, 0.0015m, 0.002m);
            Assert.InRange(p.CTPDeltaX, 300000m, 400000m);
            Assert.InRange(p.CTPDeltaY, 5000000m, 6666667m);
        }

        [Fact]
        public void CpiiiRepair_ChainageOfOriginalAndRepairedPoints()
        {
            AddJob();
            AddLine(Up);
            AddGradient(Up);
            AddCpiiiPoints();
            var results = dao.GetCpiiiresultinfoService();
            // Repaired positions: 3 mm north, 2 mm west and 3.4 mm lower than the surveyed ones.
            foreach (var c in new[] { Tuple.Create("C1", 3280300.0030m, 479997.4980m), Tuple.Create("C3", 3280996.2124m, 480053.2567m) })
            {
                // C1 was surveyed on the northward straight, so moving it 3 mm north raises its
                // chainage by 3 mm: 10300.0000 becomes 10300.0030.
                Add(results, new Cpiiiresultinfo { CPIIIJobCode = Job, CPIIIProjectNo = fam, CPIIIPointTravel = "上行", CPIIISpliteId = 1, CPIIIPointName = c.Item1, CPIIICoordX = c.Item2, CPIIICoordY = c.Item3, CPIIICoordZ = 502.1200m });
            }

            ResponseVo result = new CPIIIDataController().CalCpiiiChainageAndOffSet(Job);
            cleanup.Add(() => dao.GetCpiiirepairfactService().DeleteByJobCode(Job));

            Assert.Equal(Code.SUCCESS, result.Code);
            // Facts exist only for C1 and C3, the points that have a result row in this job.
            var facts = Find(dao.GetCpiiirepairfactService(), new Cpiiirepairfact { CriJobCode = Job }, "CriJobCode").OrderBy(r => r.CriPointName).ToList();
            Assert.Equal(new[] { "C1", "C3" }, facts.Select(r => r.CriPointName).ToArray());
            // The fact takes the parent line code although the job is on Up.
            Assert.Equal(Parent, facts[0].CrilineCode);
            Assert.Equal(10300.0000m, Math.Round(facts[0].CriOriChainage, 4));
            Assert.Equal(10300.0030m, Math.Round(facts[0].CriCurChainage, 4));
            Assert.Equal(11000.0000m, Math.Round(facts[1].CriOriChainage, 4));
            // Deltas are original minus repaired: Z 502.1234 − 502.1200 = 0.0034 and X = −0.0030.
            // On the arc the 3 mm north and 2 mm west shift gives a chainage delta of −0.0024.
            Assert.Equal(-0.0024m, Math.Round(facts[1].CriDeltChainage, 4));
            Assert.Equal(-0.0030m, facts[1].CriDeltCoordX);
            Assert.Equal(0.0020m, facts[1].CriDeltCoordY);
            Assert.Equal(0.0034m, facts[1].CriDeltCoordZ);
        }

        [Fact]
        public void CpiiiRepair_DownAndUpTrackFactsBothStored()
        {
            AddJob();
            AddLine(Up);
            AddGradient(Up);
            AddLine(fam + "2");
            // The down line (code ending 2) gets its own alignment and gradient, so the down-track
            // result C2 can be processed next to the up-track C1.
            AddGradient(fam + "2");
            AddCpiiiPoints();
            var results = dao.GetCpiiiresultinfoService();
            Add(results, new Cpiiiresultinfo { CPIIIJobCode = Job, CPIIIProjectNo = fam, CPIIIPointTravel = "下行", CPIIISpliteId = 1, CPIIIPointName = "C2", CPIIICoordX = 3280300m, CPIIICoordY = 480002.5m, CPIIICoordZ = 502.12m });
            Add(results, new Cpiiiresultinfo { CPIIIJobCode = Job, CPIIIProjectNo = fam, CPIIIPointTravel = "上行", CPIIISpliteId = 1, CPIIIPointName = "C1", CPIIICoordX = 3280300m, CPIIICoordY = 479997.5m, CPIIICoordZ = 502.12m });

            ResponseVo result = new CPIIIDataController().CalCpiiiChainageAndOffSet(Job);
            cleanup.Add(() => dao.GetCpiiirepairfactService().DeleteByJobCode(Job));

            Assert.Equal(Code.SUCCESS, result.Code);
            var facts = Find(dao.GetCpiiirepairfactService(), new Cpiiirepairfact { CriJobCode = Job }, "CriJobCode");
            Assert.Equal(new[] { "C1 上行", "C2 下行" }, facts.Select(r => r.CriPointName + " " + r.CriPointTravel).OrderBy(s => s).ToArray());
        }

        [Fact]
        public void CpiiiRepair_EmptyJobCodeRefused()
        {
            // An empty job code is refused before any data is needed, so this test inserts
            // nothing.
            ResponseVo result = new CPIIIDataController().CalCpiiiChainageAndOffSet("");

            Assert.Equal(Code.QuestParamIsEmpty, result.Code);
        }

        [Fact]
        public void LineEvaluation_ScoreIs100LessDeviationCounts()
        {
            var service = dao.GetPathwayevaluateinfoService();
            // The four counts add to 3 + 2 + 1 + 0 = 6, so the expected score is 100 − 6 = 94.
            Add(service, new Pathwayevaluateinfo { EvlJobCode = Job, EvlHorizontalCount = 3, EvlVerticalCount = 2, EvlGaugeCount = 1, EvlExtraHighCount = 0, EvlQuality = 5 });

            // The RailwayLineEvaluation actions are [Obsolete(error: true)] and cannot be called from
            // code; they are reached as a client reaches them, through the application's routes.
            JObject result = Post("RailwayLineEvaluation/Update?jobCode=" + Job);

            // Code arrives as a JSON number and is compared as an int.
            Assert.Equal((int)Code.SUCCESS, (int)result["Code"]);
            var row = (Pathwayevaluateinfo)service.FindByJobCode(Job).Data;
            Assert.Equal(94m, row.EvlScore);
            // The update resets the stored quality from 5 to 0 and writes the result text.
            Assert.Equal(0, row.EvlQuality);
            Assert.Equal("搭接成功", row.EvlResult);
        }

        [Fact]
        public void TrackData_RepeatMeasurementsOverLimitReported()
        {
            AddJob();
            AddLine(Up);
            AddGradient(Up);
            // The sleeper rows go into the parent's per-line table, which must exist first.
            DynTables();
            // Pairs per sleeper: S1 within limits, S2 gauge differs by 1.1 mm, S3 height by 5 mm.
            foreach (var r in new[] { Tuple.Create("S1", 1435.2, 505.100), Tuple.Create("S1", 1435.5, 505.101), Tuple.Create("S2", 1435.2, 505.200),
                                      Tuple.Create("S2", 1436.3, 505.200), Tuple.Create("S3", 1435.0, 505.300), Tuple.Create("S3", 1435.0, 505.305) })
            {
                // Each pair shares a sleeper name. S2 gives 1436.3 − 1435.2 = 1.1 and S3 gives
                // 505.305 − 505.300 = 0.005, while S1's 0.3 and 0.001 stay within limits.
                Dyn("INSERT INTO `sleeperoutgeoinfo_" + Parent + "` (PointName, SleeperDK, RealGauge, DesignGauge, RealMiddleH, JobCode) VALUES (@p0, 10500, @p1, 1435, @p2, @p3)", r.Item1, r.Item2, r.Item3, Job);
            }
            // This stale row for the job is removed by the call, as the final assertion checks.
            Add(dao.GeTrackinspectionvaliddatainfoService(), new Trackinspectionvaliddatainfo { JobCode = Job, PointName = "old" });

            JObject result = Post("RailwayLineEvaluation/EvalKeySecTrackData?jobCode=" + Job);

            // Over-limit pairs make the call return DATA_VALID_FAIL, with the offending pairs in
            // Data in sleeper order.
            Assert.Equal((int)Code.DATA_VALID_FAIL, (int)result["Code"]);
            var over = result["Data"].ToObject<List<TwoTimesTrackDataInfo>>();
            Assert.Equal(new[] { "S2 轨距", "S3 垂向偏差" }, over.Select(o => o.PointName + " " + o.OverRunType).ToArray());
            Assert.Equal(1.1, over[0].ActValue, 6);
            // The height difference is reported in the stored unit, 0.005, not converted to 5 mm.
            Assert.Equal(0.005, over[1].ActValue, 6);
            Assert.Empty(Find(dao.GeTrackinspectionvaliddatainfoService(), new Trackinspectionvaliddatainfo { JobCode = Job }, "JobCode"));
        }

        /// <summary>
        /// Start point, JD1 and end point of a line; the rows carry the ZH/HZ chainages of the
        /// curve as a design table would.
        /// </summary>
        private void AddLine(string line)
        {
            // ZH 10477.8159 and HZ 11505.1111 bound the curve; the end point's chainage 12100.961
            // is the line's total length after 10000.
            var service = dao.GetCurvedesignjdinfoService();
            Add(service, Jd(line, "1", "BP", 3280000, 480000, "", "", 10000m, 10000m));
            Add(service, Jd(line, "2", "JD1", 3281000, 480000, "2000", "100", 10477.81590692m, 11505.11112492m));
            Add(service, Jd(line, "3", "EP", 3282000, 480500, "", "", 12100.96102059m, 12100.96102059m));
        }

        private static Curvedesignjdinfo Jd(string line, string no, string name, double x, double y, string radius, string transition, decimal zh, decimal hz)
        {
            // Coordinates are stored as strings with four decimals, and radius and transition are
            // blank for the start and end points.
            return new Curvedesignjdinfo
            {
                CARailWayNo = line, CA1SplitID = 1, CANumber = no, CA18BZ = name, CA2JDX = x.ToString("F4"), CA3JDY = y.ToString("F4"),
                CA8BJ = radius, CA12QH = transition, CA13ZH = transition, CA15CG = "60", CA4ZHZYDK = zh, CA5HZYZDK = hz
            };
        }

        private void AddStrip(string line, int no, string meridian)
        {
            Add(dao.GetSplitstripinfoService(), new Splitstripinfo { SSRailWayNo = line, SSSplitNo = no, SSPlaneXYSys = "CGCS2000", SSCentralVal = meridian });
        }

        private void AddGradient(string line)
        {
            // A single gradient row starting at chainage 10000 covers the whole line.
            Add(dao.GetGradientinfoService(), new Gradientinfo { GARailWayNo = line, GA3PerfortationDK = 10000, GA6GradientBGZ = "500.000" });
        }

        /// <summary>
        /// Job on the up line of a railway whose parent is the family's code ending 0.
        /// </summary>
        private void AddJob()
        {
            // RWBFatherNo links the up line to the parent code.
            Add(dao.GetRailwaybaseinfoService(), new Railwaybaseinfo { RWBRailWayNo = Up, RWBName = "Line " + fam, RWBFatherNo = Parent });
            Add(dao.GetJobbaseinfoService(), new Jobbaseinfo { JBJobCode = Job, JBProjectNo = fam, JBLineCode = Up, JBObsTreval = "上行" });
        }

        /// <summary>
        /// CPIII points 2.5 m left and right of the up line at 10300 and 11000 (strip 1), and one at
        /// 11800 given in strip 2.
        /// </summary>
        private void AddCpiiiPoints()
        {
            // The points go into the parent's per-line table, so that table is created first.
            DynTables();
            foreach (var p in new[] { Tuple.Create("C1", "1", 3280300.0000, 479997.5000, 10300), Tuple.Create("C2", "1", 3280300.0000, 480002.5000, 10300),
                                      Tuple.Create("C3", "1", 3280996.2094, 480053.2587, 11000), Tuple.Create("C4", "1", 3280995.0399, 480058.1200, 11000),
                                      Tuple.Create("C5", "2", 3281731.9303, 480363.1701, 11800) })
            {
                // Every point gets 502.1234 as CP3D_LJCenter, the original height that the repair
                // test subtracts from.
                Dyn("INSERT INTO `cpiiinewinfo_" + Parent + "` (CP3D_Name, CP3D_SplitNo, CP3D_X, CP3D_Y, CP3D_LJCenter, CP3D_GTDK, CP3D_YYDK, CP3D_PointTravel) VALUES (@p0, @p1, @p2, @p3, 502.1234, @p4, @p4, 'L')",
                    p.Item1, p.Item2, p.Item3, p.Item4, p.Item5);
            }
        }

        /// <summary>
        /// This guard keeps the script from running twice in one test, which would register its
        /// DROP actions twice.
        /// </summary>
        private bool dynTables;

        /// <summary>
        /// The per-line tables of aqjcdyndata for the parent code, from db/aqjcdyndata-line.sql.
        /// </summary>
        private void DynTables()
        {
            if (dynTables) return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "db", "aqjcdyndata-line.sql"))) dir = Path.GetDirectoryName(dir);
            // @LINE@ becomes the parent code, so each family gets its own tables.
            string sql = File.ReadAllText(Path.Combine(dir, "db", "aqjcdyndata-line.sql")).Replace("@LINE@", Parent);
            Dyn(sql);
            // Each table the script creates gets a DROP action. Rows inserted through Dyn are not
            // registered, because they go away with their table.
            foreach (Match m in Regex.Matches(sql, "CREATE TABLE IF NOT EXISTS (`[^`]+`)"))
            {
                string table = m.Groups[1].Value;
                cleanup.Add(() => Dyn("DROP TABLE IF EXISTS " + table));
            }
            dynTables = true;
        }

        private static void Dyn(string sql, params object[] values)
        {
            string cfg = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MySqldyndata.cfg.xml");
            // The connection string is the value of the element named connection.connection_string
            // in MySqldyndata.cfg.xml; First throws if there is none.
            string connection = XDocument.Load(cfg).Descendants().First(e => (string)e.Attribute("name") == "connection.connection_string").Value;
            using (var c = new MySqlConnection(connection))
            using (var cmd = new MySqlCommand(sql, c))
            {
                // Values bind positionally to @p0, @p1 and so on, matching the placeholders in the
                // INSERT statements.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        private static IList<T> Find<T>(NDBHelper.Base.Service.IService<T, int> service, T example, string property)
        {
            // FindAll matches rows on the one named property of the example object.
            return service.FindAll(example, PropetiesTools.GetObjectPropertiesName(example, new List<string> { property }));
        }

        private void Add<T>(NDBHelper.Base.Service.IService<T, int> service, T row) where T : class
        {
            // T is generic, so the created row's Id is read through reflection. Create's Data is
            // used without checking IsSuccess.
            int id = (int)typeof(T).GetProperty("Id").GetValue(service.Create(row).Data);
            cleanup.Add(() => service.Delete(id));
        }

        public void Dispose()
        {
            // Deletes and drops run in the order they were registered.
            cleanup.ForEach(a => a());
        }
    }
}
