/*
 * Calls PortalAPI's CommonGate and CommonReader directly, with no form in between. Each test
 * connects by a name looked up in the config file, drives a command or feeds the device a scripted
 * line through Device.Type, and waits for the matching event or reply. Events can arrive while the
 * test thread is waiting, so the collections they fill are locked and read through Wait, which
 * gives up after five seconds. Tests that change shared state restore it in finally: the module
 * type, default parameters, the config path, a stopped reader or an event subscription. This keeps
 * "Client1" and the two bare readers usable for later tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using PortalAPI;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using Xunit;

namespace PortalTests
{
    // PortalAPI as a caller uses it, against the gate stand-in and the bare reader stand-ins
    public class LibraryTests
    {
        static byte[] B(string hex) { return Util.ConvertHexStringToByteArray(hex); }

        static string H(byte[] b) { return Util.ConvertByteArrayToHexString(b); }

        /// <summary>
        /// Builds a select block: four leading bytes, then the EPC's bytes. The last of the four
        /// leading bytes is the EPC's length in bits, at four bits per hex digit. A 24-digit EPC
        /// gives 96. The byte cast holds only for EPCs of at most 63 hex digits.
        /// </summary>
        static byte[] Sel(string epc) { return new byte[] { 1, 0, 0x20, (byte)(epc.Length * 4) }.Concat(B(epc)).ToArray(); }

        /// <summary>
        /// Returns false instead of throwing when the condition is still unmet after five seconds,
        /// so callers wrap it in Assert.True.
        /// </summary>
        static bool Wait(Func<bool> until) { return SpinWait.SpinUntil(until, 5000); }

        /// <summary>
        /// Puts the command's errStr into the failure message, so a refused command shows why it
        /// was refused.
        /// </summary>
        static void Ok(bool done, string err) { Assert.True(done, err); }

        static CommonGate Gate()
        {
            Device.Start();
            // The name is resolved through the config file. "Client1" is the entry the default
            // file holds.
            CommonGate g = new CommonGate("Client1");
            Assert.True(g.Connect());
            return g;
        }

        // Every frame the gate sends on its own reaches its event
        [Fact]
        public void GateFramesReachTheirEvents()
        {
            CommonGate g = Gate();
            try
            {
                var got = new Dictionary<string, object>();
                // Handlers write while the test thread polls, so both sides take the same lock on
                // the dictionary. A later frame of the same kind overwrites the earlier value
                // under its key.
                Action<string, object> put = (k, v) => { lock (got) got[k] = v; };
                // Waits for a key to be filled and returns its value. The key itself is the
                // failure message, so a missing event is named.
                Func<string, object> at = k => { object v = null; Assert.True(Wait(() => { lock (got) return got.TryGetValue(k, out v); }), k); return v; };
                g.OnRxdIrTriggerState += (n, s) => put("ir", s);
                g.OnRxdInOutState += (n, s) => put("inout", s);
                g.OnTriggerRxdDataState += (n, s) => put("trigger", s);
                g.OnTagDataReceived += (n, t) => put("tag", t);
                g.OnRxdGpiTriggerState += (n, s) => put("gpi", s);
                g.OnAlarmInfoReceived += (n, s) => put("alarm", s);
                g.OnGateBuffTagDataReceived += (n, t) => put("buf", t);
                // The callback event records the reader name and not its argument. The check below
                // expects "Client1" after the "angleend" line.
                g.OnCallBackEvent += (n, a) => put("angleend", n);
                // Each line makes the device send one frame. "heartbeat" raises no event here; it
                // is checked later through LinkConfirm. No line asks for tags: the tag event is
                // expected while "trigger 1 start" is in effect.
                foreach (string line in new[] { "ir 1 0 0 0 0 0 0 1", "inout in", "trigger 1 start", "gpi 2 1 1", "alarm door 3", "buf", "angleend", "heartbeat" })
                    Device.Type(line);
                // The eight values of the "ir" line map to keys 1 through 8. "1 0 0 0 0 0 0 1"
                // gives key 1 true, key 2 false and key 8 true.
                var ir = (Dictionary<byte, bool>)at("ir");
                Assert.True(ir[1] && !ir[2] && ir[8]);
                var io = (Gate_InOutStateParameter)at("inout");
                Assert.True(io.State == 0x10 && io.In > 0);
                var tr = (Gate_TriggerRxdDataStateParameter)at("trigger");
                Assert.True(tr.Channel == 1 && tr.IsStart);
                Assert.Contains(H(((RxdTagData)at("tag")).EPC), Device.Epcs);
                var gpi = (Gate_GpiTriggerStateParameter)at("gpi");
                Assert.True(gpi.Port == 2 && gpi.Trigger == 1 && gpi.Level == 1);
                Assert.Equal("door 3", at("alarm"));
                Gate_RxdBuffData buf = (Gate_RxdBuffData)at("buf");
                Assert.Equal(Device.Epcs[0], H(buf.EPC));
                Assert.Equal(Device.Tid, H(buf.TID));
                Assert.Equal("Client1", at("angleend"));
                // Ends the trigger started above so tags stop flowing before the link check and
                // the disconnect.
                Device.Type("trigger 1 stop");
                string err;
                Thread.Sleep(300);
                Assert.True(g.Gate_Ctrb_LinkConfirm(out err));     // the heartbeat was answered and the link lives
            }
            finally { g.Disconnect(); }
        }

        // The commands no screen reaches, each answering with an empty errStr
        [Fact]
        public void GateCommandsNoScreenReaches()
        {
            CommonGate g = Gate();
            string err;
            try
            {
                // Each setter is followed by its getter, so the test checks the round trip and not
                // just the acceptance.
                Ok(g.Gate_Ctrb_SetMac(B("0A1B2C3D4E60"), out err), err);
                Assert.Equal("0A1B2C3D4E60", H(g.Gate_Ctrb_GetMac(out err)));
                Ok(g.Gate_Ctrb_LinkConfirm(out err), err);
                Ok(g.Gate_SetGpiTrigger(new Gate_GpiTriggerParameter { Port = 1, Start = 2, Stop = 3, Delay = 40 }, out err), err);
                Gate_GpiTriggerParameter gt = g.Gate_GetGpiTrigger(1, out err);
                Assert.Equal("2 3 40", gt.Start + " " + gt.Stop + " " + gt.Delay);
                var power = g.Gate_GetPowerList(out err);
                // The power list is nested: reader, then antenna, then power. Only the first
                // antenna of the first reader is raised to 25, and the changed list is written
                // back whole.
                power.First().Value[power.First().Value.Keys.First()] = 25;
                Ok(g.Gate_SetPowerList(power, out err), err);
                Assert.Equal(25, g.Gate_GetPowerList(out err).First().Value.First().Value);
                byte[] wr = g.Gate_GetWorkReader(out err);
                // Only byte 2 of the work-reader array is changed, and only that byte is checked
                // after the write.
                wr[2] = 1;
                Ok(g.Gate_SetWorkReader(wr, out err), err);
                Assert.Equal(1, g.Gate_GetWorkReader(out err)[2]);
                Ok(g.SetAlarmInfo(new AlarmInfoParameter { ReadCount = 4, AlarmHoldTime = 500, MidAlarm = true }, out err), err);
                AlarmInfoParameter ai = g.GetAlarmInfo(out err);
                Assert.Equal("4 500 True", ai.ReadCount + " " + ai.AlarmHoldTime + " " + ai.MidAlarm);
                Ok(g.SetDeviceID(B("00000007"), out err), err);
                Assert.Equal("00000007", H(g.GetDeviceID(out err)));
                Ok(g.SetDeviceInfo(new DeviceInfoParameter { WarehouseCode = "仓库A", DeviceModel = "GD-2", EmpCode = "E7" }, out err), err);
                DeviceInfoParameter di = g.GetDeviceInfo(out err);
                Assert.Equal("仓库A GD-2 E7", di.WarehouseCode + " " + di.DeviceModel + " " + di.EmpCode);
                // Mode_NULL + 1 is simply the enum value after Mode_NULL. It is compared as text,
                // so the check holds whatever that member is named.
                Ok(g.SetFilterParameter(new FilterParameter { filterMode = FilterMode.Mode_NULL + 1, rssi = -60, filterStr = "E200" }, out err), err);
                FilterParameter fp = g.GetFilterParameter(out err);
                Assert.Equal((FilterMode.Mode_NULL + 1) + " -60 E200", fp.filterMode + " " + fp.rssi + " " + fp.filterStr);
                // Eight bytes are written but only the first two are compared, as four hex digits.
                Ok(g.SetHWversion(B("0203000000000000"), out err), err);
                Assert.Equal("0203", H(g.GetHWversion(out err)).Substring(0, 4));
                int ends = 0;
                g.OnCallBackEvent += (n, a) => Interlocked.Increment(ref ends);
                Ok(g.SwitchAngle(1, out err), err);
                // Exactly one callback must arrive for the single switch. Interlocked keeps the
                // count exact if the event comes from another thread.
                Assert.True(Wait(() => ends == 1));
                var tags = new List<RxdTagData>();
                // This handler stays subscribed for the rest of the test; the later TID handler is
                // added beside it, not in its place.
                g.OnTagDataReceived += (n, t) => { lock (tags) tags.Add(t); };
                Ok(g.SmartContainer_Inventory(0xFFFF, 1, out err), err);
                Assert.True(Wait(() => { lock (tags) return tags.Count >= 3; }));
                Ok(g.SmartContainer_StopInventory(out err), err);
                Assert.Equal("", err);
                // Changing the module type does not change the connection's protocol by itself, so
                // the gate is connected again to pick up LRP.
                Ok(g.Gate_Ctrb_SetModuleType(ProtocolVersion.LRP, out err), err);
                Assert.True(g.Connect());       // ReadTag and EpcMatch go to an LRP module
                var tids = new List<byte[]>();
                g.OnTagDataReceived += (n, t) => { if (t.TID != null) lock (tids) tids.Add(t.TID); };
                Ok(g.ScanTID(1, true, 4, out err), err);    // 4 words of TID, as asked
                Assert.True(Wait(() => { lock (tids) return tids.Count > 0; }));
                Ok(g.Gate_StopInventory(out err), err);
                Thread.Sleep(300);
                // The pause lets late frames arrive first, so tags reported after the stop are
                // checked too. Four words at two bytes each make each TID 8 bytes.
                lock (tids) Assert.All(tids, t => Assert.Equal(8, t.Length));
                Ok(g.EpcMatch(B(Device.Epcs[0]), 1, out err), err);
                RxdTagData rt = g.ReadTag(new ReadTagParameter { MemoryBank = MemoryBank.TIDMemory, MemoryBankLen = 6 }, out err);
                // The read result may carry the TID bank in TID or in UserData, so either field is
                // accepted.
                Assert.Equal(Device.Tid, H(rt.TID ?? rt.UserData));
                Assert.Equal("", err);
            }
            finally
            {
                // Resets the gate's parameters and its module type to CRP so later tests start
                // from the defaults changed above.
                g.Gate_Ctrb_DefaultParam(out err);
                g.Gate_Ctrb_SetModuleType(ProtocolVersion.CRP, out err);
                g.Disconnect();
            }
        }

        // A bare CRP reader and a bare LRP reader, named in the config file with their protocol
        [Theory]
        [InlineData("CrpReader")]
        [InlineData("LrpReader")]
        public void ReaderConnectsScansAndWorksOnTags(string name)
        {
            Device.Start();
            // Starts the named bare reader. Device.Start alone does not make it answer, and
            // finally restarts it because the test stops it near the end.
            Device.Run(name);
            CommonReader r = new CommonReader(name);
            string err;
            var tags = new List<RxdTagData>();
            string broken = null;
            r.OnTagDataReceived += (n, t) => { lock (tags) tags.Add(t); };
            // OnBrokenNetwork reports the reader's name; the test waits for it after stopping the
            // reader.
            r.OnBrokenNetwork += (n, e) => broken = n;
            Ok(r.Connect(out err), err);
            try
            {
                // The config entries name their protocol, so Protocol must match the entry without
                // any probing.
                Assert.Equal(name == "CrpReader" ? ProtocolVersion.CRP : ProtocolVersion.LRP, r.Protocol);
                Dictionary<byte, byte> power = r.GetPowerList(out err);
                power[power.Keys.First()] = 20;
                Ok(r.SetPowerList(power, out err), err);
                Assert.Equal(20, r.GetPowerList(out err)[power.Keys.First()]);
                Assert.True(r.ScanEPC(1, false, out err));      // one round
                // Three distinct EPCs must be seen; one round may report the same tag more than
                // once, hence Distinct.
                Assert.True(Wait(() => { lock (tags) return tags.Select(t => H(t.EPC)).Distinct().Count() == 3; }));
                Ok(r.Stop(out err), err);
                lock (tags) tags.Clear();
                // Four TID words make 16 hex digits, so each TID is compared with the first 16
                // digits of Device.Tid.
                Assert.True(r.ScanTID(1, false, 4, out err));   // 4 words of TID, as asked
                Assert.True(Wait(() => { lock (tags) return tags.Any(t => t.TID != null && H(t.TID) == Device.Tid.Substring(0, 16)); }));
                // kill the first tag, then work on the second: the select block picks it out of the two left
                Ok(r.KillTag(new KillTagParameter { SelectTagParameter = Sel(Device.Epcs[0]) }, out err), err);
                WriteTagParameter w = new WriteTagParameter { MemoryBank = MemoryBank.UserMemory, WriteData = B("CAFE"), SelectTagParameter = Sel(Device.Epcs[1]) };
                Ok(r.WriteTag(w, out err), err);
                // The same select block is reused so the lock hits the tag just written. After the
                // lock, writing BEEF must fail and the read must still show CAFE.
                Ok(r.LockTag(new LockTagParameter { LockMemory = LockMemory.User, LockType = LockType.Lock, SelectTagParameter = w.SelectTagParameter }, out err), err);
                w.WriteData = B("BEEF");
                Assert.False(r.WriteTag(w, out err));
                RxdTagData rt = r.ReadTag(new ReadTagParameter { MemoryBank = MemoryBank.UserMemory, MemoryBankLen = 1, SelectTagParameter = w.SelectTagParameter }, out err);
                Assert.Equal(Device.Epcs[1] + " CAFE", H(rt.EPC) + " " + H(rt.UserData));
                // Stopping the reader drops its connection, which must raise OnBrokenNetwork
                // carrying this reader's name.
                Device.Stop(name);
                Assert.True(Wait(() => broken == name));
            }
            finally
            {
                r.Disconnect(out err);
                Device.Run(name);
            }
        }

        // Rules: with no protocol named, Connect tries CRP first, then LRP, and keeps the one that answered;
        // a reader name missing from the config file makes Connect fail with FFF21 and its text
        [Fact]
        public void ReaderProbesProtocolsInOrderAndMissingNameFails()
        {
            Device.Start();
            // A fresh temporary folder gives the test its own config file, so adding entries
            // leaves the shared file untouched.
            string dir = Path.Combine(Path.GetTempPath(), "t6-" + Guid.NewGuid().ToString("N")), err;
            Directory.CreateDirectory(dir);
            ErrInfo missing = null;
            // The handler keeps only the error for "t6-none". BaseReader.OnApiException is static,
            // so other readers' errors may also pass through it; it is removed in finally.
            ApiExceptionHandle h = (s, e) => { if (s == "t6-none") missing = e; };
            BaseReader.OnApiException += h;
            ConfigFile.SetPath(dir);
            try
            {
                ConfigFile cf = new ConfigFile();
                foreach (string n in new[] { "CrpReader", "LrpReader" })
                {
                    Device.Run(n);
                    // The protocol field says "Auto", so Connect has to probe. CRP and LRP
                    // connecting to their own readers show the probe settles on whichever answers.
                    cf.AddReaderItem(new ConfigFileItem("Auto " + n, "G", "TcpClient", "Auto", "127.0.0.1:" + Device.Ports[n]));
                }
                CommonReader crp = new CommonReader("Auto CrpReader"), lrp = new CommonReader("Auto LrpReader");
                Ok(crp.Connect(out err), err);
                Assert.Equal(ProtocolVersion.CRP, crp.Protocol);
                crp.Disconnect(out err);
                Ok(lrp.Connect(out err), err);
                Assert.Equal(ProtocolVersion.LRP, lrp.Protocol);
                lrp.Disconnect(out err);
                Assert.False(new PortalAPI.Protocol.CRP.Reader("t6-none").Connect(out err));
                // Only the text before the first colon is compared, so details after it may vary.
                Assert.Equal("FFF21 Connect failed", missing.ErrCode + " " + missing.ErrMsg.Split(':')[0]);
            }
            finally
            {
                // Points ConfigFile back at the normal folder. Otherwise later tests would look up
                // "Client1" in the deleted folder.
                ConfigFile.SetPath(APIPath.folderName);
                BaseReader.OnApiException -= h;
                Directory.Delete(dir, true);
            }
        }

        // The config file and its escaping rule: names with XML's special characters are stored escaped and found as given;
        // the tool's DemoConfigFile keeps its settings and scan parameters in the same file
        [Fact]
        public void ConfigFileAddsFindsModifiesAndRemovesEscapedNames()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t6-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            ConfigFile.SetPath(dir);
            try
            {
                // The name holds XML's special characters <, &, " and ' to test how they are
                // stored and found.
                const string name = "Gate <A&B> \"O'Neil\"";
                ConfigFile cf = new ConfigFile();
                // A config file created in an empty folder already holds the "Client1" entry.
                Assert.Equal("Client1", cf.FindReaderItem("Client1").ReaderName);
                cf.AddReaderItem(new ConfigFileItem(name, "G&1", "TcpClient", "LRP", "127.0.0.1:1"));
                ConfigFileItem item = new ConfigFile().FindReaderItem(name);
                Assert.True(item.ReaderName == name && item.ReaderGroup == "G&1" && item.Protocol == "LRP");
                item.ConnStr = "127.0.0.1:2";
                item.IsRs485 = true;
                item.Address = "3";
                // Renaming through ModifyReaderItem means the old name must disappear and the new
                // one must carry the changed fields.
                item.ReaderName = name + "'2";
                cf.ModifyReaderItem(name, item);
                Assert.Null(new ConfigFile().FindReaderItem(name));
                item = new ConfigFile().FindReaderItem(name + "'2");
                Assert.True(item.ConnStr == "127.0.0.1:2" && item.IsRs485 && item.Address == "3");
                // The raw file shows the name escaped twice. "<" is stored as "&lt;", and the XML
                // writer then escapes that ampersand, giving "&amp;lt;". "&" ends up as
                // "&amp;amp;" the same way. The lookups above still use the plain name.
                Assert.Contains("Name=\"Gate &amp;lt;A&amp;amp;B", File.ReadAllText(Path.Combine(dir, "PortalConfigFile.xml")));
                cf.RemoveReaderItem(name + "'2");
                Assert.Null(new ConfigFile().FindReaderItem(name + "'2"));

                PortalDemo.DemoConfigFile demo = new PortalDemo.DemoConfigFile();
                demo.IsBeep = true;
                demo.SetScanParameterNode("Client1", new PortalDemo.ScanParameterNode { Antenna = "3", IsLoop = "1", Q = "4", TidParam = "0006" });
                demo = new PortalDemo.DemoConfigFile();
                // Only IsBeep was set. IsSingleReader and CurrentReaderName "Client1" are what a
                // new file holds, and they survive rereading along with the scan node.
                Assert.True(demo.IsBeep && demo.IsSingleReader && demo.CurrentReaderName == "Client1");
                Assert.Equal(new[] { "Client1" }, demo.GetReadNames());
                PortalDemo.ScanParameterNode sp = demo.GetScanParameterNode("Client1");
                // UserDataParam was never set, so it reads back as an empty string and not null.
                Assert.True(sp.Antenna == "3" && sp.Q == "4" && sp.TidParam == "0006" && sp.UserDataParam == "");
            }
            finally
            {
                ConfigFile.SetPath(APIPath.folderName);
                Directory.Delete(dir, true);
            }
        }
    }
}
