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
    /// business rules, 5000s validation.
    /// </summary>
    public enum Code
    {
        /// <summary>
        /// Zero is the only success value.
        /// </summary>
        SUCCESS = 0, // 成功

        Success = SUCCESS, // 成功

        OK = SUCCESS, // 成功

        OK_SUCCESS = SUCCESS, // 操作成功

        SUSSECC = SUCCESS, // 成功

        FIN_SUCCESS = SUCCESS, // 完成

        ADJUST_SUCCESS = SUCCESS, // 平差成功

        SUCCESS_HANDLE = SUCCESS, // 处理成功

        SUCCESS_MODIFY = SUCCESS, // 修改成功

        SYSTEM_ERROR = 1000, // 系统发生错误

        ERROR_SYSTEM = 1001, // 系统错误

        SYSTEM_EXCEPTION = 1002, // 系统异常

        EXCEPTION = 1003, // 发生异常

        EXCEPTION_HANDLE = 1004, // 处理时发生异常

        ExceptionError = 1005, // 异常错误

        CodeException = 1006, // 程序执行异常

        UNKNOW_EXCEPTION = 1007, // 未知异常

        ERROR = 1008, // 错误

        CURRENT_ERROR = 1009, // 当前操作出错

        DATABASEERROR = 1010, // 数据库错误

        DATABASE_ERROR = 1011, // 数据库操作错误

        SEND_EMAIL_ERROR = 1012, // 邮件未发送

        BAD_REQUEST = 2000, // 错误请求

        UNAUTHENTICATED_REQUEST = 2001, // 未认证请求

        UNAUTHORIZED_REQUEST = 2002, // 未授权请求

        INVALID_REQUEST_PARAMS = 2003, // 请求参数不正确

        INVALID_TOKEN = 2004, // TOKEN不合法或已过期

        QuestParamIsEmpty = 2005, // 请求参数为空

        PARAM_FMT_ERROR = 2006, // 参数格式错误

        WRONG_PARAMETER = 2007, // 参数错误

        FAIL_INVALID_PARAM = 2008, // 参数无效

        IDnull = 2009, // ID为空

        NOT_FOUND = 3000, // 资源不存在

        INVALID_OPERATION = 3001, // 不允许的操作

        NoData = 3002, // 没有数据

        NoDataFound = 3003, // 未找到数据

        ERROR_NODATA = 3004, // 数据不存在

        FAIL_NO_DATA = 3005, // 无数据，操作失败

        F_QUERRY_NONE = 3006, // 查询结果为空

        DataNotFoundInDatabase = 3007, // 数据库中未找到数据

        IS_NULL_HANDLE = 3008, // 处理对象为空

        NAME_PASSWORD_MISMATCH = 4000, // 用户名或者密码不匹配

        DEPENDENT_NOT_EXIST = 4001,  // 依赖的对象不存在

        DATA_EXIST = 4002,  // 附加的数据已经存在
        
        DEVICE_BIND_ERROR = 4003,  // 设备绑定已有人员

        ACCOUNT_HAS_EXPIRED = 4004, // 账户已过期
        
        ACCOUNT_HAS_FORZEN = 4005, //账户已被冻结

        LOGIN_USERNAME_INVALIE = 4006, // 用户名或密码不正确

        ALREADY_EXIST = 4007, // 已经存在

        ParameterExist = 4008, // 参数已经存在

        DATA_NOT_MODIFIED = 4009, // 数据没有更改

        WARNING = 4010, // 警告

        FAIL = 4011, // 操作失败

        Failture = 4012, // 操作失败

        FAIL_ADJUST = 4013, // 平差失败

        CalulateFailed = 4014, // 计算失败

        FAIL_SAVE = 4015, // 保存失败

        ADJ_RESULT_SAVE_ERR = 4016, // 平差结果保存出错

        DATA_VALID_FAIL = 5000, // 数据校验不通过

        DataError = 5001, // 数据错误

        DATAERROR = 5002, // 数据错误

        ErrorData = 5003 // 错误的数据
    }
}
