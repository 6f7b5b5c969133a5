using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace PortalTests
{
    // Starts the gate stand-in (stubs/GateDevice) on 127.0.0.1 once per test run, and the bare CRP and
    // LRP reader stand-ins on demand, and writes PortalConfigFile.xml beside PortalAPI.dll so that the
    // tool's "Client1" and the readers "CrpReader"/"LrpReader" point at them. Call Start() before the
    // first use of the tool's Common class, which reads that file once.
    static class Device
    {
        public static readonly string[] Epcs = { "E2000017220A012345678901", "E2000017220A012345678902", "300833B2DDD9014000000003" };
        public static readonly string Tid = "E28011052000772DA95A0089";
        public static readonly string UserData = "11223344";
        public static readonly Dictionary<string, int> Ports = new Dictionary<string, int>();
        static readonly Dictionary<string, Process> running = new Dictionary<string, Process>();
        static readonly object sync = new object();

        public static string Folder { get { return PortalAPI.APIPath.folderName; } }

        public static string Config { get { return Path.Combine(Folder, "PortalConfigFile.xml"); } }

        public static string TagsFile { get { return Path.Combine(Folder, "tags.txt"); } }

        public static void Start()
        {
            lock (sync)
            {
                if (Ports.Count > 0) return;
                foreach (string name in new[] { "Client1", "CrpReader", "LrpReader" })
                    Ports[name] = FreePort();
                File.WriteAllLines(TagsFile, new[] { Epcs[0] + " " + Tid + " " + UserData, Epcs[1], Epcs[2] });
                File.WriteAllText(Config, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n"
                    + "<Terminals IsSingleReader=\"true\" CurrentReaderName=\"Client1\" IsBeep=\"False\">\n"
                    + Client("Client1", "CRP") + Client("CrpReader", "CRP") + Client("LrpReader", "LRP")
                    + "</Terminals>\n");
                AppDomain.CurrentDomain.DomainUnload += (s, e) => { foreach (Process p in running.Values) Stop(p); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => { foreach (Process p in running.Values) Stop(p); };
                Run("Client1");
            }
        }

        static string Client(string name, string protocol)
        {
            return "  <Client Name=\"" + name + "\" Group=\"Group1\">\n    <Port Type=\"TcpClient\" Protocol=\"" + protocol
                + "\">127.0.0.1:" + Ports[name] + "</Port>\n  </Client>\n";
        }

        // Starts (or restarts) the stand-in behind a config entry: the gate for Client1, a bare reader otherwise.
        public static Process Run(string name)
        {
            lock (sync)
            {
                Process old;
                if (running.TryGetValue(name, out old)) Stop(old);
                string args = "\"" + Path.Combine(Folder, "GateDevice.exe") + "\" " + Ports[name] + " \"" + TagsFile + "\"";
                if (name == "CrpReader") args += " --reader CRP";
                if (name == "LrpReader") args += " --reader LRP";
                ProcessStartInfo si = new ProcessStartInfo("mono", args)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                };
                Process p = Process.Start(si);
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
                p.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
                running[name] = p;
                return p;
            }
        }

        // Types a line on the gate stand-in's console: it sends the frame the device sends on its own.
        public static void Type(string line)
        {
            running["Client1"].StandardInput.WriteLine(line);
            running["Client1"].StandardInput.Flush();
        }

        public static void Stop(string name)
        {
            lock (sync)
            {
                Process p;
                if (running.TryGetValue(name, out p)) { Stop(p); running.Remove(name); }
            }
        }

        static void Stop(Process p)
        {
            try { if (!p.HasExited) { p.Kill(); p.WaitForExit(5000); } }
            catch (InvalidOperationException) { }
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
