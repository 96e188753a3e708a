#region


#endregion

namespace Welrato.Core.log4Net
{
    /// <summary>
    /// WriteLog matches on names only, so these numeric values carry no meaning in this helper.
    /// </summary>
    public enum LogLevel
    {
        Error = 0,
        Debug,
        Warning,
        Info
    }

    /// <summary>
    /// Member names are used as log4net logger names, so renaming a member changes which configured
    /// logger receives its messages.
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 消息日志
        /// </summary>
        InfoLog = 0,

        /// <summary>
        /// 错误日志
        /// </summary>
        ErrLog,

        /// <summary>
        /// 通讯日志
        /// </summary>
        CommLog,

        /// <summary>
        /// 警告日志
        /// </summary>
        WarningLog,

        /// <summary>
        /// 持久化服务接口日志
        /// </summary>
        PersistenceLog
    }
}
