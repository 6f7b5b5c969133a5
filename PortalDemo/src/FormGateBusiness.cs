/*
 * Binds a gate-settings window to the device through the shared Common.Gate object. Each pair of
 * Query and Set/Config handlers works one of two ways: reading one setting into controls, or
 * validating controls, building a PortalAPI parameter object and writing it back. Either way, it
 * then shows success or the returned error text in a message box. Captions come from
 * ResourceManagerProvider after InitializeComponent has built the controls. The EAS handlers also
 * cache the last mode and parameters in Common.easMode and Common.easParam. With the match-group
 * list, hex boxes and key filter they form a small editor for per-group data and masks, while
 * combo indexes map to device codes by fixed offsets per handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using CCWin;

namespace PortalDemo
{
    /// <summary>
    /// 门禁通用
    /// </summary>
    public partial class FormGateBusiness : CCSkinMain
    {
        /// <summary>
        /// Owner form, assigned by the code that opens this window; btnPeopleConfig_Click calls it
        /// after a successful write, so it must be set before that button is used.
        /// </summary>
        public FormMain FrmMain;

        /// <summary>
        /// Carries the verdict of textBox_KeyDown to the KeyPress raised by the same keystroke;
        /// true means that keystroke's character is dropped.
        /// </summary>
        private bool nonNumberEntered;
        public FormGateBusiness()
        {
            // The designer controls and their default combo items must exist before
            // ShowFormGateBusinessText replaces texts and items by index, so this order cannot be
            // swapped.
            InitializeComponent();
            ShowFormGateBusinessText();
        }

        /// <summary>
        /// Relabels every control from the resource table. Combo entries are overwritten in place
        /// through Items[n], never added or removed, so each index keeps the meaning the handlers
        /// rely on. Each Items[n] assignment needs that entry to exist already from
        /// InitializeComponent.
        /// </summary>
        public void ShowFormGateBusinessText()
        {
            //全部
            this.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusiness");

            //硬件EAS
            label24.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel24");
            ckbEas.Text = ResourceManagerProvider.ResourceManager.GetString("ckbEas");
            label8.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel8");
            label21.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel21");
            label13.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel13");
            label6.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel6");
            label7.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel7");

            // All query buttons share one resource string, and all set buttons below share
            // another, so changing one resource entry relabels the whole group.
            btnEasQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnAlarmTypeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnPeopleQuery.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnIODirectionQuery.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnClientNodeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnMqttServiceQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnHttpServiceQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnInventoryModeQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnGetRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnBufModeQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnIrQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnGpiQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnIRENableQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnDeviceidQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnVolumeQuery.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");


            btnEasConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnAlarmTypeSet.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnPeopleConfig.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnIODirectionConfig.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnClientNodeConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnMqttServiceSet.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnHttpServiceConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnInventoryModeConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnSetRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnBufModeConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnIrConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnGpoConfig.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnIREnableSet.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnDeviceidSet.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");
            btnVolumeSet.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessSet");

            label29.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel29");
            btnEasModify.Text = ResourceManagerProvider.ResourceManager.GetString("btnEasModify");
            groupBox15.Text = ResourceManagerProvider.ResourceManager.GetString("groupBox15");
            
            label33.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel33");
            cbAlarmType.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbAlarmType.Items[0]");
            cbAlarmType.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbAlarmType.Items[1]");
            
            groupBox2.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox2");
            ckbPeopleInter.Text= ResourceManagerProvider.ResourceManager.GetString("ckbPeopleInter");
            ckbPeopleIn.Text= ResourceManagerProvider.ResourceManager.GetString("ckbPeopleIn");
            ckbPeopleOut.Text= ResourceManagerProvider.ResourceManager.GetString("ckbPeopleOut");
            ckbPeopleDisplay.Text= ResourceManagerProvider.ResourceManager.GetString("ckbPeopleDisplay");

            groupBox9.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox9");
            ckbDiretion1.Text= ResourceManagerProvider.ResourceManager.GetString("ckbDiretion1");
            ckbDiretion2.Text= ResourceManagerProvider.ResourceManager.GetString("ckbDiretion2");
            ckbDiretion3.Text= ResourceManagerProvider.ResourceManager.GetString("ckbDiretion3");
            ckbDiretion4.Text= ResourceManagerProvider.ResourceManager.GetString("ckbDiretion4");

            // In the I/O direction handlers index 0 of each direction box stands for Direction
            // true and index 1 for false, so the relabeled items must keep this order.
            cbDiretion1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");

            cbDiretion1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            
            groupBox3.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox3");
            rbClientModeEnable.Text= ResourceManagerProvider.ResourceManager.GetString("Open");
            rbMqttModeOpen.Text= ResourceManagerProvider.ResourceManager.GetString("Open");
            rbHttpModeOpen.Text= ResourceManagerProvider.ResourceManager.GetString("Open");
            rbBufModeOpen.Text = ResourceManagerProvider.ResourceManager.GetString("Open");

            rbClientModeClose.Text= ResourceManagerProvider.ResourceManager.GetString("Close");
            rbMqttModeClose.Text= ResourceManagerProvider.ResourceManager.GetString("Close");
            rbHttpModeClose.Text= ResourceManagerProvider.ResourceManager.GetString("Close");
            rbBufModeClose.Text = ResourceManagerProvider.ResourceManager.GetString("Close");
            label4.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel4");
            groupBox16.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox16");
            label36.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel36");
            label35.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel35");
            label34.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel34");
            groupBox8.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox8");
            groupBox10.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox10");
            label16.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel16");
            label17.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel17");
            cbInventoryMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbInventoryMode.Items[0]");
            cbInventoryMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbInventoryMode.Items[1]");
            
            label19.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel19");
            groupBox13.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox13");
            label31.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel31");
            groupBox11.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox11");
            label12.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel12");
            // In the buffer handlers comboBox1 index 0 stands for an offline-data count of 0, and
            // index 1 means the value in numBuffModeCount is used.
            comboBox1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("comboBox1.Items[0]");
            comboBox1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("comboBox1.Items[1]");
            label23.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel23");
            groupBox1.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox1");
            label1.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel1");
            label2.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel2");
            groupBox6.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox6");
            groupBox5.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox5");

            // Index 0 and 1 of every GPI and GPO box are the level values exchanged with the
            // device: the input query stores the device value as the index, and the output config
            // sends the index as the level.
            cbGPI1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI5.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI6.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI7.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPI8.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");


            cbGPI1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI5.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI6.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI7.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPI8.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");



            cbGPO1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO5.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO6.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO7.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");
            cbGPO8.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");

            cbGPO1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO5.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO6.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO7.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");
            cbGPO8.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");


            groupBox12.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox12");
            label25.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel25");
            // btnIREnableSet_Click sends index 0 as false and any other index as true, and the
            // query uses the device value directly as the index.
            cbIREnable.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbIREnable. Items[0]");
            cbIREnable.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbIREnable. Items[1]");
            groupBox14.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox14");
            label32.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel32");
            groupBox17.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox17");
            label38.Text= ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel38");
            // cbPeopleDisplay holds five entries; the people handlers translate device display
            // mode 1..5 to index 0..4 and back, so this order must match those modes.
            cbPeopleDisplay.Items[0] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleInter");
            cbPeopleDisplay.Items[1] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleIn");
            cbPeopleDisplay.Items[2] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleOut");
            cbPeopleDisplay.Items[3] = ResourceManagerProvider.ResourceManager.GetString("cbPeopleDisplay.Items[3]");
            cbPeopleDisplay.Items[4] = ResourceManagerProvider.ResourceManager.GetString("cbPeopleDisplay.Items[4]");

        }

        #region EAS
        /// <summary>
        /// Reads the EAS configuration into the controls. Device mode 1 selects combo index 0,
        /// modes 18, 19 and 20 select 1, 2 and 3, and mode 2 only clears the enable box; any other
        /// mode leaves the combo as it was. Every exception from the device calls or control
        /// updates is caught, and its text is shown after the query-failed message.
        /// </summary>
        private void btnEasQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string errInfo;
                // Set only when mode 1 comes back with EPC data, meaning a single data/mask pair
                // is in use rather than the match-group list.
                bool isNotMask = false;
                EasParameter param = Common.Gate.Gate_GetEas(out errInfo);
                // Ticked first and cleared again only for mode 2, so every other mode, known or
                // not, shows EAS as enabled.
                ckbEas.Checked = true;
                // The mode is cached in Common for other code; full parameters are fetched into
                // Common.easParam only when the mode is not 2, so the cache keeps its previous
                // value while EAS is off.
                Common.easMode = param.Mode;
                if (Common.easMode != 2)
                {
                    Common.easParam = Common.Gate.Gate_GetEas(out errInfo);
                }
               
                switch (param.Mode)
                {
                    case 1:
                        cbEasMode.SelectedIndex = 0;

                        if (param.EPC != null)
                        {
                            isNotMask = true;
                            txtEasData.Text = Util.ConvertByteArrayToHexString(param.EPC);
                            txtEasMask.Text = Util.ConvertByteArrayToHexString(param.Mask);
                        }
                        break;
                    case 2:
                        ckbEas.Checked = false;
                        break;
                    case 18:
                        cbEasMode.SelectedIndex = 1;
                        break;
                    case 19:
                        cbEasMode.SelectedIndex = 2;
                        break;
                    case 20:
                        cbEasMode.SelectedIndex = 3;
                        break;
                }
                // numEasTime has a designer maximum of 255, which matches the byte cast used when
                // the time is written back.
                numEasTime.Value = param.Time;

                // In single-pair mode the group editor is locked by disabling the modify button
                // and the list. btnEasConfig_Click later reads lstEas.Enabled false as the sign
                // that the hex boxes must be sent as EPC and mask.
                if (isNotMask)
                {
                    btnEasModify.Enabled = false;
                    lstEas.Enabled = false;
                }
                else
                {
                    // Ten groups, requested as numbers 0..9, line up with the ten rows of lstEas.
                    // SetItemChecked raises ItemCheck when a row's state changes, so
                    // lstEas_ItemCheck also runs during this loop; a group that returns null keeps
                    // the row's old check state.
                    for (byte i = 0; i < 10; i++)
                    {
                        EasMatchParameter param2 = Common.Gate.Gate_GetEasMaskMatch(i, out errInfo);

                        if (param2 != null)
                        {
                            lstEas.SetItemChecked(i, param2.Enabled);
                        }
                    }
                }
              
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + ex.Message);
            }
        }

        /// <summary>
        /// EAS配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEasConfig_Click(object sender, EventArgs e)
        {
           
            // A mode must be chosen unless the enable box is unticked; cbEasMode is an editable
            // drop-down, so text typed without picking an item also gives -1 here.
            if (cbEasMode.SelectedIndex == -1&&ckbEas.Checked)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox11"));
                return;
            }
            string errInfo;
            EasParameter param = new EasParameter();
            // When ticked, combo index 0..3 maps to device modes 1, 18, 19 and 20; when unticked,
            // mode 2 is sent with the current time. An index outside 0..3 falls to the default
            // branch and sends mode and time as the new object holds them.
            if (ckbEas.Checked)
            {
                switch (cbEasMode.SelectedIndex)
                {
                    case 0:
                        param.Mode = 1;
                        // Both hex boxes are checked with Util.IsHexString on their trimmed text
                        // before anything else; if either fails, a message is shown and nothing is
                        // sent.
                        if (Util.IsHexString(txtEasData.Text.Trim()) && Util.IsHexString(txtEasMask.Text.Trim()))
                        {
                            // A disabled list means the query found a single data/mask pair, so
                            // that pair is validated and copied into EPC and Mask. With the list
                            // enabled, EPC and Mask stay unset here, and group data is written
                            // separately by btnEasModify_Click and lstEas_ItemCheck.
                            if (!lstEas.Enabled)
                            {
                                if (txtEasData.Enabled)
                                {
                                    if (txtEasData.Text.Trim() == "" || txtEasMask.Text.Trim() == "")
                                    {
                                        MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox12"));
                                        return;
                                    }
                                }
                                // Data and mask must have the same number of hex characters: 8 and
                                // 8 passes, while 8 and 6 shows a message and sends nothing.
                                if (txtEasData.Text.Trim().Length != txtEasMask.Text.Trim().Length)
                                {
                                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox13"));
                                    return;
                                }
                                param.EPC = Util.ConvertHexStringToByteArray(txtEasData.Text.Trim());
                                param.Mask = Util.ConvertHexStringToByteArray(txtEasMask.Text.Trim());
                            }
                            param.Time = (byte)this.numEasTime.Value;
                        }
                        else
                        {
                            MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox14"));
                            return;
                        }
                        break;
                    case 1:
                        param.Mode = 18;
                        param.Time = (byte)this.numEasTime.Value;
                        break;
                    case 2:
                        param.Mode = 19;
                        param.Time = (byte)this.numEasTime.Value;
                        break;
                    case 3:
                        param.Mode = 20;
                        param.Time = (byte)this.numEasTime.Value;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                param.Mode = 2;
                param.Time = (byte)this.numEasTime.Value;
            }

            // After a successful write the cached mode is updated. Unless EAS was switched off
            // (mode 2), the full parameters are read back into Common.easParam so the cache
            // matches what the device now reports.
            if (Common.Gate.Gate_SetEas(param, out errInfo))
            {
                Common.easMode = param.Mode;
                if (Common.easMode != 2)
                {
                    Common.easParam = Common.Gate.Gate_GetEas(out errInfo);
                }
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + errInfo);
            }

        }


        /// <summary>
        /// EAS掩码项选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstEas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a row loads that group (row index used as the group number) into the hex
            // boxes for editing; a null reply leaves the boxes unchanged.
            if (this.lstEas.SelectedIndex != -1)
            {
                string errInfo;
                EasMatchParameter param = Common.Gate.Gate_GetEasMaskMatch((byte)this.lstEas.SelectedIndex, out errInfo);
                if (param != null)
                {
                    txtEasData.Text = Util.ConvertByteArrayToHexString(param.EPC);
                    txtEasMask.Text = Util.ConvertByteArrayToHexString(param.Mask);
                }
            }
        }



        /// <summary>
        /// Writes one match group from the selected row and the hex boxes, sending the row's
        /// current check state as Enabled. An unchecked row is sent with 16 zero bytes of data and
        /// mask whatever the boxes contain. A checked row sends the boxes converted from hex.
        /// </summary>
        private void btnEasModify_Click(object sender, EventArgs e)
        {
            if (this.lstEas.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox21"));
                return;
            }
            // The empty test applies only while the data box is enabled; the length comparison
            // below runs in every case.
            if (txtEasData.Enabled)
            {
                if (txtEasData.Text.Trim() == "" || txtEasMask.Text.Trim() == "")
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                    return;
                }
            }
            if (txtEasData.Text.Trim().Length != txtEasMask.Text.Trim().Length)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox16"));
                return;
            }
            EasMatchParameter param = new EasMatchParameter();
            param.NO = (byte)this.lstEas.SelectedIndex;
            param.Enabled = this.lstEas.GetItemChecked(this.lstEas.SelectedIndex);
            param.EPC = new byte[16];
            param.Mask = new byte[16];
            if (this.lstEas.GetItemChecked(this.lstEas.SelectedIndex))
            {
                param.EPC = Util.ConvertHexStringToByteArray(txtEasData.Text.Trim());
                param.Mask = Util.ConvertHexStringToByteArray(txtEasMask.Text.Trim());
            }

            string errInfo;
            if (Common.Gate.Gate_SetEasMaskMatch(param, out errInfo))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + errInfo);
            }

        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so e.NewValue carries the state being
        /// applied. The handler reads and rewrites the group of e.Index, the row being changed,
        /// changing only Enabled and sending the stored data and mask back unchanged. With no row
        /// selected nothing is written.
        /// </summary>
        private void lstEas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.lstEas.SelectedIndex != -1)
            {
                string errInfo;
                EasMatchParameter param = Common.Gate.Gate_GetEasMaskMatch((byte)e.Index, out errInfo);
                if (param != null)
                {
                    param.Enabled = e.NewValue == CheckState.Checked;
                    if (!Common.Gate.Gate_SetEasMaskMatch(param, out errInfo))
                    {
                        MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox17") + errInfo);
                    }
                }
            }
        }

        /// <summary>
        /// First half of the key filter on both EAS hex boxes. Top-row digits, keypad digits, the
        /// keys A to F and Backspace leave the flag false, and every other key sets it. Modifiers
        /// are not examined, so lower and upper case letters are treated alike. Enter skips the
        /// test and leaves the flag as the previous key left it.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

            }
            else
            {
                nonNumberEntered = false;
                // Determine whether the keystroke is a Number from the top of the keyboard.
                if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
                {
                    //Determine whether the Key is a number from the keypad
                    if (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                    {
                        // Keys.A to Keys.F is the contiguous key-code range of the letters A to F,
                        // so G or Z set the flag while a, b or F pass.
                        if (e.KeyCode < Keys.A || e.KeyCode > Keys.F)
                        {
                            //Determine whether the keystroke is a backspace.
                            if (e.KeyCode != Keys.Back)
                            {
                                //A non-numerical keystroke was pressed.
                                //Set the flag to true
                                //and evaluate in KeyPress event.
                                nonNumberEntered = true;
                            }
                        }

                    }

                }
            }

        }

        /// <summary>
        /// KeyPress follows KeyDown for keys that produce a character, so setting Handled here
        /// stops the character KeyDown flagged from reaching the box.
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //If a nonnumerical key was pressed by the user,
            //ignore it and don't enter it into the textbox.
            if (nonNumberEntered == true)
            {
                e.Handled = true;
            }

        }
        #endregion
        #region  工作天线
        /// <summary>
        /// Calls the work-reader query only for its error text: the returned value is discarded,
        /// and a message appears only when err is non-empty.
        /// </summary>
        private void btnWorkReaderQuery_Click(object sender, EventArgs e)
        {
            string err;
            Common.Gate.Gate_GetWorkReader(out err);
            if (!string.IsNullOrEmpty(err))
            {
                MessageBox.Show(err);
            }

        }

        #endregion
        #region 外部红外
        /// <summary>
        /// 红外延时取数查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIrQuery_Click(object sender, EventArgs e)
        {
            // The delay from the device goes straight into numIrTime, whose range is 0..255; any
            // error text is shown after the value has been set.
            string errInfo;
            this.numIrTime.Value = Common.Gate.Gate_GetIrDelay(out errInfo);
            if (!string.IsNullOrEmpty(errInfo))
            {
                MessageBox.Show(errInfo);
            }
        }

        /// <summary>
        /// 红外延时取数配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIrConfig_Click(object sender, EventArgs e)
        {
            string errInfo;
            // The byte cast fits the 0..255 range of numIrTime, so the value sent equals the value
            // displayed.
            if (Common.Gate.Gate_SetIrDelay((byte)this.numIrTime.Value, out errInfo))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + errInfo);
            }
        }
        #endregion
        #region 设置人数
        /// <summary>
        /// Fills the three counters and display mode from the device and clears all four apply
        /// boxes, so the next config call applies nothing until the user ticks the fields to
        /// change. Device display mode 1..5 becomes combo index 0..4; mode 3, for example, selects
        /// the third entry. A null reply shows the error text and leaves the controls unchanged.
        /// </summary>
        private void btnPeopleQuery_Click(object sender, EventArgs e)
        {
            string err = "";
            Gate_PeopleCountQueryParameter param = Common.Gate.Gate_GetPeopleCount(out err);
            if (param != null)
            {
                ckbPeopleInter.Checked = false;
                numPeopleInter.Value = param.Inter;

                ckbPeopleIn.Checked = false;
                numPeopleIn.Value = param.In;

                ckbPeopleOut.Checked = false;
                numPeopleOut.Value = param.Out;

                ckbPeopleDisplay.Checked = false;
                cbPeopleDisplay.SelectedIndex = param.DisplayMode - 1;
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + err);
            }

        }

        private void btnPeopleConfig_Click(object sender, EventArgs e)
        {
            // A display mode is required only when its box is ticked; the counters take any int
            // within the designer range and need no check.
            if (ckbPeopleDisplay.Checked && cbPeopleDisplay.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string err;
            // Every value is copied, but each IsConfig flag tells which ones the device applies.
            // DisplayMode is index + 1, so index 4 sends 5. With nothing chosen and the box
            // unticked it becomes 0, alongside IsConfigDisplayMode false.
            Gate_PeopleCountConfigParameter param = new Gate_PeopleCountConfigParameter();
            param.IsConfigInter = ckbPeopleInter.Checked;
            param.Inter = (int)numPeopleInter.Value;

            param.IsConfigIn = ckbPeopleIn.Checked;
            param.In = (int)numPeopleIn.Value;

            param.IsConfigOut = ckbPeopleOut.Checked;
            param.Out = (int)numPeopleOut.Value;

            param.IsConfigDisplayMode = ckbPeopleDisplay.Checked;
            param.DisplayMode = (byte)(cbPeopleDisplay.SelectedIndex + 1);
            if (Common.Gate.Gate_SetPeopleCount(param, out err))
            {
                // The owner form receives the same parameter object only after the device accepted
                // it, which is why FrmMain must already be assigned.
                FrmMain.SetInOutState(param);
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }
        #endregion

        #region 客户端模式
        /// <summary>
        /// Any non-empty error text ends the handler before param is read. Otherwise the enable
        /// flag picks one radio button, and IP and port fill the boxes.
        /// </summary>
        private void btnClientNodeQuery_Click(object sender, EventArgs e)
        {
            string err;
            Gate_ReaderClientParameter param = Common.Gate.Gate_GetReaderClient(out err);
            if (!string.IsNullOrEmpty(err))
            {
                MessageBox.Show(err);
                return;
            }
            if (param.IsEnable)
            {
                rbClientModeEnable.Checked = true;
            }
            else
            {
                rbClientModeClose.Checked = true;
            }
            txtClientModeIP.Text = param.IP;
            numClientModePort.Value = param.Port;
        }
        private void btnClientNodeConfig_Click(object sender, EventArgs e)
        {
            // Both checks run before any device call: one radio button must be set and an IP must
            // be typed, even when the mode is being closed.
            if (!rbClientModeEnable.Checked && !rbClientModeClose.Checked)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            if (txtClientModeIP.Text.Trim() == "")
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string err;
            Gate_ReaderClientParameter param = new Gate_ReaderClientParameter();
            param.IsEnable = rbClientModeEnable.Checked;

            // IP and port are filled only when enabling; a close request carries IsEnable false
            // with the other fields as the new object holds them.
            if (param.IsEnable)
            {
                param.IP = txtClientModeIP.Text.Trim();
                param.Port = (ushort)numClientModePort.Value;
            }

            if (Common.Gate.Gate_SetReaderClient(param, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }
        #endregion

        #region GPIO
        /// <summary>
        /// 查询Gpio状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGpiQuery_Click(object sender, EventArgs e)
        {
            string err;
            // Queries the eight inputs one at a time. Each reply is a dictionary keyed by input
            // number, and the value under that number becomes the combo index; a reply holding 1
            // under key 3, for example, selects the second entry of cbGPI3. A null reply leaves
            // that box unchanged, and the error text is not shown.
            Dictionary<byte, byte> result = Common.Gate.Gate_GetGpi(1, out err);
            if (result != null)
            {
                cbGPI1.SelectedIndex = result[1];
            }
            result = Common.Gate.Gate_GetGpi(2, out err);

            if (result != null)
            {
                cbGPI2.SelectedIndex = result[2];
            }
            result = Common.Gate.Gate_GetGpi(3, out err);

            if (result != null)
            {
                cbGPI3.SelectedIndex = result[3];
            }
            result = Common.Gate.Gate_GetGpi(4, out err);

            if (result != null)
            {
                cbGPI4.SelectedIndex = result[4];
            }
            result = Common.Gate.Gate_GetGpi(5, out err);

            if (result != null)
            {
                cbGPI5.SelectedIndex = result[5];
            }
            result = Common.Gate.Gate_GetGpi(6, out err);

            if (result != null)
            {
                cbGPI6.SelectedIndex = result[6];
            }
            result = Common.Gate.Gate_GetGpi(7, out err);

            if (result != null)
            {
                cbGPI7.SelectedIndex = result[7];
            }
            result = Common.Gate.Gate_GetGpi(8, out err);

            if (result != null)
            {
                cbGPI8.SelectedIndex = result[8];
            }

        }
        /// <summary>
        /// 配置Gpio状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGpoConfig_Click(object sender, EventArgs e)
        {
            // Writes each ticked output whose level is chosen, sending the combo index as the
            // level. The numbers of outputs that succeeded and failed collect in two comma lists.
            // Unticked or unchosen outputs are skipped silently.
            string err;
            //GPO1
            string Str1 = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel36");
            string Str2 = "";
            string Str3 = "";
            if (ckbGPO1.Checked && cbGPO1.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(1, (byte)cbGPO1.SelectedIndex, out err))
                {
                    Str2 = "1,";
                }
                else
                {
                    Str3 = "1,";
                }

            }
            //GPO2
            if (ckbGPO2.Checked && cbGPO2.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(2, (byte)cbGPO2.SelectedIndex, out err))
                {
                    Str2 += "2,";
                }
                else
                {
                    Str3 += "2,";
                }

            }
            //GPO3
            if (ckbGPO3.Checked && cbGPO3.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(3, (byte)cbGPO3.SelectedIndex, out err))
                {
                    Str2 += "3,";
                }
                else
                {
                    Str3 += "3,";
                }

            }
            //GPO4
            if (ckbGPO4.Checked && cbGPO4.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(4, (byte)cbGPO4.SelectedIndex, out err))
                {
                    Str2 += "4,";
                }
                else
                {
                    Str3 += "4,";
                }

            }
            //GPO5
            if (ckbGPO5.Checked && cbGPO5.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(5, (byte)cbGPO5.SelectedIndex, out err))
                {
                    Str2 += "5,";
                }
                else
                {
                    Str3 += "5,";
                }

            }
            //GPO6
            if (ckbGPO6.Checked && cbGPO6.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(6, (byte)cbGPO6.SelectedIndex, out err))
                {
                    Str2 += "6,";
                }
                else
                {
                    Str3 += "6,";
                }

            }
            //GPO7
            if (ckbGPO7.Checked && cbGPO7.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(7, (byte)cbGPO7.SelectedIndex, out err))
                {
                    Str2 += "7,";
                }
                else
                {
                    Str3 += "7,";
                }

            }
            //GPO8
            if (ckbGPO8.Checked && cbGPO8.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(8, (byte)cbGPO8.SelectedIndex, out err))
                {
                    // Output 8 adds no trailing comma; for the others, Trim(',') below removes the
                    // trailing one, so "1,3," becomes "1,3".
                    Str2 += "8";
                }
                else
                {
                    Str3 += "8";
                }

            }
            // The message is the resource prefix, then the number list, then a success or failure
            // suffix. When some outputs succeeded and others failed, the failure text is assigned
            // last and is the one shown. When nothing was sent, an empty message box appears.
            string Str4 = "";
            if (Str2 != "")
            {
                Str4 = Str1 + Str2.Trim(',') + ResourceManagerProvider.ResourceManager.GetString("str5");
            }
            if (Str3 != "")
            {
                Str4 = Str1 + Str3.Trim(',') + ResourceManagerProvider.ResourceManager.GetString("str6");
            }
            MessageBox.Show(Str4.Trim());


        }

        /// <summary>
        /// 取Gpio触发状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGpiTriggerQuery_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// 设置Gpio触发状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGpiTriggerConfig_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region 盘存模式
        /// <summary>
        /// A reader must be chosen, and its index + 1 is the module address, so the first entry is
        /// address 1. Mode, session and repeat go straight into their controls. Target 3 is shown
        /// as the third flag entry, while 0 and 1 are used directly as indexes. Any exception, a
        /// null reply included, is caught and its text shown after the query-failed message.
        /// </summary>
        private void btnInventoryModeQuery_Click(object sender, EventArgs e)
        {
            if (cbReader.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox18"));
                return;
            }
            try
            {
                string err;
                GateInventoryModeParameter param = Common.Gate.Gate_GetInventoryMode((byte)(cbReader.SelectedIndex + 1), out err);
                cbInventoryMode.SelectedIndex = param.Mode;

                cbInventoryModeSession.SelectedIndex = param.Session;
                this.cbInventoryModeFlag.SelectedIndex = param.Target == 3 ? 2 : param.Target;
                this.numInventoryModeRepeat.Value = param.Repeat;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + ex.Message);
            }

        }



        /// <summary>
        /// All three combo boxes need a selection; each index is then sent as the raw value, except
        /// that flag index 2 goes out as target 3. The address is the reader index + 1, and the repeat
        /// count fits a byte because numInventoryModeRepeat is capped at 255.
        /// </summary>
        private void btnInventoryModeConfig_Click(object sender, EventArgs e)
        {
            if (cbReader.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox19"));
                return;
            }
            if (cbInventoryMode.SelectedIndex == -1 || cbInventoryModeSession.SelectedIndex == -1 || cbInventoryModeFlag.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string err;
            GateInventoryModeParameter param = new GateInventoryModeParameter();
            param.ParamType = 0x01;
            param.Address = (byte)(cbReader.SelectedIndex + 1);
            param.Mode = (byte)cbInventoryMode.SelectedIndex;
            param.Session = (byte)cbInventoryModeSession.SelectedIndex;
            param.Target = (byte)(cbInventoryModeFlag.SelectedIndex == 2 ? 3 : cbInventoryModeFlag.SelectedIndex);
            param.Repeat = (byte)this.numInventoryModeRepeat.Value;
            if (Common.Gate.Gate_SetInventoryMode(param, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }
        #endregion
        #region 缓存模式
        /// <summary>
        /// The enable flag picks a radio button. The offline-data count fills numBuffModeCount and
        /// sets comboBox1 to index 0 when it is 0, or index 1 otherwise. A null reply shows the
        /// error text.
        /// </summary>
        private void btnBufModeQuery_Click(object sender, EventArgs e)
        {
            string err;
            Gate_BufModeInfo param = Common.Gate.Gate_GetBufMode(out err);
            if (param != null)
            {
                if (param.IsEnable)
                {
                    rbBufModeOpen.Checked = true;
                }
                else
                {
                    rbBufModeClose.Checked = true;
                }
                numBuffModeCount.Value = param.OffLineDataCount;
                if (param.OffLineDataCount == 0)
                {
                    comboBox1.SelectedIndex = 0;
                }
                else
                {
                    comboBox1.SelectedIndex = 1;
                }
                
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + err);
            }
        }
        /// <summary>
        /// An explicit open or close choice is required. Index 0 of comboBox1 forces a count of 0;
        /// index 1, or no selection, sends numBuffModeCount, whose 0..65535 range fits the ushort
        /// cast. numBuffModeCount is disabled in the designer, so its value comes from the last
        /// query.
        /// </summary>
        private void btnBufModeConfig_Click(object sender, EventArgs e)
        {
            if (!rbBufModeOpen.Checked && !rbBufModeClose.Checked)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string err;
            Gate_BufModeInfo param = new Gate_BufModeInfo();
            param.IsEnable = rbBufModeOpen.Checked;
            if (comboBox1.SelectedIndex == 0)
            {
                param.OffLineDataCount = 0;
            }
            else
            {
                param.OffLineDataCount = (ushort)numBuffModeCount.Value;
            }
            if (Common.Gate.Gate_SetBufMode(param, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }
        #endregion
        #region 2进制转换
        /// <summary>
        /// Opens FormBin modally on the current hex data and mask; both are copied back only when
        /// the dialog returns OK, so cancelling leaves the boxes untouched.
        /// </summary>
        private void btnBin_Click(object sender, EventArgs e)
        {
            FormBin frm = new FormBin();
            frm.HexData = txtEasData.Text;
            frm.HexMask = txtEasMask.Text;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtEasData.Text = frm.HexData;
                txtEasMask.Text = frm.HexMask;
            }
            frm.Dispose();
        }

        private void txtEasData_TextChanged(object sender, EventArgs e)
        {
            // Spaces are removed before counting, and each hex digit counts as 4 bits, so "E2 00"
            // becomes "E200" and shows 16.
            string txt =this.txtEasData.Text.Trim().Replace(" ","");
            lblLen.Text = (txt.Length * 4).ToString();
        }
        #endregion
        #region I/O方向
        /// <summary>
        /// Needs at least four entries; for gates 1 to 4 in order, Direction true selects index 0
        /// and false selects index 1. A null reply or fewer entries shows the error text.
        /// </summary>
        private void btnIODirectionQuery_Click(object sender, EventArgs e)
        {
            string err;
            IODirectionParameter[] param = Common.Gate.Gate_GetTriggerInOut(out err);
            if (param != null && param.Length >= 4)
            {
                cbDiretion1.SelectedIndex = param[0].Direction ? 0 : 1;
                cbDiretion2.SelectedIndex = param[1].Direction ? 0 : 1;
                cbDiretion3.SelectedIndex = param[2].Direction ? 0 : 1;
                cbDiretion4.SelectedIndex = param[3].Direction ? 0 : 1;

            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + err);
            }


        }

        private void btnIODirectionConfig_Click(object sender, EventArgs e)
        {
            // A ticked gate needs a chosen direction; unticked gates may be left blank because
            // they are not applied.
            if ((ckbDiretion1.Checked && cbDiretion1.SelectedIndex == -1) ||
                (ckbDiretion2.Checked && cbDiretion2.SelectedIndex == -1) ||
                (ckbDiretion3.Checked && cbDiretion3.SelectedIndex == -1) ||
                (ckbDiretion4.Checked && cbDiretion4.SelectedIndex == -1))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string err;
            // All four slots are always sent, but a slot is marked IsConfig with a direction only
            // when its box is ticked; the others stay as constructed. Index 0 means Direction
            // true.
            IODirectionParameter[] param = new IODirectionParameter[4];
            param[0] = new IODirectionParameter();
            param[1] = new IODirectionParameter();
            param[2] = new IODirectionParameter();
            param[3] = new IODirectionParameter();
            if (ckbDiretion1.Checked)
            {
                param[0].IsConfig = true;
                param[0].Direction = cbDiretion1.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion2.Checked)
            {
                param[1].IsConfig = true;
                param[1].Direction = cbDiretion2.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion3.Checked)
            {
                param[2].IsConfig = true;
                param[2].Direction = cbDiretion3.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion4.Checked)
            {
                param[3].IsConfig = true;
                param[3].Direction = cbDiretion4.SelectedIndex == 0 ? true : false;
            }
            if (Common.Gate.Gate_SetTriggerInOut(param, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }

        }
        #endregion

        #region 红外

        private void btnIRENableQuery_Click(object sender, EventArgs e)
        {
            string error;
            // The device value is cast and used as the index, so 0 selects the first entry and 1
            // the second; the error text is shown after the index is set.
            cbIREnable.SelectedIndex = (int)Common.Gate.Get_IR_Enable(out error);
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(error);
            }
        }

        private void btnIREnableSet_Click(object sender, EventArgs e)
        {
            string error;
            // Only index 0 means false; any other index, including -1 when nothing is chosen,
            // sends true.
            bool param = cbIREnable.SelectedIndex == 0 ? false : true;
            if (Common.Gate.Set_IR_Enable(param, out error))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + error);
            }
        }

        #endregion

        #region 射频通信速率

        /// <summary>
        /// 射频通出速率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetRFLink_Click(object sender, EventArgs e)
        {
            // An index outside 0..3, including -1 when nothing is chosen, is replaced by 2 and
            // shown in the box before sending.
            cmbRFLinkProfile.SelectedIndex = (cmbRFLinkProfile.SelectedIndex < 0 || cmbRFLinkProfile.SelectedIndex > 3) ? 2 : cmbRFLinkProfile.SelectedIndex;

            string err;
            // Profiles are sent as 208 + index, so the four entries map to 208..211; index 1, for
            // example, sends 209.
            byte mode = (byte)(208 + cmbRFLinkProfile.SelectedIndex);

            // The reader is cbReader index + 1, with no selection check in this handler, so with
            // no reader chosen the address sent is 0.
            if (Common.Gate.SetRFLinkProfile((byte)(cbReader.SelectedIndex + 1), mode, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }

        /// <summary>
        /// 射频速率读取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetRFLink_Click(object sender, EventArgs e)
        {
            string err;
            // Uses the same addressing as the set handler: cbReader index + 1.
            byte mode = Common.Gate.GetRFLinkProfile((byte)(cbReader.SelectedIndex + 1), out err);

            // Error text or the value 255 shows a message, but the handler carries on regardless.
            // Any value outside 208..211, 255 included, is treated as 210 and shown as index 2,
            // while 209, for example, becomes index 1.
            if (err != "" || mode == 255)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox15") + err);
            }
            mode = (mode < 208 || mode > 211) ? (byte)210 : mode;

            mode = (byte)(mode - 208);
            cmbRFLinkProfile.SelectedIndex = (int)mode;
        }
        #endregion
        #region 设备ID
        void btnDeviceidQuery_Click(object sender, EventArgs e)
        {
            string error = "";

            // The returned code is shown as is; the error text is not displayed.
            string deviceCode = Common.Gate.GetDeviceCode(out error);

            txtDevicdID.Text = deviceCode;
        }

        private void btnDeviceidSet_Click(object sender, EventArgs e)
        {
            string error = "";

            // The trimmed ID must have at least four characters; shorter input shows a message and
            // sends nothing.
            if (txtDevicdID.Text.Trim().Length < 4)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox20"));
                return;
            }

            string deviceCode = txtDevicdID.Text.Trim();

            if (Common.Gate.SetDeviceCode(deviceCode, out error))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + error);
            }
        }

        #endregion
        #region 报警场景
        private void btnAlarmTypeQuery_Click(object sender, EventArgs e)
        {

        }

        private void btnAlarmTypeSet_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region MQTT服务器
        private void btnMqttServiceQuery_Click(object sender, EventArgs e)
        {
            string err = "";
            // A null reply does nothing, not even show the error. Otherwise MqttService mode ticks
            // open and any other mode ticks close, then address, port and credentials fill the
            // boxes. An exception while filling, such as a port outside the 0..65535 range of
            // numMqttServicePort, is written to the console and stops the remaining assignments.
            RemoteServerParameter param = Common.Gate.GetMqttServerParameter(out err);
            if (param != null)
            {

                try
                {
                    if (param.serverMode == ServerMode.MqttService)
                    {
                        rbMqttModeOpen.Checked = true;
                    }
                    else
                    {
                        rbMqttModeClose.Checked = true;
                    }
                    txtMqttServiceIP.Text = param.Url;
                    numMqttServicePort.Value = param.Port;
                    txtMqttServiceUser.Text = param.UserName;
                    txtMqttServicePwd.Text = param.PassWord;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

            }
        }

        private void btnMqttServiceSet_Click(object sender, EventArgs e)
        {
            string error = "";

            RemoteServerParameter param = new RemoteServerParameter();
            // Open sends the boxes as typed, untrimmed, with Interval fixed at 1. Close sends only
            // ServerMode.NoOutside, with the other fields as the new object holds them.
            if (rbMqttModeOpen.Checked)
            {
                param.serverMode = ServerMode.MqttService;
                param.Url = txtMqttServiceIP.Text;
                param.Port = (ushort)numMqttServicePort.Value;
                param.UserName = txtMqttServiceUser.Text;
                param.PassWord = txtMqttServicePwd.Text;
                param.Interval = 1;
            }
            else
            {
                param.serverMode = ServerMode.NoOutside;
            }

            if (Common.Gate.SetMqttServerParameter(param, out error))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + error);
            }
        }
        #endregion
        #region HTTP服务器模式
        private void btnHttpServiceQuery_Click(object sender, EventArgs e)
        {
            string err = "";
            // HttpService mode ticks open and any other mode ticks close; the URL is shown in both
            // cases, and a null reply changes nothing.
            RemoteServerParameter param = Common.Gate.GetUrlAddress(out err);
            if (param != null)
            {
                if (param.serverMode == ServerMode.HttpService)
                {
                    rbHttpModeOpen.Checked = true;
                }
                else
                {
                    rbHttpModeClose.Checked = true;
                }
                txtHttpModeUrl.Text = param.Url;
            }

        }

        private void btnHttpServiceConfig_Click(object sender, EventArgs e)
        {
            string err = "";
            string url = this.txtHttpModeUrl.Text.Trim();
            RemoteServerParameter param = new RemoteServerParameter();
            // HTTP upload is requested only when open is ticked and the trimmed URL is not empty;
            // open with an empty URL sends NoOutside, the same as close.
            if (rbHttpModeOpen.Checked && url.Length > 0)
            {
                param.serverMode = ServerMode.HttpService;
                param.Url = url;
            }
            else
            {
                param.serverMode = ServerMode.NoOutside;
            }
            if (Common.Gate.SetUrlAddress(param, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }

        #endregion
        #region 音量
        private void btnVolumeQuery_Click(object sender, EventArgs e)
        {
            string err = "";

            // The level is shown whatever the outcome; err is filled but not displayed.
            int level = Common.Gate.GetBeepLevel(out err);


            txtVolume.Text = level.ToString();
        }

        private void btnVolumeSet_Click(object sender, EventArgs e)
        {
            string err = "";
            // The box must hold a whole number from 0 to 255; anything else shows a message and
            // sends nothing.
            byte temp;
            if (!byte.TryParse(txtVolume.Text, out temp))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            if (Common.Gate.SetBeepLevel(temp, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + err);
            }
        }
        #endregion


    }
}
