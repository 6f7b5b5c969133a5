/*
 * Works out the directory of the running assembly once, when the type initializes, and exposes it
 * as a static read-only string; the private constructor stops instances.
 */
using System;
using System.Net.Mail;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.OleDb;

namespace PortalAPI
{
    public class APIPath
    {
        private APIPath() { }
        private static string getPath()
        {
            string nowFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            PlatformID p = System.Environment.OSVersion.Platform;
            // On Windows CE the directory of the raw CodeBase string is used as is; elsewhere
            // CodeBase is parsed as a Uri so LocalPath gives a file-system path.
            if (p == PlatformID.WinCE)
                return nowFolder;
            else
                return System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
        }

        public static readonly string folderName = getPath();
    }
}
