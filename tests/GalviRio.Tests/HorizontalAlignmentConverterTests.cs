using System;
using System.Collections.Generic;
using Survey.Core.Alignment;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Chainage and plane coordinates on a design alignment through HorizontalAlignmentConverter,
    /// built as LineCalBusinessLogic.GetHAlignmentConverter builds it (points as
    /// AlignmentDataConverter.ConvertToHorizontalIntersInfo fills them, then SetDesignPoints and
    /// InitializeCurveData). Expected values come from a numerical integration of the heading
    /// (Simpson, 20000 steps per element), with ZH placed so that the curve ends on the outgoing
    /// tangent: T1 = 278.250914, T2 = 269.098336.
    /// </summary>
    public class HorizontalAlignmentConverterTests
    {
        // Start at DK 10000 heading north, JD 500 m on, right turn of 40 degrees, end 600 m on.
        // R = 600 m, transitions 120 m and 100 m.
        private static HorizontalAlignmentConverter Converter()
        {
            var points = new List<DesignPointInfo>
            {
                new DesignPointInfo { OrderID = 1, PointStyle = "0", PName = "QD", PX = 1000, PY = 2000, PRadius = -1, PCurveL1 = -1, PCurveL2 = -1, PMile = 10000 },
                new DesignPointInfo { OrderID = 2, PointStyle = "1", PName = "JD1", PX = 1500, PY = 2000, PRadius = 600, PCurveL1 = 120, PCurveL2 = 100, PMile = 10221.749, MaxGapH = 0.1 },
                new DesignPointInfo { OrderID = 3, PointStyle = "2", PName = "ZD", PX = 1959.6266658713869, PY = 2385.6725658119235, PRadius = -1, PCurveL1 = -1, PCurveL2 = -1, PMile = 11081.530 },
            };
            var converter = new HorizontalAlignmentConverter();
            converter.SetDesignPoints(points);
            converter.InitializeCurveData();
            return converter;
        }

        [Fact]
        public void ComputeShortestDistPoint_ReturnsChainageAndOffsetOfSideStake()
        {
            var converter = Converter();
            // 5 m left of DK 10300 on the first transition.
            var side = converter.DKComputeSideStakeXY(converter.CurveXYAzimuth(10300), 5, "左偏");
            Assert.Equal(1300.198400, side.PX, 1e-5);
            Assert.Equal(1996.113512, side.PY, 1e-5);

            int ptID = 0;
            var foot = converter.ComputeShortestDistPoint(new Point3D { PX = side.PX, PY = side.PY }, ref ptID);

            Assert.Equal(10300, foot.DK, 1e-6);
            // Signed offset along the right-hand normal: -5 is 5 m to the left.
            double offset = -(side.PX - foot.PX) * Math.Sin(foot.PTangentAzimuth) + (side.PY - foot.PY) * Math.Cos(foot.PTangentAzimuth);
            Assert.Equal(-5, offset, 1e-6);
        }

        [Fact]
        public void OutsideTheAlignment_GivesNull()
        {
            var converter = Converter();
            int ptID = 0;

            Assert.Null(converter.CurveXYAzimuth(9990));
            Assert.Null(converter.ComputeShortestDistPoint(new Point3D { PX = 990, PY = 2003 }, ref ptID));
        }
    }
}
