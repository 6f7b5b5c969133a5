/*
 * The library's log. Lines go to System.Diagnostics.Trace, so they appear only where the host
 * application adds a trace listener (for example a file). LogLevel picks what is written:
 * "DEBUG" writes everything, "INFO" drops Debug lines, "ERROR" keeps only Error lines.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace PortalAPI
{
    public static class Log
    {
        /// <summary>
        /// 日志级别: DEBUG, INFO 或 ERROR
        /// </summary>
        public static string LogLevel = "DEBUG";

        public static void Debug(string msg)
        {
            if (LogLevel == "DEBUG")
                write("DEBUG", msg);
        }

        public static void Info(string msg)
        {
            if (LogLevel == "DEBUG" || LogLevel == "INFO")
                write("INFO", msg);
        }

        public static void Error(string msg)
        {
            write("ERROR", msg);
        }

        private static void write(string flag, string msg)
        {
            try
            {
                Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + Thread.CurrentThread.ManagedThreadId + "] " + flag + " " + msg);
            }
            catch (Exception)
            {
            }
        }
    }
}
