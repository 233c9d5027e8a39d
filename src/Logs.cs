/*
 * Appends timestamped lines to daily text files in a logs folder under the application base
 * directory; Error goes through Info with an empty kind, so errors share the general daily file.
 */
using System;
using System.IO;

namespace S3UpdateTools
{
    /// <summary>
    /// 升级日志，写在工具目录的 logs 文件夹下。
    /// </summary>
    public static class Logs
    {
        /// <summary>
        /// Serializes folder creation and appends, so calls from different threads don't interleave
        /// their writes.
        /// </summary>
        static readonly object _lock = new object();

        /// <summary>
        /// kind 为 "" 时写入 logs\yyyyMMdd.txt，为 "SQL" 时写入 logs\SQLyyyyMMdd.txt。
        /// </summary>
        public static void Info(string message, string kind)
        {
            // The clock is read once, so the file name and the line's timestamp agree even across
            // midnight.
            DateTime now = DateTime.Now;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs");
            lock (_lock)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, kind + now.ToString("yyyyMMdd") + ".txt"),
                    now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
            }
        }

        /// <summary>
        /// 把信息和异常写入 logs\yyyyMMdd.txt。
        /// </summary>
        public static void Error(string message, Exception ex)
        {
            Info(message + Environment.NewLine + ex, "");
        }
    }
}
