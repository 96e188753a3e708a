using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;
using GalviRio.DataProcess;
using GalviRio.NDBHelper.Model;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// The conversions from stored rows to adjustment input that the levelling and plane jobs run
    /// before any engine: DataConverter as LevelAdjBusinessLogic, LevelAdjFromOriginDataBusLogic and
    /// CPlusEUnPlaneAdjBusinessLogic call it.
    /// </summary>
    public class DataConverterTests
    {
        [Fact]
        public void StationHeightRows_BecomeSegmentsBeforeLevellingRows()
        {
            var heights = new List<Staadjhighbaseinfo>
            {
                new Staadjhighbaseinfo { SAHIStaName = "S1", SAHIPoint1 = "CP001", SAHIPoint2 = "CP002", SAHIH = 0.01234M, SAHIDistance = 60.5M, SAHIStaNumber = 1 },
                new Staadjhighbaseinfo { SAHIStaName = "S2", SAHIPoint1 = "CP002", SAHIPoint2 = "CP003", SAHIH = -0.5M, SAHIDistance = 58.25M, SAHIStaNumber = 2 },
            };
            var levelling = new List<Leveldifferencedata>
            {
                new Leveldifferencedata { HDDStartPoint = "BM1", HDDEndPoint = "CP001", HDDLevelDiff = 1.75M, HDDLevelDistance = 0.42M, HDDStationNum = 6 },
            };

            MElevationDifference[] diffs = DataConverter.ConvertToMDiffData(heights, levelling);

            Assert.Equal(3, diffs.Length);
            Assert.Equal(new[] { "CP001", "CP002", "BM1" }, new[] { diffs[0].SP, diffs[1].SP, diffs[2].SP });
            Assert.Equal(new[] { "CP002", "CP003", "CP001" }, new[] { diffs[0].EP, diffs[1].EP, diffs[2].EP });
            Assert.Equal(0.01234, diffs[0].DiffValue, 9);
            Assert.Equal(-0.5, diffs[1].DiffValue, 9);
            Assert.Equal(1.75, diffs[2].DiffValue, 9);
            // Distances are taken as stored, without a unit change.
            Assert.Equal(60.5, diffs[0].Dist, 9);
            Assert.Equal(58.25, diffs[1].Dist, 9);
            Assert.Equal(0.42, diffs[2].Dist, 9);
            Assert.Equal(new[] { 1, 2, 6 }, new[] { diffs[0].StaNum, diffs[1].StaNum, diffs[2].StaNum });
        }

        [Fact]
        public void OriginReadings_JoinStationsThroughTurningPoints()
        {
            // BM1 -> turning point ZD1 -> BM2 is one segment of two stations; BM2 -> BM3 is another.
            var rows = new List<Levelorigindata>
            {
                Reading("BM1", 1, "ZD1", 3, 1.5000M, 1.5002M, 1.2000M, 1.2002M, 30.0M, 30.2M, 29.8M, 30.0M),
                Reading("ZD1", 3, "BM2", 1, 1.1000M, 1.1004M, 1.6000M, 1.6004M, 25.0M, 25.0M, 25.2M, 24.8M),
                Reading("BM2", 1, "BM3", 1, 1.4000M, 1.4000M, 1.3500M, 1.3502M, 20.0M, 20.0M, 20.0M, 20.0M),
            };

            List<MElevationDifference> diffs = DataConverter.ConvertToMDiffData(rows, 0.0);

            Assert.Equal(2, diffs.Count);
            Assert.Equal("BM1", diffs[0].SP);
            Assert.Equal("BM2", diffs[0].EP);
            // (1.5000 + 1.5002 - 1.2000 - 1.2002) / 2 + (1.1000 + 1.1004 - 1.6000 - 1.6004) / 2
            Assert.Equal(-0.2, diffs[0].DiffValue, 9);
            // Half the four sight lengths per station, in km: (120 + 100) / 2 / 1000.
            Assert.Equal(0.11, diffs[0].Dist, 9);
            Assert.Equal(2, diffs[0].StaNum);
            Assert.Equal("BM2", diffs[1].SP);
            Assert.Equal("BM3", diffs[1].EP);
            Assert.Equal(0.0499, diffs[1].DiffValue, 9);
            Assert.Equal(0.04, diffs[1].Dist, 9);
            Assert.Equal(1, diffs[1].StaNum);
        }

        [Fact]
        public void PlaneRows_AreGroupedByStationWithGpsKnownPoints()
        {
            // Station S1 comes back after S2: its third sighting still joins S1.
            var rows = new List<Staadjbaseinfo>
            {
                Sighting("S1", "CP01", 0.0M, 61.2M, 0.011M),
                Sighting("S1", "CP02", 45.5M, 58.4M, -0.02M),
                Sighting("S2", "CP02", 12.25M, 40.1M, 0.003M),
                Sighting("S1", "CP03", 180.75M, 62.0M, 0.5M),
            };
            var gps = new List<Jobgpsdatainfo>
            {
                new Jobgpsdatainfo { JDGPSName = " CP01 ", JDGPSX = 3381200.125M, JDGPSY = 501234.5M },
            };

            MAdjInitDataInfo data = DataConverter.ConvertStaAdjBaseToMAdjInitDataInfo(rows, gps);

            Assert.Equal(2, data.ObserverValues.Length);
            MSurveyStationDataInfo s1 = data.ObserverValues[0];
            Assert.Equal("S1", s1.StationName);
            Assert.Equal(new[] { "CP01", "CP02", "CP03" }, new[] { s1.DirValues[0].TargetName, s1.DirValues[1].TargetName, s1.DirValues[2].TargetName });
            Assert.Equal(180.75, s1.DirValues[2].DirValue, 9);
            Assert.Equal(Common.Md, s1.DirValues[2].MSErr, 9);
            Assert.Equal("CP03", s1.SideValus[2].TargetName);
            Assert.Equal(62.0, s1.SideValus[2].SideValue, 9);
            Assert.Equal(0.5, s1.SideValus[2].DeltaHVal, 9);
            Assert.Equal(Common.MFix, s1.SideValus[2].FixedErr, 9);
            Assert.Equal(Common.MScale, s1.SideValus[2].ScaledErr, 9);
            MSurveyStationDataInfo s2 = data.ObserverValues[1];
            Assert.Equal("S2", s2.StationName);
            Assert.Single(s2.DirValues);
            Assert.Equal(12.25, s2.DirValues[0].DirValue, 9);
            Assert.Equal(40.1, s2.SideValus[0].SideValue, 9);
            Assert.Single(data.KnownPoints);
            Assert.Equal("CP01", data.KnownPoints[0].PointName);
            Assert.Equal(3381200.125, data.KnownPoints[0].X, 9);
            Assert.Equal(501234.5, data.KnownPoints[0].Y, 9);
            Assert.Equal(Common.Md, data.MSError, 9);
        }

        private static Levelorigindata Reading(string bs, int bsType, string fs, int fsType, decimal bs1, decimal bs2, decimal fs1, decimal fs2,
            decimal bsDis1, decimal bsDis2, decimal fsDis1, decimal fsDis2)
        {
            return new Levelorigindata
            {
                LODBSPName = bs, LODBSPType = bsType, LODFSPName = fs, LODFSPType = fsType,
                LODBSFirst = bs1, LODBSSecond = bs2, LODFSFirst = fs1, LODFSSecond = fs2,
                LODBSDisFirst = bsDis1, LODBSDisSecond = bsDis2, LODFSDisFirst = fsDis1, LODFSDisSecond = fsDis2
            };
        }

        private static Staadjbaseinfo Sighting(string station, string point, decimal hz, decimal distance, decimal h)
        {
            return new Staadjbaseinfo { SABIStaName = station, SABIPointName = point, SABIHZVal = hz, SABIDistance = distance, SABIH = h };
        }
    }
}
