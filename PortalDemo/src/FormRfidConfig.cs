/*
 * Lets an operator read and change the frequency setup of reader module 1 or 2 through
 * Common.Gate. On load, the band list is filled to suit Common.Gate.ReaderProtocol. Choosing a
 * band fills a checked list of channels, and the row positions of the checked channels are what
 * gets sent. Query reads the module's FrequencyParameter and shows it in one of two panels:
 * panelType1 holds a band with a channel list, or a start, spacing, count and interval; panelType2
 * is used for V30 readers reporting type 2 or 3, and holds start and end indexes or a custom
 * start, spacing and count. Every command sequence first switches IR off and stops inventory if IR
 * was on, waits 300 ms, and switches IR back on at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;

namespace PortalDemo
{
    /// <summary>
    /// Skinned dialog that keeps all of its state in its controls. The protocol checks on
    /// Common.Gate.ReaderProtocol decide which band labels, channel lists and panels apply.
    /// </summary>
    public class FormRfidConfig : CCWin.CCSkinMain
    {
        private double startfreq = 865;
        private double endfreq = 928;
        private double intervalfreq = 0.5;
        /// <summary>
        /// Gate for checkedListBox1_ItemCheck: the handler does nothing unless this is true, and it
        /// clears it on entry so that SetItemChecked calls made inside the handler do not re-enter
        /// its range logic.
        /// </summary>
        private volatile bool isItemCheck = true;

        public FormRfidConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies localized text, builds the band list for the connected protocol, hides both
        /// panels and selects module 1.
        /// </summary>
        private void FormRfidConfig_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            // Each branch replaces the designer's band items. The label text before '(' is parsed
            // as a FrequencyArea name by btnConfig_Click and matched against FrequencyBand by
            // btnQuery_Click, so for those calls to succeed each label must start with an enum
            // member name.
            if (Common.Gate.ReaderProtocol == ProtocolVersion.V11)
            {
                cbFreq.Items.Clear();
                cbFreq.Items.Add("CN1(920~925MHz)");
                cbFreq.Items.Add("CN2(840~845MHz)");
                cbFreq.Items.Add("CN3(840~845MHz + 920~925MHz)");
                cbFreq.Items.Add("FCC(902~928MHz)");
                cbFreq.Items.Add("ETSI(866~868MHz)");
                cbFreq.Items.Add("TEST(860~960MHz)");
                cbFreqChannel.Visible = true;
                labelSwitchFreq.Visible = true;
            }
            else if (Common.Gate.ReaderProtocol == ProtocolVersion.V20)
            {
                cbFreq.Items.Clear();
                cbFreq.Items.Add("CN1(920~925MHz)");
                cbFreq.Items.Add("CN2(840~845MHz)");
                cbFreq.Items.Add("CN3(840~845MHz + 920~925MHz)");
                cbFreq.Items.Add("FCC(902~928MHz)");
                cbFreq.Items.Add("ETSI(866~868MHz)");
                cbFreq.Items.Add("CUSTOM(802.75~998.75MHz)");
                cbFreqChannel.Visible = true;
                labelSwitchFreq.Visible = true;
            }
            else if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
            {
                cbFreq.Items.Clear();
                cbFreq.Items.Add("FCC(902~928MHz)");
                cbFreq.Items.Add("ETSI(866~868MHz)");
                cbFreq.Items.Add("CN1(920~925MHz)");
                // V21 and V22 hide the fixed/auto hop selector and its label; the other protocols
                // show them.
                cbFreqChannel.Visible = false;
                labelSwitchFreq.Visible = false;
            }
            else if (Common.Gate.ReaderProtocol == ProtocolVersion.V22)
            {
                cbFreq.Items.Clear();
                cbFreq.Items.Add("CN1(920~925MHz)");
                cbFreq.Items.Add("CN2(840~845MHz)");
                cbFreq.Items.Add("ETSI(866~868MHz)");
                cbFreq.Items.Add("FCC(902~928MHz)");
                cbFreq.Items.Add("KR(917~924MHz)");
                cbFreq.Items.Add("JP(952~954MHz)");
                cbFreqChannel.Visible = false;
                labelSwitchFreq.Visible = false;
            }
            else if (Common.Gate.ReaderProtocol == ProtocolVersion.V30)
            {
                cbFreq.Items.Clear();
                cbFreq.Items.Add("CN1(920~925MHz)");
                cbFreq.Items.Add("CN2(840~845MHz)");
                cbFreq.Items.Add("CN3(840~845MHz + 920~925MHz)");
                cbFreq.Items.Add("FCC(902~928MHz)");
                cbFreq.Items.Add("ETSI(866~868MHz)");
                cbFreq.Items.Add("CUSTOM(802.75~998.75MHz)");
                cbFreq.Items.Add("TEST(860~960MHz)");
                cbFreqChannel.Visible = true;
                labelSwitchFreq.Visible = true;

                // Builds the same 60-entry start/end list as the CUSTOM case of
                // cbFreq2_SelectedIndexChanged: k 0..6 gives 865.00..868.00 in 0.5 steps, and k
                // 7..59 gives 902.00..928.00 (k=59 is 902+0.5*52=928).
                double i = 865;
                for (int k = 0; k < 60; k++)
                {
                    if (k < 7)
                    {
                        i = 865 + 0.5 * k;
                    }
                    else
                    {
                        i = 902 + 0.5 * (k - 7);
                    }
                    cmbStartFreq.Items.Add(i.ToString("###.00"));
                    cmbEndFreq.Items.Add(i.ToString("###.00"));
                }
            }
            // Both panels stay hidden until btnQuery_Click picks one; selecting module 1 here does
            // not query it.
            panelType2.Visible = false;
            panelType1.Visible = false;
            cbReader.SelectedIndex = 0;
        }

        /// <summary>
        /// Replaces the caption and the main labels with resource strings looked up by key;
        /// controls not listed keep their designer text.
        /// </summary>
        public void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("频点设置");

            labelModule.Text = ResourceManagerProvider.ResourceManager.GetString("读写器模块");
            btnQuery.Text = ResourceManagerProvider.ResourceManager.GetString("查询");
            labelBand.Text = ResourceManagerProvider.ResourceManager.GetString("当前频段");
            labelSwitchFreq.Text = ResourceManagerProvider.ResourceManager.GetString("跳频");
            btnConfig.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
            ckbAll.Text = ResourceManagerProvider.ResourceManager.GetString("全选");
        }
        /// <summary>
        /// Rebuilds checkedListBox1 for the chosen band. Row order matters: btnConfig_Click sends
        /// the row positions of checked rows, and btnQuery_Click checks rows by those same
        /// positions.
        /// </summary>
        private void cbFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first because every band branch below only appends rows; no two keys occur
            // in one label, so only one branch adds rows.
            checkedListBox1.Items.Clear();
            string strFreq = cbFreq.Items[cbFreq.SelectedIndex].ToString();
            checkedListBox1.Visible = true;
            if (strFreq.IndexOf("CN1") != -1)
            {
                double nfreq = 920.625;
                double nfreqEnd = 924.375;
                double delta = 0.25;
                if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
                {
                    nfreq = 920;
                    nfreqEnd = 925;
                    delta = 0.5;
                }
                // Example: outside V21, 920.625 to 924.375 in 0.25 steps gives 16 rows; for V21,
                // 920 to 925 in 0.5 steps gives 11 rows. The do-while always adds the start value,
                // even if it lies past the end.
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString("###.000"));
                    nfreq += delta;
                    // Rounding after each step removes the drift of repeated double addition, so
                    // the <= test still admits the exact end value.
                    nfreq = Math.Round(nfreq, 4);
                }
                while (nfreq <= nfreqEnd);
            }
            if (strFreq.IndexOf("CN2") != -1)
            {
                double nfreq=840.625;
                do
                {
                    // Unformatted ToString, so the text follows the current culture and drops
                    // trailing zeros, e.g. 840.75 rather than 840.750.
                    checkedListBox1.Items.Add(nfreq.ToString());
                    nfreq += 0.25;
                    nfreq = Math.Round(nfreq, 4);
                }
                while (nfreq <= 844.375);
            }
            // CN3 lists the 16 low-band rows first, then the 16 high-band rows, so row 16 is
            // 920.625 and the list has 32 rows in all.
            if (strFreq.IndexOf("CN3") != -1)
            {
                double nfreq = 840.625;
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString());
                    nfreq += 0.25;
                    nfreq = Math.Round(nfreq, 4);
                }
                while (nfreq <= 844.375);
                nfreq = 920.625;
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString());
                    nfreq += 0.25;
                    nfreq = Math.Round(nfreq, 4);
                }
                while (nfreq <= 924.375);
            }
            // Outside V21 this gives 50 rows, 902.75..927.25; V21 starts at 902 and ends at 928,
            // giving 53 rows.
            if (strFreq.IndexOf("FCC") != -1)
            {
                double nfreq = 902.75;
                double nfreqEnd = 927.25;
                double delta = 0.5;
                if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
                {
                    nfreq = 902;
                    nfreqEnd = 928;
                }
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString("###.00"));
                    nfreq += delta;
                    nfreq = Math.Round(nfreq, 3);
                }
                while (nfreq <= nfreqEnd);
            }
            
            // Outside V21 the rows are 865.7, 866.3, 866.9, 867.5 and 868.1. Rounding to two
            // places makes the last step exactly 868.1, so it passes <= 868.10. For V21 the 0.5
            // steps give seven rows, 865.00..868.00.
            if (strFreq.IndexOf("ETSI") != -1)
            {
                double nfreq = 865.7;
                double delta = 0.6;
                if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
                {
                    nfreq = 865;
                    delta = 0.5;
                }
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString("###.00"));
                    nfreq += delta;
                    nfreq = Math.Round(nfreq, 2);
                }
                while (nfreq <= 868.10);
            }
            // 917.1 to 923.3 in 0.2 steps gives 32 rows.
            if (strFreq.IndexOf("KR") != -1)
            {
                double nfreq = 917.1;
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString());
                    nfreq += 0.2;
                    nfreq = Math.Round(nfreq, 2);
                }
                while (nfreq <= 923.30);
            }
            // 952.2 to 953.8 in 0.2 steps gives 9 rows.
            if (strFreq.IndexOf("JP") != -1)
            {
                double nfreq = 952.2;
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString());
                    nfreq += 0.2;
                    nfreq = Math.Round(nfreq, 2);
                }
                while (nfreq <= 953.8);
            }
            // V20 and V30 list 802.75..998.75 in 1 MHz steps, which is 197 rows; V21 lists
            // 902..928 in 0.5 steps, which is 53 rows. Any other protocol keeps the 865..928
            // defaults set just below.
            if (strFreq.IndexOf("CUSTOM") != -1)
            {
                double nfreq = 865;
                double nfreqEnd = 928;
                double delta = 0.5;
                if (Common.Gate.ReaderProtocol == ProtocolVersion.V20)
                {
                    nfreq = 802.75;
                    nfreqEnd = 998.75;
                    delta = 1;
                    startfreq = nfreq;
                    endfreq = nfreqEnd;
                    intervalfreq = delta;
                }
                else if (Common.Gate.ReaderProtocol == ProtocolVersion.V30)
                {
                    nfreq = 802.75;
                    nfreqEnd = 998.75;
                    delta = 1;
                    startfreq = nfreq;
                    endfreq = nfreqEnd;
                    intervalfreq = delta;
                }
                else if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
                {
                    nfreq = 902;
                    nfreqEnd = 928;
                    delta = 0.5;
                    startfreq = nfreq;
                    endfreq = nfreqEnd;
                    intervalfreq = delta;
                }
                do
                {
                    checkedListBox1.Items.Add(nfreq.ToString("###.00"));
                    nfreq += delta;
                    nfreq = Math.Round(nfreq, 3);
                }
                while (nfreq <= nfreqEnd);
            }
            // For V11 and V30 the TEST band shows no channel list; it stays empty because no
            // branch above matched.
            if (strFreq.IndexOf("TEST") != -1)
            {
                if (Common.Gate.ReaderProtocol == ProtocolVersion.V11)
                {
                    checkedListBox1.Visible = false;
                }
                else if (Common.Gate.ReaderProtocol == ProtocolVersion.V30)
                {
                    checkedListBox1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Sends the panelType1 settings to the selected module and reports success or the gate's
        /// error text in a message box.
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            byte irEn = 0;
            string strCmdData = "";
            try
            {
                string strMsg = "";
                // IR sensing is read first so that only a module that had it on is paused and
                // later re-enabled.
                irEn = Common.Gate.Get_IR_Enable(out strCmdData);
                if (irEn == 1)
                {
                    Common.Gate.Set_IR_Enable(false, out strCmdData);
                    Common.Gate.Gate_StopInventory(out strCmdData);
                    // The 300 ms pause lets inventory stop before the frequency command is sent.
                    System.Threading.Thread.Sleep(300);
                }
                string strFreqArea = cbFreq.Items[cbFreq.SelectedIndex].ToString();
                // Example: "FCC(902~928MHz)" becomes "FCC". A label without '(' gives IndexOf -1,
                // and Substring then throws.
                strFreqArea = strFreqArea.Substring(0, strFreqArea.IndexOf('('));

                // Enum.Parse throws for a prefix that is not a FrequencyArea member. Every
                // exception in this block lands in the catch, which shows its message, while
                // the IR restore after the try still runs.
                FrequencyArea nFrequencyArea = (FrequencyArea)Enum.Parse(typeof(FrequencyArea), strFreqArea);
                FrequencyParameter frequencyParameter = new FrequencyParameter();
                frequencyParameter.FrequencyBand = nFrequencyArea;
                frequencyParameter.FreqType = 1;
                // USER settings come from the text box and spinners instead of the channel list;
                // int.Parse throws on empty or non-numeric text.
                if (nFrequencyArea == FrequencyArea.USER)
                {
                    frequencyParameter.StartFreq = int.Parse(txtStartFreq.Text);
                    frequencyParameter.FreqSpace = (int)numFreqSpace1.Value;
                    frequencyParameter.FreqCount = (int)numFreqCount1.Value;
                    frequencyParameter.Interval = (int)numInterval.Value;
                }
                else
                {
                    // The second cbFreqChannel entry sets IsAutoSet; the first entry, or no
                    // selection (-1), clears it.
                    frequencyParameter.IsAutoSet = cbFreqChannel.SelectedIndex == 1 ? true : false;
                    List<Byte> nFreqs = new List<Byte>();
                    // Row positions, not frequencies, are sent: checking rows 0 and 2 sends {0,
                    // 2}. Positions above 255 would wrap in the byte cast.
                    for (int index = 0; index < checkedListBox1.Items.Count; index++)
                    {
                        if (checkedListBox1.GetItemChecked(index))
                        {
                            nFreqs.Add((byte)index);
                        }
                    }

                    frequencyParameter.FrequencyList = nFreqs.ToArray();
                }

                // Module number is the combo index plus one, so "1" (index 0) addresses reader 1.
                if (Common.Gate.SetFrequency((byte)(cbReader.SelectedIndex + 1), frequencyParameter, out strCmdData))
                {
                    strMsg += ResourceManagerProvider.ResourceManager.GetString("str7");
                }
                else
                {
                    strMsg += ResourceManagerProvider.ResourceManager.GetString("str8") + strCmdData;
                }
                MessageBox.Show(strMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("str8") + ex.Message);
            }

            // Restored outside the try so that sensing comes back even when the command or parsing
            // failed.
            if (irEn == 1)
            {
                Common.Gate.Set_IR_Enable(true, out strCmdData);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies ckbAll's state to every row. It is wired to CheckedChanged, so it also runs when
        /// code changes ckbAll.Checked.
        /// </summary>
        private void ckbAll_Click(object sender, EventArgs e)
        {
            isItemCheck = false;
            for (int index = 0; index < checkedListBox1.Items.Count; index++)
            {
                checkedListBox1.SetItemChecked(index, ckbAll.Checked);
            }
            isItemCheck = true;
        }

        /// <summary>
        /// Sets ckbAll to Indeterminate for a mixed list, Unchecked when no row is checked, and
        /// Checked when all rows are. An empty list sets neither flag, so ckbAll keeps its state.
        /// </summary>
        private void setCkbAllState()
        {
            bool bChecked = false;
            bool bNotCheck = false;
            int nCheckedIndex = -1;
            for (int index = 0; index < checkedListBox1.Items.Count; index++)
            {
                if (checkedListBox1.GetItemChecked(index))
                {
                    if (nCheckedIndex == -1)
                    {
                        nCheckedIndex = index;
                    }
                    bChecked = true;
                }
                else
                {
                    bNotCheck = true;
                }
            }

            if (bChecked & bNotCheck)
            {
                ckbAll.CheckState = CheckState.Indeterminate;
            }
            else if (bNotCheck)
            {
                ckbAll.CheckState = CheckState.Unchecked;
            }
            else if (bChecked)
            {
                ckbAll.CheckState = CheckState.Checked;
            }
        }

        /// <summary>
        /// Keeps V21 channel selections as one unbroken run of rows.
        /// </summary>
        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!isItemCheck)
            {
                return;
            }
            // Cleared before the SetItemChecked calls below, because each of them raises ItemCheck
            // again; with the flag false those nested calls return at once.
            isItemCheck = false;
            // Finds the lowest and highest checked rows, including the pending change, and fills
            // every row between them. Example: rows 2 and 5 are checked and row 8 is clicked,
            // giving min 2 and max 8, so rows 2..7 are set checked. Unchecking row 3 while row 5
            // stays checked is turned back into Checked.
            if (Common.Gate.ReaderProtocol == ProtocolVersion.V21)
            {
                int nMinIndex = -1;
                int nMaxIndex = -1;
                for (int index = 0; index < checkedListBox1.Items.Count; index++)
                {
                    // ItemCheck fires before the row changes, so GetItemChecked still reports the
                    // old state for e.Index; its new state comes from e.NewValue.
                    if (e.Index == index)
                    {
                        if (e.NewValue == CheckState.Checked)
                        {
                            if (nMinIndex == -1)
                            {
                                nMinIndex = index;
                            }
                            nMaxIndex = index;
                        }
                    }
                    else
                    {
                        if (checkedListBox1.GetItemChecked(index))
                        {
                            if (nMinIndex == -1)
                            {
                                nMinIndex = index;
                            }
                            nMaxIndex = index;
                            if (index > e.Index && e.NewValue != CheckState.Checked)
                            {
                                e.NewValue = CheckState.Checked;
                            }
                        }
                    }
                }

                if (nMinIndex != -1 && nMinIndex < nMaxIndex)
                {
                    // Stops before nMaxIndex, because that row is either already checked or about
                    // to become checked through e.NewValue.
                    for (int index = nMinIndex; index < nMaxIndex; index++)
                    {
                        checkedListBox1.SetItemChecked(index, true);
                    }
                }
            }
            isItemCheck = true;
        }

        private void checkedListBox1_Click(object sender, EventArgs e)
        {
           
        }

        private void checkedListBox1_MouseUp(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Fills the panelType2 start/end lists for the chosen band. CUSTOM (index 3) uses a start,
        /// spacing and count instead of an end, so it disables the end list and enables the two
        /// spinners.
        /// </summary>
        private void cbFreq2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bIsCustom = cbFreq2.SelectedIndex == 3;
            cmbEndFreq.Enabled = !bIsCustom;
            numericFreqSpace.Enabled = bIsCustom;
            numericFreqNum.Enabled = bIsCustom;
            double nFreq = 865;
            switch (cbFreq2.SelectedIndex)
            {
                // FCC
                case 0:
                    cmbStartFreq.Items.Clear();
                    cmbEndFreq.Items.Clear();
                    nFreq = 902;
                    // 53 entries, 902.00..928.00 in 0.5 steps.
                    for (int i = 0; i < 53; i++)
                    {
                        cmbStartFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                        cmbEndFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                    }
                    break;
                // ETSI
                case 1:
                    cmbStartFreq.Items.Clear();
                    cmbEndFreq.Items.Clear();
                    nFreq = 866;
                    // 5 entries, 866.00..868.00.
                    for (int i = 0; i < 5; i++)
                    {
                        cmbStartFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                        cmbEndFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                    }
                    break;
                // CN1
                case 2:
                    cmbStartFreq.Items.Clear();
                    cmbEndFreq.Items.Clear();
                    nFreq = 920;
                    // 11 entries, 920.00..925.00.
                    for (int i = 0; i < 11; i++)
                    {
                        cmbStartFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                        cmbEndFreq.Items.Add((nFreq + 0.5 * i).ToString("###.00"));
                    }
                    break;
                // CUSTOM
                case 3:
                    cmbStartFreq.Items.Clear();
                    cmbEndFreq.Items.Clear();
                    // Same split list as in FormRfidConfig_Load: rows 0..6 are 865.00..868.00 and
                    // rows 7..59 are 902.00..928.00.
                    for (int i = 0; i < 60; i++)
                    {
                        if (i < 7)
                        {
                            nFreq = 865 + 0.5 * i;
                        }
                        else
                        {
                            nFreq = 902 + 0.5 * (i - 7);
                        }
                        cmbStartFreq.Items.Add(nFreq.ToString("###.00"));
                        cmbEndFreq.Items.Add(nFreq.ToString("###.00"));
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the panelType2 settings. FreqType 2 carries start and end indexes, and FreqType 3
        /// carries a custom start in kHz with spacing and count.
        /// </summary>
        private void btnConfig2_Click(object sender, EventArgs e)
        {
            string error = "";
            string strMsg = "";
            byte irEn = Common.Gate.Get_IR_Enable(out error);
            if (irEn == 1)
            {
                Common.Gate.Set_IR_Enable(false, out error);
                Common.Gate.Gate_StopInventory(out error);
                System.Threading.Thread.Sleep(300);
            }

            FrequencyParameter frequencyParameter2 = new FrequencyParameter();

            // The band value is the combo index plus one, so FCC at index 0 is sent as
            // (FrequencyArea)1. The cbFreq2 item order must therefore follow the enum's numeric
            // order.
            frequencyParameter2.FrequencyBand = (FrequencyArea)(cbFreq2.SelectedIndex+1);

            if (cbFreq2.SelectedIndex == 0)
            {
                frequencyParameter2.FreqType = 2;
                // Each band adds a fixed offset to the row: FCC row 0 (902.00) is sent as index 7,
                // ETSI uses 2 and CN1 uses 43. btnQuery_Click subtracts the same offsets, so the
                // two must change together.
                frequencyParameter2.StartFreqIndex = cmbStartFreq.SelectedIndex + 7;
                frequencyParameter2.EndFreqIndex = cmbEndFreq.SelectedIndex + 7;
            }
            else if (cbFreq2.SelectedIndex == 1)
            {
                frequencyParameter2.FreqType = 2;
                frequencyParameter2.StartFreqIndex = cmbStartFreq.SelectedIndex + 2;
                frequencyParameter2.EndFreqIndex = cmbEndFreq.SelectedIndex + 2;
            }
            else if (cbFreq2.SelectedIndex == 2)
            {
                frequencyParameter2.FreqType = 2;
                frequencyParameter2.StartFreqIndex = cmbStartFreq.SelectedIndex + 43;
                frequencyParameter2.EndFreqIndex = cmbEndFreq.SelectedIndex + 43;
            }
            else if (cbFreq2.SelectedIndex == 3)
            {
                // Converts the chosen row to kHz: row 3 gives 1000*866.5 = 866500, and row 8 gives
                // 1000*(902+0.5) = 902500. No row selected (-1) gives 864500.
                frequencyParameter2.FreqType = 3;
                if (cmbStartFreq.SelectedIndex < 7)
                {
                    frequencyParameter2.StartFreq = (int)(1000 * (865 + 0.5 * cmbStartFreq.SelectedIndex));
                }
                else
                {
                    frequencyParameter2.StartFreq = (int)(1000 * (902 + 0.5 * (cmbStartFreq.SelectedIndex - 7)));
                }
                frequencyParameter2.FreqSpace = (int)numericFreqSpace.Value;
                frequencyParameter2.FreqCount = (int)numericFreqNum.Value;
            }
            else
            {
                if (irEn == 1)
                {
                    Common.Gate.Set_IR_Enable(true, out error);
                }
                return;
            }

            // Same module numbering as btnConfig_Click. Unlike btnConfig_Click, there is no try
            // block here, so exceptions from the gate calls reach the caller.
            if (Common.Gate.SetFrequency((byte)(cbReader.SelectedIndex + 1), frequencyParameter2, out error))
            {
                strMsg += "工作频率设置成功";
            }
            else
            {
                strMsg += "工作频率设置失败：" + error;
            }
            
            MessageBox.Show(strMsg);

            if (irEn == 1)
            {
                Common.Gate.Set_IR_Enable(true, out error);
            }
        }

        /// <summary>
        /// Reads the selected module's frequency setup and loads it into the matching panel,
        /// pausing IR sensing around the call in the same way as the configure buttons.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (cbReader.SelectedIndex == -1)
            {
                MessageBox.Show("请选择查询的读写器模块");
                return;
            }
            
            string error = "";
            byte irEn = Common.Gate.Get_IR_Enable(out error);
            if (irEn == 1)
            {
                Common.Gate.Set_IR_Enable(false, out error);
                Common.Gate.Gate_StopInventory(out error);
                System.Threading.Thread.Sleep(300);
            }
            // A null result means the query failed, and error then carries the text shown below.
            FrequencyParameter nFreqParm = Common.Gate.GetFrequency((byte)(cbReader.SelectedIndex + 1), out error); 
            if (nFreqParm != null)
            {
                // Type 1 results, and any result from a protocol other than V30, go to panelType1;
                // only V30 results of type 2 or 3 use panelType2.
                if (nFreqParm.FreqType == 1 || Common.Gate.ReaderProtocol != ProtocolVersion.V30)
                {
                    panelType2.Visible = false;
                    panelType1.Visible = true;
                    FrequencyArea nFreqArea = nFreqParm.FrequencyBand;
                    // Matches the band by searching each label for the enum name. Setting
                    // SelectedIndex raises cbFreq_SelectedIndexChanged, which rebuilds the rows
                    // before the checks below are applied. If no label matches, the previous
                    // selection stays.
                    for (int index = 0; index < cbFreq.Items.Count; index++)
                    {
                        if (cbFreq.Items[index].ToString().IndexOf(nFreqArea == FrequencyArea.CUSTOM ? "CUSTOM" : nFreqArea.ToString()) != -1)
                        {
                            cbFreq.SelectedIndex = index;
                            break;
                        }
                    }
                    // checkedListBox1 covers the start, spacing, count and interval fields in
                    // panelType1, so hiding it reveals them.
                    if (nFreqArea == FrequencyArea.USER)
                    {
                        checkedListBox1.Visible = false;
                        txtStartFreq.Text = nFreqParm.StartFreq.ToString();
                        numFreqSpace1.Value = nFreqParm.FreqSpace;
                        numFreqCount1.Value = nFreqParm.FreqCount;
                        numInterval.Value = nFreqParm.Interval;
                    }
                    else
                    {
                        cbFreqChannel.SelectedIndex = nFreqParm.IsAutoSet ? 1 : 0;
                        if (nFreqParm.FrequencyList != null)
                        {
                            foreach (byte f in nFreqParm.FrequencyList)
                            {
                                // Accepts only positions below each band's row count, e.g. V21 FCC
                                // 53, ETSI 7 and CN1 11, or V11/V20/V30 CN1/CN2 16, CN3 32 and FCC
                                // 50. Index 5 accepts values below 197 under any protocol, which
                                // matches the 197 CUSTOM rows. A module that is none of these
                                // variants accepts each position below the list's row count.
                                if (Common.Gate.ReaderProtocol == ProtocolVersion.V21 &&
                                    ((cbFreq.SelectedIndex == 0 && f < 53)
                                     || (cbFreq.SelectedIndex == 1 && f < 7)
                                     || (cbFreq.SelectedIndex == 2 && f < 11)
                                     || (cbFreq.SelectedIndex == 3 && f < 60)) ||
                                    (Common.Gate.ReaderProtocol == ProtocolVersion.V11 && ((cbFreq.SelectedIndex == 0 || cbFreq.SelectedIndex == 1) && f < 16 || cbFreq.SelectedIndex == 2 && f < 32 || cbFreq.SelectedIndex == 3 && f < 50 || cbFreq.SelectedIndex == 4 && f < 5)) ||
                                    (Common.Gate.ReaderProtocol == ProtocolVersion.V20 && ((cbFreq.SelectedIndex == 0 || cbFreq.SelectedIndex == 1) && f < 16 || cbFreq.SelectedIndex == 2 && f < 32 || cbFreq.SelectedIndex == 3 && f < 50 || cbFreq.SelectedIndex == 4 && f < 5)) ||
                                    (cbFreq.SelectedIndex == 5 && f < 197) ||
                                    (Array.IndexOf(new[] { ProtocolVersion.V11, ProtocolVersion.V20, ProtocolVersion.V21, ProtocolVersion.V30 }, Common.Gate.ReaderProtocol) < 0 && f < checkedListBox1.Items.Count) ||
                                    (Common.Gate.ReaderProtocol == ProtocolVersion.V30 && ((cbFreq.SelectedIndex == 0 || cbFreq.SelectedIndex == 1) && f < 16 || cbFreq.SelectedIndex == 2 && f < 32 || cbFreq.SelectedIndex == 3 && f < 50 || cbFreq.SelectedIndex == 4 && f < 5)) ||
                                    (cbFreq.SelectedIndex == 5 && f < 197)
                                    )
                                {
                                    // A position beyond the row count makes SetItemChecked throw;
                                    // the catch skips that entry so the remaining ones still get
                                    // checked.
                                    try
                                    {
                                        checkedListBox1.SetItemChecked(f, true);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                    }
                }
                else if (Common.Gate.ReaderProtocol == ProtocolVersion.V30 &&
                         (nFreqParm.FreqType == 2 || nFreqParm.FreqType == 3))
                {
                    panelType1.Visible = false;
                    panelType2.Visible = true;
                    
                    FrequencyArea nFreqArea = nFreqParm.FrequencyBand;
                    // Setting cbFreq2's index raises cbFreq2_SelectedIndexChanged, which refills
                    // the start/end lists before the rows below are selected.
                    for (int index = 0; index < cbFreq2.Items.Count; index++)
                    {
                        if (cbFreq2.Items[index].ToString().IndexOf(nFreqArea == FrequencyArea.CUSTOM ? "CUSTOM" : nFreqArea.ToString()) != -1)
                        {
                            cbFreq2.SelectedIndex = index;
                            break;
                        }
                    }
                    // Reverses the offsets used by btnConfig2_Click: FCC StartFreqIndex 7 maps
                    // back to row 0, ETSI subtracts 2 and CN1 subtracts 43.
                    if (cbFreq2.SelectedIndex == 0)
                    {
                        cmbStartFreq.SelectedIndex = nFreqParm.StartFreqIndex - 7;
                        cmbEndFreq.SelectedIndex = nFreqParm.EndFreqIndex - 7;
                    }
                    else if (cbFreq2.SelectedIndex == 2)
                    {
                        cmbStartFreq.SelectedIndex = nFreqParm.StartFreqIndex - 43;
                        cmbEndFreq.SelectedIndex = nFreqParm.EndFreqIndex - 43;
                    }
                    else if (cbFreq2.SelectedIndex == 1)
                    {
                        cmbStartFreq.SelectedIndex = nFreqParm.StartFreqIndex - 2;
                        cmbEndFreq.SelectedIndex = nFreqParm.EndFreqIndex - 2;
                    }
                    else if (cbFreq2.SelectedIndex == 3)
                    {
                        // Reverses the kHz conversion: 866500 gives (866500-865000)/500 = row 3,
                        // and 903000 gives 2+7 = row 9. A start between 868000 and 902000 leaves
                        // the selection unchanged.
                        if (nFreqParm.StartFreq >= 865000 && nFreqParm.StartFreq <= 868000)
                        {
                            cmbStartFreq.SelectedIndex = (nFreqParm.StartFreq - 865000) / 500;
                        }else if (nFreqParm.StartFreq >= 902000)
                        {
                            cmbStartFreq.SelectedIndex = (nFreqParm.StartFreq - 902000) / 500 + 7;
                        }
                        // These spinners allow 0..255, and NumericUpDown throws
                        // ArgumentOutOfRangeException for a value outside that range.
                        numericFreqSpace.Value = nFreqParm.FreqSpace;
                        numericFreqNum.Value = nFreqParm.FreqCount;
                    }
                    
                }
            }
            else
            {
                MessageBox.Show("查询失败："+error);
            }

            // Re-enables IR only if it was on when the query began.
            if (irEn == 1)
            {
                Common.Gate.Set_IR_Enable(true, out error);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both panels at the same location (6,64), and btnQuery_Click shows at most one of
        /// them. The cbFreq items set here are replaced in FormRfidConfig_Load for the V11, V20,
        /// V21, V22 and V30 protocols.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelType1 = new System.Windows.Forms.Panel();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.txtStartFreq = new System.Windows.Forms.TextBox();
            this.numFreqSpace1 = new System.Windows.Forms.NumericUpDown();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numFreqCount1 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.ckbAll = new System.Windows.Forms.CheckBox();
            this.cbFreqChannel = new System.Windows.Forms.ComboBox();
            this.labelSwitchFreq = new System.Windows.Forms.Label();
            this.btnConfig = new System.Windows.Forms.Button();
            this.labelBand = new System.Windows.Forms.Label();
            this.cbFreq = new System.Windows.Forms.ComboBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panelType2 = new System.Windows.Forms.Panel();
            this.numericFreqSpace = new System.Windows.Forms.NumericUpDown();
            this.numericFreqNum = new System.Windows.Forms.NumericUpDown();
            this.btnConfig2 = new System.Windows.Forms.Button();
            this.cmbEndFreq = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbStartFreq = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbFreq2 = new System.Windows.Forms.ComboBox();
            this.cbReader = new System.Windows.Forms.ComboBox();
            this.labelModule = new System.Windows.Forms.Label();
            this.panelType1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreqSpace1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreqCount1)).BeginInit();
            this.panelType2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFreqSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFreqNum)).BeginInit();
            this.SuspendLayout();
            // 
            // panelType1
            // 
            this.panelType1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelType1.BackColor = System.Drawing.Color.White;
            this.panelType1.Controls.Add(this.checkedListBox1);
            this.panelType1.Controls.Add(this.txtStartFreq);
            this.panelType1.Controls.Add(this.numFreqSpace1);
            this.panelType1.Controls.Add(this.numInterval);
            this.panelType1.Controls.Add(this.label13);
            this.panelType1.Controls.Add(this.numFreqCount1);
            this.panelType1.Controls.Add(this.label9);
            this.panelType1.Controls.Add(this.label14);
            this.panelType1.Controls.Add(this.label15);
            this.panelType1.Controls.Add(this.label10);
            this.panelType1.Controls.Add(this.label11);
            this.panelType1.Controls.Add(this.label12);
            this.panelType1.Controls.Add(this.ckbAll);
            this.panelType1.Controls.Add(this.cbFreqChannel);
            this.panelType1.Controls.Add(this.labelSwitchFreq);
            this.panelType1.Controls.Add(this.btnConfig);
            this.panelType1.Controls.Add(this.labelBand);
            this.panelType1.Controls.Add(this.cbFreq);
            this.panelType1.Location = new System.Drawing.Point(6, 64);
            this.panelType1.Name = "panelType1";
            this.panelType1.Size = new System.Drawing.Size(298, 267);
            this.panelType1.TabIndex = 3;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(8, 58);
            this.checkedListBox1.MultiColumn = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.ScrollAlwaysVisible = true;
            this.checkedListBox1.Size = new System.Drawing.Size(281, 180);
            this.checkedListBox1.TabIndex = 0;
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            this.checkedListBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListBox1_MouseUp);
            // 
            // txtStartFreq
            // 
            this.txtStartFreq.Location = new System.Drawing.Point(101, 70);
            this.txtStartFreq.Name = "txtStartFreq";
            this.txtStartFreq.Size = new System.Drawing.Size(100, 21);
            this.txtStartFreq.TabIndex = 7;
            // 
            // numFreqSpace1
            // 
            this.numFreqSpace1.Location = new System.Drawing.Point(101, 99);
            this.numFreqSpace1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numFreqSpace1.Name = "numFreqSpace1";
            this.numFreqSpace1.Size = new System.Drawing.Size(100, 21);
            this.numFreqSpace1.TabIndex = 8;
            this.numFreqSpace1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(101, 157);
            this.numInterval.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(100, 21);
            this.numInterval.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 159);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 12);
            this.label13.TabIndex = 11;
            this.label13.Text = "切换时间：";
            // 
            // numFreqCount1
            // 
            this.numFreqCount1.Location = new System.Drawing.Point(101, 130);
            this.numFreqCount1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFreqCount1.Name = "numFreqCount1";
            this.numFreqCount1.Size = new System.Drawing.Size(100, 21);
            this.numFreqCount1.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 132);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "频点个数：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(207, 159);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 12;
            this.label14.Text = "*10ms";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(207, 73);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(23, 12);
            this.label15.TabIndex = 12;
            this.label15.Text = "kHz";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(207, 105);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 12;
            this.label10.Text = "*10kHz";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "频点间隔：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 14;
            this.label12.Text = "起始频点：";
            // 
            // ckbAll
            // 
            this.ckbAll.AutoSize = true;
            this.ckbAll.Location = new System.Drawing.Point(241, 34);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(48, 16);
            this.ckbAll.TabIndex = 6;
            this.ckbAll.Text = "全选";
            this.ckbAll.UseVisualStyleBackColor = true;
            this.ckbAll.CheckedChanged += new System.EventHandler(this.ckbAll_Click);
            // 
            // cbFreqChannel
            // 
            this.cbFreqChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFreqChannel.FormattingEnabled = true;
            this.cbFreqChannel.Items.AddRange(new object[] {
            "指定频率",
            "自动"});
            this.cbFreqChannel.Location = new System.Drawing.Point(101, 32);
            this.cbFreqChannel.Name = "cbFreqChannel";
            this.cbFreqChannel.Size = new System.Drawing.Size(73, 20);
            this.cbFreqChannel.TabIndex = 5;
            // 
            // labelSwitchFreq
            // 
            this.labelSwitchFreq.AutoSize = true;
            this.labelSwitchFreq.Location = new System.Drawing.Point(8, 35);
            this.labelSwitchFreq.Name = "labelSwitchFreq";
            this.labelSwitchFreq.Size = new System.Drawing.Size(41, 12);
            this.labelSwitchFreq.TabIndex = 6;
            this.labelSwitchFreq.Text = "跳频：";
            // 
            // btnConfig
            // 
            this.btnConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConfig.Location = new System.Drawing.Point(214, 239);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 23);
            this.btnConfig.TabIndex = 11;
            this.btnConfig.Text = "配置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // labelBand
            // 
            this.labelBand.AutoSize = true;
            this.labelBand.Location = new System.Drawing.Point(8, 9);
            this.labelBand.Name = "labelBand";
            this.labelBand.Size = new System.Drawing.Size(65, 12);
            this.labelBand.TabIndex = 5;
            this.labelBand.Text = "当前频段：";
            // 
            // cbFreq
            // 
            this.cbFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFreq.FormattingEnabled = true;
            this.cbFreq.Items.AddRange(new object[] {
            "CN1(920~925MHz)",
            "CN2(840~845MHz)",
            "CN3(840~845MHz + 920~925MHz)",
            "ETSI(866~868MHz)",
            "FCC(902~928MHz)",
            "KR(910~914MHz)",
            "JP(952~954MHz)"});
            this.cbFreq.Location = new System.Drawing.Point(101, 6);
            this.cbFreq.Name = "cbFreq";
            this.cbFreq.Size = new System.Drawing.Size(190, 20);
            this.cbFreq.TabIndex = 4;
            this.cbFreq.SelectedIndexChanged += new System.EventHandler(this.cbFreq_SelectedIndexChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(220, 34);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // panelType2
            // 
            this.panelType2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelType2.BackColor = System.Drawing.Color.White;
            this.panelType2.Controls.Add(this.numericFreqSpace);
            this.panelType2.Controls.Add(this.numericFreqNum);
            this.panelType2.Controls.Add(this.btnConfig2);
            this.panelType2.Controls.Add(this.cmbEndFreq);
            this.panelType2.Controls.Add(this.label7);
            this.panelType2.Controls.Add(this.label8);
            this.panelType2.Controls.Add(this.label6);
            this.panelType2.Controls.Add(this.label5);
            this.panelType2.Controls.Add(this.cmbStartFreq);
            this.panelType2.Controls.Add(this.label3);
            this.panelType2.Controls.Add(this.label4);
            this.panelType2.Controls.Add(this.cbFreq2);
            this.panelType2.Location = new System.Drawing.Point(6, 64);
            this.panelType2.Name = "panelType2";
            this.panelType2.Size = new System.Drawing.Size(298, 263);
            this.panelType2.TabIndex = 3;
            // 
            // numericFreqSpace
            // 
            this.numericFreqSpace.Location = new System.Drawing.Point(101, 91);
            this.numericFreqSpace.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericFreqSpace.Name = "numericFreqSpace";
            this.numericFreqSpace.Size = new System.Drawing.Size(100, 21);
            this.numericFreqSpace.TabIndex = 10;
            this.numericFreqSpace.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericFreqNum
            // 
            this.numericFreqNum.Location = new System.Drawing.Point(101, 122);
            this.numericFreqNum.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericFreqNum.Name = "numericFreqNum";
            this.numericFreqNum.Size = new System.Drawing.Size(100, 21);
            this.numericFreqNum.TabIndex = 8;
            // 
            // btnConfig2
            // 
            this.btnConfig2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConfig2.Location = new System.Drawing.Point(214, 228);
            this.btnConfig2.Name = "btnConfig2";
            this.btnConfig2.Size = new System.Drawing.Size(75, 23);
            this.btnConfig2.TabIndex = 9;
            this.btnConfig2.Text = "配置";
            this.btnConfig2.UseVisualStyleBackColor = true;
            this.btnConfig2.Click += new System.EventHandler(this.btnConfig2_Click);
            // 
            // cmbEndFreq
            // 
            this.cmbEndFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEndFreq.FormattingEnabled = true;
            this.cmbEndFreq.Location = new System.Drawing.Point(101, 58);
            this.cmbEndFreq.Name = "cmbEndFreq";
            this.cmbEndFreq.Size = new System.Drawing.Size(100, 20);
            this.cmbEndFreq.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 124);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "频点个数：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(207, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "*10kHz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "频点间隔：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "结束频点：";
            // 
            // cmbStartFreq
            // 
            this.cmbStartFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartFreq.FormattingEnabled = true;
            this.cmbStartFreq.Location = new System.Drawing.Point(101, 32);
            this.cmbStartFreq.Name = "cmbStartFreq";
            this.cmbStartFreq.Size = new System.Drawing.Size(100, 20);
            this.cmbStartFreq.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "起始频点：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "当前频段：";
            // 
            // cbFreq2
            // 
            this.cbFreq2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFreq2.FormattingEnabled = true;
            this.cbFreq2.Items.AddRange(new object[] {
            "FCC(902~928MHz)",
            "ETSI(866~868MHz)",
            "CN1(920~925MHz)",
            "CUSTOM"});
            this.cbFreq2.Location = new System.Drawing.Point(101, 6);
            this.cbFreq2.Name = "cbFreq2";
            this.cbFreq2.Size = new System.Drawing.Size(190, 20);
            this.cbFreq2.TabIndex = 4;
            this.cbFreq2.SelectedIndexChanged += new System.EventHandler(this.cbFreq2_SelectedIndexChanged);
            // 
            // cbReader
            // 
            this.cbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReader.FormattingEnabled = true;
            this.cbReader.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbReader.Location = new System.Drawing.Point(107, 36);
            this.cbReader.Name = "cbReader";
            this.cbReader.Size = new System.Drawing.Size(100, 20);
            this.cbReader.TabIndex = 1;
            // 
            // labelModule
            // 
            this.labelModule.AutoSize = true;
            this.labelModule.Location = new System.Drawing.Point(14, 39);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(77, 12);
            this.labelModule.TabIndex = 6;
            this.labelModule.Text = "读写器模块：";
            // 
            // FormRfidConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(311, 337);
            this.Controls.Add(this.cbReader);
            this.Controls.Add(this.labelModule);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.panelType1);
            this.Controls.Add(this.panelType2);
            this.Name = "FormRfidConfig";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "频段设置";
            this.Load += new System.EventHandler(this.FormRfidConfig_Load);
            this.panelType1.ResumeLayout(false);
            this.panelType1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFreqSpace1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFreqCount1)).EndInit();
            this.panelType2.ResumeLayout(false);
            this.panelType2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericFreqSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFreqNum)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// panelType1 and panelType2 share one spot on the form, and their visibility is switched
        /// only by FormRfidConfig_Load and btnQuery_Click.
        /// </summary>
        private System.Windows.Forms.Panel panelType1;
        private System.Windows.Forms.CheckBox ckbAll;
        private System.Windows.Forms.ComboBox cbFreqChannel;
        private System.Windows.Forms.Label labelSwitchFreq;
        private System.Windows.Forms.Label labelBand;
        /// <summary>
        /// Row position in this list is the channel index exchanged with the reader through
        /// FrequencyList.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.ComboBox cbFreq;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Panel panelType2;
        private System.Windows.Forms.NumericUpDown numericFreqSpace;
        private System.Windows.Forms.NumericUpDown numericFreqNum;
        private System.Windows.Forms.Button btnConfig2;
        private System.Windows.Forms.ComboBox cmbEndFreq;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbStartFreq;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbFreq2;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ComboBox cbReader;
        private System.Windows.Forms.Label labelModule;
        /// <summary>
        /// numFreqSpace1 allows up to 65535, while numInterval and numFreqCount1 allow up to 255.
        /// The labels beside these fields give spacing in units of 10 kHz and interval in units of
        /// 10 ms.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numFreqSpace1;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numFreqCount1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtStartFreq;
        private System.Windows.Forms.Label label15;
    }
}
