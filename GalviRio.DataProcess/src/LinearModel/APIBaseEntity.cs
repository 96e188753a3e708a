/*
 * Defines the numeric result codes for API responses and the JointMethod options. APICode groups
 * its values by thousands: 0 is success, 1000 a system error, 2000s request and authentication
 * problems, 3000s missing targets or invalid operations, 4000s account and data conflicts, and
 * 5000 a validation failure.
 */
namespace GalviRio.DataProcess.LinearModel
{
    /// <summary>
    /// 接口返回代码
    /// </summary>
    public enum APICode
    {
        SUCCESS = 0,
        SYSTEM_ERROR = 1000,
        BAD_REQUEST = 2000,
        UNAUTHENTICATED_REQUEST = 2001,
        UNAUTHORIZED_REQUEST = 2002,
        INVALID_REQUEST_PARAMS = 2003,
        INVALID_TOKEN = 2004,
        NOT_FOUND = 3000,
        INVALID_OPERATION = 3001,
        NAME_PASSWORD_MISMATCH = 4000,
        DEPENDENT_NOT_EXIST = 4001,
        DATA_EXIST = 4002,
        DEVICE_BIND_ERROR = 4003,
        ACCOUNT_HAS_EXPIRED = 4004,
        ACCOUNT_HAS_FORZEN = 4005,
        DATA_VALID_FAIL = 5000
    }

    /// <summary>
    /// 枚举序列化的字符串值，解决为null时的缺省值
    /// </summary>
    public enum JointMethod
    {
        /// <summary>
        /// 缺省
        /// </summary>
        DEFAULT,
        /// <summary>
        /// With no explicit values, DEFAULT is 0 and BEFORE through MIN_REPLACE_MAX_AFTER take 1 to
        /// 9 in declaration order.
        /// </summary>
        BEFORE,
        AFTER,
        REPLACE,
        MIN_BEFORE_MAX_AFTER,
        MIN_AFTER_MAX_BEFORE,
        MIN_BEFORE_MAX_REPLACE,
        MIN_REPLACE_MAX_BEFORE,
        MIN_AFTER_MAX_REPLACE,
        MIN_REPLACE_MAX_AFTER
    }
}
