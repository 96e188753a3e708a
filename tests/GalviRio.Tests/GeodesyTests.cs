using System;
using System.Linq;
using Core_Algorithm_CLibrary;
using Core_Algorithm_CLibrary_Adjust;
using Core_Algorithm_CLibrary_Gauss;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// The 001 geodesy wrappers, called the way 003 calls them: MGaussProjection and
    /// GeoCoordTransferConverter as LineCalBusinessLogic.PointToGeoCoord, MCoordFourParamTransfer
    /// and MFreeStation as NetTypeBusinessLogic, MMeasGaussPrjCorrect as
    /// LSEUnCPlaneAdjustment.CalGaussPrjCorrect.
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
        public void XYToBL_GivesLatitudeLongitudeOfCgcs2000Point()
        {
            // B 31.5°, L 117.75°, central meridian 117°: x and y from the Krüger series (Karney
            // 2011, sixth order) on the CGCS2000 ellipsoid; Y carries the 500 km false easting.
            var gaussPrj = new MGaussProjection((MEllipsoidType)3, 117.0);
            double lat = 0, lng = 0;

            gaussPrj.XYToBL(3486654.8852, 571252.6722 - 500000, ref lat, ref lng);

            Assert.Equal(31.5, lat, 1e-8);
            Assert.Equal(117.75, lng, 1e-8);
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
        public void FourParamTransfer_RecoversShiftScaleAndRotation()
        {
            // new = (1000, 2000) + 1.0001 · R(30°) · old
            double c = 1.0001 * Math.Cos(Math.PI / 6), s = 1.0001 * Math.Sin(Math.PI / 6);
            Func<MPoint2D, MPoint2D> move = p => Pt(p.PointName, 1000 + c * p.X - s * p.Y, 2000 + s * p.X + c * p.Y);
            var oldPoints = new[] { Pt("A", 10, 20), Pt("B", 120, -35), Pt("C", -60, 80) };

            var fourPT = new MCoordFourParamTransfer(oldPoints, oldPoints.Select(move).ToArray());
            MPoint2D moved = fourPT.TransferCoord(Pt("D", 55, 66));

            Assert.Equal(1000, fourPT.DeltX, 1e-6);
            Assert.Equal(2000, fourPT.DeltY, 1e-6);
            Assert.Equal(1.0001, fourPT.Scale, 1e-10);
            Assert.Equal(Math.PI / 6, fourPT.Alfa, 1e-10);
            Assert.Equal("D", moved.PointName);
            Assert.Equal(1000 + c * 55 - s * 66, moved.X, 1e-6);
            Assert.Equal(2000 + s * 55 + c * 66, moved.Y, 1e-6);
        }

        [Fact]
        public void FreeStation_GivesStationAndTargetsInStationFrame()
        {
            MPoint2D[] pts = new MFreeStation(Station()).GetPoints();

            Assert.Equal(new[] { "S", "P1", "P2" }, pts.Select(p => p.PointName).ToArray());
            Assert.Equal(0.0, pts[0].X, 1e-9);
            Assert.Equal(0.0, pts[0].Y, 1e-9);
            Assert.Equal(50.0, pts[1].X, 1e-9);
            Assert.Equal(0.0, pts[1].Y, 1e-9);
            Assert.Equal(100 * Math.Cos(45.5 * Math.PI / 180), pts[2].X, 1e-6);
            Assert.Equal(100 * Math.Sin(45.5 * Math.PI / 180), pts[2].Y, 1e-6);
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
