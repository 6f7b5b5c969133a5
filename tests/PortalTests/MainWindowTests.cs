/*
 * Drives FormMain the way its toolbar, menus and events would, with the gate "Client1" on the
 * other end. Most tests Open the window, which connects and, if asked, switches the module type
 * and reconnects. They then press buttons or call handlers through Ui, feed device frames through
 * Device.Type, and poll labels, buttons and the grid's DataTable with Ui.Pump until the expected
 * state shows. Close stops any scan, puts the module back to CRP and disconnects, so the next test
 * meets the same gate. Shared statics such as Common.Gates and Common.IsSingleReader are restored
 * where a test changes them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    // The main window's work, run through FormMain against the gate stand-in.
    public class MainWindowTests
    {
        static string Res(string key) { return ResourceManagerProvider.ResourceManager.GetString(key); }

        static string Text(FormMain f, string label) { return Ui.Get<Control>(f, label).Text; }

        static bool On(FormMain f, string button) { return Ui.Get<ToolStripButton>(f, button).Enabled; }

        static DataTable Rows(FormMain f) { return Ui.Get<DataTable>(f, "mDt"); }

        /// <summary>
        /// The grid formats EPCs with spaces. They are stripped and the list is sorted, so the
        /// comparison with Device.Epcs ignores both spacing and arrival order.
        /// </summary>
        static string[] Epcs(FormMain f)
        {
            // Takes the same lock the form uses for tag data, so rows are not read while a tag
            // report is changing them.
            lock (Common.LockRxdTagData)
                return Rows(f).Rows.Cast<DataRow>().Select(r => r["EPC"].ToString().Replace(" ", "")).OrderBy(e => e).ToArray();
        }

        static bool AllTags(FormMain f) { return Epcs(f).SequenceEqual(Device.Epcs.OrderBy(e => e)); }

        // Opens the main window and connects with the toolbar; sets the stand-in's module type first.
        static FormMain Open(ProtocolVersion module = ProtocolVersion.CRP)
        {
            Device.Start();
            FormMain f = Ui.Open(new FormMain());
            string err;
            Ui.Click(f, "tBtnConn");
            Assert.True(Common.Gate.IsConnected);
            // Switching the module only counts after a reconnect, because the protocol is read at
            // connect time. The check below confirms the switch took.
            if (Common.Gate.ReaderProtocol != module)
            {
                Assert.True(Common.Gate.Gate_Ctrb_SetModuleType(module, out err), err);
                Reconnect(f);
            }
            Assert.Equal(module, Common.Gate.ReaderProtocol);
            Assert.True(Ui.Pump(() => On(f, "tBtnScan")));
            return f;
        }

        static void Reconnect(FormMain f)
        {
            // Each click waits until its button is enabled. The Pump results are ignored, so a
            // button that never enables is still clicked.
            Ui.Pump(() => On(f, "tBtnDisconn"));
            Ui.Click(f, "tBtnDisconn");
            Ui.Pump(() => On(f, "tBtnConn"));
            Ui.Click(f, "tBtnConn");
        }

        /// <summary>
        /// The predicate is never true, so this just keeps messages flowing for the given time.
        /// </summary>
        static void Wait(int ms) { Ui.Pump(() => false, ms); }

        static CheckBox Box(FormMain f, string name) { return Ui.Get<CheckBox>(f, name); }
        // Stops, restores CRP, disconnects and hides the window.
        static void Close(FormMain f)
        {
            string err;
            Wait(100);
            // A scan is only stopped if one is running: Scan disabled and Stop enabled.
            if (!On(f, "tBtnScan") && On(f, "tBtnStop")) Ui.Click(f, "tBtnStop");
            // The module goes back to CRP before the disconnect, so the next Open does not need an
            // extra reconnect.
            if (Common.Gate.IsConnected && Common.Gate.ReaderProtocol != ProtocolVersion.CRP)
                Common.Gate.Gate_Ctrb_SetModuleType(ProtocolVersion.CRP, out err);
            Ui.Pump(() => On(f, "tBtnDisconn"), 1000);
            if (Common.Gate.IsConnected) Ui.Click(f, "tBtnDisconn");
            Wait(100);
            f.Hide();
        }

        // Connecting reads the work readers, module type, power list and trigger frames.
        [Theory]
        [InlineData(ProtocolVersion.CRP)]
        [InlineData(ProtocolVersion.GRP)]
        public void ConnectReadsReadersPowerListAndTriggerFrames(ProtocolVersion module)
        {
            FormMain f = Open(module);
            try
            {
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg1")));
                Assert.True(Common.Gate.Reader1Enable && !Common.Gate.Reader2Enable);
                Assert.True(Box(f, "ckbAnt11").Enabled && !Box(f, "ckbAnt21").Enabled);
                Assert.False(Box(f, "ckbAnt15").Visible);   // the power list has 4 antennas on line 1
                Assert.True(On(f, "tBtnDisconn") && Ui.Get<ToolStripMenuItem>(f, "MI_Gate").Enabled);
            }
            finally { Close(f); }
        }

        // Disconnect through tBtnDisconn (closing the window calls Environment.Exit and is not run here).
        [Fact]
        public void DisconnectReturnsToDisconnectedState()
        {
            FormMain f = Open();
            try
            {
                Ui.Click(f, "tBtnDisconn");
                Assert.False(Common.Gate.IsConnected);
                Assert.True(Ui.Pump(() => On(f, "tBtnConn") && !On(f, "tBtnScan") && !On(f, "tBtnDisconn")));
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg3")));
            }
            finally { Close(f); }
        }

        // Scan starts the inventory for the module protocol, Space stops it.
        [Theory]
        [InlineData(ProtocolVersion.CRP)]
        [InlineData(ProtocolVersion.GRP)]
        public void ScanShowsEveryTagAndSpaceStops(ProtocolVersion module)
        {
            FormMain f = Open(module);
            try
            {
                Ui.Click(f, "tBtnScan");
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg4") && !On(f, "tBtnScan")));
                Assert.True(Ui.Pump(() => AllTags(f)), string.Join(",", Epcs(f)));
                // Calls the key handler directly with Space, as if the key were pressed in the
                // window.
                Ui.Call(f, "FormMain_KeyDown", f, new KeyEventArgs(Keys.Space));
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg6") && On(f, "tBtnScan") && Ui.Get<DataGridView>(f, "dataGridView1").Enabled));
                // Reads every row's total twice, 500 ms apart. Equal strings show the counts
                // stopped growing after Space.
                Func<string> totals = () => { Wait(500); return string.Join(",", Rows(f).Rows.Cast<DataRow>().Select(r => r["TotalCount"])); };
                Assert.Equal(totals(), totals());
            }
            finally { Close(f); }
        }

        // A gate that stops answering: its trigger frame can't be read, nothing starts and the failure is shown.
        [Fact]
        public void ScanFailsWhenTheTriggerFrameCannotBeRead()
        {
            FormMain f = Open();
            try
            {
                // With the gate stopped, the trigger frame cannot be read when Scan is pressed.
                // finally restarts the gate before Close so the disconnect and later tests find it
                // answering.
                Device.Stop("Client1");
                Ui.Click(f, "tBtnScan");
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg5") && On(f, "tBtnScan")));
            }
            finally { Device.Run("Client1"); Close(f); }
        }

        // Several gates: the scan counts as started when any connected gate starts, not only the last one.
        [Fact]
        public void MultiGateScanStartsWhenAnyGateStarts()
        {
            Device.Start();
            Dictionary<string, CommonGate> gates = Common.Gates;
            // The second gate also connects to the "Client1" device, under the key "Idle". The
            // dictionary keeps this order, so it is the last gate.
            CommonGate idle = new CommonGate("Client1");
            // The original Common.Gates was saved above and is put back in finally with the
            // single-reader flag.
            Common.Gates = new Dictionary<string, CommonGate> { { "Client1", Common.Gate }, { "Idle", idle } };
            Common.IsSingleReader = false;
            FormMain f = Ui.Open(new FormMain());
            try
            {
                Ui.Click(f, "tBtnConn");
                Assert.True(Common.Gate.IsConnected && idle.IsConnected);
                idle.Reader1Enable = idle.Reader2Enable = false;    // the last gate has no reader to start
                Ui.Click(f, "tBtnScan");
                Assert.True(Ui.Pump(() => Text(f, "lblMsg") == Res("lblMsg4") && !On(f, "tBtnScan")));
                Assert.True(Ui.Pump(() => AllTags(f)));
            }
            finally { Close(f); Common.IsSingleReader = true; Common.Gates = gates; }
        }

        // One row per reader+EPC; the antenna counts add up to the total; statistics labels.
        [Fact]
        public void TagReportsCountPerReaderEpcAndAntenna()
        {
            FormMain f = Open();
            try
            {
                Ui.Click(f, "tBtnScan");
                // The longer 10 s limit leaves room for all three tags. The label must read its
                // resource text followed by 3.
                Assert.True(Ui.Pump(() => AllTags(f) && Text(f, "lblTagTotal") == Res("lblTagTotal") + "3", 10000), Text(f, "lblTagTotal"));
                Ui.Click(f, "tBtnStop");
                Ui.Pump(() => On(f, "tBtnScan"));
                // Only checks that the speed and average-speed labels end in a digit, not their
                // values.
                Assert.Matches(@"\d$", Text(f, "lblSpeed") + Text(f, "lblAvgSpeed"));
                Assert.Matches(@"\d\d:\d\d:\d\d$", Text(f, "lblReadTime"));
                byte[] epc = PortalAPI.Util.ConvertHexStringToByteArray(Device.Epcs[0]);
                // Calls the display method directly with made-up reports. Antenna 2 on Client1
                // lands in ANT12, and antenna 16 from another reader lands in ANT28. So antennas
                // 1–8 map to ANT11–ANT18 and 9–16 to ANT21–ANT28, and each reader gets its own row
                // for the same EPC.
                Ui.Call(f, "displayMethod", "Client1", new RxdTagData { EPC = epc, Antenna = 2, RSSI = -50 });
                Ui.Call(f, "displayMethod", "Other", new RxdTagData { EPC = epc, Antenna = 16, RSSI = -50 });
                DataRow[] rows = Rows(f).Rows.Cast<DataRow>().Where(r => r["EPC"].ToString().Replace(" ", "") == Device.Epcs[0]).ToArray();
                Assert.Equal(new[] { "Client1", "Other" }, rows.Select(r => r["Reader"].ToString()));
                Assert.Equal(new[] { "1", "1", "1" }, new[] { rows[0]["ANT12"], rows[1]["ANT28"], rows[1]["TotalCount"] }.Select(o => o.ToString()));
                foreach (DataRow r in Rows(f).Rows)
                    Assert.Equal(int.Parse(r["TotalCount"].ToString()), Enumerable.Range(4, 16).Sum(i => int.Parse(r[i].ToString())));
            }
            finally { Close(f); }
        }

        // Trigger-state frames from the device start and stop the scan.
        [Fact]
        public void DeviceTriggerStartsAndStopsScan()
        {
            FormMain f = Open();
            try
            {
                Device.Type("trigger 1 start");
                Assert.True(Ui.Pump(() => !On(f, "tBtnScan") && AllTags(f)));
                Device.Type("trigger 1 stop");
                Assert.True(Ui.Pump(() => On(f, "tBtnScan") && Text(f, "lblMsg") == Res("lblMsg6")));
            }
            finally { Close(f); }
        }

        // IR sensor frames light pic1..pic8 and grey them again about 3 s later.
        [Fact]
        public void IrFramesLightSensorPictures()
        {
            FormMain f = Open();
            try
            {
                Image red = Ui.Get<Image>(f, "pRed"), gray = Ui.Get<Image>(f, "pGray");
                Device.Type("ir 1 0 1 0 0 0 0 0");
                Func<string, Image> pic = n => Ui.Get<PictureBox>(f, n).Image;
                // "ir 1 0 1 0 0 0 0 0" lights sensors 1 and 3. pic2 must stay unlit, and pic1 must
                // return to grey within 6 s.
                Assert.True(Ui.Pump(() => pic("pic1") == red && pic("pic3") == red));
                Assert.NotSame(red, pic("pic2"));
                Assert.True(Ui.Pump(() => pic("pic1") == gray, 6000));
            }
            finally { Close(f); }
        }

        // In/out frames update the traffic, in and out counters.
        [Fact]
        public void InOutFramesUpdateCounters()
        {
            FormMain f = Open();
            try
            {
                // The number after the label's resource text, or -1 when the label shows only that
                // text. If Res(l) is "In:" and the label reads "In:4", this gives 4.
                Func<string, int> count = l => Text(f, l) == Res(l) ? -1 : int.Parse(Text(f, l).Substring(Res(l).Length));
                Device.Type("inout in");
                Assert.True(Ui.Pump(() => count("lblIn") > 0));
                // Takes all three counters once "in" is counted, so the "out" frame can be checked
                // as +1 on out and traffic, with in unchanged.
                int inter = count("lblInter"), ins = count("lblIn"), outs = count("lblOut");
                Device.Type("inout out");
                Assert.True(Ui.Pump(() => count("lblOut") == outs + 1));
                Assert.Equal(new[] { inter + 1, ins }, new[] { count("lblInter"), count("lblIn") });
                Assert.Equal(Res("lblState") + Res("state.State1"), Text(f, "lblState"));
            }
            finally { Close(f); }
        }

        // Alarm notices go to the gate's syslog file, once each, also after a reconnect.
        [Fact]
        public void AlarmNoticeIsWrittenToSyslogOnce()
        {
            FormMain f = Open();
            try
            {
                // The reconnect comes first so the check covers the handler added by the second
                // connect. A handler left over from the first connect would write the line twice.
                Reconnect(f);
                // A unique text, so lines from earlier runs in the same log file are not counted.
                string text = "door " + Guid.NewGuid().ToString("N");
                Device.Type("alarm " + text);
                Assert.True(Ui.Pump(() => Common.logfile.Contains("syslogClient1") && File.Exists(Common.logfile) && File.ReadAllText(Common.logfile).Contains(text)), Common.logfile);
                Wait(300);
                // Each log line ends in a tab and the notice text, and exactly one such line must
                // exist after the extra wait.
                Assert.Single(File.ReadAllLines(Common.logfile).Where(l => l.EndsWith("\t" + text)));
            }
            finally { Close(f); }
        }

        // Buffered records pushed by the device appear in the grid with their TID and time.
        [Fact]
        public void BufferedRecordsShowInGrid()
        {
            FormMain f = Open();
            try
            {
                Device.Type("buf");
                Assert.True(Ui.Pump(() => Epcs(f).Contains(Device.Epcs[0])));
                DataRow r = Rows(f).Rows[0];
                Assert.Equal(Device.Tid, r["TID"].ToString().Replace(" ", ""));
                // The time column is checked only for its pattern: four-digit year, then date and
                // 24-hour time.
                Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$", r["Time"].ToString());
                Assert.Equal("1", r["ANT11"].ToString());
            }
            finally { Close(f); }
        }

        // Antenna boxes set the trigger frame's antenna mask (bit n = box n+1); scans then use those antennas.
        [Theory]
        [InlineData(ProtocolVersion.CRP)]
        [InlineData(ProtocolVersion.GRP)]
        public void AntennaBoxesSetTriggerFrameMask(ProtocolVersion module)
        {
            FormMain f = Open(module);
            // The trigger frame read back differs by module: 11 for GRP and 1 otherwise.
            byte frame = (byte)(module == ProtocolVersion.GRP ? 11 : 1);
            string err;
            try
            {
                // Boxes are only checked if unchecked, so no extra click event fires for a box
                // already on.
                foreach (string box in new[] { "ckbAnt11", "ckbAnt13" })
                    if (!Box(f, box).Checked) Box(f, box).Checked = true;
                int shown = Ui.Messages.Count;
                // The click handler writes the mask. An unchanged message count shows it completed
                // without showing a message.
                Ui.Call(f, "ckbReader1Ant_Click", f, EventArgs.Empty);
                Assert.Equal(shown, Ui.Messages.Count);
                // Box 1 sets bit 0 and box 3 sets bit 2, so the mask is 1 + 4 = 0x05.
                Assert.Equal(0x05u, Common.Gate.Gate_GetTriggerFrame(frame, out err).ScanParam.Antenna);
                DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                Assert.True(grid.Columns["ANT11"].Visible && grid.Columns["ANT13"].Visible && !grid.Columns["ANT12"].Visible);
                Ui.Click(f, "tBtnScan");
                Assert.True(Ui.Pump(() => AllTags(f)));
                Wait(500);
                foreach (DataRow r in Rows(f).Rows)
                    Assert.Equal(r["TotalCount"].ToString(), (int.Parse(r["ANT11"].ToString()) + int.Parse(r["ANT13"].ToString())).ToString());
                Ui.Click(f, "tBtnStop");
                // Unchecking without calling the click handler leaves the gate's mask unchanged.
                // After the reconnect the box is checked again, as set from the stored frame.
                Box(f, "ckbAnt13").Checked = false;
                Reconnect(f);
                Assert.True(Box(f, "ckbAnt13").Checked && grid.Columns["ANT13"].Visible);
            }
            finally
            {
                // Clears both boxes and applies the empty mask through the handler, so the gate
                // keeps no antenna mask from this test.
                Box(f, "ckbAnt11").Checked = Box(f, "ckbAnt13").Checked = false;
                Ui.Call(f, "ckbReader1Ant_Click", f, EventArgs.Empty);
                Close(f);
            }
        }

        // Button1 scans in a loop of txtScanTime on / txtSuspTime off until Stop (the loop needs
        // inventory mode 1, session 2, target 0, which only a GRP or LRP module reports).
        [Fact]
        public void TimedScanLoopRunsUntilStop()
        {
            FormMain f = Open(ProtocolVersion.GRP);
            string err;
            GateInventoryModeParameter mode = new GateInventoryModeParameter { ParamType = 1, Address = 1, Mode = 1, Session = 2, Target = 0, Repeat = 1 };
            try
            {
                Assert.True(Common.Gate.Gate_SetInventoryMode(mode, out err), err);
                // Sets the loop's on and off times, per the test's comment.
                Ui.Get<TextBox>(f, "txtScanTime").Text = "400";
                Ui.Get<TextBox>(f, "txtSuspTime").Text = "200";
                Ui.Click(f, "button1");
                Assert.True(Ui.Pump(() => !On(f, "tBtnScan") && AllTags(f)));
                Ui.Click(f, "tBtnStop");
                Assert.True(Ui.Pump(() => On(f, "tBtnScan")));
                // Stop must also clear the form's customScan flag, or the loop would be left
                // marked as running.
                Assert.False(Ui.Get<bool>(f, "customScan"));
            }
            finally
            {
                // Only Session is changed before writing the mode back. The other fields keep the
                // values set at the start.
                mode.Session = 0;
                Common.Gate.Gate_SetInventoryMode(mode, out err);
                Close(f);
            }
        }

        // Restart the controller.
        [Fact]
        public void RestartReportsSuccess()
        {
            FormMain f = Open();
            try
            {
                Ui.Click(f, "tBtnResset");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Res("messagebox1")), Ui.LastMessage);
            }
            finally { Close(f); }
        }

        // Clear empties the grid, the column menu hides columns, the header drags the window.
        [Fact]
        public void ClearColumnMenuAndHeaderDrag()
        {
            FormMain f = Open();
            try
            {
                // One row is added directly so Clear has something to empty.
                Ui.Call(f, "displayMethod", "Client1", new RxdTagData { EPC = new byte[] { 0x30, 0x01 }, Antenna = 1 });
                Ui.Click(f, "tBtnClean");
                Assert.True(Ui.Pump(() => Rows(f).Rows.Count == 0));
                DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                // The two menu items toggle columns independently. RSSI off hides RSSI, and
                // Antenna on shows ANT18.
                Ui.Get<ToolStripMenuItem>(f, "TSMI_RSSI").Checked = false;
                Ui.Get<ToolStripMenuItem>(f, "TSMI_Antenna").Checked = true;
                Assert.True(!grid.Columns["RSSI"].Visible && grid.Columns["ANT18"].Visible);
                Ui.Get<ToolStripMenuItem>(f, "TSMI_RSSI").Checked = true;
                Ui.Get<ToolStripMenuItem>(f, "TSMI_Antenna").Checked = false;
                Assert.True(grid.Columns["RSSI"].Visible && !grid.Columns["ANT11"].Visible);
                Ui.Call(f, "pHead_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Ui.Call(f, "pHead_MouseMove", f, new MouseEventArgs(MouseButtons.Left, 1, 20, 5, 0));
                Point mouse = Control.MousePosition;
                // The window follows the screen pointer, not the event's own coordinates. It lands
                // at the pointer minus the press offset (10, 5) and minus the frame border. With
                // the pointer at (500, 300) and a 4-pixel border, that is (486, 291).
                Assert.Equal(new Point(mouse.X - 10 - SystemInformation.FrameBorderSize.Width, mouse.Y - 5 - SystemInformation.FrameBorderSize.Height), f.Location);
                Ui.Call(f, "pHead_MouseUp", f, new MouseEventArgs(MouseButtons.Left, 1, 20, 5, 0));
                // MouseUp must clear the drag flag so later mouse moves no longer move the window.
                Assert.False(Ui.Get<bool>(f, "isMouseDown"));
            }
            finally { Close(f); }
        }
    }
}
