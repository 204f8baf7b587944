// Replaces, for this program only, the framework's logging (ZENROVIA.Plover.Log): LogMessage
// and LogRecorder, which appends plain text lines to DataCompare.log in the program folder.
using System;
using System.IO;
using System.Text;

namespace ZENROVIA.Plover.Log
{
    public class LogMessage
    {
        public LogMessage(string content) : this(content, (Exception)null) { }

        public LogMessage(string content, Exception exception)
        {
            Content = content;
            Exception = exception;
        }

        /// <summary>An audit entry: who did which operation in which module.</summary>
        public LogMessage(string userId, string extra, string content, string operation, string module)
        {
            UserId = userId;
            Extra = extra;
            Content = content;
            Operation = operation;
            Module = module;
        }

        public string UserId { get; }
        /// <summary>The second argument of the audit constructor; the callers pass an empty string.</summary>
        public string Extra { get; }
        public string Content { get; }
        public string Operation { get; }
        public string Module { get; }
        public Exception Exception { get; }
    }

    public static class LogRecorder
    {
        private static readonly object Sync = new object();

        public static void WriteError(LogMessage message) { Write("ERROR", message); }
        public static void WriteDebug(LogMessage message) { Write("DEBUG", message); }
        public static void WriteInfo(LogMessage message) { Write("INFO", message); }

        private static void Write(string level, LogMessage m)
        {
            try
            {
                var line = new StringBuilder();
                line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")).Append(" [").Append(level).Append("] ");
                if (m != null)
                {
                    if (!string.IsNullOrEmpty(m.UserId)) line.Append("user=").Append(m.UserId).Append(' ');
                    if (!string.IsNullOrEmpty(m.Module)) line.Append("module=").Append(m.Module).Append(' ');
                    if (!string.IsNullOrEmpty(m.Operation)) line.Append("operation=").Append(m.Operation).Append(' ');
                    if (!string.IsNullOrEmpty(m.Extra)) line.Append(m.Extra).Append(' ');
                    line.Append(m.Content);
                    if (m.Exception != null) line.AppendLine().Append(m.Exception);
                }
                line.AppendLine();
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataCompare.log");
                lock (Sync)
                {
                    File.AppendAllText(path, line.ToString(), new UTF8Encoding(false));
                }
            }
            catch
            {
                // Logging must never break the program.
            }
        }
    }
}
