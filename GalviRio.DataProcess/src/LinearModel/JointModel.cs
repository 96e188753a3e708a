/*
 * Transport shapes for joint requests and API replies: a limit set, a request carrying track
 * records, fixed reply messages, a generic reply envelope, a drawing export model and a grouped
 * record container. RequestJointModel carries MTrackLDataInfo records of the kind
 * TrackLinearDataConverter.ConvertToMDataInfo produces, together with two boundary records and a
 * JointLimit.
 */
using System.Collections.Generic;
using Core_Algorithm_CLibrary_TrackLinear;
using Newtonsoft.Json;

namespace GalviRio.DataProcess.LinearModel
{
    /// <summary>
    /// For each of gauge, lateral, superelevation and vertical, holds an offset limit paired with a
    /// P value.
    /// </summary>
    public class JointLimit
    {
        public double GaugeOfsLimit { get; set; }

        public double GaugeP { get; set; }

        public double LateralOfsLimit { get; set; }

        public double LateralP { get; set; }

        public double SuperElevationOfsLimit { get; set; }

        public double SuperElevationP { get; set; }

        public double VerticalOfsLimit { get; set; }

        public double VerticalP { get; set; }
    }

    /// <summary>
    /// Data holds the records to process, and MinMileageData and MaxMileageData hold the boundary
    /// records. JPMethod is a plain integer with no range checked here.
    /// </summary>
    public class RequestJointModel
    {
        public List<MTrackLDataInfo> Data { get; set; }

        public MTrackLDataInfo MinMileageData { get; set; }

        public MTrackLDataInfo MaxMileageData { get; set; }

        public JointLimit JointLimit { get; set; }

        public int JPMethod { get; set; }
    }

    /// <summary>
    /// String constants for reply messages; because they are const, their values are copied into
    /// callers when those are compiled.
    /// </summary>
    public class ResponseAPIMsg
    {
        /// <summary>
        /// 系统错误
        /// </summary>
        public const string SYSTEM_ERROR = "服务器内部错误！";
        public const string SUCCESS = "操作完成！";
        public const string UNAUTHENTICATED_REQUEST = "未登录,不能进行操作，请先登录！";
        public const string UNAUTHORIZED_REQUEST = "无权限访问此接口！";
        public const string INVALID_REQUEST_PARAMS = "无效的请求参数！";
        public const string INVALID_TOKEN = "无效的登录验证信息，请重新登录！";
        public const string NOT_FOUND = "未查询到相关的数据！";
        public const string INVALID_OPERATION = "无效的操作！";
        public const string NAME_PASSWORD_MISMATCH = "用户名或密码错误！";
        public const string DEPENDENT_NOT_EXIST = "相关依赖信息不存在！";
        public const string DATA_EXIST = "数据已经存在!!";
        public const string DEVICE_BIND_ERROR = "设备绑定错误！！";
        public const string ACCOUNT_HAS_EXPIRED = "账号已经过期！！";
        public const string ACCOUNT_HAS_FORZEN = "账号已经被冻结！！！";
        public const string DATA_VALID_FAIL = "数据验证失败！";
    }

    /// <summary>
    /// Reply envelope: Code and Msg describe the outcome, and Data holds any payload as object.
    /// </summary>
    public class ResponseBody
    {
        public int Code { get; set; }
        public string Href { get; set; }
        public object Data { get; set; }
        public string Msg { get; set; }
    }

    public class TrackLinearDWGDataModel
    {
        public List<NDBHelper.DynDataModel.SleeperoutgeoinfoResult> Sources { get; set; }

        public string ManageUnit { get; set; }

        public string LineName { get; set; }

        public string DrawingUnit { get; set; }
    }

    /// <summary>
    /// The constructor sets Sources to an empty list of record groups, so a new instance never
    /// starts with null Sources. As a public field, Sources can still be replaced later.
    /// </summary>
    public class ZeroObsJointDataModel
    {
        public List<List<MTrackLDataInfo>> Sources;

        public ZeroObsJointDataModel()
        {
            Sources = new List<List<MTrackLDataInfo>>();
        }
    }
}
