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
    // The device's alarm list and whitelist through FormDeviceTagInfo (MI_GetDeivceTaginfo)
    public class DeviceTagTests
    {
        static string Text(string key) { return ResourceManagerProvider.ResourceManager.GetString(key); }

        static byte[] B(string hex) { return PortalAPI.Util.ConvertHexStringToByteArray(hex); }

        static string Status(string epc)
        {
            string err;
            DeviceTagInfo i = Common.Gate.GetDeviceTagStatus(epc, out err);
            // A null result means the device does not hold the tag. Status 0x30 maps to the alarm
            // text, and any other status maps to the whitelist text.
            return i == null ? null : Text(i.status == 0x30 ? "DeviceInfo_Alarm" : "DeviceInfo_Whitelist");
        }

        // Connects Common.Gate, lists E0 and E2 as alarm and E1 as whitelist (or nothing), opens the form
        static FormDeviceTagInfo Open(bool seed = true)
        {
            Device.Start();
            string err;
            Assert.True(Common.Gate.Connect());
            // The list is cleared first, so a test starts from an empty device whatever an earlier
            // test left on it.
            Assert.True(Common.Gate.Gate_TagClean(out err));
            for (int i = 0; seed && i < 3; i++)
                Assert.True(Common.Gate.Gate_TagAdd(B(Device.Epcs[i]), (byte)(i == 1 ? 1 : 0), out err));
            return Ui.Open(new FormDeviceTagInfo());
        }

        static void Close(FormDeviceTagInfo f)
        {
            f.Close();
            Common.Gate.Disconnect();
        }

        // Clicks a fetch button: the grid waits until the device's 0xFF row ends the stream
        static DataTable Fetch(FormDeviceTagInfo f, string button)
        {
            DataGridView grid = Ui.Get<DataGridView>(f, "dataGdTagInfo");
            Ui.Click(f, button);
            // The click itself disables the grid, which shows that a stream is running before the
            // pump waits for its end.
            Assert.False(grid.Enabled);
            Assert.True(Ui.Pump(() => grid.Enabled));
            return Ui.Get<DataTable>(f, "mDt");
        }

        /// <summary>
        /// Ordinal ordering puts "3008…" (Epcs[2]) before the "E200…" entries, which is why the
        /// expected arrays list index 2 first.
        /// </summary>
        static string[] Rows(DataTable t) { return t.Rows.Cast<DataRow>().Select(r => r["EPC"] + "=" + r["Status"]).OrderBy(s => s).ToArray(); }

        static string Row(int i, string status) { return Device.Epcs[i] + "=" + Text(status); }

        [Fact]
        public void FetchesAllAlarmAndWhitelistTags()
        {
            FormDeviceTagInfo f = Open();
            try
            {
                Assert.Equal(new[] { Row(2, "DeviceInfo_Alarm"), Row(0, "DeviceInfo_Alarm"), Row(1, "DeviceInfo_Whitelist") }, Rows(Fetch(f, "btnGetAll")));
                Assert.Equal("3", Ui.Get<Label>(f, "labelTagCount").Text);
                Assert.Equal(new[] { Row(2, "DeviceInfo_Alarm"), Row(0, "DeviceInfo_Alarm") }, Rows(Fetch(f, "btnGetAlarmTag")));
                Assert.Equal(new[] { Row(1, "DeviceInfo_Whitelist") }, Rows(Fetch(f, "btnGetWhiteTag")));
            }
            finally { Close(f); }
        }

        // The stream's rule: the reply counts the rows; rows follow; a 0xFF row ends it, also when the list is empty
        [Fact]
        public void TagInfoStreamEndsOnItsFFRow()
        {
            FormDeviceTagInfo f = Open(false);
            System.Collections.Generic.List<DeviceTagInfo> got = new System.Collections.Generic.List<DeviceTagInfo>();
            // The handler may run off the UI thread, so the list is locked on both sides.
            DeviceTagInfoReceivedHandle h = (n, t) => { lock (got) got.Add(t); };
            Common.Gate.OnDeviceTagInfoReceived += h;
            try
            {
                string err;
                // With nothing seeded, the reply counts zero rows, and the only event that follows
                // is the closing 0xFF row.
                Assert.Equal(0, Common.Gate.GetDeviceTagInfo(0, out err));
                Assert.True(Ui.Pump(() => { lock (got) return got.Count > 0; }));
                Assert.Equal(0xFF, got.Single().status);
                Ui.Click(f, "btnGetAll");       // nothing to wait for: the grid stays usable and empty
                Assert.True(Ui.Get<DataGridView>(f, "dataGdTagInfo").Enabled);
                // A second event shows that the click's own fetch has seen its closing row.
                // DoEvents then lets the form apply it before the table is read.
                Assert.True(Ui.Pump(() => { lock (got) return got.Count > 1; }));
                Application.DoEvents();
                Assert.Empty(Ui.Get<DataTable>(f, "mDt").Rows);
                // Type 1 adds the tag as whitelisted, as the row asserted next shows.
                Common.Gate.Gate_TagAdd(B(Device.Epcs[2]), 1, out err);
                Assert.Equal(new[] { Row(2, "DeviceInfo_Whitelist") }, Rows(Fetch(f, "btnGetAll")));
            }
            finally { Common.Gate.OnDeviceTagInfoReceived -= h; Close(f); }
        }

        [Fact]
        public void LooksOneTagUpOnTheDeviceAndLocally()
        {
            FormDeviceTagInfo f = Open();
            try
            {
                TextBox epc = Ui.Get<TextBox>(f, "txtEPC"), status = Ui.Get<TextBox>(f, "txtStatus");
                Fetch(f, "btnGetAll");
                epc.Text = Device.Epcs[0];
                Ui.Click(f, "btnSearch");
                // btnSearch looks in the table filled by the fetch above, not on the device.
                Assert.Equal(Text("DeviceInfo_Alarm"), status.Text);
                string err;
                // Only the device changes here, and the local row still holds the alarm status
                // until the device search below.
                Common.Gate.Gate_TagUpdate(B(Device.Epcs[0]), 1, 1, out err);
                Ui.Click(f, "btnSearchFromDevice");     // the device's answer also mends the local row
                Assert.Equal(Text("DeviceInfo_Whitelist"), status.Text);
                Ui.Click(f, "btnSearch");
                Assert.Equal(Text("DeviceInfo_Whitelist"), status.Text);
                epc.Text = "E2 00 00 99";
                Ui.Click(f, "btnSearchFromDevice");
                // An EPC the device does not hold leaves the status box empty.
                Assert.Equal("", status.Text);
                epc.Text = " ";
                Ui.Click(f, "btnSearch");
                // A blank EPC is answered with a message, not a lookup.
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("DeviceInfo_CommTip")));
            }
            finally { Close(f); }
        }

        [Fact]
        public void AddsToAlarmListAndWhitelistDeletesAndClears()
        {
            FormDeviceTagInfo f = Open(false);
            try
            {
                TextBox epc = Ui.Get<TextBox>(f, "txtEPC");
                epc.Text = Device.Epcs[0];
                Ui.Click(f, "btnAdd2Alarm");
                Assert.Equal(Text("DeviceInfo_Alarm"), Status(Device.Epcs[0]));
                Ui.Click(f, "btnAdd2WhiteList");
                Assert.Equal(Text("DeviceInfo_Whitelist"), Status(Device.Epcs[0]));
                epc.Text = Device.Epcs[1];
                Ui.Click(f, "btnAdd2Alarm");
                // Delete acts on the EPC in the text box, so only Epcs[1] goes and Epcs[0] stays.
                Ui.Click(f, "btnDelete");
                Assert.Null(Status(Device.Epcs[1]));
                Assert.NotNull(Status(Device.Epcs[0]));
                Ui.Click(f, "btnCleanData");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("DeviceInfo_ClearDataSuccess")));
                Assert.Null(Status(Device.Epcs[0]));
            }
            finally { Close(f); }
        }

        // Export the fetched list; import a CSV written by hand, each row added to the device
        [Fact]
        public void ExportsToCsvAndImportsACsvToTheDevice()
        {
            FormDeviceTagInfo f = Open();
            string file = Path.Combine(Path.GetTempPath(), "t6-" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // Only the whitelisted tag is fetched, so the export holds a header and one row.
                Fetch(f, "btnGetWhiteTag");
                Ui.FilePath = file;
                Ui.Click(f, "btnExport");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("DeviceInfo_ExportSuccess")));
                Assert.Equal(new[] { "\"\tEPC\",\"\tStatus\"", "\"\t" + Device.Epcs[1] + "\",\"\t" + Text("DeviceInfo_Whitelist") + "\"" }, File.ReadAllLines(file));
                string err;
                Common.Gate.Gate_TagClean(out err);
                // A status that does not match the whitelist text, such as "x", imports as an
                // alarm. The quoted EPC imports without its quotes.
                File.WriteAllLines(file, new[] { "EPC,Status", Device.Epcs[2] + "," + Text("DeviceInfo_Whitelist"), "\"" + Device.Epcs[0] + "\",x" });
                Ui.Click(f, "btnImport");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("messagebox33")));
                Assert.Equal("2", Ui.Get<Label>(f, "labelTagCount").Text);
                Assert.Equal(Text("DeviceInfo_Whitelist"), Status(Device.Epcs[2]));
                Assert.Equal(Text("DeviceInfo_Alarm"), Status(Device.Epcs[0]));
                // Epcs[1] was cleared before the import and is not in the file, so the device no
                // longer holds it.
                Assert.Null(Status(Device.Epcs[1]));
                Ui.FilePath = null;             // a cancelled import fails and leaves a table to search
                Ui.Click(f, "btnImport");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("DeviceInfo_ImportFail")));
                Ui.Get<TextBox>(f, "txtEPC").Text = Device.Epcs[2];
                Ui.Click(f, "btnSearch");
                // The search finds no status for Epcs[2] after the cancelled import.
                Assert.Equal("", Ui.Get<TextBox>(f, "txtStatus").Text);
                Ui.FilePath = file;             // an EPC that isn't hex ends the import and the failure is shown
                File.WriteAllLines(file, new[] { "EPC,Status", Device.Epcs[1] + ",x", "E2ZZ,x" });
                // Clearing the messages keeps the earlier ImportFail from meeting the wait below
                // before this import runs.
                lock (Ui.Messages) Ui.Messages.Clear();
                Ui.Click(f, "btnImport");
                Assert.True(Ui.Pump(() => Ui.LastMessage == Text("DeviceInfo_ImportFail")));
                // The row before the bad EPC is still added, so the count is 1.
                Assert.Equal("1", Ui.Get<Label>(f, "labelTagCount").Text);
            }
            finally { Close(f); File.Delete(file); }
        }

        // CSV rules: every field quoted with a tab in front and its quotes doubled; the exported file imports back
        [Fact]
        public void CsvQuotesFieldsAndImportsTheExportedFile()
        {
            Ui.Watch();
            string file = Path.Combine(Path.GetTempPath(), "t6-" + Guid.NewGuid().ToString("N") + ".csv");
            DataTable t = new DataTable();
            t.Columns.Add("EPC");
            t.Columns.Add("Status");
            t.Rows.Add(Device.Epcs[0], "say \"hi\"");
            t.Rows.Add(Device.Epcs[1], "Whitelist");
            try
            {
                Ui.FilePath = file;
                Assert.True(CSVHelper.ExportToCsv(t));
                // The status field's quotes are doubled inside its quoted, tab-led field.
                Assert.Equal("\"\t" + Device.Epcs[0] + "\",\"\tsay \"\"hi\"\"\"", File.ReadAllLines(file)[1]);
                DataTable back = CSVHelper.ImportFromCsv();
                Assert.Equal(new[] { "EPC", "Status" }, back.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // Read back, the status loses its quote characters, so say "hi" becomes sayhi, and
                // the leading tabs are gone from both fields.
                Assert.Equal(new[] { Device.Epcs[0] + "=sayhi", Device.Epcs[1] + "=Whitelist" }, Rows(back));
            }
            finally { File.Delete(file); }
        }
    }
}
