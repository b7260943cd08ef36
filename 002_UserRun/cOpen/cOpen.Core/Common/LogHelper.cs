using System;
using System.IO;

namespace cOpen.Common
{
    public static class LogHelper
    {
        private static readonly object sync = new object();

        /// <summary>
        /// Folder of the log files, one file per day named yyyy-MM-dd.log.
        /// </summary>
        public static string LogPath { get; } = Path.Combine(AppContext.BaseDirectory, "Log");

        /// <summary>
        /// Appends one time-stamped line to today's log file. A log that cannot be written is
        /// skipped, so a full disk or a locked file never stops the caller.
        /// </summary>
        public static void WriteLog(string message)
        {
            DateTime now = DateTime.Now;
            lock (sync)
            {
                try
                {
                    Directory.CreateDirectory(LogPath);
                    File.AppendAllText(Path.Combine(LogPath, now.ToString("yyyy-MM-dd") + ".log"),
                        now.ToString("HH:mm:ss.fff") + " " + message + Environment.NewLine);
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
