using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    // The gate controller screens (FormGateCtrb, FormRfidConfig and FormPortConfig1),
    // each screen driven against the gate stand-in while Common.Gate is connected as the tool's connect does.
    public class ControllerTests
    {
        static string Res(string key) { return ResourceManagerProvider.ResourceManager.GetString(key); }

        static string Txt(Form f, string box) { return Ui.Get<Control>(f, box).Text; }

        static void Set(Form f, string box, string text) { Ui.Get<Control>(f, box).Text = text; }

        // Connects Common.Gate, opens the screen, runs the test and leaves the gate disconnected.
        static void With<T>(Func<T> make, Action<T> test) where T : Form
        {
            Device.Start();
            Assert.True(Common.Gate.Connect());
            T f = null;
            try
            {
                f = Ui.Open(make());
                test(f);
            }
            finally
            {
                if (f != null) f.Close();
                Common.Gate.Disconnect();
            }
        }

        static void Says(string key, Action click)
        {
            int n = Ui.Messages.Count;
            click();
            Assert.True(Ui.Pump(() => Ui.Messages.Count > n && Ui.LastMessage == Res(key)), Ui.LastMessage);
        }

        // The clock query shows the device clock; sync writes the PC's UTC time.
        [Fact]
        public void ClockQueryShowsDeviceTimeAndSyncSetsUtcNow()
        {
            With(() => new FormGateCtrb(), f =>
            {
                string err;
                Assert.True(Common.Gate.Gate_Ctrb_SetUtcTime(new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Utc), out err), err);
                Ui.Click(f, "btnUtcQuery");
                Assert.StartsWith("2001-02-03 04:05:0", Txt(f, "txtUtcTime"));
                Says("messagebox5", () => Ui.Click(f, "btnUtcConfig"));
                Ui.Click(f, "btnUtcQuery");
                DateTime shown = DateTime.ParseExact(Txt(f, "txtUtcTime"), "yyyy-MM-dd HH:mm:ss", null);
                Assert.True(Math.Abs((shown - DateTime.UtcNow).TotalSeconds) < 5, Txt(f, "txtUtcTime"));
            });
        }

        // MAC query; IP/subnet/gateway/port set then query; an invalid address is refused
        // without a call; factory reset brings back the default address.
        [Fact]
        public void NetworkSettingsSetQueryRefuseBadIpAndFactoryReset()
        {
            With(() => new FormGateCtrb(), f =>
            {
                string err;
                Ui.Click(f, "btnMacQuery");
                Assert.Equal("0A:1B:2C:3D:4E:5F", Txt(f, "txtMac"));
                Ui.Click(f, "btnIpQuery");
                Assert.Equal("127.0.0.1", Txt(f, "txtIp"));
                Assert.Equal(Device.Ports["Client1"], (int)Ui.Get<NumericUpDown>(f, "numPort").Value);
                Set(f, "txtIp", " 127.0.0.2 ");
                Set(f, "txtSubnet", "255.255.0.0");
                Set(f, "txtGateway", "127.0.0.254");
                Ui.Get<NumericUpDown>(f, "numPort").Value = 4001;
                Says("messagebox5", () => Ui.Click(f, "btnIpConfig"));
                Set(f, "txtIp", "256.0.0.1");
                Says("messagebox22", () => Ui.Click(f, "btnIpConfig"));
                Set(f, "txtIp", "");
                Ui.Get<NumericUpDown>(f, "numPort").Value = 0;
                Ui.Click(f, "btnIpQuery");
                Assert.Equal(new[] { "127.0.0.2", "255.255.0.0", "127.0.0.254" }, new[] { Txt(f, "txtIp"), Txt(f, "txtSubnet"), Txt(f, "txtGateway") });
                Assert.Equal(4001, (int)Ui.Get<NumericUpDown>(f, "numPort").Value);
                // Factory reset (also restores the stand-in's address)
                Says("messagebox5", () => Ui.Click(f, "btnDefaultParam"));
                Ui.Click(f, "btnIpQuery");
                Assert.Equal("127.0.0.1", Txt(f, "txtIp"));
                Assert.Equal("255.255.255.0", Common.Gate.Gate_Ctrb_GetIP(out err).Subnet);
            });
        }

        // The combo text names the module protocol sent (GRP -> 6); query selects it back;
        // nothing selected is refused.
        [Fact]
        public void ModuleProtocolSetAndQueryByComboText()
        {
            With(() => new FormGateCtrb(), f =>
            {
                string err;
                ComboBox cb = Ui.Get<ComboBox>(f, "cbProtocol");
                try
                {
                    cb.SelectedIndex = -1;
                    Says("messagebox23", () => Ui.Click(f, "btnProtocolConfig"));
                    cb.SelectedItem = "GRP";
                    Says("messagebox5", () => Ui.Click(f, "btnProtocolConfig"));
                    Assert.Equal(ProtocolVersion.GRP, Common.Gate.Gate_Ctrb_GetModuleType(out err));
                    cb.SelectedItem = "LRP";
                    Ui.Click(f, "btnProtocolQuery");
                    Assert.Equal("GRP", cb.SelectedItem);
                    cb.SelectedItem = "CRP";
                    Says("messagebox5", () => Ui.Click(f, "btnProtocolConfig"));
                    cb.SelectedIndex = -1;
                    Ui.Click(f, "btnProtocolQuery");
                    Assert.Equal("CRP", cb.SelectedItem);
                }
                finally
                {
                    Common.Gate.Gate_Ctrb_SetModuleType(ProtocolVersion.CRP, out err);
                }
            });
        }

        // A file of the given length, for an upgrade.
        static string File(int length)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t4-upgrade")).FullName;
            string path = Path.Combine(dir, length + ".bin");
            System.IO.File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)i).ToArray());
            return path;
        }

        // Firmware version query; upgrade from a chosen file (200-byte packets, then the closing one)
        // completes on the device, whose version count goes up.
        [Fact]
        public void FirmwareVersionAndUpgradeFromFile()
        {
            With(() => new FormGateCtrb(), f =>
            {
                Ui.Click(f, "btnVerQuery");
                string before = Txt(f, "txtVer");
                Assert.StartsWith("GateDevice 1.", before);
                Says("messagebox24", () => Ui.Click(f, "btnFUp"));
                Ui.FilePath = File(450);
                Ui.Click(f, "btnOpen");
                Assert.Equal(Ui.FilePath, Txt(f, "txtFileName"));
                Says("messagebox25", () => Ui.Click(f, "btnFUp"));
                Assert.True(Ui.Pump(() => Ui.Get<Button>(f, "btnFUp").Enabled));
                Assert.Equal(3, Ui.Get<ProgressBar>(f, "progressBar1").Value);
                Ui.Click(f, "btnVerQuery");
                Assert.Equal("GateDevice 1." + (int.Parse(before.Substring(13)) + 1), Txt(f, "txtVer"));
                Ui.FilePath = File(0);              // an empty file: no data packets, the button comes back
                Ui.Click(f, "btnOpen");
                Says("messagebox25", () => Ui.Click(f, "btnFUp"));
                Assert.True(Ui.Pump(() => Ui.Get<Button>(f, "btnFUp").Enabled));
            });
        }

        // Baseband version of the chosen module (combo index 1 -> module 2), upgrade from a file and
        // module reset. The first commit keeps the browse/upgrade buttons disabled, so their handlers are called.
        [Fact]
        public void BasebandVersionUpgradeAndModuleReset()
        {
            With(() => new FormGateCtrb(), f =>
            {
                Ui.Get<ComboBox>(f, "cbReader").SelectedIndex = 1;
                Ui.Click(f, "btnBaseBandVer");
                string before = Txt(f, "txtBaseBandVer");
                Assert.StartsWith("GateDevice-BB 1.", before);
                Ui.FilePath = File(250);
                Ui.Call(f, "btnBasebandUpBrow_Click", null, EventArgs.Empty);
                Assert.Equal(Ui.FilePath, Txt(f, "txtBasebandUp"));
                Says("messagebox27", () => Ui.Call(f, "btnBasebandUp_Click", null, EventArgs.Empty));
                Assert.Equal(2, Ui.Get<ProgressBar>(f, "pbBasebandUp").Value);
                Assert.True(Ui.Get<Button>(f, "btnBasebandUp").Enabled);
                Ui.Click(f, "btnBaseBandVer");
                Assert.Equal("GateDevice-BB 1." + (int.Parse(before.Substring(16)) + 1), Txt(f, "txtBaseBandVer"));
            });
        }

        // Hardware version query shows the device's ASCII model.
        [Fact]
        public void HardwareVersionQuery()
        {
            With(() => new FormGateCtrb(), f =>
            {
                string err;
                Assert.True(Common.Gate.SetHWversion(Encoding.ASCII.GetBytes("GD-HW-02"), out err), err);
                Ui.Click(f, "btnGetHwversion");
                Assert.Equal("GD-HW-02", Txt(f, "txtGetHwversion").TrimEnd('\0'));
            });
        }

        // Query opens the band panel with the module's band; band, hop mode and checked channel rows
        // (row positions) of module 2 are set, then queried back; module 1 keeps its own.
        [Fact]
        public void FrequencyBandAndChannelsPerModule()
        {
            With(() => new FormRfidConfig(), f =>
            {
                string err;
                ComboBox band = Ui.Get<ComboBox>(f, "cbFreq"), hop = Ui.Get<ComboBox>(f, "cbFreqChannel");
                CheckedListBox rows = Ui.Get<CheckedListBox>(f, "checkedListBox1");
                Ui.Get<ComboBox>(f, "cbReader").SelectedIndex = 1;
                Assert.True(Common.Gate.Set_IR_Enable(true, out err), err);     // IR goes off around each command, then on again
                Ui.Click(f, "btnQuery");
                Assert.True(Ui.Get<Panel>(f, "panelType1").Visible);
                Assert.StartsWith("FCC", (string)band.SelectedItem);
                Assert.Equal(50, rows.Items.Count);
                band.SelectedIndex = band.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("ETSI"));
                Assert.Equal(new[] { "865.70", "866.30", "866.90", "867.50", "868.10" }, rows.Items.Cast<string>());
                foreach (int i in new[] { 1, 3 }) rows.SetItemChecked(i, true);
                hop.SelectedIndex = 0;
                Says("str7", () => Ui.Click(f, "btnConfig"));
                FrequencyParameter p = Common.Gate.GetFrequency(2, out err);
                Assert.Equal(FrequencyArea.ETSI, p.FrequencyBand);
                Assert.Equal(new byte[] { 1, 3 }, p.FrequencyList);
                band.SelectedIndex = 0;
                hop.SelectedIndex = 1;
                Ui.Click(f, "btnQuery");
                Assert.StartsWith("ETSI", (string)band.SelectedItem);
                Assert.Equal(0, hop.SelectedIndex);
                Assert.Equal(new[] { 1, 3 }, rows.CheckedIndices.Cast<int>());
                hop.SelectedIndex = 1;  // auto hop sends no channel list
                Says("str7", () => Ui.Click(f, "btnConfig"));
                hop.SelectedIndex = 0;
                Ui.Click(f, "btnQuery");
                Assert.Equal(1, hop.SelectedIndex);
                Ui.Get<ComboBox>(f, "cbReader").SelectedIndex = 0;
                Ui.Click(f, "btnQuery");
                Assert.StartsWith("FCC", (string)band.SelectedItem);
                Assert.Equal(1, Common.Gate.Get_IR_Enable(out err));
                Common.Gate.Set_IR_Enable(false, out err);
            });
        }

        // Ticked ports pack into two bytes per row (item i = bit i, low byte first) with the dwell
        // time; the query (also run on opening) ticks them back.
        [Fact]
        public void PortScanTableAndDwellTime()
        {
            With(() => new FormPortConfig1(), f =>
            {
                string err;
                CheckedListBox l12 = Ui.Get<CheckedListBox>(f, "ckbL12"), l23 = Ui.Get<CheckedListBox>(f, "ckbL23");
                NumericUpDown time = Ui.Get<NumericUpDown>(f, "numInventoryTime");
                Assert.Equal(10, (int)time.Value);
                Assert.True(Ui.Get<CheckedListBox>(f, "ckbL11").GetItemChecked(0));
                Assert.Equal(CheckState.Indeterminate, Ui.Get<CheckBox>(f, "ckbAnt11").CheckState);
                l12.SetItemChecked(0, true);
                l12.SetItemChecked(8, true);
                l23.SetItemChecked(15, true);
                time.Value = 25;
                Common.inventoryParam = null;       // as a failed query leaves it
                Says("设置成功", () => Ui.Click(f, "btnConfig"));
                byte[] ports = Common.Gate.SmartContainer_GetInventoryPorts(out err).Ports;
                Assert.Equal(new byte[] { 1, 1, 1, 0, 0x80 }, new[] { ports[0], ports[2], ports[3], ports[20], ports[21] });
                Assert.Equal(4, ports.Count(b => b != 0));
                foreach (CheckedListBox l in new[] { l12, l23 }) for (int i = 0; i < 16; i++) l.SetItemChecked(i, false);
                time.Value = 0;
                Ui.Click(f, "btnQuery");
                Assert.Equal(25, (int)time.Value);
                Assert.Equal(new[] { 0, 8 }, l12.CheckedIndices.Cast<int>());
                Assert.Equal(new[] { 15 }, l23.CheckedIndices.Cast<int>());
                Assert.Equal(25, Common.inventoryParam.Time);
            });
        }
    }
}
