/*
 * Drives four PortalDemo dialogs the way a user would. Each test first registers an action with
 * When, then clicks the menu item or button that opens the dialog modally. While the dialog is up,
 * the action fills in its fields and presses its buttons. Afterwards the test checks the saved
 * config file, Common.Gate queries and Ui.LastMessage. The tests share Common.Gate,
 * Common.DemoConfig and the reader entry "Client1", so each test undoes its connection, config or
 * window changes in a finally block.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using PortalDemo;
using Xunit;

namespace PortalTests
{
    // The four dialogs through their callers (connection by the menu, scan config, alarm info and the EAS Bin editor).
    public class DialogTests
    {
        // Runs act on the dialog T once its caller has shown it modally (a form timer ticks in the modal loop).
        internal static void When<T>(Action<T> act) where T : Form
        {
            // The timer has to be started before the click that opens the dialog, because that
            // click does not return while the modal dialog is up. Only a timer that ticks inside
            // the dialog's own message loop can reach the dialog.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form of type T that was created but not yet
                // shown is skipped. Until one appears, each tick returns and the timer keeps
                // polling every 50 ms.
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is stopped and disposed before act runs. Act clicks buttons and pumps
                // messages, so a live timer could tick again inside it, find the same
                // still-visible dialog and run act a second time.
                t.Stop();
                t.Dispose();
                act(f);
            };
            t.Start();
        }

        /// <summary>
        /// Opens the connection dialog from the main menu and, inside it, optionally replaces the
        /// connection string before pressing the named button. A null connStr leaves the entry as
        /// it is.
        /// </summary>
        static void Conn(FormMain f, string connStr, string button)
        {
            When<FormConn>(c =>
            {
                // Typing into txtConnStr is what changes the stored entry. The next check reads it
                // back from a fresh ConfigFile, not from the dialog.
                if (connStr != null) Ui.Get<TextBox>(c, "txtConnStr").Text = connStr;
                Ui.Click(c, button);
            });
            Ui.Click(f, "MI_ReaderConn");
        }

        // FormConn: a changed entry is used at the next connect; "Conn" connects, "Disconn" disconnects.
        [Fact]
        public void ConnectionDialogConnectsWithTheEntryItSaves()
        {
            Device.Start();
            FormMain f = Ui.Open(new FormMain());
            string good = "127.0.0.1:" + Device.Ports["Client1"];
            try
            {
                // Binding to port 0 lets the system pick a free port. Stopping the listener right
                // away leaves a port nobody answers on, so connecting to it fails.
                TcpListener l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                string closed = "127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                Conn(f, closed, "btnConn");
                // The entry is saved even though the connect fails, which is what the test name
                // claims: the dialog stores the entry it was given, then connects with it.
                Assert.Equal(closed, new ConfigFile().FindReaderItem("Client1").ConnStr);
                Assert.False(Common.Gate.IsConnected);
                Conn(f, good, "btnConn");
                Assert.True(Common.Gate.IsConnected);
                // The toolbar buttons are updated after the dialog returns, so the state is polled
                // with Ui.Pump instead of being read at once.
                Assert.True(Ui.Pump(() => Ui.Get<ToolStripButton>(f, "tBtnDisconn").Enabled));
                Conn(f, null, "btnDisconn");
                Assert.False(Common.Gate.IsConnected);
                Assert.True(Ui.Pump(() => Ui.Get<ToolStripButton>(f, "tBtnConn").Enabled));
            }
            finally
            {
                // Writes the working address back into Common.DemoConfig. Otherwise the closed
                // port saved above would stay in the shared "Client1" entry and make later
                // connects fail.
                ConfigFileItem item = Common.DemoConfig.FindReaderItem("Client1");
                item.ConnStr = good;
                Common.DemoConfig.ModifyReaderItem("Client1", item);
                if (Common.Gate.IsConnected) Ui.Click(f, "tBtnDisconn");
                f.Hide();
            }
        }

        // FormScanConfig saves the reader's scan parameters that the multi-gate TID scan reads.
        [Fact]
        public void ScanConfigSavesTheReadersScanParameters()
        {
            FormMain f = TagAccessTests.Connect();
            try
            {
                When<FormScanConfig>(c =>
                {
                    // A single lowercase digit is typed on purpose: the saved antenna value is
                    // checked as "0F", so the dialog pads the value to two digits and upper-cases
                    // it before saving.
                    Ui.Get<TextBox>(c, "txtAntenna").Text = "f";
                    Ui.Get<CheckBox>(c, "ckbLoop").Checked = false;
                    Ui.Get<TextBox>(c, "txtTid").Text = "0006";
                    Ui.Click(c, "btnSave");
                    c.Close();
                });
                Ui.Click(f, "tBtnScanConfig");
                // messagebox5 is the message the save shows on success. The same key is checked
                // after the alarm config and the EAS modify below.
                Assert.Equal(TagAccessTests.R("messagebox5"), Ui.LastMessage);
                ScanParameterNode sp = new DemoConfigFile().GetScanParameterNode("Client1");
                Assert.Equal("0F", sp.Antenna);
                Assert.Equal("false", sp.IsLoop);
                Assert.Equal("0006", sp.TidParam);
                // No select parameter was entered, so it is saved as an empty string rather than
                // left out.
                Assert.Equal("", sp.SelectParam);
            }
            finally { TagAccessTests.Done(f); }
        }

        // FormAlarmInfoConfig sets the gate's alarm output, and a query shows it back.
        [Fact]
        public void AlarmInfoSetThenQueryShowsIt()
        {
            FormMain f = TagAccessTests.Connect();
            decimal shown = -1;
            try
            {
                When<FormAlarmInfoConfig>(c =>
                {
                    Ui.Get<NumericUpDown>(c, "numReadCount").Value = 5;
                    Ui.Get<NumericUpDown>(c, "numHoldTime").Value = 300;
                    Ui.Click(c, "btnConfig");
                    // The read count is zeroed before the query. Reading 5 back therefore proves
                    // the query loaded the gate's value instead of keeping what was typed.
                    Ui.Get<NumericUpDown>(c, "numReadCount").Value = 0;
                    Ui.Click(c, "btnQuery");
                    shown = Ui.Get<NumericUpDown>(c, "numReadCount").Value;
                    c.Close();
                });
                Ui.Click(f, "MI_AlarmInfo");
                Assert.Equal(5, shown);
                Assert.Equal(TagAccessTests.R("messagebox5"), Ui.LastMessage);
                string err;
                // Asks the gate directly, apart from the dialog, so the check covers what was
                // stored on the device and not only what the form shows.
                AlarmInfoParameter p = Common.Gate.GetAlarmInfo(out err);
                Assert.Equal(5, p.ReadCount);
                Assert.Equal(300, p.AlarmHoldTime);
            }
            finally { TagAccessTests.Done(f); }
        }

        // FormBin through btnBin: the EAS group handler refuses data and mask of unequal length (the
        // harmless mistake), and accepts them once the bit editor has made them equal.
        [Fact]
        public void BinEditorEvensDataAndMaskForTheEasHandler()
        {
            FormMain f = TagAccessTests.Connect();
            FormGateBusiness g = Ui.Open(new FormGateBusiness { FrmMain = f });
            try
            {
                CheckedListBox lst = Ui.Get<CheckedListBox>(g, "lstEas");
                // Selects and checks EAS group 0; the later read-back queries the same index.
                lst.SelectedIndex = 0;
                lst.SetItemChecked(0, true);
                TextBox data = Ui.Get<TextBox>(g, "txtEasData"), mask = Ui.Get<TextBox>(g, "txtEasMask");
                // Eight hex digits of data against two of mask make the lengths unequal, so the
                // first modify must be refused with messagebox16.
                data.Text = "E2001234";
                mask.Text = "FF";
                Ui.Click(g, "btnEasModify");
                Assert.True(Ui.Pump(() => Ui.LastMessage == TagAccessTests.R("messagebox16")));
                // The bit editor is confirmed without any edits. Its OK alone pads the mask to the
                // data's length: "FF" against four data bytes becomes "FF000000", while the data
                // stays as typed.
                When<FormBin>(b => Ui.Click(b, "btnOK"));
                Ui.Click(g, "btnBin");
                Assert.Equal("E2001234", data.Text);
                Assert.Equal("FF000000", mask.Text);
                Ui.Click(g, "btnEasModify");
                Assert.True(Ui.Pump(() => Ui.LastMessage == TagAccessTests.R("messagebox5")));
                string err;
                EasMatchParameter p = Common.Gate.Gate_GetEasMaskMatch(0, out err);
                // StartsWith is used because the match read back from the gate may carry bytes
                // after the part that was written.
                Assert.StartsWith("E2001234", PortalAPI.Util.ConvertByteArrayToHexString(p.EPC));
                Assert.StartsWith("FF000000", PortalAPI.Util.ConvertByteArrayToHexString(p.Mask));
            }
            finally
            {
                g.Close();
                TagAccessTests.Done(f);
            }
        }
    }
}
