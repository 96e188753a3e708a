/*
 * Sends messages to one rolling log file per log name through a log4net repository of its own,
 * kept apart from the host program's configuration. CreateLog has to run for a name before that
 * name's messages reach a file: it attaches a size-rolling file appender named after the log and
 * stops the logger from passing events up the hierarchy. Log, LogInfo and LogError then look up
 * the same logger by name and write at Debug, Info or Error. The repository is static, so every
 * Logger instance shares the loggers and appenders that any of them created.
 */
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Layout.Pattern;
using log4net.Repository.Hierarchy;

namespace GalviRio.DataProcess.Log
{
    /// <summary>
    /// 日志记录类：每个日志名称写入自己的日志文件（由log4net写入）
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// 本类使用的log4net仓库，与宿主程序的日志配置分开
        /// </summary>
        private static readonly Hierarchy m_repository = CreateRepository();

        private static Hierarchy CreateRepository()
        {
            // Runs once, from the static field initializer; the repository takes the class's full
            // name.
            Hierarchy repository = (Hierarchy)LogManager.CreateRepository(typeof(Logger).FullName);
            repository.Configured = true;
            return repository;
        }

        /// <summary>
        /// 创建日志，同一日志名称只创建一次
        /// </summary>
        /// <param name="logName">日志名称</param>
        /// <param name="logPath">日志文件路径，或日志文件夹（文件名为“日志名称.log”）</param>
        /// <param name="appendToFile">是否追加到已有的日志文件</param>
        /// <param name="showFileType">每条日志中调用者源文件的输出方式</param>
        /// <param name="maxBackups">日志文件超过大小后保留的备份文件个数</param>
        public void CreateLog(string logName, string logPath, bool appendToFile, ShowFileType showFileType, int maxBackups)
        {
            // Locking makes the check for an existing appender and its addition one step, so two
            // threads creating the same log cannot both add an appender.
            lock (m_repository)
            {
                log4net.Repository.Hierarchy.Logger logger = (log4net.Repository.Hierarchy.Logger)m_repository.GetLogger(logName);
                // A second call for the same name returns here, so its path, append flag, pattern
                // and backup count are ignored.
                if (logger.GetAppender(logName) != null)
                {
                    return;
                }
                PatternLayout layout = new PatternLayout();
                // Registers the custom converter so that %filename prints only the caller's file
                // name, while %file in the second pattern prints the full path.
                layout.AddConverter("filename", typeof(FileNameConverter));
                switch (showFileType)
                {
                    case ShowFileType.filename:
                        layout.ConversionPattern = "%date [%thread] %-5level %filename(%line) - %message%newline";
                        break;
                    case ShowFileType.filepath:
                        layout.ConversionPattern = "%date [%thread] %-5level %file(%line) - %message%newline";
                        break;
                    default:
                        layout.ConversionPattern = "%date [%thread] %-5level - %message%newline";
                        break;
                }
                layout.ActivateOptions();

                RollingFileAppender appender = new RollingFileAppender();
                appender.Name = logName;
                // A path with an extension is used as the file itself; otherwise it is taken as a
                // folder, so logs and Calc give logs\Calc.log.
                appender.File = Path.HasExtension(logPath) ? logPath : Path.Combine(logPath, logName + ".log");
                appender.AppendToFile = appendToFile;
                appender.RollingStyle = RollingFileAppender.RollingMode.Size;
                appender.MaxSizeRollBackups = maxBackups;
                appender.Layout = layout;
                // The appender's settings take effect only after ActivateOptions.
                appender.ActivateOptions();

                logger.AddAppender(appender);
                logger.Level = Level.All;
                // All levels pass, and with additivity off, events go only to this appender and
                // not also to appenders higher in the hierarchy.
                logger.Additivity = false;
            }
        }

        /// <summary>
        /// 记录调试日志
        /// </summary>
        public void Log(string logName, string msg)
        {
            Write(logName, Level.Debug, msg);
        }

        /// <summary>
        /// 记录信息日志
        /// </summary>
        public void LogInfo(string logName, string msg)
        {
            Write(logName, Level.Info, msg);
        }

        /// <summary>
        /// 记录错误日志，有参数时msg为格式字符串
        /// </summary>
        public void LogError(string logName, string msg, params object[] args)
        {
            // string.Format runs only when arguments are given, so a message that holds braces but
            // has no arguments is written as it is.
            Write(logName, Level.Error, args.Length > 0 ? string.Format(msg, args) : msg);
        }

        /// <summary>
        /// A name that never went through CreateLog gets a logger without an appender of its own.
        /// </summary>
        private void Write(string logName, Level level, string msg)
        {
            // 以本类为调用边界，日志中的源文件和行号是调用者的
            m_repository.GetLogger(logName).Log(typeof(Logger), level, msg, null);
        }

        /// <summary>
        /// 输出调用者源文件的文件名（%filename）
        /// </summary>
        private sealed class FileNameConverter : PatternLayoutConverter
        {
            protected override void Convert(TextWriter writer, LoggingEvent loggingEvent)
            {
                // The file name comes from the event's location information, which belongs to the
                // caller beyond the boundary set in Write.
                writer.Write(Path.GetFileName(loggingEvent.LocationInformation.FileName));
            }
        }
    }
}
