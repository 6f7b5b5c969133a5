/*
 * GateDevice: a stand-in for the RFID gate device (a gate controller with reader modules 1 and 2),
 * which no machine of this project has. It plays the device on 127.0.0.1 for PortalAPI's CommonGate
 * and CommonReader, and so for the tool, and prints "listening on 127.0.0.1:<port>" when ready:
 *
 *   mono GateDevice.exe [port (9090)] [tagsFile] [--reader CRP|LRP]
 *
 * It splits, names and builds frames with the library's own code (the Decode classes, the GRP/CRP/LRP
 * MessageType tables, the frame builders of the BaseMessage classes with CRCClass), so both ends agree
 * on the codes. A config command is answered with success and its body kept; the query of the same
 * name (XConfig/XQuery, CMD_SetX/CMD_GetX, Gpo/Gpi) answers with it, keyed by the query's first body
 * byte where it has one, or with a plain default, in the layout its ReceivedInfo parses. The reader
 * modules speak what Gate_CtrbModuleTypeConfig last set (CRP at first); each answers the CRP or LRP
 * frames that Gate_PassingMessages carries to its address, wrapped back the same way. With --reader
 * it plays one bare CRP or LRP reader instead.
 * The tags file is the field of tags, one a line: EPC hex [TID hex [user data hex]]. Inventories
 * report every live tag each 200 ms, writes change the tags in memory, a killed tag is gone.
 * A line on standard input sends a frame the gate sends on its own:
 *   ir <0|1> x 8, space-separated (ir 1 0 1 0 0 0 0 0) | inout in|out | trigger <channel> start|stop | gpi <port> <trigger> <level>
 *   alarm <text> | buf | angleend | heartbeat
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using PortalAPI.Core;
using PortalAPI.EntityClass;
using CRP = PortalAPI.Protocol.CRP;
using GRP = PortalAPI.Protocol.GRP;
using LRP = PortalAPI.Protocol.LRP;

namespace GateDevice
{
    // Frames built by the library's message classes from a code, an address and a body.
    class GrpFrame : GRP.BaseMessage
    {
        public GrpFrame(string name, byte addr, byte[] body) { msgType = GRP.MessageType.msgClass[name]; address = addr; msgBody = body; }
    }

    class CrpFrame : CRP.BaseMessage
    {
        public CrpFrame(uint type, byte[] body) { msgType = type; msgBody = body; }
    }

    class LrpFrame : LRP.BaseMessage
    {
        public LrpFrame(uint cmd, byte addr, byte[] body) { msgType = cmd; address = addr; msgBody = body; }
    }

    /// <summary>
    /// A tag of the field: banks 0 reserved (kill and access password), 1 EPC (CRC, PC, EPC), 2 TID,
    /// 3 user; the EPC is as long as the PC says.
    /// </summary>
    class Tag
    {
        public byte[][] Mem = new byte[4][];
        public byte[] Locks = new byte[5];
        public bool Killed;
        public byte[] Epc { get { return Program.Sub(Mem[1], 4, Mem[1][2] >> 3 << 1); } }
    }

    class Session
    {
        public readonly NetworkStream Stream;
        public readonly Dictionary<string, Inventory> Runs = new Dictionary<string, Inventory>();
        public Session(TcpClient c) { Stream = c.GetStream(); }
        public void Write(byte[] frame) { lock (Stream) try { Stream.Write(frame, 0, frame.Length); } catch (Exception) { } }
    }

    class Inventory { public volatile bool Stop; }

    /// <summary>Where a CRP or LRP frame came from: a bare reader's client, or module Addr of the gate.</summary>
    class Ctx
    {
        public Session S;
        public string Pre;
        public byte Type, Addr, GrpAddr;
        public bool Gate, Sent;
        public byte[] Frame(byte[] inner) { return Gate ? Program.Grp("Gate_PassingMessages", GrpAddr, Program.Cat(new byte[] { Type, Addr, 0, 0 }, inner)) : inner; }
        public void Send(byte[] inner) { Sent = true; S.Write(Frame(inner)); }
    }

    static class Program
    {
        static readonly object Lk = new object();
        static readonly byte[] None = new byte[0], Ok = { 0 };
        static readonly int[] InvTlv = { 0, -1, 2, 3, 3 }, OpTlv = { 0, -1, 4, 1, 2 };
        static readonly uint RxdTag = CRP.MessageType.msgClass["MsgRxdTagData"];
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), Started = DateTime.UtcNow;
        static readonly Dictionary<string, byte[]> store = new Dictionary<string, byte[]>();
        static readonly List<Tag> tags = new List<Tag>();
        static readonly List<KeyValuePair<string, byte>> tagList = new List<KeyValuePair<string, byte>>();
        static readonly List<Session> sessions = new List<Session>();
        static readonly Dictionary<string, uint> upNext = new Dictionary<string, uint>(), upDone = new Dictionary<string, uint>();
        static readonly HashSet<uint> beats = new HashSet<uint>();
        static string mode = "";
        static TimeSpan clock;
        static int buffered, lrpRound;
        static uint beat;

        // Replies to queries before anything was set, by topic (class name less Config/Query/Set/Get).
        static readonly Dictionary<string, string> Defaults = new Dictionary<string, string>
        {
            {"Gate_CtrbComParam", "0301"}, {"Gate_CtrbMac", "0A1B2C3D4E5F"}, {"Gate_CtrbModuleType", "01"},
            {"Gate_HWversion", "0100000000000000"}, {"Gate_WorkReader", "00010000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFF"},
            {"Gate_Eas", "0005"}, {"Gate_EasMaskMatch", "0100" + new string('0', 64)}, {"Gate_Gpi", "0100"},
            {"Gate_GpiTrigger", "0100000000"}, {"Gate_BufMode", "0200"}, {"Gate_ReaderClient", "02000000000000"},
            {"Gate_PeopleCount", new string('0', 26)}, {"Gate_TriggerInOut", new string('0', 16)}, {"Gate_InventoryMode", "0101000001"},
            {"Gate_PowerList", "01041E1E1E1E"}, {"Gate_Frequency", "010200000003"}, {"Gate_HeadcountEnable", "00"},
            {"Gate_InventoryPort", "0A01" + new string('0', 78)}, {"Gate_IrDelay", "00"}, {"Gate_IrEnable", "000000"},
            {"CMD_ActionDelay", "0000"}, {"CMD_AlarmInfo", new string('0', 36)}, {"CMD_Cascade", "00"},
            {"CMD_DeviceCode", "0447443031"}, {"CMD_EPCFilter", "00001F"}, {"CMD_HttpServer", "000000"},
            {"CMD_IrTriggerLevel", "00000000"}, {"CMD_LightMode", "0000"}, {"CMD_MqttServer", "00"},
            {"CMD_SystemMode", "000000"}, {"CMD_AngleDirection", "00"}, {"CMD_BeepLevel", "00"},
            {"CMD_DeviceID", "00000001"}, {"CMD_SerialNumber", "084744303030303031"},
            {"MsgComParam", "02"}, {"MsgRS485Param", "0102"}, {"MsgIpParam", "7F000001FFFFFF007F000001"},
            {"MsgPower", "011E021E031E041E"}, {"MsgFrequencyBand", "03"}, {"MsgFrequency", "01"},
            {"MsgEpcBasebandParameter", "01040000"}, {"MsgRfidCapability", "0021040004000102030001" + "01"},
            {"MsgGpi", "01000200"}, {"MsgAntenna", "01"},
            {"Power", "1E1E1E1E1E1E1E1E"}, {"Frequency", "020003"}, {"RfLinkProfile", "01"}, {"FastTid", "00"},
            {"IP", "7F000001FFFFFF007F000001"}, {"Gpi", "0100"}, {"WorkAntenna", "00"},
        };

        static void Main(string[] args)
        {
            int port = 9090;
            string tagsFile = null;
            for (int i = 0; i < args.Length; i++)
                if (args[i] == "--reader") mode = args[++i].ToUpperInvariant();
                else if (args[i].All(char.IsDigit)) port = int.Parse(args[i]);
                else tagsFile = args[i];
            if (tagsFile != null)
                foreach (string line in File.ReadAllLines(tagsFile))
                {
                    string[] p = line.Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length == 0 || p[0].StartsWith("#")) continue;
                    byte[] epc = H(p[0]);
                    Tag t = new Tag();
                    t.Mem[0] = new byte[8];
                    t.Mem[1] = Cat(new byte[] { 0, 0, (byte)(epc.Length / 2 << 3), 0 }, epc);
                    t.Mem[2] = p.Length > 1 ? H(p[1]) : None;
                    t.Mem[3] = p.Length > 2 ? H(p[2]) : None;
                    tags.Add(t);
                }
            Defaults["Gate_CtrbIP"] = "7F000001FFFFFF007F000001" + port.ToString("X4");
            Reset();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port + (mode == "" ? " (gate)" : " (bare " + mode + " reader)") + ", " + tags.Count + " tags");
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            string cmd;
            while ((cmd = Console.ReadLine()) != null)
                if (cmd.Trim() != "")
                    lock (Lk) Console.WriteLine(Command(cmd.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)));
            Thread.Sleep(Timeout.Infinite);
        }

        static void Serve(TcpClient c)
        {
            Session s = new Session(c);
            IProcess dec = mode == "CRP" ? new CRP.Decode() : mode == "LRP" ? (IProcess)new LRP.Decode() : new GRP.Decode();
            lock (Lk) sessions.Add(s);
            byte[] buf = new byte[4096];
            int n;
            try
            {
                while ((n = s.Stream.Read(buf, 0, buf.Length)) > 0)
                {
                    List<byte[]> frames;
                    dec.Parse(Sub(buf, 0, n), out frames);
                    foreach (byte[] f in frames)
                        lock (Lk)
                            try
                            {
                                if (mode == "") Grp(s, f);
                                else if (mode == "CRP") Crp(new Ctx { S = s, Pre = "r:" }, f);
                                else Lrp(new Ctx { S = s, Pre = "r:" }, f);
                            }
                            catch (Exception ex) { Console.Error.WriteLine("frame " + Hex(f) + ": " + ex.Message); }
                }
            }
            catch (IOException) { }
            lock (Lk) { sessions.Remove(s); Stop(s, ""); }
            c.Close();
        }

        static void Grp(Session s, byte[] f)
        {
            string name;
            if (!GRP.MessageType.msgType.TryGetValue(GRP.Decode.getRxMessageID(f), out name)) return;
            byte a = f[3];
            byte[] b = GRP.Decode.getRxMessageData(f) ?? None, r = Ok;
            if (name == "Gate_ManualInventory" && b.Length == 4) name = "Gate_SmartContainerInventory";
            switch (name)
            {
                case "Gate_CtrbLinkConfirm":    // the host's echo of our heartbeat gets no answer
                    if (beats.Remove(U(b, 0, 4))) return;
                    r = Cat(Ok, b);
                    break;
                case "Gate_CtrbVersionQuery": r = Cat(Ok, Ascii("GateDevice 1." + Done("app"))); break;
                case "Gate_GetBaseBandVersion": r = Cat(Ok, Ascii("GateDevice-BB 1." + Done("m" + b[0] + ":MsgBasebandUpgrade"))); break;
                // In this stub a restart only stops the running inventories and clears upgrade
                // progress, buffered records and pending heartbeats, then answers success. The TCP
                // sessions and every kept setting stay as they were, unlike a device that reboots,
                // whose connections end with the reboot.
                case "Gate_CtrbRestart": Restart(); break;
                case "Gate_CtrbDefaultParam": Reset(); break;
                case "Gate_CtrbUtcTimeConfig": clock = Epoch.AddTicks(U(b, 0, 4) * 10000000L + U(b, 4, 4) * 10) - DateTime.UtcNow; break;
                case "Gate_CtrbUtcTimeQuery": r = Cat(Ok, UtcBytes()); break;
                // Only the packet serial number is checked; the packet data is dropped and nothing
                // is written, unlike a device, which stores the image it receives. A finished
                // upgrade only raises the number in the version reply, so after one complete run
                // the version query reads GateDevice 1.1.
                case "Gate_CtrbUpdataApp": r = Cat(Ok, Sub(b, 0, 4), new[] { Upgrade("app", U(b, 0, 4)) }); break;
                case "Gate_PassingMessages":
                    Ctx x = new Ctx { S = s, Gate = true, GrpAddr = a, Type = b[0], Addr = b[1], Pre = "m" + b[1] + ":" };
                    if (b[0] == 1) Crp(x, Sub(b, 4));
                    else if (b[0] == 2) Lrp(x, Sub(b, 4));
                    if (!x.Sent) x.Send(None);
                    return;
                case "Gate_ManualInventory":
                    if (b[0] == 0) Stop(s, "grp");
                    else StartGrp(s, b);
                    return;
                case "Gate_SmartContainerInventory":
                    if (b[0] == 0) { Stop(s, "smart"); return; }
                    s.Write(Grp(name, a, Ok));
                    StartSmart(s, b);
                    return;
                case "Gate_RxdBufData":     // the host's receipt of a buffered record
                    buffered = Math.Max(0, buffered - 1);
                    return;
                case "Gate_IrEnableConfig":
                    r = Get("Gate_IrEnable", None);
                    Array.Copy(b, r, Math.Min(b.Length, r.Length));
                    Put("Gate_IrEnable", r);
                    r = Ok;
                    break;
                case "Gate_BufModeConfig":
                    Put("Gate_BufMode", b);
                    if (b[1] == 1) buffered = 0;
                    break;
                case "Gate_BufModeQuery": r = Cat(new byte[] { 0, (byte)(Get("Gate_BufMode", None)[0] == 1 ? 1 : 0) }, BE(buffered, 2)); break;
                case "Gate_PeopleCountConfig":  // [flag][inter 4][flag][in 4][flag][out 4][flag][display], flag 0 sets the field
                    r = Get("Gate_PeopleCount", None);
                    for (int i = 0; i < 4; i++)
                        if (b[i * 5] == 0) Array.Copy(b, i * 5 + 1, r, i * 4, i < 3 ? 4 : 1);
                    Put("Gate_PeopleCount", r);
                    r = Ok;
                    break;
                case "Gate_TriggerInOutConfig": // [set? 0][direction] per channel
                    r = Get("Gate_TriggerInOut", None);
                    if (r.Length < b.Length / 2) Array.Resize(ref r, b.Length / 2);
                    for (int i = 0; i < b.Length / 2; i++)
                        if (b[2 * i] == 0) r[i] = b[2 * i + 1];
                    Put("Gate_TriggerInOut", r);
                    r = Ok;
                    break;
                case "Gate_PowerListQuery": r = Cat(Ok, Sub(Get("Gate_PowerList", b), 2)); break;
                case "Gate_FrequencyQuery":     // list form [addr][band][auto][0][count][list], TEST/index/custom forms [addr][band][..][..][4 or 5 bytes]
                    byte[] c = Get("Gate_Frequency", b);
                    bool list = c[1] != 0xFF && c.Length == 5 + c[4];
                    r = Cat(new byte[] { 0, (byte)(list || c[1] == 0xFF ? 1 : 2), c[1] }, Sub(c, list ? 2 : 4));
                    break;
                case "CMD_DeviceInfoConfig":    // TLVs of the fields set; the query answers all ten
                    for (int i = 0; i + 1 < b.Length; i += 2 + b[i + 1]) store["CMD_DeviceInfo." + b[i]] = Sub(b, i + 2, b[i + 1]);
                    break;
                case "CMD_DeviceInfoQuery":
                    for (byte t = 1; t <= 10; t++)
                    {
                        byte[] v;
                        store.TryGetValue("CMD_DeviceInfo." + t, out v);
                        r = Cat(r, new[] { t, (byte)(v ?? None).Length }, v);
                    }
                    break;
                case "Gate_TagAdd": SetListed(Hex(Sub(b, 1, b[0])), b[b[0] + 2 + b[b[0] + 1]]); break;
                case "Gate_TagUpdate": SetListed(Hex(Sub(b, 2, b[1])), b[2 + b[1]]); break;
                case "Gate_TagDelete": tagList.RemoveAll(e => e.Key == Hex(Sub(b, 2, b[1]))); break;
                case "Gate_TagClean": tagList.Clear(); break;
                case "CMD_GetDeviceTaginfo":
                    if (b[0] == 1)                  // one tag, EPC as hex text: [1][status '0'/'1'][length][EPC], or failure
                    {
                        string epc = Encoding.ASCII.GetString(b, 2, b[1]).ToUpperInvariant();
                        int i = tagList.FindIndex(e => e.Key == epc);
                        r = i < 0 ? new byte[] { 1 } : Cat(new byte[] { 0, 1, (byte)(0x30 + tagList[i].Value), (byte)epc.Length }, Ascii(epc));
                        break;
                    }
                    List<KeyValuePair<string, byte>> rows = tagList.Where(e => b[1] == 0 || e.Value == b[1] - 1).ToList();
                    s.Write(Grp(name, a, Cat(new byte[] { 0, 0 }, BE(rows.Count, 4))));
                    foreach (KeyValuePair<string, byte> e in rows)
                        s.Write(Grp("CMD_DeviceTaginfo", 1, Cat(new byte[] { (byte)(0x30 + e.Value), (byte)e.Key.Length }, Ascii(e.Key))));
                    s.Write(Grp("CMD_DeviceTaginfo", 1, new byte[] { 0xFF, 0 }));
                    return;
                case "MsgWriteTag":
                case "MsgLockTag":
                case "MsgKillTag": r = new[] { TagOp(name, b, 5) }; break;
                // The return loss is not measured. It is 15 plus the first antenna number picked
                // by the body's mask, so a mask of 0x04 (antenna 3) gives 18 and a mask of 0
                // (antenna 1 by default) gives 16. A reader measures this value on the antenna.
                case "MsgSWRQuery": r = new byte[] { 0, (byte)(15 + Ants(1, U(b, 1, 4))[0][1]), 0, 3 }; break;   // calc type 3: return loss in dB
                case "CMD_SwitchAngle":
                    s.Write(Grp(name, a, Ok));
                    s.Write(Grp("CMD_SwitchAngleEnd", a, Ok));
                    return;
                default: r = Generic("", name, b, 0, true); break;
            }
            s.Write(Grp(name, a, r));
        }

        static void Crp(Ctx c, byte[] f)
        {
            uint type = new CRP.Decode().GetMessageType(f);
            string name;
            if (!CRP.MessageType.msgType.TryGetValue((ushort)type, out name)) return;
            byte[] b = CRP.Decode.getRxMessageData(f) ?? None, r = Ok;
            switch (name)
            {
                case "MsgReaderInfoQuery":
                    r = Cat(new byte[] { 0, 1, 0, (byte)Done(c.Pre + "MsgFirmwareUpgrade"), 0, 14 }, Ascii("GateDevice-CRP"), BE((long)(DateTime.UtcNow - Started).TotalSeconds, 4));
                    break;
                case "MsgTagInventory":         // [antennas][loop] + TLVs 01 select, 02 TID, 03 user data
                    c.Send(new CrpFrame(type, Ok).TransmitterData);
                    Dictionary<int, byte[]> p = Tlv(b, 2, InvTlv);
                    Run(c.S, "crp" + c.Addr, Ants(Math.Max(c.Addr, (byte)1), b[0]), b[1] == 1 ? -1 : 1, Opt(p, 1), (t, rd, ant, rssi) => c.Frame(
                        new CrpFrame(RxdTag, Cat(BE(t.Epc.Length, 2), t.Epc, Sub(t.Mem[1], 2, 2), new byte[] { (byte)ant, 1, RssiCode(rssi) }, TidUser(t, p))).TransmitterData));
                    return;
                case "MsgStop": Stop(c.S, "crp" + c.Addr); break;
                case "MsgReaderReset": Stop(c.S, "crp" + c.Addr); return;
                case "MsgEpcBasebandParameterConfig":   // [param][value] pairs into [rate][Q][session][flag]
                    r = Get(c.Pre + "MsgEpcBasebandParameter", None);
                    for (int i = 0; i + 1 < b.Length; i += 2)
                        if (b[i] >= 1 && b[i] <= 4) r[b[i] - 1] = b[i + 1];
                    Put(c.Pre + "MsgEpcBasebandParameter", r);
                    r = Ok;
                    break;
                case "MsgRS485ParamConfig": Put(c.Pre + "MsgRS485Param", new[] { b[0], b[2] }); break;
                case "MsgFrequencyConfig": Put(c.Pre + "MsgFrequency", Cat(Sub(b, 0, 1), Sub(b, 2))); break;  // [auto] or [0][1][count 2][list]
                case "MsgWriteTag":
                case "MsgLockTag":
                case "MsgKillTag": r = new[] { TagOp(name, b, 1) }; break;
                // These are the same fixed bytes whatever the body asks, where a reader measures
                // the standing-wave ratio on each antenna.
                case "MsgSWRQuery": r = new byte[] { 100, 12 }; break;
                case "MsgFirmwareUpgrade":
                case "MsgBasebandUpgrade": r = Cat(Sub(b, 0, 4), new[] { Upgrade(c.Pre + name, U(b, 0, 4)) }); break;
                case "MsgKeepAlive": r = b; break;
                default: r = Generic(c.Pre, name, b, 0, false); break;
            }
            c.Send(new CrpFrame(type, r).TransmitterData);
        }

        static void Lrp(Ctx c, byte[] f)
        {
            string name;
            if (!LRP.MessageType.msgType.TryGetValue(f[3], out name)) return;
            byte[] b = LRP.Decode.getRxMessageData(f), r, sel, pwd = b.Length >= 4 ? Sub(b, 0, 4) : null;
            byte wa = Get(c.Pre + "WorkAntenna", None)[0], res;
            store.TryGetValue(c.Pre + "Select", out sel);
            List<Tag> hit = new List<Tag>();
            switch (name)
            {
                case "RealTimeInventory":       // a round on the work antenna: [freq|antenna][PC][EPC][RSSI] per tag and [antenna][rate 2][reads 4],
                    // The 100 ms pause takes the place of the round's radio time. Then every live
                    // tag of the field is reported once, on the work antenna. On a reader, the
                    // round's length and which tags answer depend on the field.
                    Thread.Sleep(100);          // which ends the round (through the gate it comes first, as the reply)
                    List<Tag> field = tags.Where(t => !t.Killed).ToList();
                    r = new LrpFrame(f[3], f[2], Cat(new[] { wa }, BE(field.Count * 10, 2), BE(field.Count, 4))).TransmitterData;
                    if (c.Gate) c.Send(r);
                    lrpRound++;
                    for (int i = 0; i < field.Count; i++)
                        c.Send(new LrpFrame(f[3], f[2], Cat(new[] { (byte)(wa & 3) }, Sub(field[i].Mem[1], 2, 2), field[i].Epc,
                            new[] { (byte)(80 - (i * 7 + lrpRound * 3) % 30 | (wa >= 4 ? 0x80 : 0)) })).TransmitterData);
                    if (!c.Gate) c.Send(r);
                    return;
                case "EpcMatchConfig":          // [0][length][EPC] selects tags by EPC for the tag operations, [1] clears
                    store[c.Pre + "Select"] = b[0] == 0 ? Cat(new byte[] { 1, 0, 0x20, (byte)(b[1] * 8) }, Sub(b, 2, b[1])) : null;
                    r = new byte[] { 0x10 };
                    break;
                case "ReadTag":                 // [bank][word ptr][words][password]: one reply per tag (through the gate, which pairs one reply, one tag in turn)
                    pwd = b.Length >= 7 ? Sub(b, 3, 4) : null;
                    hit = tags.Where(t => !t.Killed && Match(t, sel) && Access(t, pwd)).ToList();
                    if (c.Gate && hit.Count > 1) hit = new List<Tag> { hit[lrpRound++ % hit.Count] };
                    foreach (Tag t in hit)
                    {
                        byte[] d = Sub(t.Mem[b[0] & 3], b[1] * 2, b[2] * 2);
                        c.Send(new LrpFrame(f[3], f[2], LrpTagReply(hit.Count, t, Cat(d, new byte[b[2] * 2 - d.Length]), (byte)(b[2] * 2), wa)).TransmitterData);
                    }
                    if (hit.Count > 0) return;
                    r = new byte[] { 1 };
                    break;
                case "WriteTag":                // [password][bank][word ptr][words][data]
                case "LockTag":                 // [password][5 - memory][type]
                case "KillTag":                 // [kill password]
                    res = Act(sel, name == "WriteTag" ? t => WriteMem(t, pwd, b[4], b[5], Sub(b, 7, b[6] * 2))
                        : name == "KillTag" ? t => Kill(t, pwd)
                        : (Func<Tag, byte>)(t => Lock(t, b.Length > 5 ? pwd : null, 5 - b[b.Length - 2], b[b.Length - 1])), hit);
                    if (c.Gate && hit.Count > 1) hit.RemoveRange(1, hit.Count - 1);
                    foreach (Tag t in hit) c.Send(new LrpFrame(f[3], f[2], LrpTagReply(hit.Count, t, None, 0x10, wa)).TransmitterData);
                    if (hit.Count > 0) return;
                    r = new[] { res };
                    break;
                // This is 15 plus the low three bits of the work antenna, not a measurement; work
                // antenna 2 gives 17.
                case "GetPortReturnLoss": r = new[] { (byte)(15 + (wa & 7)) }; break;
                case "GpiQuery": r = new[] { Get(c.Pre + "Gpi", new byte[] { 1 })[1], Get(c.Pre + "Gpi", new byte[] { 2 })[1] }; break;
                case "ResetReader": store.Remove(c.Pre + "Select"); return;
                default: r = Generic(c.Pre, name, b, 0x10, false); break;
            }
            c.Send(new LrpFrame(f[3], f[2], r).TransmitterData);
        }

        // LRP tag reply: [tags 2][data length][PC][EPC][CRC][data][data length or result][antenna][reads]
        static byte[] LrpTagReply(int count, Tag t, byte[] data, byte last, byte wa)
        {
            return Cat(BE(count, 2), new[] { (byte)(4 + t.Epc.Length + data.Length) }, Sub(t.Mem[1], 2, 2), t.Epc, Sub(t.Mem[1], 0, 2), data, new[] { last, (byte)(wa < 8 ? wa : 0), (byte)1 });
        }

        // Config: keep the body, answer success. Query: answer the body kept for its topic (and first body byte), or the default.
        static byte[] Generic(string pre, string name, byte[] b, byte ok, bool status)
        {
            string t = pre + Regex.Replace(name, "Config$|Query|SaveAnd|8Ant|(?<=_)[SG]et", "").Replace("Gpo", "Gpi");
            if (name.EndsWith("Config") || name.Contains("_Set")) { Put(t, b); return new[] { ok }; }
            if (!name.Contains("Query") && !name.Contains("_Get")) return new[] { ok };
            return status ? Cat(Ok, Get(t, b)) : Get(t, b);
        }

        static void Put(string t, byte[] v)
        {
            store[t] = v;
            if (v.Length > 0) store[t + "#" + v[0]] = v;
        }

        static byte[] Get(string t, byte[] q)
        {
            byte[] v;
            string d;
            if (store.TryGetValue(q.Length > 0 ? t + "#" + q[0] : t, out v) && v != null) return v;
            if (!Defaults.TryGetValue(t.Substring(t.IndexOf(':') + 1), out d)) return None;
            v = H(d);
            if (q.Length > 0 && v.Length > 0) v[0] = q[0];
            return v;
        }

        static void SetListed(string epc, byte status)
        {
            tagList.RemoveAll(e => e.Key == epc);
            tagList.Add(new KeyValuePair<string, byte>(epc, status));
        }

        static void Reset()     // factory state: settings, device tag list and the runtime state
        {
            Restart();
            store.Clear();
            tagList.Clear();
            for (byte r = 1; r <= 2; r++)
            {
                Put("Gate_TriggerFrame", Cat(new[] { (byte)(10 + r) }, new GRP.Gate_ManualInventory(true, new ScanTagParameter()).TransmitterData));
                Put("Gate_TriggerFrame", Cat(new[] { r }, new CRP.MsgTagInventory(new ScanTagParameter()).TransmitterData));
            }
        }

        static void Restart()   // inventories, upgrades under way, buffered records, heartbeats
        {
            foreach (Session s in sessions) Stop(s, "");
            upNext.Clear();
            buffered = 0;
            beats.Clear();
        }

        // Upgrade packets come in order from serial number 0; 0xFFFFFFFF ends the upgrade. 0 accepted, 1 out of order.
        static byte Upgrade(string key, uint sn)
        {
            uint next;
            upNext.TryGetValue(key, out next);
            if (sn == 0xFFFFFFFF)
            {
                if (next == 0) return 1;
                upNext[key] = 0;
                upDone[key] = Done(key) + 1;
                return 0;
            }
            if (sn != 0 && sn != next) return 1;
            upNext[key] = sn + 1;
            return 0;
        }

        static uint Done(string key)     // upgrades completed
        {
            uint n;
            upDone.TryGetValue(key, out n);
            return n;
        }

        // The (reader, antenna) pairs of the enabled readers, with the antennas of each reader's trigger frame
        // for the module type (for LRP the antenna bytes of the work-reader setting), antenna 1 if none.
        static List<int[]> GateTargets()
        {
            byte[] wr = Get("Gate_WorkReader", None);
            int mt = Get("Gate_CtrbModuleType", None)[0];
            List<int[]> to = new List<int[]>();
            for (int r = 1; r <= 2; r++)
            {
                if (wr.Length <= r || wr[r] != 1) continue;
                byte[] tf = Get("Gate_TriggerFrame", new[] { (byte)(mt == 6 ? 10 + r : r) });
                uint mask = mt == 6 && tf.Length > 10 ? U(tf, 7, 4) : mt == 1 && tf.Length > 6 ? tf[6] : 0u;
                for (int i = 0; mt == 2 && i < 8; i++)
                {
                    int j = (i < 4 ? 4 * r - 1 : 4 * r + 3) + i;
                    if (j < wr.Length && wr[j] < 8) mask |= 1u << wr[j];
                }
                to.AddRange(Ants(r, mask));
            }
            return to.Count > 0 ? to : Ants(1, 1);
        }

        static List<int[]> Ants(int reader, uint mask)
        {
            List<int[]> to = new List<int[]>();
            for (int i = 0; i < 32; i++)
                if ((mask >> i & 1) != 0) to.Add(new[] { reader, i + 1 });
            if (to.Count == 0) to.Add(new[] { reader, 1 });
            return to;
        }

        // Manual inventory: [start], or [start][antennas 4][loop] + TLVs 01 select, 02 TID, 03 user data, 04 reserved.
        static void StartGrp(Session s, byte[] b)
        {
            Dictionary<int, byte[]> p = Tlv(b, 6, InvTlv);
            Run(s, "grp", b.Length >= 6 ? Ants(1, U(b, 1, 4)) : GateTargets(), b.Length >= 6 && b[5] != 1 ? 1 : -1, Opt(p, 1), (t, rd, ant, rssi) =>
                Grp("Gate_RxdTagData", 1, Cat(BE(t.Epc.Length, 2), t.Epc, new[] { (byte)rd, (byte)0, (byte)ant }, BE(rssi * 10, 2), Ok, TidUser(t, p))));
        }

        // Smart-container inventory: [start][port 2, FFFF = the enabled inventory ports][rounds, FF = until stopped].
        static void StartSmart(Session s, byte[] b)
        {
            int port = (int)U(b, 1, 2);
            byte[] ports = Get("Gate_InventoryPort", None), dev = Get("CMD_DeviceID", None);
            List<int[]> to = new List<int[]>();
            for (int i = 1; i < ports.Length; i++)
                if (port == 0xFFFF ? ports[i] != 0 : i == port) to.Add(new[] { i, 1 });
            if (to.Count == 0) to.Add(new[] { port == 0xFFFF ? 1 : port, 1 });
            Run(s, "smart", to, b[3] == 0xFF ? -1 : b[3], null, (t, pt, ant, rssi) => Grp("Gate_RxdTagData_SmartContainer", 1,
                Cat(BE(t.Epc.Length, 2), t.Epc, Sub(t.Mem[1], 2, 2), new[] { (byte)ant, (byte)0, (byte)(rssi + 129) }, BE(pt, 2), dev, new byte[3],
                    t.Mem[2].Length > 0 ? Tlv2(3, t.Mem[2]) : None)));
        }

        // Reports every live tag the select block lets through each 200 ms, turning through the (reader, antenna) pairs.
        static void Run(Session s, string key, List<int[]> to, int rounds, byte[] sel, Func<Tag, int, int, int, byte[]> report)
        {
            Stop(s, key);
            Inventory run = new Inventory();
            s.Runs[key] = run;
            new Thread(() =>
            {
                for (int k = 0; !run.Stop && (rounds < 0 || k < rounds); k++)
                {
                    lock (Lk)
                    {
                        if (run.Stop) break;
                        List<Tag> field = tags.Where(t => !t.Killed && Match(t, sel)).ToList();
                        for (int i = 0; i < field.Count; i++)
                        {
                            int[] ra = to[(k + i) % to.Count];
                            // The strength handed to report is made up as -40 - (i*7 + k*3) % 30
                            // dBm, from -40 to -69. For example, the third tag (i = 2) in round k
                            // = 1 gets -40 - 17 = -57. Unlike a reader, which reports measured
                            // values and only the tags it hears, every live matching tag is
                            // reported in every round.
                            s.Write(report(field[i], ra[0], ra[1], -40 - (i * 7 + k * 3) % 30));
                        }
                    }
                    Thread.Sleep(200);
                }
            }) { IsBackground = true }.Start();
        }

        static void Stop(Session s, string key)
        {
            foreach (KeyValuePair<string, Inventory> e in s.Runs)
                if (e.Key.StartsWith(key)) e.Value.Stop = true;
        }

        // TID and user-data TLVs (03, 04) of a tag report, as the inventory's 02 [x][words] and 03 [x][word ptr][words] ask.
        static byte[] TidUser(Tag t, Dictionary<int, byte[]> p)
        {
            byte[] r = None, v;
            if (p.TryGetValue(2, out v) && t.Mem[2].Length > 0) r = Tlv2(3, v.Length > 1 && v[1] > 0 ? Sub(t.Mem[2], 0, v[1] * 2) : t.Mem[2]);
            if (p.TryGetValue(3, out v) && v.Length > 2) r = Cat(r, Tlv2(4, Sub(t.Mem[3], v[1] * 2, v[2] * 2)));
            return r;
        }

        // Write, lock or kill in a GRP body (offset 5, after [1][antennas 4]) or a CRP body (offset 1, after [antennas]).
        static byte TagOp(string name, byte[] b, int o)
        {
            Dictionary<int, byte[]> p;
            if (name == "MsgWriteTag")      // [bank][word ptr 2][bytes 2][data] + TLVs 01 select, 02 password
            {
                int n = (int)U(b, o + 3, 2);
                p = Tlv(b, o + 5 + n, OpTlv);
                return Act(Opt(p, 1), t => WriteMem(t, Opt(p, 2), b[o], (int)U(b, o + 1, 2), Sub(b, o + 5, n)), null);
            }
            if (name == "MsgLockTag")       // [memory][type] + TLVs
            {
                p = Tlv(b, o + 2, OpTlv);
                return Act(Opt(p, 1), t => Lock(t, Opt(p, 2), b[o], b[o + 1]), null);
            }
            p = Tlv(b, o + 4, OpTlv);       // [kill password 4] + TLVs
            return Act(Opt(p, 1), t => Kill(t, Sub(b, o, 4)), null);
        }

        // Acts on the tags the select block picks (without one, the first tag of the field): 0 done, 1 no tag, 2 password, 3 locked.
        static byte Act(byte[] sel, Func<Tag, byte> op, List<Tag> hit)
        {
            byte res = 1;
            foreach (Tag t in tags.Where(x => !x.Killed && Match(x, sel)).Take(sel == null ? 1 : int.MaxValue).ToList())
            {
                res = op(t);
                if (res == 0 && hit != null) hit.Add(t);
            }
            return res;
        }

        static bool Match(Tag t, byte[] sel)    // select block [bank][bit ptr 2][bits][data]
        {
            if (sel == null || sel.Length < 4) return true;
            byte[] m = t.Mem[sel[0] & 3];
            int at = (sel[1] << 8 | sel[2]) / 8, n = sel.Length - 4;
            return m.Length >= at + n && Sub(m, at, n).SequenceEqual(Sub(sel, 4));
        }

        static bool Access(Tag t, byte[] pwd)
        {
            uint ap = U(t.Mem[0], 4, 4);
            return ap == 0 || pwd != null && U(pwd, 0, 4) == ap;
        }

        static byte WriteMem(Tag t, byte[] pwd, int bank, int ptr, byte[] data)
        {
            int mem = bank == 0 ? (ptr < 2 ? 0 : 1) : bank + 1;
            if (!Access(t, pwd)) return 2;
            if (t.Locks[mem] == 3 || t.Locks[mem] == 1 && U(t.Mem[0], 4, 4) == 0) return 3;
            byte[] m = t.Mem[bank & 3];
            if (m.Length < ptr * 2 + data.Length) Array.Resize(ref m, ptr * 2 + data.Length);
            Array.Copy(data, 0, m, ptr * 2, data.Length);
            t.Mem[bank & 3] = m;
            return 0;
        }

        static byte Lock(Tag t, byte[] pwd, int mem, int type)
        {
            if (!Access(t, pwd)) return 2;
            if (mem > 4 || t.Locks[mem] >= 2) return 3;
            t.Locks[mem] = (byte)type;
            return 0;
        }

        static byte Kill(Tag t, byte[] pwd)
        {
            if (pwd == null || U(pwd, 0, 4) != U(t.Mem[0], 0, 4)) return 2;
            t.Killed = true;
            return 0;
        }

        static string Command(string[] a)
        {
            string name;
            byte[] d;
            if (mode != "") return "a bare reader sends nothing on its own";
            switch (a[0])
            {
                case "ir":
                    name = "Gate_RxdIrTriggerState";
                    d = a.Skip(1).Select(byte.Parse).ToArray();
                    Array.Resize(ref d, 8);
                    break;
                case "inout":                   // counts a person in or out: [passes 4][in 4][out 4][state 0x10 in, 0x20 out]
                    bool isIn = a.Length < 2 || a[1] == "in";
                    d = Get("Gate_PeopleCount", None);
                    Array.Copy(BE(U(d, 0, 4) + 1, 4), 0, d, 0, 4);
                    Array.Copy(BE(U(d, isIn ? 4 : 8, 4) + 1, 4), 0, d, isIn ? 4 : 8, 4);
                    Put("Gate_PeopleCount", d);
                    name = "Gate_RxdInOutResult";
                    d = Cat(Sub(d, 0, 12), new[] { (byte)(isIn ? 0x10 : 0x20) });
                    break;
                case "trigger":                 // [channel][0 started, 1 stopped]; the gate reads while triggered
                    name = "Gate_TriggerRxdDataState";
                    d = new[] { a.Length > 1 ? byte.Parse(a[1]) : (byte)1, (byte)(a.Length > 2 && a[2] == "stop" ? 1 : 0) };
                    break;
                case "gpi": name = "Gate_RxdGpiTriggerState"; d = Cat(a.Skip(1).Take(3).Select(byte.Parse).ToArray(), UtcBytes()); break;
                case "alarm":
                    name = "Gate_RxdAlarmInfo";
                    d = Ascii(string.Join(" ", a.Skip(1)));
                    d = Cat(new[] { (byte)d.Length }, d);
                    break;
                case "buf":                     // a buffered record of the first tag: [number 2][time 4][channel][in/out][EPC length 2][EPC][PC][antenna][RSSI 2][0][03 TID]
                    Tag t = tags.FirstOrDefault(x => !x.Killed);
                    if (t == null) return "no tag in the field";
                    name = "Gate_RxdBufData";
                    // Every buffered record carries the same fixed signal value of -550 and
                    // antenna 1, whatever tag is used.
                    d = Cat(BE(++buffered, 2), BE((long)(DateTime.UtcNow + clock - Epoch).TotalSeconds, 4), new byte[] { 1, 1 }, BE(t.Epc.Length, 2), t.Epc,
                        Sub(t.Mem[1], 2, 2), new byte[] { 1 }, BE(-550, 2), Ok, Tlv2(3, t.Mem[2]));
                    break;
                case "angleend": name = "CMD_SwitchAngleEnd"; d = Ok; break;
                case "heartbeat":
                    name = "Gate_CtrbLinkConfirm";
                    beats.Add(++beat);
                    d = BE(beat, 4);
                    break;
                default: return "commands: ir <0|1> x 8 (ir 1 0 1 0 0 0 0 0), inout in|out, trigger <channel> start|stop, gpi <port> <trigger> <level>, alarm <text>, buf, angleend, heartbeat";
            }
            foreach (Session s in sessions) s.Write(Grp(name, 1, d));
            if (a[0] == "trigger")
                foreach (Session s in sessions)
                    if (d[1] == 0) StartGrp(s, Ok);
                    else Stop(s, "grp");
            return "sent " + name + " to " + sessions.Count + " client(s)";
        }

        internal static byte[] Grp(string name, byte addr, byte[] body) { return new GrpFrame(name, addr, body).TransmitterData; }

        static byte[] UtcBytes()
        {
            long us = (DateTime.UtcNow + clock - Epoch).Ticks / 10;
            return Cat(BE(us / 1000000, 4), BE(us % 1000000, 4));
        }

        static byte RssiCode(int dbm)   // CRP RSSI byte: e << 3 | m for 20 lg(2^e (1 + m/8)) - 110 dBm
        {
            double x = Math.Pow(10, (dbm + 110) / 20.0);
            int e = (int)Math.Floor(Math.Log(x, 2)), m = (int)Math.Round((x / Math.Pow(2, e) - 1) * 8);
            if (m == 8) { e++; m = 0; }
            return (byte)(Math.Max(0, Math.Min(31, e)) << 3 | m);
        }

        static Dictionary<int, byte[]> Tlv(byte[] b, int i, int[] size)   // size -1: a 2-byte length comes first
        {
            Dictionary<int, byte[]> d = new Dictionary<int, byte[]>();
            while (i < b.Length && b[i] > 0 && b[i] < size.Length)
            {
                int t = b[i++], n = size[t] < 0 ? (int)U(b, i, 2) : size[t];
                if (size[t] < 0) i += 2;
                d[t] = Sub(b, i, n);
                i += n;
            }
            return d;
        }

        static byte[] Opt(Dictionary<int, byte[]> d, int key)
        {
            byte[] v;
            return d.TryGetValue(key, out v) ? v : null;
        }

        static byte[] Tlv2(byte tag, byte[] v) { return Cat(new[] { tag }, BE(v.Length, 2), v); }

        internal static byte[] Sub(byte[] b, int i, int n = int.MaxValue)
        {
            i = Math.Min(i, b.Length);
            byte[] r = new byte[Math.Max(0, Math.Min(n, b.Length - i))];
            Array.Copy(b, i, r, 0, r.Length);
            return r;
        }

        internal static byte[] Cat(params byte[][] parts) { return parts.SelectMany(p => p ?? None).ToArray(); }

        static byte[] BE(long v, int n)
        {
            byte[] r = new byte[n];
            for (int i = 0; i < n; i++) r[i] = (byte)(v >> 8 * (n - 1 - i));
            return r;
        }

        static uint U(byte[] b, int i, int n)
        {
            uint v = 0;
            for (int k = 0; k < n; k++) v = v << 8 | (i + k < b.Length ? b[i + k] : (byte)0);
            return v;
        }

        static byte[] H(string hex) { return PortalAPI.Util.ConvertHexStringToByteArray(hex); }

        static string Hex(byte[] b) { return PortalAPI.Util.ConvertByteArrayToHexString(b); }

        static byte[] Ascii(string s) { return Encoding.ASCII.GetBytes(s); }
    }
}
