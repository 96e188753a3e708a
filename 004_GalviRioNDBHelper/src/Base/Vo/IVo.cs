namespace GalviRio.NDBHelper.Base.Vo {
    public interface IVo<T> {
        Code Code { get;set;}

        T Data { get;set;}

        string Href { get;set;}

        string Msg { get;set;}

        bool IsSuccess();
    }

    /// <summary>
    /// Order matters: SUCCESS is value 0 and so is the default for any unset Code.
    /// </summary>
    public enum Code {
        SUCCESS,//操作成功
        SYSTEM_ERROR,//系统错误
        INVALID_REQUEST_PARAMS,//请求参数不正确
        INVALID_OPERATION,//操作不正确
        NOT_FOUND,//请求数据不存在
        ALREADY_EXIST,//已经存在
        DATA_NOT_MODIFIED,//数据没有更改
        SEND_EMAIL_ERROR//邮件未发送
    }
}
