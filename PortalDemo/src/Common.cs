/*
 * Holds process-wide state for the tool: the loaded config, one gate per configured reader, the
 * currently selected gate, connection and scan settings, and the shared tag tables. The static
 * constructor runs once on first use, copies the single-reader and beep flags from the config and
 * builds the gates. SysLog appends debug lines to a per-run file. MyBeep sounds a short tone off
 * the calling thread and skips calls that overlap a tone already playing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using PortalAPI.EntityClass;
using PortalAPI;

namespace PortalDemo
{
    public class Common
    {
        public static bool IsSingleReader = true;
        public static CommonGate Gate = null;
        public static Dictionary<string, CommonGate> Gates = new Dictionary<string, CommonGate>();
        public static DemoConfigFile DemoConfig = new DemoConfigFile();

        private static AsyncEventHandler asy;
        public const int MB_ICONEXCLAMATION = 48;

        [DllImport("user32.dll")]
        public static extern bool MessageBeep(uint uType);
        [DllImport("kernel32.dll")]
        private static extern int Beep(int dwFreq, int dwDuration);
        [DllImport("winmm.dll ")]
        private static extern int sndPlaySoundA(byte[] lpszSoundName, int uFlags);

        private const int SND_ASYNC = 1;
        private const int SND_MEMORY = 4;
        public static volatile bool IsBeep = false;

        public static object LockRxdTagData = new object();
        public static string epcFilter = "";

        /// <summary>
        /// All static field initialisers, DemoConfig among them, run before this body, so the
        /// config file is already loaded here.
        /// </summary>
        static Common()
        {
            IsSingleReader = DemoConfig.IsSingleReader;
            IsBeep = DemoConfig.IsBeep;
            string curReadName = DemoConfig.CurrentReaderName;
            // Every Client name gets a gate keyed by its GateName; Gate stays null when no name
            // matches CurrentReaderName, and a repeated key makes Dictionary.Add throw, which
            // fails initialisation of Common.
            foreach (string readername in DemoConfig.GetReadNames())
            {
                CommonGate gate = new CommonGate(readername);
                Gates.Add(gate.GateName, gate);
                if (curReadName == readername)
                {
                    Gate = gate;
                }
            }
            // Binding beep to the delegate lets MyBeep start it on a thread-pool thread through
            // BeginInvoke.
            asy = beep;

        }
        
        //以下心跳使用
        public static bool heartbeatEnable = false;
        public static string serverIP = "203.0.113.10";
        public static ushort serverPort = 18080;
        public static int deviceCode = 123456;
        public static int heartbeatInterval = 120 * 1000;//两分钟

        public static string httpurl = "http://203.0.113.2:8080/store-redirect/HttpDataServlet";
        //报警
        public static bool onlineAlarm = true;
        //是否长连接
        public static bool isLongConnect = true;
        //是否把数据发送服务器
        public static bool copy2Server = false;
        //EAS模式
        public static byte easMode = 0x01;
        //EasParameter
        public static EasParameter easParam = new EasParameter();

        public static bool deviceConnected = false;
        public static TcpService tcpService = new TcpService();
        public static TcpClient tcpClient = new TcpClient();

        public static InventoryPortsParameter inventoryParam;

        public static Dictionary<UInt64, TagInfo> tagInfoDic = new Dictionary<ulong, TagInfo>();
        public static List<string> historyRecord = new List<string>();

        public static bool MisreportProc = false;

        public static byte irenable = 0;
        public static SystemModeParameter sysmode;
        public static string logfile = "";
        /// <summary>
        /// Set once per run, so every named log written during one run goes to the same file.
        /// </summary>
        public static string time = System.DateTime.Now.ToString("MMddHHmmss");
        /// <summary>
        /// Appends to the path that the two-argument overload last stored; nothing is written
        /// unless Log.LogLevel is exactly "DEBUG", and any I/O error is swallowed.
        /// </summary>
        public static void SysLog(string logStr)
        {
            if (Log.LogLevel != "DEBUG")
                return;
            try
            {
                using (StreamWriter fs = new StreamWriter(logfile, true))
                {
                    fs.WriteLine(DateTime.Now.ToString() + "\t" + logStr);
                }
            }
            catch (Exception) { }
        }
        public static void SysLog(string name, string logStr)
        {
            if (Log.LogLevel != "DEBUG")
                return;

            try
            {
                // Rebuilds the path on each call from the startup folder, "syslog", the name and
                // the fixed run stamp, then stores it so the one-argument overload writes to the
                // same file.
                logfile = System.Windows.Forms.Application.StartupPath + "\\syslog" + name + time + ".txt";
                using (StreamWriter fs = new StreamWriter(logfile, true))
                {
                    fs.WriteLine(DateTime.Now.ToString() + "\t" + logStr);
                }
            }
            catch (Exception) { }
        }

        public delegate void AsyncEventHandler();

        public static volatile bool isConsoleBeep = true;
        public static volatile bool isWinBeep = false;

        /// <summary>
        /// Returns at once; the tone plays asynchronously through the delegate bound in the static
        /// constructor.
        /// </summary>
        public static void MyBeep()
        {
            asy.BeginInvoke(null, null);
        }
        private static void beep()
        {
            // isConsoleBeep works as a busy flag: a call that arrives during a tone and its 10 ms
            // pause returns silently, so bursts of reads drop beeps instead of queueing them.
            if (isConsoleBeep)
            {
                isConsoleBeep = false;

                Console.Beep(4500, 1);
                System.Threading.Thread.Sleep(10);

                isConsoleBeep = true;
            }
        }
    }
}
