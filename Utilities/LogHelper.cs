/*
 * Appends timestamped lines to a per-day log file in a Log folder under the application's base
 * directory, with one shared lock so concurrent calls don't write at once.
 */
using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        /// <summary>
        /// 写一行信息到程序目录下 Log 文件夹的当日日志
        /// </summary>
        public static void Info(string message)
        {
            // The time is read once, so the file name and the line's timestamp always match; a
            // call at 23:59:59.9 goes into that day's file.
            DateTime now = DateTime.Now;
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            lock (locker)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, now.ToString("yyyy-MM-dd") + ".log"), now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
            }
        }
    }
}
