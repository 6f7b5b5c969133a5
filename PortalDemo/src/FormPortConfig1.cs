/*
 * Lets the operator choose which ports of two readers' antennas the gate scans and how long it
 * dwells on each port. The ports are shown as sixteen CheckedListBox rows named ckbL plus a reader
 * digit and an antenna digit (for example ckbL23), each paired with a ckbAnt checkbox; there is
 * also a ckbC column list per reader and a ckbAll box. query reads the settings from Common.Gate
 * into Common.inventoryParam and unpacks its Ports bytes into the rows. btnConfig_Click packs the
 * rows back through getCheckPorts and writes them to the device. Handlers find controls by
 * building these names at runtime, and changCheckState recomputes the tri-state boxes after any
 * bulk change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using PortalAPI;
using PortalAPI.EntityClass;

namespace PortalDemo
{
    /// <summary>
    /// A skinned dialog whose device traffic all goes through the shared Common.Gate and
    /// Common.inventoryParam.
    /// </summary>
    public class FormPortConfig1 : CCWin.CCSkinMain
    {
        /// <summary>
        /// Disposed in Dispose only when it is not null; no assignment to it appears in this class.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Row checkboxes are named ckbAnt plus a reader digit and an antenna digit, and each is
        /// paired by name with the ckbL list that has the same digits.
        /// </summary>
        private CheckBox ckbAnt14;
        private CheckBox ckbAnt13;
        private CheckBox ckbAnt12;
        private CheckBox ckbAnt11;
        /// <summary>
        /// Its Click handler, btnConfig_Click, packs the ticked rows and writes them to the device.
        /// </summary>
        private Button btnConfig;
        /// <summary>
        /// Its Click handler, btnQuery_Click, reloads the device settings over whatever is
        /// currently ticked.
        /// </summary>
        private Button btnQuery;
        /// <summary>
        /// Holds every row list, column list, checkbox, label and the spinner as direct children.
        /// Every lookup by name calls Find with searchAllChildren false, so these controls must
        /// stay directly inside panel1.
        /// </summary>
        private Panel panel1;
        private CheckBox ckbAnt21;
        private CheckBox ckbAnt24;
        private CheckBox ckbAnt23;
        private CheckBox ckbAnt22;
        /// <summary>
        /// Tri-state summary of all port rows, set by changCheckState. Clicking it pushes its own
        /// state onto every other control in panel1.
        /// </summary>
        private CheckBox ckbAll;
        private CheckBox ckbAnt15;
        private CheckBox ckbAnt18;
        private CheckBox ckbAnt17;
        private CheckBox ckbAnt16;
        private CheckBox ckbAnt26;
        private CheckBox ckbAnt27;
        private CheckBox ckbAnt25;
        private CheckBox ckbAnt28;
        private Label label2;
        private Label label1;
        private Label label4;
        private Label labelkeeptime;
        /// <summary>
        /// Dwell time per port. query fills it from the device's Time byte, and btnConfig_Click
        /// reads it back as a byte.
        /// </summary>
        private NumericUpDown numInventoryTime;

        /// <summary>
        /// Labels each row's sixteen ports with a running three-digit number built from x = (reader
        /// - 1) * 128 + (antenna - 1) * 16. For ckbL23, x = 128 + 32 = 160, so the items are 161 to
        /// 176. The column lists ckbC1 and ckbC2 get the labels 1 to 16.
        /// </summary>
        public FormPortConfig1()
        {
            // Must run before the loop, because the lists only become children of panel1 once
            // InitializeComponent has added them.
            InitializeComponent();
            // Only panel1's direct children are visited, so a list placed anywhere else would get
            // no items.
            foreach (Control item in panel1.Controls)
            {
                if (item is CheckedListBox)
                {
                    CheckedListBox cb = item as CheckedListBox;
                    if (cb.Name.StartsWith("ckbL"))//天线
                    {
                        // The reader and antenna numbers are single digits read from fixed
                        // positions after the four-letter prefix.
                        int rIndex = int.Parse(cb.Name.Substring(4, 1));
                        // Substring(5) takes everything after the reader digit. With the designer
                        // names this is a single antenna digit from 1 to 8.
                        int antIndex = int.Parse(cb.Name.Substring(5));
                        // Each reader spans 8 * 16 = 128 ports. ckbL11 gives x = 0 and items 001
                        // to 016, while ckbL28 gives x = 128 + 112 = 240 and items 241 to 256.
                        int x = (rIndex - 1) * 128 + (antIndex - 1) * 16;
                        for (int i = 1; i <= 16; i++)
                        {
                            // PadLeft only changes numbers below 100, so 7 becomes 007.
                            // getCheckPorts encodes the item's index, not this text.
                            cb.Items.Add((i + x).ToString().PadLeft(3, '0'));
                        }
                    }
                    else if (cb.Name.StartsWith("ckbC"))
                    {
                        for (int i = 1; i <= 16; i++)
                        {
                            // Each column item stands for port position 1 to 16 in every row of
                            // that reader, and its text is not padded.
                            cb.Items.Add(i.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Captions are localised first and the device is then read at once, so the form opens
        /// showing the current settings.
        /// </summary>
        private void FormScanConfig_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            query();
        }
        /// <summary>
        /// Overwrites the designer captions of the title, dwell label, both buttons and ckbAll with
        /// text looked up by key. Row and column item labels are left as the constructor built
        /// them.
        /// </summary>
        public void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("天线端口设置");
            labelkeeptime.Text = ResourceManagerProvider.ResourceManager.GetString("端口驻留时长");
            btnQuery.Text = ResourceManagerProvider.ResourceManager.GetString("查询");
             btnConfig.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
            ckbAll.Text = ResourceManagerProvider.ResourceManager.GetString("全选");
        }

        /// <summary>
        /// Writes the ticked ports and the dwell time to the device. The shared
        /// Common.inventoryParam is updated only when the device accepts them.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            string readMsg;
            // A fresh object is built here, so a rejected write leaves Common.inventoryParam
            // holding the last settings that were read or accepted.
            InventoryPortsParameter tmpPara = new InventoryPortsParameter();
            tmpPara.Ports = getCheckPorts();
            // The spinner's Maximum is 255, so the cast to byte keeps its whole range.
            tmpPara.Time = (byte)numInventoryTime.Value;

            // The set call reports acceptance as a bool. The same readMsg pattern as query's get
            // call is used for the out message.
            if (Common.Gate.SmartContainer_SetInventoryPorts(tmpPara, out readMsg))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("设置成功"));
                // From here on, the shared parameters hold the 40-byte array from getCheckPorts
                // and the dwell time just sent.
                Common.inventoryParam = tmpPara;
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("设置失败"));
            }
        }

        /// <summary>
        /// Packs each row's sixteen ticks into a 16-bit mask, with item i as bit i, stored low byte
        /// first. Reader 1 rows 11 to 18 fill bytes 0 to 15 and reader 2 rows 21 to 28 fill bytes
        /// 16 to 31, two bytes per row; bytes 32 to 39 stay zero. Example: ckbL12 with its first
        /// and ninth items ticked gives b = 0x101, so ports[2] = 0x01 and ports[3] = 0x01.
        /// </summary>
        private byte[] getCheckPorts()
        {
            byte[] ports = new byte[40];//端口状态数组
            foreach (Control c in panel1.Controls)
            {
                if (c is CheckedListBox)
                {
                    CheckedListBox cb = c as CheckedListBox;
                    if (cb.Name.StartsWith("ckbL"))//天线
                    {
                        // Removing the prefix leaves the two digits as one number, so ckbL27
                        // parses to 27.
                        int tmpIndex = int.Parse(cb.Name.Replace("ckbL", ""));
                        int ind = 0;
                        // Reader 1 rows parse to 11 to 18 and reader 2 rows to 21 to 28, which is
                        // how the two branches tell them apart.
                        if (tmpIndex < 20)
                        {
                            // ckbL11 maps to byte 0 and ckbL18 to byte (18 - 11) * 2 = 14, so
                            // reader 1 ends at byte 15.
                            ind = (tmpIndex - 11) * 2;
                        }
                        else if (tmpIndex > 20)
                        {
                            // ckbL21 maps to byte 16 and ckbL28 to byte (28 - 21) * 2 + 16 = 30,
                            // so reader 2 ends at byte 31.
                            ind = (tmpIndex - 21) * 2 + 16;
                        }
                        int b = 0; ;
                        // The constructor gives every row 16 items, so the shifts stay within bits
                        // 0 to 15 and b fits in two bytes.
                        for (int i = 0; i < cb.Items.Count; i++)
                        {
                            if (cb.GetItemChecked(i))
                            {
                                // Each bit is added at most once, so the addition acts as a
                                // bitwise OR.
                                b += (1 << i);
                            }
                        }
                        // The high byte goes to the odd index, which matches query reading the odd
                        // byte into items 8 to 15.
                        ports[ind + 1] = (byte)(b >> 8);
                        ports[ind] = (byte)(b & 0xFF);
                    }
                }
            }
            return ports;
        }

        /// <summary>
        /// Unpacks the 32 row bytes in the same layout getCheckPorts writes: the even byte fills
        /// items 0 to 7 and the odd byte fills items 8 to 15. Common.inventoryParam is replaced by
        /// the result only when it is not null. On null the controls are left untouched and the device
        /// message is shown.
        /// </summary>
        private void query()
        {
            string readMsg;
            // The returned object replaces the shared parameters whole, including Time and all 40
            // Ports bytes.
            var result = Common.Gate.SmartContainer_GetInventoryPorts(out readMsg);
            if (result != null)
            {
                Common.inventoryParam = result;
                // A byte is at most 255, which matches the spinner's Maximum. Its Minimum is left
                // at the default of 0.
                numInventoryTime.Value = Common.inventoryParam.Time;
                // Declared outside the loop, so an odd byte reuses the row that the even byte just
                // before it looked up.
                CheckedListBox cb = null;
                // Bytes 0 to 15 belong to reader 1 and bytes 16 to 31 to reader 2. Bytes 32 and up
                // are never shown.
                for (int i = 0; i < 32; i++)
                {
                    if (i % 2 == 0)
                    {
                        // A row is looked up only on even bytes, because each row spans two bytes.
                        // Example: i = 18 gives reader 18 / 16 + 1 = 2 and antenna (18 / 2 + 1) %
                        // 8 = 2, so ckbL22. For i = 14, (14 / 2 + 1) % 8 is 0, which is mapped to
                        // 8, so ckbL18.
                        cb = (CheckedListBox)(panel1.Controls.Find("ckbL" + (i / 16 + 1).ToString()
                            + ((i / 2 + 1) % 8 == 0 ? 8 : (i / 2 + 1) % 8).ToString(), false))[0];
                    }

                    for (int a = 0; a < 8; a++)
                    {
                        // Bit a of byte i sets item a, shifted by 8 for odd bytes. Example:
                        // ports[3] = 0x01 on ckbL12's odd byte ticks item 8, port 025.
                        cb.SetItemChecked(a + (i % 2) * 8, ((Common.inventoryParam.Ports)[i] >> a & 1) > 0);
                    }
                }
                // Setting items from code raises no Click, so the row and all-select boxes are
                // refreshed here.
                changCheckState();
            }
            else
            {
                // The literal prefix is joined with the message returned by the get call.
                MessageBox.Show("查询失败:" + readMsg);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Any ticks the user has changed but not yet sent are overwritten by the device's
            // settings.
            query();
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void ckbAll_Click(object sender, EventArgs e)
        {
            // Applies the all-select box's new state to every item of every list, column lists
            // included, and directly to every other checkbox, so no recount follows.
            bool selected = ckbAll.Checked;

            // Covers the row lists and the column lists alike, because both kinds are
            // CheckedListBox children of panel1.
            foreach (Control item in panel1.Controls)
            {
                if (item is CheckedListBox)                 //checklistbox
                {
                    CheckedListBox cb = item as CheckedListBox;
                    for (int i = 0; i < cb.Items.Count; i++)
                    {
                        cb.SetItemChecked(i, selected);
                    }
                }
                // This test is separate from the one above, but no control is both a list and a
                // checkbox, so each control takes only one branch.
                if (item is CheckBox)                 //checkbox
                {
                    CheckBox ckb = item as CheckBox;
                    // ckbAll is skipped because it already holds the state being copied.
                    if (ckb.Name != "ckbAll")
                    {
                        // Setting Checked on the ckbAnt boxes also clears any Indeterminate state
                        // that changCheckState left.
                        ckb.Checked = ckbAll.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the row by swapping the ckbAnt prefix for ckbL, sets all its items, then refreshes
        /// the all-select box.
        /// </summary>
        private void ckbAnt_Click(object sender, EventArgs e)
        {
            // Only the ckbAnt boxes are wired here, so the cast holds and the name swap below
            // finds the matching row.
            CheckBox ckb = (CheckBox)sender;
            bool selected = ckb.Checked;
            //查找item对象
            CheckedListBox lb = (CheckedListBox)(panel1.Controls.Find(ckb.Name.Replace("ckbAnt", "ckbL"), false))[0];
            for (int i = 0; i < lb.Items.Count; i++)
            {
                // SetItemChecked raises no Click event, so ckbL_Click never runs. The recount is
                // therefore called directly afterwards.
                lb.SetItemChecked(i, selected);
            }
            changCheckState();
        }

        /// <summary>
        /// The recount is posted with BeginInvoke rather than run inline, so it runs after the
        /// current click has been handled and reads the rows as they stand then.
        /// </summary>
        private void ckbL_Click(object sender, EventArgs e)
        {
            // The lambda runs later on the UI thread through the form's message queue, so the
            // form's handle must exist.
            this.BeginInvoke(
                new MethodInvoker(
                    () =>
                    {
                        changCheckState();
                    }));
        }

        /// <summary>
        /// 单个天线
        /// </summary>
        private void changCheckState()
        {
            // Walks only the ckbL rows, not the column lists. The overall flag pair is cleared by
            // the first unticked or ticked item anywhere, while the per-row pair is judged row by
            // row. Each pair yields Checked if every item was ticked, Unchecked if none was, and
            // Indeterminate otherwise.
            bool checkAll = true; //全选状态
            bool UncheckAll = true;//反选状态
            bool angcheckAll = true; //天线全选状态
            bool angUncheckAll = true;//天线反选状态
            // Rows are visited in panel1's Controls order. The per-row result does not depend on
            // that order, and the overall flags only ever move from true to false.
            foreach (Control item in panel1.Controls)
            {
                if (item is CheckedListBox && item.Name.StartsWith("ckbL"))
                {
                    CheckedListBox cb = item as CheckedListBox;
                    for (int i = 0; i < cb.Items.Count; i++)
                    {
                        bool selected = cb.GetItemChecked(i);
                        if (checkAll && !selected)//还在全选状态，且当前item没有勾选
                        {
                            checkAll = false;//不是处于全选状态
                        }
                        if (UncheckAll && selected)
                        {
                            UncheckAll = false;
                        }

                        if (angcheckAll && !selected)//还在全选状态，且当前item没有勾选
                        {
                            angcheckAll = false;//不是处于全选状态
                        }
                        if (angUncheckAll && selected)
                        {
                            angUncheckAll = false;
                        }
                    }

                    // Find returns an empty array for a missing name, so every ckbL row needs a
                    // ckbAnt box with the same digits.
                    CheckBox ckbAnt = (CheckBox)(panel1.Controls.Find(cb.Name.Replace("ckbL", "ckbAnt"), false))[0];
                    //判断全选反选状态
                    if (angcheckAll)
                    {
                        ckbAnt.CheckState = CheckState.Checked;
                    }
                    else if (angUncheckAll)
                    {
                        ckbAnt.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        ckbAnt.CheckState = CheckState.Indeterminate;
                    }

                    // Reset so that the next row is judged on its own items only.
                    angcheckAll = true;
                    angUncheckAll = true;
                }
            }

            // Example: all 256 row items ticked gives Checked, a single tick gives Indeterminate,
            // and none gives Unchecked. The column lists are never touched here.
            if (checkAll)
            {
                ckbAll.CheckState = CheckState.Checked;
            }
            else if (UncheckAll)
            {
                ckbAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                ckbAll.CheckState = CheckState.Indeterminate;
            }
        }

        /// <summary>
        /// Clears the highlight a click leaves on a row. This handler is wired only to the ckbL
        /// rows, so the column lists keep their SelectedIndex, which their Click handlers read.
        /// </summary>
        private void ckbL_SelectedIndexChanged(object sender, EventArgs e)
        {
            (sender as CheckedListBox).SelectedIndex = -1;
        }

        /// <summary>
        /// Clicking item k of reader 1's column list sets item k of all eight reader-1 rows (ckbL11
        /// to ckbL18). They get the opposite of the column item's check state as read at this
        /// point.
        /// </summary>
        private void ckbC1_Click(object sender, EventArgs e)
        {
            // The column lists are not wired to ckbL_SelectedIndexChanged, so their selection is
            // left in place and names the item that was clicked.
            int itemIndex = ckbC1.SelectedIndex;
            bool selected = !ckbC1.GetItemChecked(itemIndex);
            for (int i = 0; i < 8; i++)
            {
                // With i from 0 to 7, the names run from ckbL11 to ckbL18.
                string name = "ckbL1" + (i + 1).ToString();
                CheckedListBox cb = ((CheckedListBox)panel1.Controls.Find(name, false)[0]);
                // Item k is the same position in every antenna. For k = 0 that is ports 001, 017,
                // and so on up to 113.
                cb.SetItemChecked(itemIndex, selected);
            }
            // SetItemChecked raises no Click event, so the row checkboxes and ckbAll are refreshed
            // here.
            changCheckState();
        }
        /// <summary>
        /// Works like ckbC1_Click, for reader 2's rows ckbL21 to ckbL28.
        /// </summary>
        private void ckbC2_Click(object sender, EventArgs e)
        {
            int itemIndex = ckbC2.SelectedIndex;
            bool selected = !ckbC2.GetItemChecked(itemIndex);
            for (int i = 0; i < 8; i++)
            {
                string name = "ckbL2" + (i + 1).ToString();
                CheckedListBox cb = ((CheckedListBox)panel1.Controls.Find(name, false)[0]);
                // For k = 0 on reader 2 the ports are 129, 145, and so on up to 241.
                cb.SetItemChecked(itemIndex, selected);
            }
            // The recount happens here for the same reason as in ckbC1_Click.
            changCheckState();
        }

        /// <summary>
        /// Port rows, one per reader and antenna, named ckbL plus the two digits; ckbC1 and ckbC2
        /// are the per-reader column lists.
        /// </summary>
        private CheckedListBox ckbL12;
        private CheckedListBox ckbL28;
        private CheckedListBox ckbL18;
        private CheckedListBox ckbL27;
        private CheckedListBox ckbL17;
        private CheckedListBox ckbL24;
        private CheckedListBox ckbL14;
        private CheckedListBox ckbL26;
        private CheckedListBox ckbL16;
        private CheckedListBox ckbL23;
        private CheckedListBox ckbL13;
        private CheckedListBox ckbL25;
        private CheckedListBox ckbL15;
        private CheckedListBox ckbL22;
        private CheckedListBox ckbL21;
        private CheckedListBox ckbL11;
        /// <summary>
        /// Column lists only drive their rows. Neither getCheckPorts nor changCheckState reads
        /// them, since both look only at names starting with ckbL.
        /// </summary>
        private CheckedListBox ckbC2;
        private CheckedListBox ckbC1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose goes on to release the form and the controls it contains.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control Name values must stay as set here, because the handlers find controls by
        /// composing these names. Every ckbAnt box shares ckbAnt_Click, and every row shares
        /// ckbL_Click and ckbL_SelectedIndexChanged. numInventoryTime is limited to 0 to 255 and is
        /// labelled in units of *10ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbAnt14 = new System.Windows.Forms.CheckBox();
            this.ckbAnt13 = new System.Windows.Forms.CheckBox();
            this.ckbAnt12 = new System.Windows.Forms.CheckBox();
            this.ckbAnt11 = new System.Windows.Forms.CheckBox();
            this.ckbAnt15 = new System.Windows.Forms.CheckBox();
            this.ckbAnt18 = new System.Windows.Forms.CheckBox();
            this.ckbAnt17 = new System.Windows.Forms.CheckBox();
            this.ckbAnt16 = new System.Windows.Forms.CheckBox();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckbC2 = new System.Windows.Forms.CheckedListBox();
            this.ckbC1 = new System.Windows.Forms.CheckedListBox();
            this.ckbL11 = new System.Windows.Forms.CheckedListBox();
            this.ckbL28 = new System.Windows.Forms.CheckedListBox();
            this.ckbL18 = new System.Windows.Forms.CheckedListBox();
            this.ckbL27 = new System.Windows.Forms.CheckedListBox();
            this.ckbL17 = new System.Windows.Forms.CheckedListBox();
            this.ckbL24 = new System.Windows.Forms.CheckedListBox();
            this.ckbL14 = new System.Windows.Forms.CheckedListBox();
            this.ckbL26 = new System.Windows.Forms.CheckedListBox();
            this.ckbL16 = new System.Windows.Forms.CheckedListBox();
            this.ckbL23 = new System.Windows.Forms.CheckedListBox();
            this.ckbL13 = new System.Windows.Forms.CheckedListBox();
            this.ckbL25 = new System.Windows.Forms.CheckedListBox();
            this.ckbL15 = new System.Windows.Forms.CheckedListBox();
            this.ckbL22 = new System.Windows.Forms.CheckedListBox();
            this.ckbL12 = new System.Windows.Forms.CheckedListBox();
            this.ckbL21 = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.labelkeeptime = new System.Windows.Forms.Label();
            this.numInventoryTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbAll = new System.Windows.Forms.CheckBox();
            this.ckbAnt21 = new System.Windows.Forms.CheckBox();
            this.ckbAnt24 = new System.Windows.Forms.CheckBox();
            this.ckbAnt28 = new System.Windows.Forms.CheckBox();
            this.ckbAnt25 = new System.Windows.Forms.CheckBox();
            this.ckbAnt23 = new System.Windows.Forms.CheckBox();
            this.ckbAnt27 = new System.Windows.Forms.CheckBox();
            this.ckbAnt22 = new System.Windows.Forms.CheckBox();
            this.ckbAnt26 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInventoryTime)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbAnt14
            // 
            this.ckbAnt14.AutoSize = true;
            this.ckbAnt14.Location = new System.Drawing.Point(19, 138);
            this.ckbAnt14.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt14.Name = "ckbAnt14";
            this.ckbAnt14.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt14.TabIndex = 1;
            this.ckbAnt14.Text = "4";
            this.ckbAnt14.UseVisualStyleBackColor = true;
            this.ckbAnt14.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt13
            // 
            this.ckbAnt13.AutoSize = true;
            this.ckbAnt13.Location = new System.Drawing.Point(19, 114);
            this.ckbAnt13.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt13.Name = "ckbAnt13";
            this.ckbAnt13.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt13.TabIndex = 1;
            this.ckbAnt13.Text = "3";
            this.ckbAnt13.UseVisualStyleBackColor = true;
            this.ckbAnt13.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt12
            // 
            this.ckbAnt12.AutoSize = true;
            this.ckbAnt12.Location = new System.Drawing.Point(19, 90);
            this.ckbAnt12.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt12.Name = "ckbAnt12";
            this.ckbAnt12.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt12.TabIndex = 1;
            this.ckbAnt12.Text = "2";
            this.ckbAnt12.UseVisualStyleBackColor = true;
            this.ckbAnt12.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt11
            // 
            this.ckbAnt11.AutoSize = true;
            this.ckbAnt11.Location = new System.Drawing.Point(19, 66);
            this.ckbAnt11.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt11.Name = "ckbAnt11";
            this.ckbAnt11.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt11.TabIndex = 1;
            this.ckbAnt11.Text = "1";
            this.ckbAnt11.UseVisualStyleBackColor = true;
            this.ckbAnt11.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt15
            // 
            this.ckbAnt15.AutoSize = true;
            this.ckbAnt15.Location = new System.Drawing.Point(19, 162);
            this.ckbAnt15.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt15.Name = "ckbAnt15";
            this.ckbAnt15.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt15.TabIndex = 1;
            this.ckbAnt15.Text = "5";
            this.ckbAnt15.UseVisualStyleBackColor = true;
            this.ckbAnt15.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt18
            // 
            this.ckbAnt18.AutoSize = true;
            this.ckbAnt18.Location = new System.Drawing.Point(19, 234);
            this.ckbAnt18.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt18.Name = "ckbAnt18";
            this.ckbAnt18.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt18.TabIndex = 1;
            this.ckbAnt18.Text = "8";
            this.ckbAnt18.UseVisualStyleBackColor = true;
            this.ckbAnt18.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt17
            // 
            this.ckbAnt17.AutoSize = true;
            this.ckbAnt17.Location = new System.Drawing.Point(19, 210);
            this.ckbAnt17.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt17.Name = "ckbAnt17";
            this.ckbAnt17.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt17.TabIndex = 1;
            this.ckbAnt17.Text = "7";
            this.ckbAnt17.UseVisualStyleBackColor = true;
            this.ckbAnt17.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt16
            // 
            this.ckbAnt16.AutoSize = true;
            this.ckbAnt16.Location = new System.Drawing.Point(19, 186);
            this.ckbAnt16.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt16.Name = "ckbAnt16";
            this.ckbAnt16.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt16.TabIndex = 1;
            this.ckbAnt16.Text = "6";
            this.ckbAnt16.UseVisualStyleBackColor = true;
            this.ckbAnt16.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(754, 550);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 23);
            this.btnConfig.TabIndex = 4;
            this.btnConfig.Text = "配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(831, 550);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoScrollMinSize = new System.Drawing.Size(0, 500);
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ckbC2);
            this.panel1.Controls.Add(this.ckbC1);
            this.panel1.Controls.Add(this.ckbL11);
            this.panel1.Controls.Add(this.ckbL28);
            this.panel1.Controls.Add(this.ckbL18);
            this.panel1.Controls.Add(this.ckbL27);
            this.panel1.Controls.Add(this.ckbL17);
            this.panel1.Controls.Add(this.ckbL24);
            this.panel1.Controls.Add(this.ckbL14);
            this.panel1.Controls.Add(this.ckbL26);
            this.panel1.Controls.Add(this.ckbL16);
            this.panel1.Controls.Add(this.ckbL23);
            this.panel1.Controls.Add(this.ckbL13);
            this.panel1.Controls.Add(this.ckbL25);
            this.panel1.Controls.Add(this.ckbL15);
            this.panel1.Controls.Add(this.ckbL22);
            this.panel1.Controls.Add(this.ckbL12);
            this.panel1.Controls.Add(this.ckbL21);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.labelkeeptime);
            this.panel1.Controls.Add(this.numInventoryTime);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ckbAll);
            this.panel1.Controls.Add(this.ckbAnt11);
            this.panel1.Controls.Add(this.ckbAnt12);
            this.panel1.Controls.Add(this.ckbAnt13);
            this.panel1.Controls.Add(this.ckbAnt16);
            this.panel1.Controls.Add(this.ckbAnt14);
            this.panel1.Controls.Add(this.ckbAnt17);
            this.panel1.Controls.Add(this.ckbAnt18);
            this.panel1.Controls.Add(this.ckbAnt15);
            this.panel1.Controls.Add(this.ckbAnt21);
            this.panel1.Controls.Add(this.ckbAnt24);
            this.panel1.Controls.Add(this.ckbAnt28);
            this.panel1.Controls.Add(this.ckbAnt25);
            this.panel1.Controls.Add(this.ckbAnt23);
            this.panel1.Controls.Add(this.ckbAnt27);
            this.panel1.Controls.Add(this.ckbAnt22);
            this.panel1.Controls.Add(this.ckbAnt26);
            this.panel1.Location = new System.Drawing.Point(10, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(896, 513);
            this.panel1.TabIndex = 7;
            // 
            // ckbC2
            // 
            this.ckbC2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbC2.CheckOnClick = true;
            this.ckbC2.ColumnWidth = 50;
            this.ckbC2.FormattingEnabled = true;
            this.ckbC2.Location = new System.Drawing.Point(70, 276);
            this.ckbC2.MultiColumn = true;
            this.ckbC2.Name = "ckbC2";
            this.ckbC2.Size = new System.Drawing.Size(808, 16);
            this.ckbC2.TabIndex = 47;
            this.ckbC2.Click += new System.EventHandler(this.ckbC2_Click);
            // 
            // ckbC1
            // 
            this.ckbC1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbC1.CheckOnClick = true;
            this.ckbC1.ColumnWidth = 50;
            this.ckbC1.FormattingEnabled = true;
            this.ckbC1.Location = new System.Drawing.Point(70, 43);
            this.ckbC1.MultiColumn = true;
            this.ckbC1.Name = "ckbC1";
            this.ckbC1.Size = new System.Drawing.Size(808, 16);
            this.ckbC1.TabIndex = 46;
            this.ckbC1.Click += new System.EventHandler(this.ckbC1_Click);
            // 
            // ckbL11
            // 
            this.ckbL11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL11.CheckOnClick = true;
            this.ckbL11.ColumnWidth = 50;
            this.ckbL11.FormattingEnabled = true;
            this.ckbL11.Location = new System.Drawing.Point(70, 68);
            this.ckbL11.MultiColumn = true;
            this.ckbL11.Name = "ckbL11";
            this.ckbL11.Size = new System.Drawing.Size(808, 16);
            this.ckbL11.TabIndex = 8;
            this.ckbL11.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL11.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL28
            // 
            this.ckbL28.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL28.CheckOnClick = true;
            this.ckbL28.ColumnWidth = 50;
            this.ckbL28.FormattingEnabled = true;
            this.ckbL28.Location = new System.Drawing.Point(70, 470);
            this.ckbL28.MultiColumn = true;
            this.ckbL28.Name = "ckbL28";
            this.ckbL28.Size = new System.Drawing.Size(808, 16);
            this.ckbL28.TabIndex = 12;
            this.ckbL28.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL28.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL18
            // 
            this.ckbL18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL18.CheckOnClick = true;
            this.ckbL18.ColumnWidth = 50;
            this.ckbL18.FormattingEnabled = true;
            this.ckbL18.Location = new System.Drawing.Point(70, 234);
            this.ckbL18.MultiColumn = true;
            this.ckbL18.Name = "ckbL18";
            this.ckbL18.Size = new System.Drawing.Size(808, 16);
            this.ckbL18.TabIndex = 12;
            this.ckbL18.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL18.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL27
            // 
            this.ckbL27.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL27.CheckOnClick = true;
            this.ckbL27.ColumnWidth = 50;
            this.ckbL27.FormattingEnabled = true;
            this.ckbL27.Location = new System.Drawing.Point(70, 446);
            this.ckbL27.MultiColumn = true;
            this.ckbL27.Name = "ckbL27";
            this.ckbL27.Size = new System.Drawing.Size(808, 16);
            this.ckbL27.TabIndex = 12;
            this.ckbL27.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL27.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL17
            // 
            this.ckbL17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL17.CheckOnClick = true;
            this.ckbL17.ColumnWidth = 50;
            this.ckbL17.FormattingEnabled = true;
            this.ckbL17.Location = new System.Drawing.Point(70, 210);
            this.ckbL17.MultiColumn = true;
            this.ckbL17.Name = "ckbL17";
            this.ckbL17.Size = new System.Drawing.Size(808, 16);
            this.ckbL17.TabIndex = 12;
            this.ckbL17.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL17.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL24
            // 
            this.ckbL24.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL24.CheckOnClick = true;
            this.ckbL24.ColumnWidth = 50;
            this.ckbL24.FormattingEnabled = true;
            this.ckbL24.Location = new System.Drawing.Point(70, 374);
            this.ckbL24.MultiColumn = true;
            this.ckbL24.Name = "ckbL24";
            this.ckbL24.Size = new System.Drawing.Size(808, 16);
            this.ckbL24.TabIndex = 12;
            this.ckbL24.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL24.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL14
            // 
            this.ckbL14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL14.CheckOnClick = true;
            this.ckbL14.ColumnWidth = 50;
            this.ckbL14.FormattingEnabled = true;
            this.ckbL14.Location = new System.Drawing.Point(70, 138);
            this.ckbL14.MultiColumn = true;
            this.ckbL14.Name = "ckbL14";
            this.ckbL14.Size = new System.Drawing.Size(808, 16);
            this.ckbL14.TabIndex = 12;
            this.ckbL14.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL14.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL26
            // 
            this.ckbL26.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL26.CheckOnClick = true;
            this.ckbL26.ColumnWidth = 50;
            this.ckbL26.FormattingEnabled = true;
            this.ckbL26.Location = new System.Drawing.Point(70, 422);
            this.ckbL26.MultiColumn = true;
            this.ckbL26.Name = "ckbL26";
            this.ckbL26.Size = new System.Drawing.Size(808, 16);
            this.ckbL26.TabIndex = 12;
            this.ckbL26.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL26.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL16
            // 
            this.ckbL16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL16.CheckOnClick = true;
            this.ckbL16.ColumnWidth = 50;
            this.ckbL16.FormattingEnabled = true;
            this.ckbL16.Location = new System.Drawing.Point(70, 186);
            this.ckbL16.MultiColumn = true;
            this.ckbL16.Name = "ckbL16";
            this.ckbL16.Size = new System.Drawing.Size(808, 16);
            this.ckbL16.TabIndex = 12;
            this.ckbL16.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL16.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL23
            // 
            this.ckbL23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL23.CheckOnClick = true;
            this.ckbL23.ColumnWidth = 50;
            this.ckbL23.FormattingEnabled = true;
            this.ckbL23.Location = new System.Drawing.Point(70, 350);
            this.ckbL23.MultiColumn = true;
            this.ckbL23.Name = "ckbL23";
            this.ckbL23.Size = new System.Drawing.Size(808, 16);
            this.ckbL23.TabIndex = 12;
            this.ckbL23.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL23.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL13
            // 
            this.ckbL13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL13.CheckOnClick = true;
            this.ckbL13.ColumnWidth = 50;
            this.ckbL13.FormattingEnabled = true;
            this.ckbL13.Location = new System.Drawing.Point(70, 114);
            this.ckbL13.MultiColumn = true;
            this.ckbL13.Name = "ckbL13";
            this.ckbL13.Size = new System.Drawing.Size(808, 16);
            this.ckbL13.TabIndex = 12;
            this.ckbL13.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL13.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL25
            // 
            this.ckbL25.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL25.CheckOnClick = true;
            this.ckbL25.ColumnWidth = 50;
            this.ckbL25.FormattingEnabled = true;
            this.ckbL25.Location = new System.Drawing.Point(70, 398);
            this.ckbL25.MultiColumn = true;
            this.ckbL25.Name = "ckbL25";
            this.ckbL25.Size = new System.Drawing.Size(808, 16);
            this.ckbL25.TabIndex = 12;
            this.ckbL25.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL25.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL15
            // 
            this.ckbL15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL15.CheckOnClick = true;
            this.ckbL15.ColumnWidth = 50;
            this.ckbL15.FormattingEnabled = true;
            this.ckbL15.Location = new System.Drawing.Point(70, 162);
            this.ckbL15.MultiColumn = true;
            this.ckbL15.Name = "ckbL15";
            this.ckbL15.Size = new System.Drawing.Size(808, 16);
            this.ckbL15.TabIndex = 12;
            this.ckbL15.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL15.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL22
            // 
            this.ckbL22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL22.CheckOnClick = true;
            this.ckbL22.ColumnWidth = 50;
            this.ckbL22.FormattingEnabled = true;
            this.ckbL22.Location = new System.Drawing.Point(70, 326);
            this.ckbL22.MultiColumn = true;
            this.ckbL22.Name = "ckbL22";
            this.ckbL22.Size = new System.Drawing.Size(808, 16);
            this.ckbL22.TabIndex = 12;
            this.ckbL22.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL22.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL12
            // 
            this.ckbL12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL12.CheckOnClick = true;
            this.ckbL12.ColumnWidth = 50;
            this.ckbL12.FormattingEnabled = true;
            this.ckbL12.Location = new System.Drawing.Point(70, 90);
            this.ckbL12.MultiColumn = true;
            this.ckbL12.Name = "ckbL12";
            this.ckbL12.Size = new System.Drawing.Size(808, 16);
            this.ckbL12.TabIndex = 12;
            this.ckbL12.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL12.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // ckbL21
            // 
            this.ckbL21.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ckbL21.CheckOnClick = true;
            this.ckbL21.ColumnWidth = 50;
            this.ckbL21.FormattingEnabled = true;
            this.ckbL21.Location = new System.Drawing.Point(70, 302);
            this.ckbL21.MultiColumn = true;
            this.ckbL21.Name = "ckbL21";
            this.ckbL21.Size = new System.Drawing.Size(808, 16);
            this.ckbL21.TabIndex = 12;
            this.ckbL21.Click += new System.EventHandler(this.ckbL_Click);
            this.ckbL21.SelectedIndexChanged += new System.EventHandler(this.ckbL_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(818, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "*10ms";
            // 
            // labelkeeptime
            // 
            this.labelkeeptime.AutoSize = true;
            this.labelkeeptime.Location = new System.Drawing.Point(636, 12);
            this.labelkeeptime.Name = "labelkeeptime";
            this.labelkeeptime.Size = new System.Drawing.Size(89, 12);
            this.labelkeeptime.TabIndex = 11;
            this.labelkeeptime.Text = "端口驻留时间：";
            // 
            // numInventoryTime
            // 
            this.numInventoryTime.Location = new System.Drawing.Point(731, 8);
            this.numInventoryTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numInventoryTime.Name = "numInventoryTime";
            this.numInventoryTime.Size = new System.Drawing.Size(81, 21);
            this.numInventoryTime.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 254);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "Reader2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "Reader1";
            // 
            // ckbAll
            // 
            this.ckbAll.AutoSize = true;
            this.ckbAll.BackColor = System.Drawing.Color.White;
            this.ckbAll.Location = new System.Drawing.Point(17, 3);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(48, 16);
            this.ckbAll.TabIndex = 8;
            this.ckbAll.Text = "全选";
            this.ckbAll.UseVisualStyleBackColor = false;
            this.ckbAll.Click += new System.EventHandler(this.ckbAll_Click);
            // 
            // ckbAnt21
            // 
            this.ckbAnt21.AutoSize = true;
            this.ckbAnt21.Location = new System.Drawing.Point(18, 302);
            this.ckbAnt21.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt21.Name = "ckbAnt21";
            this.ckbAnt21.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt21.TabIndex = 1;
            this.ckbAnt21.Text = "1";
            this.ckbAnt21.UseVisualStyleBackColor = true;
            this.ckbAnt21.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt24
            // 
            this.ckbAnt24.AutoSize = true;
            this.ckbAnt24.Location = new System.Drawing.Point(18, 374);
            this.ckbAnt24.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt24.Name = "ckbAnt24";
            this.ckbAnt24.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt24.TabIndex = 1;
            this.ckbAnt24.Text = "4";
            this.ckbAnt24.UseVisualStyleBackColor = true;
            this.ckbAnt24.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt28
            // 
            this.ckbAnt28.AutoSize = true;
            this.ckbAnt28.Location = new System.Drawing.Point(18, 470);
            this.ckbAnt28.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt28.Name = "ckbAnt28";
            this.ckbAnt28.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt28.TabIndex = 1;
            this.ckbAnt28.Text = "8";
            this.ckbAnt28.UseVisualStyleBackColor = true;
            this.ckbAnt28.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt25
            // 
            this.ckbAnt25.AutoSize = true;
            this.ckbAnt25.Location = new System.Drawing.Point(18, 398);
            this.ckbAnt25.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt25.Name = "ckbAnt25";
            this.ckbAnt25.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt25.TabIndex = 1;
            this.ckbAnt25.Text = "5";
            this.ckbAnt25.UseVisualStyleBackColor = true;
            this.ckbAnt25.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt23
            // 
            this.ckbAnt23.AutoSize = true;
            this.ckbAnt23.Location = new System.Drawing.Point(18, 350);
            this.ckbAnt23.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt23.Name = "ckbAnt23";
            this.ckbAnt23.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt23.TabIndex = 1;
            this.ckbAnt23.Text = "3";
            this.ckbAnt23.UseVisualStyleBackColor = true;
            this.ckbAnt23.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt27
            // 
            this.ckbAnt27.AutoSize = true;
            this.ckbAnt27.Location = new System.Drawing.Point(18, 446);
            this.ckbAnt27.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt27.Name = "ckbAnt27";
            this.ckbAnt27.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt27.TabIndex = 1;
            this.ckbAnt27.Text = "7";
            this.ckbAnt27.UseVisualStyleBackColor = true;
            this.ckbAnt27.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt22
            // 
            this.ckbAnt22.AutoSize = true;
            this.ckbAnt22.Location = new System.Drawing.Point(18, 326);
            this.ckbAnt22.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt22.Name = "ckbAnt22";
            this.ckbAnt22.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt22.TabIndex = 1;
            this.ckbAnt22.Text = "2";
            this.ckbAnt22.UseVisualStyleBackColor = true;
            this.ckbAnt22.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // ckbAnt26
            // 
            this.ckbAnt26.AutoSize = true;
            this.ckbAnt26.Location = new System.Drawing.Point(18, 422);
            this.ckbAnt26.Margin = new System.Windows.Forms.Padding(4);
            this.ckbAnt26.Name = "ckbAnt26";
            this.ckbAnt26.Size = new System.Drawing.Size(30, 16);
            this.ckbAnt26.TabIndex = 1;
            this.ckbAnt26.Text = "6";
            this.ckbAnt26.UseVisualStyleBackColor = true;
            this.ckbAnt26.Click += new System.EventHandler(this.ckbAnt_Click);
            // 
            // FormPortConfig1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(235)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(920, 588);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnQuery);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPortConfig1";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "天线端口配置";
            this.Load += new System.EventHandler(this.FormScanConfig_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInventoryTime)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
