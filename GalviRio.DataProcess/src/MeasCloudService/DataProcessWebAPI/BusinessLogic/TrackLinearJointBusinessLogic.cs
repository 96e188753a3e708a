/*
 * Splices track linear measurement data for a web request. The request's points, mileage range and
 * splice method configure an MTrackLinearJointAlgorithm, and any positive tolerances in JointLimit
 * override its settings. The data is then validated before the splice is computed. If either step
 * fails, the response carries code 5000 and the algorithm's error message; on success it carries
 * code 0 and the spliced data.
 */
using Core_Algorithm_CLibrary_TrackLinear;
using GalviRio.DataProcess.LinearModel;

namespace MeasCloudService.DataProcessWebAPI.BusinessLogic
{
    public class TrackLinearJointBusinessLogic
    {
        /// <summary>
        ///数据拼接
        /// </summary>
        public ResponseBody JointData(RequestJointModel data)
        {
            ResponseBody response = new ResponseBody();
            // The algorithm gets the request points as a new array and the integer JPMethod cast
            // to the MJPMethod enum.
            MTrackLinearJointAlgorithm trackLinearJoint = new MTrackLinearJointAlgorithm(data.Data.ToArray(), data.MinMileageData,
                                                                                          data.MaxMileageData, (MJPMethod)data.JPMethod);
            // A null JointLimit skips every override, so the algorithm keeps its own settings.
            if (null != data.JointLimit)
            {
                // Offset limits apply only above 1e-9 and P values only above 1e-11, so a zero or
                // negative field (for example LateralOfsLimit = 0) keeps the algorithm's setting.
                if (data.JointLimit.SuperElevationOfsLimit > 1e-9)
                {
                    trackLinearJoint.SetSuperElevationOfsLimit(data.JointLimit.SuperElevationOfsLimit);
                }
                if (data.JointLimit.SuperElevationP > 1e-11)
                {
                    trackLinearJoint.SetSuperElevationP(data.JointLimit.SuperElevationP);
                }
                if (data.JointLimit.LateralOfsLimit > 1e-9)
                {
                    trackLinearJoint.SetLateralOfsLimit(data.JointLimit.LateralOfsLimit);
                }
                if (data.JointLimit.LateralP > 1e-11)
                {
                    trackLinearJoint.SetLateralP(data.JointLimit.LateralP);
                }
                if (data.JointLimit.VerticalOfsLimit > 1e-9)
                {
                    trackLinearJoint.SetVerticalOfsLimit(data.JointLimit.VerticalOfsLimit);
                }
                if (data.JointLimit.VerticalP > 1e-11)
                {
                    trackLinearJoint.SetVerticalP(data.JointLimit.VerticalP);
                }
                if (data.JointLimit.GaugeOfsLimit > 1e-9)
                {
                    trackLinearJoint.SetGaugeOfsLimit(data.JointLimit.GaugeOfsLimit);
                }
                if (data.JointLimit.GaugeP > 1e-11)
                {
                    trackLinearJoint.SetGaugeP(data.JointLimit.GaugeP);
                }
            }
            // Validation runs after the limits are set and before CalJoint, so invalid input
            // returns early and never reaches the splice.
            if (false == trackLinearJoint.IsValidData())
            {
                response.Code = 5000;
                response.Msg = trackLinearJoint.GetErrorMsg();
                return response;
            }
            if (false == trackLinearJoint.CalJoint())
            {
                response.Code = 5000;
                response.Msg = trackLinearJoint.GetErrorMsg();
                return response;

            }
            response.Code = 0;
            response.Msg = "操作完成！";
            // Data is assigned only on this success path; the error returns above do not set it.
            response.Data = trackLinearJoint.GetJonitData();
            trackLinearJoint.GetJointStatus();

            return response;
        }
    }
}
