/*
 * Static helper that writes messages through log4net. Each public write method passes a level to
 * WriteLog. WriteLog maps that level to a LogType and calls Init, which looks up the logger named
 * after that LogType. The chosen logger is stored in the shared static m_Log and then written to,
 * so each write first replaces whatever logger an earlier Init call selected.
 */
#region

using log4net;

#endregion

namespace Welrato.Core.log4Net
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class Log4netHelper
    {
        /// <summary>
        /// 日志变量
        /// </summary>
        private static ILog m_Log;

        /// <summary>
        /// Looks up the logger named after the enum member, so LogType.ErrLog selects the logger
        /// "ErrLog". The result replaces m_Log for every caller.
        /// </summary>
        public static void Init(LogType _LogType)
        {
            m_Log = LogManager.GetLogger(_LogType.ToString());
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message">错误消息</param>
        public static void Error(string message)
        {
            WriteLog(LogLevel.Error, message);
        }

        /// <summary>
        /// 写警告信息
        /// </summary>
        /// <param name="message">警告信息</param>
        public static void Warning(string message)
        {
            WriteLog(LogLevel.Warning, message);
        }

        /// <summary>
        /// 写信息日志
        /// </summary>
        /// <param name="message">信息内容</param>
        public static void Info(string message)
        {
            WriteLog(LogLevel.Info, message);
        }

        /// <summary>
        /// 写调试日志
        /// </summary>
        /// <param name="message">消息内容</param>
        public static void Debug(string message)
        {
            WriteLog(LogLevel.Debug, message);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="logLevel">日志类型</param>
        /// <param name="message">日志内容</param>
        private static void WriteLog(LogLevel logLevel, string message)
        {
            // Each level is paired with its own logger name. Debug maps to CommLog, not to a
            // debug-named logger. A LogLevel value outside these four cases writes nothing.
            switch (logLevel)
            {
                case LogLevel.Debug:
                    // Init has to run before the write so that m_Log points at the logger matching
                    // this level.
                    Init(LogType.CommLog);
                    m_Log.Debug(message);
                    break;
                case LogLevel.Error:
                    Init(LogType.ErrLog);
                    m_Log.Error(message);
                    break;

                case LogLevel.Info:
                    Init(LogType.InfoLog);
                    m_Log.Info(message);
                    break;

                case LogLevel.Warning:
                    Init(LogType.WarningLog);
                    m_Log.Warn(message);
                    break;
            }
        }
    }
}
