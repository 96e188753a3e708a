namespace GalviRio.NDBHelper.Base.Vo
{
    /// <summary>
    /// Every service call returns this wrapper; check IsSuccess before reading Data, since Code and
    /// Msg carry the failure otherwise.
    /// </summary>
    public interface IVo<T>
    {
        bool IsSuccess();
        Code Code { get; set; }
        string Msg { get; set; }
        T Data { get; set; }
        string Href { get; set; }
    }

    /// <summary>
    /// Codes are grouped by range: 1000s system, 2000s request and auth, 3000s resource, 4000s
    /// business rules, 5000 validation.
    /// </summary>
    public enum Code
    {
        /// <summary>
        /// Zero is the only success value.
        /// </summary>
        SUCCESS = 0, // 成功

        SYSTEM_ERROR = 1000, // 系统发生错误

        BAD_REQUEST = 2000, // 错误请求

        UNAUTHENTICATED_REQUEST = 2001, // 未认证请求

        UNAUTHORIZED_REQUEST = 2002, // 未授权请求

        INVALID_REQUEST_PARAMS = 2003, // 请求参数不正确

        INVALID_TOKEN = 2004, // TOKEN不合法或已过期

        NOT_FOUND = 3000, // 资源不存在

        INVALID_OPERATION = 3001, // 不允许的操作

        NAME_PASSWORD_MISMATCH = 4000, // 用户名或者密码不匹配

        DEPENDENT_NOT_EXIST = 4001,  // 依赖的对象不存在

        DATA_EXIST = 4002,  // 附加的数据已经存在
        
        DEVICE_BIND_ERROR = 4003,  // 设备绑定已有人员

        ACCOUNT_HAS_EXPIRED = 4004, // 账户已过期
        
        ACCOUNT_HAS_FORZEN = 4005, //账户已被冻结

        DATA_VALID_FAIL = 5000 // 数据校验不通过
    }
}
