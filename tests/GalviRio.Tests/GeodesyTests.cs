using Core_Algorithm_CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using Core_Algorithm_CLibrary_Gauss;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// The Core_Algorithm_CLibrary geodesy wrappers, called the way GalviRio.DataProcess calls
    /// them: GeoCoordTransferConverter as LineCalBusinessLogic.PointToGeoCoord,
    /// MMeasGaussPrjCorrect as LSEUnCPlaneAdjustment.CalGaussPrjCorrect.
    /// </summary>
    public class GeodesyTests
    {
        private static MPoint2D Pt(string name, double x, double y)
        {
            return new MPoint2D { PointName = name, X = x, Y = y };
        }

        // Station S sees P1 at 0°00'00" / 50 m and P2 at 45°30'00" / 100 m; heights S→P1 +2 m,
        // S→P2 −1 m.
        private static MSurveyStationDataInfo Station()
        {
            return new MSurveyStationDataInfo
            {
                StationName = "S",
                DirValues = new[]
                {
                    new MSurveyDirectData { StationName = "S", TargetName = "P1", DirValue = 0.0 },
                    new MSurveyDirectData { StationName = "S", TargetName = "P2", DirValue = 45.3000 },
                },
                SideValus = new[]
                {
                    new MSurveySideData { StationName = "S", TargetName = "P1", SideValue = 50.0, DeltaHVal = 2.0 },
                    new MSurveySideData { StationName = "S", TargetName = "P2", SideValue = 100.0, DeltaHVal = -1.0 },
                },
            };
        }

        [Fact]
        public void GCJToWGSExact_UndoesWGSToGCJ_AndLeavesPointsOutsideChina()
        {
            var convert = new GeoCoordTransferConverter();
            double gcjLat = 0, gcjLng = 0, wgsLat = 0, wgsLng = 0, parisLat = 0, parisLng = 0;

            convert.WGSToGCJ(39.9, 116.4, ref gcjLat, ref gcjLng);
            convert.GCJToWGSExact(gcjLat, gcjLng, ref wgsLat, ref wgsLng);
            convert.WGSToGCJ(48.85, 2.35, ref parisLat, ref parisLng);

            // In Beijing GCJ-02 lies about 150 m north and 530 m east of WGS-84.
            Assert.InRange(gcjLat - 39.9, 0.0012, 0.0016);
            Assert.InRange(gcjLng - 116.4, 0.0058, 0.0066);
            Assert.Equal(39.9, wgsLat, 3e-7);
            Assert.Equal(116.4, wgsLng, 3e-7);
            Assert.Equal(48.85, parisLat);
            Assert.Equal(2.35, parisLng);
        }

        [Fact]
        public void GaussPrjCorrect_ReducesDistanceToProjectionSurfaceAndGaussPlane()
        {
            // P1 has the known height 1000 m, so S is at 998 m; with the height anomaly of 10 m the
            // side S-P1 has the mean geodetic height 1009 m. Projection surface at 0 m, R 6371 km,
            // both ends 50 km east of the central meridian.
            var knH = new MKnHeight { PName = "P1", H = 1000.0 };
            var approx = new[] { Pt("S", 3000000, 550000), Pt("P1", 3000050, 550000), Pt("P2", 3000070.09, 550071.33) };
            var gaussObj = new MMeasGaussPrjCorrect(new[] { Station() }, new[] { knH }, approx, 500000, 0.0, 10.0, 6371000.0);

            gaussObj.GetTotalPoint();
            gaussObj.GetTotalStationPoint();
            Assert.True(gaussObj.CheckGaussPrjData());
            Assert.True(gaussObj.CalApproHeight());
            gaussObj.CalInstruGeoHeight();
            gaussObj.CalAveHeightPrj();
            gaussObj.CalGaussLenghtPrj();

            double r = 6371000.0;
            double expected = 50.0 * (1 - 1009.0 / r) * (1 + 50000.0 * 50000.0 / (2 * r * r));
            Assert.Equal(expected, gaussObj.SurveyStaDataInfos[0].SideValus[0].SideValue, 1e-8);
        }
    }
}
