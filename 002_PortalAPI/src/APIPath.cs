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
            if (p == PlatformID.WinCE)
                return nowFolder;
            else
                return nowFolder.Substring(6);
        }

        public static readonly string folderName = getPath();
    }
}
