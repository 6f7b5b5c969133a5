using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    // The main window's tag-access panel and menus, run against the gate stand-in.
    public class TagAccessTests
    {
        internal static string R(string key) { return ResourceManagerProvider.ResourceManager.GetString(key); }

        internal static FormMain Connect()
        {
            Device.Start();
            FormMain f = Ui.Open(new FormMain());
            Ui.Click(f, "tBtnConn");
            Assert.True(Ui.Pump(() => Ui.Get<ToolStripButton>(f, "tBtnScan").Enabled));
            return f;
        }

        // Disconnects, hides the window and restarts the stand-in, whose tags the test may have changed.
        internal static void Done(FormMain f)
        {
            if (Ui.Get<ToolStripButton>(f, "tBtnDisconn").Enabled) Ui.Click(f, "tBtnDisconn");
            Ui.Pump(() => !Common.Gate.IsConnected, 2000);
            f.Hide();
            Device.Run("Client1");
        }

        // Scans until the grid holds one row per live tag, stops, and returns the grid's EPCs.
        static string[] Scan(FormMain f, int rows)
        {
            Ui.Click(f, "tBtnScan");
            DataGridView g = Ui.Get<DataGridView>(f, "dataGridView1");
            Assert.True(Ui.Pump(() => g.Rows.Count >= rows && !Ui.Get<ToolStripButton>(f, "tBtnScan").Enabled));
            Ui.Pump(() => false, 500);
            Ui.Click(f, "tBtnStop");
            Assert.True(Ui.Pump(() => g.Enabled));
            return g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["EPC"].Value.ToString().Replace(" ", "")).ToArray();
        }

        static DataGridViewRow Select(FormMain f, string epc)
        {
            DataGridView g = Ui.Get<DataGridView>(f, "dataGridView1");
            DataGridViewRow row = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["EPC"].Value.ToString().Replace(" ", "") == epc);
            g.CurrentCell = row.Cells["EPC"];
            return row;
        }

        // Opens the tag-access panel (tBtnWrite) with every operation's group shown, as buttons click only when visible.
        static void ShowPanel(FormMain f)
        {
            if (!Ui.Get<FlowLayoutPanel>(f, "pTagAccess").Visible) Ui.Click(f, "tBtnWrite");
            foreach (string c in new[] { "ckbWriteEpc", "ckbReadUserData", "ckbWriteUserData", "ckbLockTag", "ckbChangePwd", "ckbKillTag" })
                Ui.Get<CheckBox>(f, c).Checked = true;
        }

        static string Press(FormMain f, string button)
        {
            if (button.StartsWith("btn")) ShowPanel(f);
            int n = Ui.Messages.Count;
            Ui.Click(f, button);
            Assert.True(Ui.Pump(() => Ui.Messages.Count > n, 10000));
            return Ui.LastMessage;
        }

        // The select block comes from the row's TID (CRP module) or
        // else its EPC, and the antenna from the row's busiest ANT column (ANT22 = reader 2, antenna 2).
        [Fact]
        public void WriteEpcSelectsTheRowsTagByTidOrEpc()
        {
            FormMain f = Connect();
            try
            {
                string err;
                TriggerFrameParameter tf = Common.Gate.Gate_GetTriggerFrame(1, out err);
                tf.ScanParam.TidParameter = new byte[] { 0, 6 };
                Assert.True(Common.Gate.Gate_SetTriggerFrame(tf, out err), err);
                Scan(f, 3);
                Select(f, Device.Epcs[1]);
                Assert.Equal(new byte[] { 1, 0, 32, 96 }.Concat(PortalAPI.Util.ConvertHexStringToByteArray(Device.Epcs[1])), (byte[])Ui.Call(f, "getSelectTagParameter"));
                DataGridViewRow row = Select(f, Device.Epcs[0]);
                Assert.Equal(new byte[] { 2, 0, 0, 96 }.Concat(PortalAPI.Util.ConvertHexStringToByteArray(Device.Tid)), (byte[])Ui.Call(f, "getSelectTagParameter"));
                row.Cells["ANT22"].Value = "99";
                Assert.Equal(10u, (uint)Ui.Call(f, "getWriteAntenna"));
                row.Cells["ANT22"].Value = "0";
                Ui.Get<TextBox>(f, "txtWriteEpcData").Text = "E2000017220A0123456789AA";
                Assert.Equal(R("MessageBox9"), Press(f, "btnWriteEpc"));
                string[] epcs = Scan(f, 3);
                Assert.Contains("E2000017220A0123456789AA", epcs);
                Assert.DoesNotContain(Device.Epcs[0], epcs);
                Assert.Equal(Device.Tid, Select(f, "E2000017220A0123456789AA").Cells["TID"].Value.ToString().Replace(" ", ""));
            }
            finally { Done(f); }
        }

        // User data written through a CRP module, read back through an LRP one.
        [Fact]
        public void WriteUserDataThenReadItBack()
        {
            FormMain f = Connect();
            try
            {
                Scan(f, 3);
                Select(f, Device.Epcs[1]);
                Ui.Get<NumericUpDown>(f, "numWriteUserPtr").Value = 1;
                Ui.Get<TextBox>(f, "txtWriteUser").Text = "AABB";
                Assert.Equal(R("MessageBox9"), Press(f, "btnWriteUser"));
                string err;
                Assert.True(Common.Gate.Gate_Ctrb_SetModuleType(ProtocolVersion.LRP, out err), err);
                Ui.Click(f, "tBtnDisconn");
                Ui.Click(f, "tBtnConn");
                Assert.True(Ui.Pump(() => Common.Gate.IsConnected && Common.Gate.ReaderProtocol == ProtocolVersion.LRP));
                Select(f, Device.Epcs[1]);
                Ui.Get<NumericUpDown>(f, "numReadUserPtr").Value = 0;
                Ui.Get<NumericUpDown>(f, "numReadUserLen").Value = 2;
                ShowPanel(f);
                TextBox txt = Ui.Get<TextBox>(f, "txtReaduser");
                Ui.Click(f, "btnReadUser");
                Assert.Equal("0000 AABB", txt.Text);
            }
            finally { Done(f); }
        }

        // A locked user bank refuses the next write without the access password.
        [Fact]
        public void LockUserMemoryRefusesLaterWrites()
        {
            FormMain f = Connect();
            try
            {
                Scan(f, 3);
                Select(f, Device.Epcs[1]);
                Ui.Get<ComboBox>(f, "cbLockMemory").SelectedIndex = (int)LockMemory.User;
                Ui.Get<ComboBox>(f, "cbLockType").SelectedIndex = (int)LockType.Lock;
                Assert.Equal(R("MessageBox12"), Press(f, "btnLock"));
                Ui.Get<TextBox>(f, "txtWriteUser").Text = "AABB";
                Assert.StartsWith(R("MessageBox10"), Press(f, "btnWriteUser"));
            }
            finally { Done(f); }
        }

        // Kill password and kill, and two mistakes: a kill password that isn't 8 characters is refused before the
        // gate, a wrong one is reported as failed; a changed kill password then kills the tag, which leaves the field.
        [Fact]
        public void ChangeKillPasswordThenKillTheTag()
        {
            FormMain f = Connect();
            try
            {
                Scan(f, 3);
                Select(f, Device.Epcs[2]);
                Ui.Get<TextBox>(f, "txtKillPwd_Change").Text = "12345678";
                Assert.Equal(R("MessageBox20"), Press(f, "btnChangePwd"));
                Ui.Get<TextBox>(f, "txtKillPwd").Text = "1234";
                Assert.Equal(R("MessageBox19"), Press(f, "btnKillTag"));
                Ui.Get<TextBox>(f, "txtKillPwd").Text = "99999999";
                Assert.StartsWith(R("MessageBox16"), Press(f, "btnKillTag"));
                Ui.Get<TextBox>(f, "txtKillPwd").Text = "12345678";
                Assert.Equal(R("MessageBox15"), Press(f, "btnKillTag"));
                Ui.Click(f, "tBtnScan");
                Ui.Pump(() => false, 1000);
                string[] epcs = Scan(f, 2);
                Assert.Equal(2, epcs.Length);
                Assert.DoesNotContain(Device.Epcs[2], epcs);
            }
            finally { Done(f); }
        }

        // Every grid EPC ends up on the device's tag list.
        [Fact]
        public void RegisterPutsEveryGridEpcOnTheDevice()
        {
            FormMain f = Connect();
            try
            {
                Scan(f, 3);
                Assert.StartsWith(R("messagebox33"), Press(f, "MI_REGISTER"));
                string err;
                foreach (string epc in Device.Epcs)
                    Assert.NotNull(Common.Gate.GetDeviceTagStatus(epc, out err));
            }
            finally { Done(f); }
        }

        // IR is switched off for the scan, each new EPC goes to the device, Stop restores IR.
        [Fact]
        public void MisreportScanListsNewTagsAndRestoresIr()
        {
            FormMain f = Connect();
            try
            {
                string err;
                Assert.True(Common.Gate.Set_IR_Enable(true, out err), err);
                Ui.Click(f, "MI_MisreportProc");
                Assert.True(Ui.Pump(() => Ui.Get<DataGridView>(f, "dataGridView1").Rows.Count == 3));
                Assert.Equal((byte)0, Common.Gate.Get_IR_Enable(out err));
                Ui.Click(f, "tBtnStop");
                Assert.False(Common.MisreportProc);
                Assert.Equal((byte)1, Common.Gate.Get_IR_Enable(out err));
                foreach (string epc in Device.Epcs)
                    Assert.NotNull(Common.Gate.GetDeviceTagStatus(epc, out err));
            }
            finally { Done(f); }
        }

        // The grid goes to the CSV file the save dialog names.
        [Fact]
        public void ExportWritesTheGridToCsv()
        {
            FormMain f = Connect();
            try
            {
                Scan(f, 3);
                Ui.FilePath = Path.Combine(Path.GetTempPath(), "t3-export-" + Guid.NewGuid().ToString("N") + ".csv");
                Assert.Equal(R("messagebox3"), Press(f, "MI_Export"));
                string[] lines = File.ReadAllLines(Ui.FilePath);
                File.Delete(Ui.FilePath);
                Assert.Equal(4, lines.Length);
                Assert.Contains("EPC", lines[0]);
                foreach (string epc in Device.Epcs)
                    Assert.Contains(lines, l => l.Replace(" ", "").Contains(epc));
            }
            finally { Done(f); }
        }

        // The beep setting is kept in the config file, and a scan with it on still fills the grid.
        [Fact]
        public void BeepIsSavedAndScanStillRuns()
        {
            FormMain f = Connect();
            try
            {
                Assert.False(Common.IsBeep);
                Ui.Click(f, "MI_Beep");
                Assert.True(Common.IsBeep);
                Assert.True(new DemoConfigFile().IsBeep);
                Scan(f, 3);
            }
            finally
            {
                Common.IsBeep = false;
                Common.DemoConfig.IsBeep = false;
                Done(f);
            }
        }

        // About shows the version.
        [Fact]
        public void AboutShowsTheVersion()
        {
            Device.Start();
            FormMain f = Ui.Open(new FormMain());
            string ver = null;
            try
            {
                DialogTests.When<FormAbout>(a => { ver = Ui.Get<Label>(a, "labver").Text; a.Close(); });
                Ui.Click(f, "MI_About");
                Assert.Equal(R("labver") + typeof(FormMain).Assembly.GetName().Version, ver);
            }
            finally { f.Hide(); }
        }
    }
}
