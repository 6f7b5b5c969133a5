using System;
using System.Linq;
using System.Windows.Forms;
using PortalAPI;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    // Gate settings: FormGateBusiness (MI_GateBusiness) and
    // FormParametersConfig (MI_DeviceParameters), opened over a connected FormMain, against the gate stand-in.
    public class SettingsTests
    {
        static string Res(string key) { return ResourceManagerProvider.ResourceManager.GetString(key); }

        static T C<T>(Form f, string name) { return Ui.Get<T>(f, name); }

        static int Idx(Form f, string name) { return C<ComboBox>(f, name).SelectedIndex; }

        // A control's value as the tests give it: combo index, whole number, checked state or text.
        static object Value(Form f, string name)
        {
            object c = Ui.Get<object>(f, name);
            if (c is ComboBox) return ((ComboBox)c).SelectedIndex;
            if (c is NumericUpDown) return (int)((NumericUpDown)c).Value;
            if (c is CheckBox) return ((CheckBox)c).Checked;
            return c is RadioButton ? (object)((RadioButton)c).Checked : ((Control)c).Text;
        }

        // Sets each named control to its value; a null value blanks it (no index, minimum, unchecked, empty).
        static void Set(Form f, params object[] nv)
        {
            for (int i = 0; i < nv.Length; i += 2)
            {
                object c = Ui.Get<object>(f, (string)nv[i]), v = nv[i + 1];
                if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)(v ?? -1);
                else if (c is NumericUpDown) ((NumericUpDown)c).Value = v == null ? ((NumericUpDown)c).Minimum : Convert.ToDecimal(v);
                else if (c is CheckBox) ((CheckBox)c).Checked = (bool)(v ?? false);
                else if (c is RadioButton) ((RadioButton)c).Checked = (bool)(v ?? false);
                else ((Control)c).Text = (string)v ?? "";
            }
        }

        // Presses a button as a user does (its tab page first); returns the message it showed, if any.
        static string Press(Form f, string button)
        {
            for (Control p = C<Control>(f, button).Parent; p != null; p = p.Parent)
                if (p is TabPage) ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            lock (Ui.Messages) Ui.Messages.Clear();
            Ui.Click(f, button);
            Application.DoEvents();
            return Ui.LastMessage;
        }

        static void Ok(Form f, string button) { Assert.Equal(Res("messagebox5"), Press(f, button)); }

        // Sets the controls and presses Set (success shown), blanks them and presses Query: each shows its value again.
        static void Trip(Form f, string set, string query, params object[] nv)
        {
            Set(f, nv);
            if (set != null) Ok(f, set);
            for (int i = 0; i < nv.Length; i += 2) Set(f, nv[i], null);
            Press(f, query);
            for (int i = 0; i < nv.Length; i += 2) Assert.Equal(nv[i + 1], Value(f, (string)nv[i]));
        }

        // Opens the main window, connects as its toolbar does (the stand-in's modules set to the given protocol,
        // which CommonGate reads at Connect), opens the settings screen and runs the body; restores CRP.
        static void With<T>(Func<FormMain, T> open, Action<T, FormMain> body, ProtocolVersion module) where T : Form
        {
            Device.Start();
            FormMain m = Ui.Open(new FormMain());
            T f = null;
            string err;
            try
            {
                Connect(m);
                if (Common.Gate.ReaderProtocol != module)
                {
                    Assert.True(Common.Gate.Gate_Ctrb_SetModuleType(module, out err), err);
                    Connect(m);
                }
                Assert.Equal(module, Common.Gate.ReaderProtocol);
                f = Ui.Open(open(m));
                body(f, m);
            }
            finally
            {
                if (f != null) f.Close();
                if (Common.Gate.IsConnected && Common.Gate.ReaderProtocol != ProtocolVersion.CRP)
                    Common.Gate.Gate_Ctrb_SetModuleType(ProtocolVersion.CRP, out err);
                if (Common.Gate.IsConnected) Disconnect(m);
                m.Hide();
            }
        }

        static void Disconnect(FormMain m)
        {
            Ui.Pump(() => C<ToolStripButton>(m, "tBtnDisconn").Enabled, 1000);
            Ui.Click(m, "tBtnDisconn");
        }

        static void Connect(FormMain m)
        {
            if (Common.Gate.IsConnected) Disconnect(m);
            Ui.Pump(() => C<ToolStripButton>(m, "tBtnConn").Enabled);
            Ui.Click(m, "tBtnConn");
            Assert.True(Common.Gate.IsConnected);
        }

        static void Business(Action<FormGateBusiness> body, ProtocolVersion module = ProtocolVersion.CRP)
        {
            With(m => new FormGateBusiness { FrmMain = m }, (g, m) => body(g), module);
        }

        static void Params(Action<FormParametersConfig> body, ProtocolVersion module = ProtocolVersion.CRP)
        {
            With(m => new FormParametersConfig(), (p, m) => body(p), module);
        }

        // EAS mode (index 2 -> 0x13) and time; mode 1 takes hex only; a match group's data and mask
        // (of unequal length refused; FormBin is DialogTests') in 16-byte slots, and its enable flag.
        [Fact]
        public void EasModeTimeAndMatchGroups()
        {
            Business(g =>
            {
                // unticked EAS needs no mode: mode 2 goes out with its time, which the query shows again
                Set(g, "ckbEas", false, "cbEasMode", null, "numEasTime", 7);
                Ok(g, "btnEasConfig");
                Set(g, "numEasTime", null);
                Press(g, "btnEasQuery");
                Assert.Equal(7, Value(g, "numEasTime"));
                Trip(g, "btnEasConfig", "btnEasQuery", "ckbEas", true, "cbEasMode", 2, "numEasTime", 9);
                Assert.Equal(0x13, Common.easMode);
                Set(g, "cbEasMode", 0, "txtEasData", "E2G0");
                Assert.Equal(Res("messagebox14"), Press(g, "btnEasConfig"));

                CheckedListBox l = C<CheckedListBox>(g, "lstEas");
                l.SelectedIndex = 3;
                l.SetItemChecked(3, true);
                Set(g, "txtEasData", "E2003412", "txtEasMask", "FF");
                Assert.Equal(Res("messagebox16"), Press(g, "btnEasModify"));
                Set(g, "txtEasMask", "FF000000");
                Ok(g, "btnEasModify");
                Set(g, "txtEasData", "", "txtEasMask", "");
                l.SelectedIndex = 0;
                l.SelectedIndex = 3;
                Assert.Equal("E2003412".PadRight(32, '0'), Value(g, "txtEasData"));
                Assert.Equal("FF".PadRight(32, '0'), Value(g, "txtEasMask"));
                l.SelectedIndex = -1;
                l.SetItemChecked(3, false);
                Press(g, "btnEasQuery");
                Assert.True(l.GetItemChecked(3));
                // ticking row 5 while row 3 is selected enables group 5, not group 3
                l.SelectedIndex = 3;
                l.SetItemChecked(5, true);
                Press(g, "btnEasQuery");
                Assert.Equal(new[] { 3, 5 }, l.CheckedIndices.Cast<int>());
            });
        }

        // Gate settings screen: IR delay, IR enable, in/out direction of the four channels.
        [Fact]
        public void IrDelayEnableAndDirections()
        {
            Business(g =>
            {
                Trip(g, "btnIrConfig", "btnIrQuery", "numIrTime", 5);
                Trip(g, "btnIREnableSet", "btnIRENableQuery", "cbIREnable", 1);
                Set(g, "ckbDiretion1", true, "ckbDiretion2", true, "ckbDiretion3", true, "ckbDiretion4", true);
                Trip(g, "btnIODirectionConfig", "btnIODirectionQuery", "cbDiretion1", 1, "cbDiretion2", 0, "cbDiretion3", 1, "cbDiretion4", 0);
                Set(g, "cbIREnable", 0);
                Ok(g, "btnIREnableSet");
            });
        }

        // Device parameters screen: IR enable with the alarm direction, trigger levels, head count.
        [Fact]
        public void IrAlarmDirectionTriggerLevelsAndHeadCount()
        {
            Params(p =>
            {
                Trip(p, "btnIREnableSet", "btnIRENableQuery", "cbIREnable", 1, "cbIRAlarmDirect", 1);
                Trip(p, "btnIrTriggerLevelConfig", "btnIrTriggerLevelQuery", "cbIrTrigger1", 1, "cbIrTrigger2", 0, "cbIrTrigger3", 1, "cbIrTrigger4", 1);
                Trip(p, "btnHeadCountConfig", "btnHeadCountQuery", "cbHeadCountEnable", 1);
                Set(p, "cbIREnable", 0, "cbIRAlarmDirect", 0);
                Ok(p, "btnIREnableSet");
            });
        }

        // The ticked counters and display mode (index + 1) are preset, the unticked one is left.
        [Fact]
        public void PeopleCounterPresetAndQuery()
        {
            Business(g =>
            {
                Set(g, "ckbPeopleInter", true, "ckbPeopleIn", true, "ckbPeopleOut", false, "numPeopleOut", 999, "ckbPeopleDisplay", true);
                Trip(g, "btnPeopleConfig", "btnPeopleQuery", "numPeopleInter", 12, "numPeopleIn", 30, "cbPeopleDisplay", 2);
                Assert.NotEqual(999, Value(g, "numPeopleOut"));
                Assert.False((bool)Value(g, "ckbPeopleInter") || (bool)Value(g, "ckbPeopleDisplay"));
                Assert.Equal(3, Common.Gate.Gate_GetPeopleCount(out string err).DisplayMode);
            });
        }

        // Reader-client mode on, with the server's IP and port.
        [Fact]
        public void ReaderClientMode()
        {
            Business(g => Trip(g, "btnClientNodeConfig", "btnClientNodeQuery", "rbClientModeEnable", true, "txtClientModeIP", "127.0.0.1", "numClientModePort", 6001));
        }

        // The ticked outputs are set (the message lists them), the inputs read back their levels.
        [Fact]
        public void GpoSetAndGpiRead()
        {
            Business(g =>
            {
                Set(g, "ckbGPO2", true, "cbGPO2", 1, "ckbGPO3", true, "cbGPO3", 0, "ckbGPO5", true, "cbGPO5", 1, "cbGPO6", 1);
                Assert.Equal(Res("FormGateBusinesslabel36") + "2,3,5" + Res("str5"), Press(g, "btnGpoConfig"));
                Trip(g, null, "btnGpiQuery", "cbGPI2", 1, "cbGPI3", 0, "cbGPI5", 1, "cbGPI6", 0);
            });
        }

        // Gate settings screen, LRP modules: inventory mode, session, target, repeat of reader 2; RF link profile.
        [Fact]
        public void InventoryModeAndRfLinkProfile()
        {
            Business(g =>
            {
                Set(g, "cbReader", 1);
                Trip(g, "btnInventoryModeConfig", "btnInventoryModeQuery", "cbInventoryMode", 1, "cbInventoryModeSession", 2, "cbInventoryModeFlag", 1, "numInventoryModeRepeat", 7);
                Set(g, "cbInventoryModeFlag", 2);
                Ok(g, "btnInventoryModeConfig");
                Assert.Equal(3, Common.Gate.Gate_GetInventoryMode(2, out string err).Target);  // AB, as the query shows it
                Trip(g, "btnSetRFLink", "btnGetRFLink", "cmbRFLinkProfile", 1);
            }, ProtocolVersion.LRP);
        }

        // Device parameters screen, LRP modules: target AB is sent as 3 and shown as AB; the baseband
        // group (Q, speed; reader 1 shows Q, not mode), shown for V420 readers only, through its handlers.
        [Fact]
        public void InventoryModeTargetAbAndBasebandQSpeed()
        {
            Params(p =>
            {
                Set(p, "cbReader", 0);
                Trip(p, "btnInventoryModeConfig", "btnInventoryModeQuery", "cbInventoryMode", 0, "cbInventoryModeSession", 1, "cbInventoryModeFlag", 2, "numInventoryModeRepeat", 4);
                Assert.Equal(3, Common.Gate.Gate_GetInventoryMode(1, out string err).Target);
                Set(p, "cbReader2", 0, "cbEpcParamSpeed", 3, "cbEpcParamSession", 2, "cbEpcParamQ", 4, "cbEpcParamFlag", 1, "cmbInventoryMode", 1);
                Ui.Call(p, "btnEpcParamConfig_Click", null, EventArgs.Empty);
                Ui.Call(p, "btnEpcParamQuery_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { 3, 2, 4, 1, -1 }, new[] { "cbEpcParamSpeed", "cbEpcParamSession", "cbEpcParamQ", "cbEpcParamFlag", "cmbInventoryMode" }.Select(n => Idx(p, n)));
                Assert.False(C<ComboBox>(p, "cmbInventoryMode").Enabled);
                Set(p, "cbEpcParamSpeed", 4);
                Ui.Call(p, "btnEpcParamConfig_Click", null, EventArgs.Empty);
                Assert.Equal(255, Common.Gate.Gate_GetInventoryMode(1, out err).BandRate);  // AUTO
            }, ProtocolVersion.LRP);
        }

        // Rule: with IR on, a module command (RF link set, index 2 -> 210) turns IR off, stops the scan, turns IR on.
        [Fact]
        public void ModuleCommandPausesIrAndStopsScan()
        {
            With(m => new FormParametersConfig(), (p, m) =>
            {
                string err;
                Assert.True(Common.Gate.Set_IR_Enable(true, out err), err);
                Ui.Click(m, "tBtnScan");
                Assert.True(Ui.Pump(() => Convert.ToInt64(Ui.Get<object>(m, "totalCount")) > 0));
                Set(p, "cbReader", 0, "cmbRFLinkProfile", 2);
                Ok(p, "btnSetRFLink");
                Assert.Equal(210, Common.Gate.GetRFLinkProfile(1, out err));
                long reads = Convert.ToInt64(Ui.Get<object>(m, "totalCount"));
                Ui.Pump(() => false, 600);
                Assert.Equal(reads, Convert.ToInt64(Ui.Get<object>(m, "totalCount")));
                Assert.Equal(1, Common.Gate.Get_IR_Enable(out err));
                Common.Gate.Set_IR_Enable(false, out err);
                Ui.Click(m, "tBtnStop");
            }, ProtocolVersion.LRP);
        }

        // Buffer mode on, offline records kept.
        [Fact]
        public void BufferMode()
        {
            Business(g =>
            {
                Trip(g, "btnBufModeConfig", "btnBufModeQuery", "rbBufModeOpen", true, "comboBox1", 0);
                Set(g, "rbBufModeClose", true);
                Ok(g, "btnBufModeConfig");
            });
        }

        // Device code (gate settings screen, at least 4 characters) and serial number (device parameters).
        [Fact]
        public void DeviceCodeAndSerialNumber()
        {
            Business(g =>
            {
                Set(g, "txtDevicdID", "AB1");
                Assert.Equal(Res("messagebox20"), Press(g, "btnDeviceidSet"));
                Trip(g, "btnDeviceidSet", "btnDeviceidQuery", "txtDevicdID", "GD42");
            });
            Params(p =>
            {
                Set(p, "txtSN", "SN123456");
                Press(p, "btnSnConfig");
                Trip(p, null, "btnSnQuery", "txtSN", "SN123456");
            });
        }

        // MQTT server address, port, user and password, on both screens (they fill the parameter differently).
        [Fact]
        public void MqttServer()
        {
            Action<Form, string> trip = (f, host) => Trip(f, "btnMqttServiceSet", "btnMqttServiceQuery", "rbMqttModeOpen", true,
                "txtMqttServiceIP", host, "numMqttServicePort", 1883, "txtMqttServiceUser", "user", "txtMqttServicePwd", "pw");
            Business(g => trip(g, "127.0.0.1"));
            Params(p => trip(p, "127.0.0.2"));
        }

        // HTTP upload URL.
        [Fact]
        public void HttpUrl()
        {
            Business(g =>
            {
                Trip(g, "btnHttpServiceConfig", "btnHttpServiceQuery", "rbHttpModeOpen", true, "txtHttpModeUrl", "http://127.0.0.1/up");
                Trip(g, "btnHttpServiceConfig", "btnHttpServiceQuery", "txtHttpModeUrl", "http://127.0.0.1/" + new string('u', 80));
            });
        }

        // Beep volume (gate settings screen); light mode, action delay and mode, cascade mode (device parameters).
        [Fact]
        public void VolumeLightActionDelayAndCascade()
        {
            Action<Form> volume = f =>
            {
                Trip(f, "btnVolumeSet", "btnVolumeQuery", "txtVolume", "3");
                Set(f, "txtVolume", "300");
                Assert.Equal(Res("messagebox9"), Press(f, "btnVolumeSet"));
                Assert.Equal(3, Common.Gate.GetBeepLevel(out string err));
            };
            Business(g => volume(g));
            Params(p =>
            {
                volume(p);
                Trip(p, "btnLightModeConfig", "btnLightModeQuery", "cmbStartLight", 1, "cmbFlashMode", 1);
                Trip(p, "btnActionDelayConfig", "btnActionDelayQuery", "numActionDelay", 6, "cmbActionMode", 2);
                Trip(p, "btnCascadeConfig", "btnCascadeQuery", "cmbCascadeMode", 2);
            });
        }

        // System mode, angle direction, and the module port count (V420 group, through its handler).
        [Fact]
        public void SystemModeAngleDirectionAndPortCount()
        {
            Params(p =>
            {
                Assert.Equal(Res("btnVolumeSet"), C<Button>(p, "btnSystemModeConfig").Text);
                Assert.Equal(Res("btnFilterQuery"), C<Button>(p, "btnSystemModeQuery").Text);
                Trip(p, "btnSystemModeConfig", "btnSystemModeQuery", "cbSystemMode", 2, "cbWorkMode", 1, "cbUseDB", 1);
                Set(p, "cmbAngleDirection", 1);
                Press(p, "btnAngleDirectionConfig");
                Trip(p, null, "btnAngleDirectionQurey", "cmbAngleDirection", 1);
                Set(p, "cmbPortNum", 0);
                lock (Ui.Messages) Ui.Messages.Clear();
                Ui.Call(p, "btnConfigPortNum_Click", null, EventArgs.Empty);
                Assert.Null(Ui.LastMessage);
                Assert.True(Common.Gate.IsConnected);
            });
        }

        // The port test fills SWR and return loss of the ticked ports only.
        [Fact]
        public void PortTestFillsSwrAndReturnLoss()
        {
            Params(p =>
            {
                Set(p, "cbPort11", true, "cbPort13", true, "cbPort22", true);
                Press(p, "btnTestStart");
                foreach (string port in new[] { "11", "13", "22" })
                    Assert.Equal(new object[] { "1.22", "20.0" }, new[] { "txtRLoss", "txtForwardPort" }.Select(n => Value(p, n + port)));
                Assert.Equal("", Value(p, "txtRLoss12"));
            });
        }
    }
}
