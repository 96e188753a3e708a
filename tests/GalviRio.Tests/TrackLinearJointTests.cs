using System.Collections.Generic;
using Core_Algorithm_CLibrary_TrackLinear;
using GalviRio.DataProcess.LinearModel;
using MeasCloudService.DataProcessWebAPI.BusinessLogic;
using Xunit;

namespace GalviRio.Tests
{
    /// <summary>
    /// Joins a run of track records to stored joint points through TrackLinearJointBusinessLogic,
    /// with the request built as TrackLinearBL.GetJointDataModel builds it.
    /// </summary>
    public class TrackLinearJointTests
    {
        // 11 sleepers 0.6 m apart from 100.0 to 106.0, lateral 1.0 mm, gauge 0.5 mm.
        private static List<MTrackLDataInfo> Run()
        {
            var data = new List<MTrackLDataInfo>();
            for (int i = 0; i <= 10; i++)
            {
                data.Add(new MTrackLDataInfo { Chainage = 100.0 + 0.6 * i, CenterHorzOfs = 1.0, GaugeOFs = 0.5, SleeperName = "S" + i });
            }
            return data;
        }

        private static RequestJointModel Request(MTrackLDataInfo min, MTrackLDataInfo max, JointMethod method)
        {
            return new RequestJointModel
            {
                Data = Run(),
                MinMileageData = min,
                MaxMileageData = max,
                JPMethod = (int)method,
                JointLimit = new JointLimit { GaugeOfsLimit = 2, LateralOfsLimit = 4, SuperElevationOfsLimit = 7, VerticalOfsLimit = 10 }
            };
        }

        [Fact]
        public void JointData_MatchesBothEndsAndTapersBetween()
        {
            // Stored points at 100.6 (lateral +2, gauge +1 against the run) and 105.4 (-2, -1).
            var min = new MTrackLDataInfo { Chainage = 100.6, CenterHorzOfs = 3.0, GaugeOFs = 1.5 };
            var max = new MTrackLDataInfo { Chainage = 105.4, CenterHorzOfs = -1.0, GaugeOFs = -0.5 };

            ResponseBody response = new TrackLinearJointBusinessLogic().JointData(Request(min, max, JointMethod.DEFAULT));

            Assert.Equal(0, response.Code);
            var joined = (MTrackLDataInfo[])response.Data;
            // Cut at the joint points: 100.6 .. 105.4.
            Assert.Equal(9, joined.Length);
            Assert.Equal("S1", joined[0].SleeperName);
            Assert.Equal("S9", joined[8].SleeperName);
            Assert.Equal(3.0, joined[0].CenterHorzOfs, 9);
            Assert.Equal(-1.0, joined[8].CenterHorzOfs, 9);
            Assert.Equal(1.5, joined[0].GaugeOFs, 9);
            Assert.Equal(-0.5, joined[8].GaugeOFs, 9);
            // A quarter of the way (101.8) the correction is +1 and +0.5; half way (103.0) it is 0.
            Assert.Equal(2.0, joined[2].CenterHorzOfs, 9);
            Assert.Equal(1.0, joined[2].GaugeOFs, 9);
            Assert.Equal(1.0, joined[4].CenterHorzOfs, 9);
            Assert.Equal(0.5, joined[4].GaugeOFs, 9);
        }

        [Fact]
        public void JointData_OneJointPoint_ShiftsWholeRun()
        {
            // TrackLinearBL.JointZeroData drops a failed end; the run then follows the other end.
            var max = new MTrackLDataInfo { Chainage = 105.4, CenterHorzOfs = -1.0, GaugeOFs = -0.5 };

            ResponseBody response = new TrackLinearJointBusinessLogic().JointData(Request(null, max, JointMethod.AFTER));

            Assert.Equal(0, response.Code);
            var joined = (MTrackLDataInfo[])response.Data;
            Assert.Equal(10, joined.Length);
            Assert.Equal(100.0, joined[0].Chainage, 9);
            Assert.Equal(-1.0, joined[0].CenterHorzOfs, 9);
            Assert.Equal(-0.5, joined[0].GaugeOFs, 9);
            Assert.Equal(-1.0, joined[9].CenterHorzOfs, 9);
        }

        [Fact]
        public void JointData_VerticalWeightAppliedToVerticalOnly()
        {
            var max = new MTrackLDataInfo { Chainage = 105.4, CenterVertOfs = 2.0, SuperElevationOfs = 2.0 };
            RequestJointModel request = Request(null, max, JointMethod.AFTER);
            request.JointLimit.VerticalP = 1;

            var joined = (MTrackLDataInfo[])new TrackLinearJointBusinessLogic().JointData(request).Data;

            // Vertical: the mean of the joint point and the run (weight 1); superelevation: the joint point.
            Assert.Equal(1.0, joined[9].CenterVertOfs, 9);
            Assert.Equal(2.0, joined[9].SuperElevationOfs, 9);
        }

        [Fact]
        public void JointData_GaugeDifferenceOverLimit_Fails()
        {
            // Gauge differs by 2.5 mm at the small end, over the 2 mm limit.
            var min = new MTrackLDataInfo { Chainage = 100.6, CenterHorzOfs = 3.0, GaugeOFs = 3.0 };
            var max = new MTrackLDataInfo { Chainage = 105.4, CenterHorzOfs = -1.0, GaugeOFs = -0.5 };

            ResponseBody response = new TrackLinearJointBusinessLogic().JointData(Request(min, max, JointMethod.DEFAULT));

            Assert.Equal(5000, response.Code);
            Assert.Null(response.Data);
            Assert.Contains("小里程端里程为100.60000搭接点轨距之差超限", response.Msg);
        }
    }
}
