/*
 * Event handlers that move one group of gate settings at a time between the form's controls and
 * the device through Common.Gate. Query handlers read a parameter object or value and fill the
 * controls. Config handlers first check the controls, stopping with a localized message box if a
 * needed choice is missing, then build a parameter object and report success (messagebox5) or
 * failure (messagebox6 plus the device message). EAS handlers keep Common.easMode and
 * Common.easParam in step with the device, and the key handlers share the nonNumberEntered field.
 * Handlers that address a single reader use the combo index plus one as its address. While they
 * talk to it, they switch off the IR state, stop inventory and wait 300 ms, then switch the IR
 * state back on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PortalAPI.EntityClass;
using PortalAPI;
namespace PortalDemo
{
    public partial class FormParametersConfig : Form
    {
        
        /// <summary>
        /// 设置方向检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIODirectionConfig_Click(object sender, EventArgs e)
        {
            // Each of the four channels that is ticked must have a direction chosen. Because &&
            // binds tighter than ||, the unbracketed first clause groups the same way as the other
            // three, so channel 2 ticked with no direction stops here.
            if (ckbDiretion1.Checked && cbDiretion1.SelectedIndex == -1 || (ckbDiretion2.Checked && cbDiretion2.SelectedIndex == -1) || (ckbDiretion3.Checked && cbDiretion3.SelectedIndex == -1) || (ckbDiretion4.Checked && cbDiretion4.SelectedIndex == -1))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            // All four entries are always sent in channel order. An unticked channel keeps its
            // entry as constructed, and only ticked channels get IsConfig set to true.
            IODirectionParameter[] directionParams = new IODirectionParameter[4] { new IODirectionParameter(), new IODirectionParameter(), new IODirectionParameter(), new IODirectionParameter() };
            if (ckbDiretion1.Checked)
            {
                directionParams[0].IsConfig = true;
                // Combo index 0 sends Direction true, and any other index sends false.
                directionParams[0].Direction = cbDiretion1.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion2.Checked)
            {
                directionParams[1].IsConfig = true;
                directionParams[1].Direction = cbDiretion2.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion3.Checked)
            {
                directionParams[2].IsConfig = true;
                directionParams[2].Direction = cbDiretion3.SelectedIndex == 0 ? true : false;
            }
            if (ckbDiretion4.Checked)
            {
                directionParams[3].IsConfig = true;
                directionParams[3].Direction = cbDiretion4.SelectedIndex == 0 ? true : false;
            }
            string strMsg;
            // On failure the device's reason in strMsg is appended to the generic failure text.
            if (Common.Gate.Gate_SetTriggerInOut(directionParams, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6")+ strMsg);
        }

        /// <summary>
        /// 人数查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPeopleQuery_Click(object sender, EventArgs e)
        {
            string strMsg;
            // A null result means the read failed, and strMsg then carries the reason shown to the
            // user.
            Gate_PeopleCountQueryParameter paramObj = Common.Gate.Gate_GetPeopleCount(out strMsg);
            if (paramObj != null)
            {
                // Each "configure" box is unticked while its value is shown, so a following Set
                // sends that field as not configured until the user ticks it again.
                ckbPeopleInter.Checked = false;
                // The values go straight into NumericUpDown controls, which reject values outside
                // their Minimum and Maximum by throwing.
                numPeopleInter.Value = paramObj.Inter;
                ckbPeopleIn.Checked = false;
                numPeopleIn.Value = paramObj.In;
                ckbPeopleOut.Checked = false;
                numPeopleOut.Value = paramObj.Out;
                ckbPeopleDisplay.Checked = false;
                // The device counts display modes from 1 and the combo from 0, so DisplayMode 1
                // selects index 0 and DisplayMode 3 selects index 2.
                cbPeopleDisplay.SelectedIndex = paramObj.DisplayMode - 1;
            }
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8")+strMsg);
        }
        /// <summary>
        /// 设置人数统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPeopleConfig_Click(object sender, EventArgs e)
        {
            // A display mode is required only when it is going to be configured. Unticked, an
            // empty combo is allowed.
            if (ckbPeopleDisplay.Checked && cbPeopleDisplay.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string strMsg;
            Gate_PeopleCountConfigParameter paramObj = new Gate_PeopleCountConfigParameter();
            paramObj.IsConfigInter = ckbPeopleInter.Checked;
            // Decimal values from the spin boxes are truncated to int by the cast.
            paramObj.Inter = (int)numPeopleInter.Value;
            paramObj.IsConfigIn = ckbPeopleIn.Checked;
            paramObj.In = (int)numPeopleIn.Value;
            paramObj.IsConfigOut = ckbPeopleOut.Checked;
            paramObj.Out = (int)numPeopleOut.Value;
            paramObj.IsConfigDisplayMode = ckbPeopleDisplay.Checked;
            // This reverses the query's mapping, so index 0 becomes mode 1. With nothing selected
            // it becomes 0, which is sent only alongside IsConfigDisplayMode false, because the
            // check above blocks the ticked case.
            paramObj.DisplayMode = (byte)(cbPeopleDisplay.SelectedIndex + 1);
            if (Common.Gate.Gate_SetPeopleCount(paramObj, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6")+ strMsg);
        }



        private void btnHeadCountQuery_Click(object sender, EventArgs e)
        {
            string str;
            // The returned flag is always shown, with true as index 1 and false as index 0. A
            // non-empty str is then shown as a message, even though a value was already applied.
            bool enable = Common.Gate.Get_HeadCount_Enable(out str);
            cbHeadCountEnable.SelectedIndex = enable ? 1 : 0;
            if (!string.IsNullOrEmpty(str))
            {
                MessageBox.Show(str);
            }
        }

        private void btnHeadCountConfig_Click(object sender, EventArgs e)
        {
            string str;
            // Index 0 disables the feature, and any other selected index enables it.
            bool enable = cbHeadCountEnable.SelectedIndex == 0 ? false : true;
            if (Common.Gate.Set_HeadCount_Enable(enable, out str))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + str);
        }

        /// <summary>
        /// EAS参数查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEasQuery_Click(object sender, EventArgs e)
        {
            try
            {
                string strMsg;
                bool isMask = false;
                // The mode read here drives both the controls and the shared cache. ckbEas starts
                // ticked and is unticked only for mode 0x02.
                EasParameter paramObj = Common.Gate.Gate_GetEas(out strMsg);
                ckbEas.Checked = true;
                Common.easMode = paramObj.Mode;
                // For every mode except 2, Common.easParam is refreshed by a second Gate_GetEas
                // call, so other code reading the cache sees the device's current parameters.
                if (Common.easMode != 2)
                {
                    Common.easParam = Common.Gate.Gate_GetEas(out strMsg);
                }

                // Device modes map to combo rows: 0x01 to 0, 0x12 to 1, 0x13 to 2 and 0x14 to 3.
                // Mode 0x02 only unticks EAS, and any other mode leaves the combo as it was.
                switch (paramObj.Mode)
                {
                    case 0x01:
                        cbEasMode.SelectedIndex = 0;
                        // In mode 0x01 a non-null EPC means the device returned a single data and
                        // mask pair. It is shown as hex, and isMask records that state.
                        if (paramObj.EPC != null)
                        {
                            isMask = true;
                            txtEasData.Text = Util.ConvertByteArrayToHexString(paramObj.EPC);
                            txtEasMask.Text = Util.ConvertByteArrayToHexString(paramObj.Mask);
                        }
                        break;

                    case 0x02:
                        ckbEas.Checked = false;
                        break;
                    case 0x12:
                        cbEasMode.SelectedIndex = 1;
                        break;
                    case 0x13:
                        cbEasMode.SelectedIndex = 2;
                        break;
                    case 0x14:
                        cbEasMode.SelectedIndex = 3;
                        break;
                }
                numEasTime.Value = paramObj.Time;
                // With a single pattern, the ten-slot match list and its modify button are
                // disabled. Otherwise slots 0 to 9 are read one by one and each slot's enabled
                // flag becomes its check state, skipping slots whose read returns null.
                if (isMask)
                {
                    btnEasModify.Enabled = false;
                    lstEas.Enabled = false;
                }
                else
                {
                    for (int i = 0; i < 10; i++)
                    {
                        EasMatchParameter matchParamObj = Common.Gate.Gate_GetEasMaskMatch((byte)i, out strMsg);
                        if (matchParamObj != null)
                        {
                            // SetItemChecked raises lstEas_ItemCheck, which sends a set command
                            // whenever a list item is currently selected.
                            lstEas.SetItemChecked(i,matchParamObj.Enabled);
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
        /// 设置Eas参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEasConfig_Click(object sender, EventArgs e)
        {
            // A mode must be chosen only while ckbEas is ticked.
            if (cbEasMode.SelectedIndex == -1 && ckbEas.Checked)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }
            string strMsg;
            EasParameter paramObj = new EasParameter();
            // Ticked EAS takes its mode from the combo. Unticked EAS always sends mode 0x02 with
            // the time.
            if (ckbEas.Checked)
            {
                switch (cbEasMode.SelectedIndex)
                {
                    case 0:
                        paramObj.Mode = 0x01;
                        // Mode 0x01 needs both trimmed boxes to pass Util.IsHexString before
                        // anything is sent. The pattern itself is put into the object only while
                        // lstEas is disabled (the single-pattern state set by the query).
                        // Otherwise only the time goes with the mode, and the patterns stay in the
                        // list slots.
                        if (Util.IsHexString(txtEasData.Text.Trim()) && Util.IsHexString(txtEasMask.Text.Trim()))
                        {
                            if (lstEas.Enabled == false)
                            {
                                if (txtEasData.Enabled)
                                {
                                    if (txtEasData.Text.Trim() == "" || txtEasMask.Text.Trim() == "")
                                    {
                                        MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox12"));
                                        return;
                                    }
                                }
                                // Data and mask must have the same text length. For example, data
                                // "E200" with mask "FF" is rejected with messagebox13.
                                if (txtEasData.Text.Trim().Length != txtEasMask.Text.Trim().Length)
                                {
                                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox13"));
                                    return;
                                }
                                paramObj.EPC = Util.ConvertHexStringToByteArray(txtEasData.Text.Trim());
                                paramObj.Mask = Util.ConvertHexStringToByteArray(txtEasMask.Text.Trim());
                                
                            }
                            paramObj.Time = (byte)numEasTime.Value;
                        }
                        else
                        {
                            MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox14"));
                            return;
                        }
                        break;
                    case 1:
                        paramObj.Mode = 0x12;
                        paramObj.Time = (byte)numEasTime.Value;
                        break;
                    case 2:
                        paramObj.Mode = 0x13;
                        paramObj.Time = (byte)numEasTime.Value;
                        break;
                    case 3:
                        paramObj.Mode = 0x14;
                        paramObj.Time = (byte)numEasTime.Value;
                        break;
                    // With no row selected, Mode is left as the new object has it and the object
                    // is still sent.
                    default:
                        break;
                }
            }
            else
            {
                paramObj.Mode = 0x02;
                paramObj.Time = (byte)numEasTime.Value;
            }
            // After a successful write the cache follows the same rule as the query: easMode takes
            // the sent mode, and easParam is re-read unless the mode is 2.
            if (Common.Gate.Gate_SetEas(paramObj, out strMsg))
            {
                Common.easMode = paramObj.Mode;
                if (Common.easMode != 2)
                {
                    Common.easParam = Common.Gate.Gate_GetEas(out strMsg);
                }
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);

        }


        /// <summary>
        /// EAS内容选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstEas_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a slot loads its stored pattern into the data and mask boxes. If the read
            // fails, the previous text stays.
            if (lstEas.SelectedIndex != -1)
            {
                string strMsg;
                EasMatchParameter paramObj = Common.Gate.Gate_GetEasMaskMatch((byte)lstEas.SelectedIndex, out strMsg);
                if (paramObj != null)
                {
                    txtEasData.Text = Util.ConvertByteArrayToHexString(paramObj.EPC);
                    txtEasMask.Text = Util.ConvertByteArrayToHexString(paramObj.Mask);
                }
            }
        }

        /// <summary>
        /// 修改EAS内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEasModify_Click(object sender, EventArgs e)
        {
            // Writing a pattern needs a selected slot. Empty boxes are refused only while
            // txtEasData is enabled, and the two texts must be equal in length (messagebox16).
            if (lstEas.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox21"));
                return;
            }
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
            EasMatchParameter paramObj = new EasMatchParameter();
            paramObj.NO = (byte)lstEas.SelectedIndex;
            paramObj.Enabled = lstEas.GetItemChecked(lstEas.SelectedIndex);
            // Both arrays default to 16 zero bytes and are replaced by the parsed hex only when
            // the slot is checked. An unchecked slot 3, for example, is written as NO 3 with
            // Enabled false and zeroed data and mask.
            paramObj.EPC = new byte[16];
            paramObj.Mask = new byte[16];
            if (lstEas.GetItemChecked(lstEas.SelectedIndex))
            {
                paramObj.EPC = Util.ConvertHexStringToByteArray(txtEasData.Text.Trim());
                paramObj.Mask = Util.ConvertHexStringToByteArray(txtEasMask.Text.Trim());
            }
            string strMsg;
            if (Common.Gate.Gate_SetEasMaskMatch(paramObj, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new state comes from e.NewValue.
        /// The toggled slot's stored pattern is read and written back with only Enabled changed,
        /// and a failed write shows messagebox17.
        /// </summary>
        private void lstEas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (lstEas.SelectedIndex != -1)
            {
                string strMsg;
                // The slot read and written is e.Index.
                EasMatchParameter paramObj = Common.Gate.Gate_GetEasMaskMatch((byte)e.Index, out strMsg);
                if (paramObj != null)
                {
                    paramObj.Enabled = e.NewValue == CheckState.Checked ? true : false;
                    if (!Common.Gate.Gate_SetEasMaskMatch(paramObj, out strMsg))
                        MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox17"));
                }
            }
        }

        /// <summary>
        /// 修改二进制内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBin_Click(object sender, EventArgs e)
        {
            // FormBin edits the hex data and mask. Its values are copied back only when it closes
            // with OK, so cancelling leaves both boxes unchanged.
            FormBin fb = new FormBin();
            fb.HexData = txtEasData.Text;
            fb.HexMask = txtEasMask.Text;
            if (fb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                txtEasData.Text = fb.HexData;
                txtEasMask.Text = fb.HexMask;
            }
            fb.Dispose();
        }
        /// <summary>
        /// 计算EAS比特长度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtEasData_TextChanged(object sender, EventArgs e)
        {
            // Spaces are removed and each hex digit counts as 4 bits, so "E2 00 34" becomes
            // "E20034", six digits, shown as 24.
            string str = txtEasData.Text.Trim().Replace(" ", "");
            lblLen.Text = (str.Length * 4).ToString();
        }

        /// <summary>
        /// 读写器地址KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown classifies the key, and the following KeyPress discards the character when
            // nonNumberEntered is set. Allowed keys are top-row and keypad digits, A to F (either
            // case, since KeyCode ignores case) and Backspace. Return skips the classification, so
            // the flag keeps its previous value.
            if (e.KeyCode != Keys.Return)
            {
                nonNumberEntered = false;
                if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)
                  && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                  && (e.KeyCode < Keys.A || e.KeyCode > Keys.F)
                   && e.KeyCode != Keys.Back)
                {
                    nonNumberEntered = true;
                }
            }

        }
        /// <summary>
        /// 读写器地址KeyPress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberEntered == true)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Only enabled input combos are queried. Input n is read by number, and the value stored
        /// under key n in the returned dictionary becomes the combo index, so Gate_GetGpi(3)
        /// returning {3: 1} selects index 1 in cbGPI3. A null result leaves that combo unchanged.
        /// </summary>
        private void btnGpiQuery_Click(object sender, EventArgs e)
        {
            string strMsg;
            if (cbGPI1.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(1, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI1.SelectedIndex = gpi1Obj[1];
                }
            }

            if (cbGPI2.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(2, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI2.SelectedIndex = gpi1Obj[2];
                }
            }
            if (cbGPI3.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(3, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI3.SelectedIndex = gpi1Obj[3];
                }
            }
            if (cbGPI4.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(4, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI4.SelectedIndex = gpi1Obj[4];
                }
            }
            if (cbGPI5.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(5, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI5.SelectedIndex = gpi1Obj[5];
                }
            }
            if (cbGPI6.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(6, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI6.SelectedIndex = gpi1Obj[6];
                }
            }
            if (cbGPI7.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(7, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI7.SelectedIndex = gpi1Obj[7];
                }
            }
            if (cbGPI8.Enabled)
            {
                Dictionary<byte, byte> gpi1Obj = Common.Gate.Gate_GetGpi(8, out strMsg);
                if (gpi1Obj != null)
                {
                    cbGPI8.SelectedIndex = gpi1Obj[8];
                }
            }
        }

        /// <summary>
        /// Each ticked output with a chosen level is written separately, and its number is appended
        /// to the success or failure list. Output 1 assigns rather than appends because it is the
        /// first.
        /// </summary>
        private void btnGpoConfig_Click(object sender, EventArgs e)
        {
            string strMsg;
            string strRet = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel4");
            string strSuccess = "";
            string strFail = "";
            if (ckbGPO1.Checked && cbGPO1.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(1, (byte)cbGPO1.SelectedIndex, out strMsg))
                    strSuccess = "1,";
                else
                    strFail = "1,";
            }
            if (ckbGPO2.Checked && cbGPO2.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(2, (byte)cbGPO2.SelectedIndex, out strMsg))
                    strSuccess += "2,";
                else
                    strFail += "2,";
            }
            if (ckbGPO3.Checked && cbGPO3.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(3, (byte)cbGPO3.SelectedIndex, out strMsg))
                    strSuccess += "3,";
                else
                    strFail += "3,";
            }
            if (ckbGPO4.Checked && cbGPO4.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(4, (byte)cbGPO4.SelectedIndex, out strMsg))
                    strSuccess += "4,";
                else
                    strFail += "4,";
            }
            if (ckbGPO5.Checked && cbGPO5.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(5, (byte)cbGPO5.SelectedIndex, out strMsg))
                    strSuccess += "5,";
                else
                    strFail += "5,";
            }
            if (ckbGPO6.Checked && cbGPO6.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(6, (byte)cbGPO6.SelectedIndex, out strMsg))
                    strSuccess += "6,";
                else
                    strFail += "6,";
            }
            if (ckbGPO7.Checked && cbGPO7.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(7, (byte)cbGPO7.SelectedIndex, out strMsg))
                    strSuccess += "7,";
                else
                    strFail += "7,";
            }
            if (ckbGPO8.Checked && cbGPO8.SelectedIndex != -1)
            {
                if (Common.Gate.Gate_SetGpo(8, (byte)cbGPO8.SelectedIndex, out strMsg))
                    strSuccess += "8";
                else
                    strFail += "8";
            }
            // Trailing commas are trimmed from each list. For example, outputs 1 and 3 succeeding
            // and 2 failing gives "1,3" with the success text, then a new line, then "2" with the
            // failure text. If nothing is ticked, an empty message box is shown.
            string showmsg = "";
            if (strSuccess != "")
                showmsg = strRet + strSuccess.Trim(',') + ResourceManagerProvider.ResourceManager.GetString("messagebox5") + "\r\n";
            if (strFail != "")
                showmsg += (strRet + strFail.Trim(',') + ResourceManagerProvider.ResourceManager.GetString("messagebox6"));
            MessageBox.Show(showmsg.Trim());
        }

        private void btnClientNodeQuery_Click(object sender, EventArgs e)
        {
            string strMsg;
            Gate_ReaderClientParameter paramObj = Common.Gate.Gate_GetReaderClient(out strMsg);
            // Any non-empty strMsg is treated as failure and returns before paramObj is used.
            if (!string.IsNullOrEmpty(strMsg)) { MessageBox.Show(strMsg); return; }
            if (paramObj.IsEnable)
                rbClientModeEnable.Checked = true;
            else
                rbClientModeClose.Checked = true;
            // The IP and port are shown whether the client mode is on or off.
            txtClientModeIP.Text = paramObj.IP;
            numClientModePort.Value = paramObj.Port;
        }

        private void btnClientNodeConfig_Click(object sender, EventArgs e)
        {
            // A radio choice and a non-empty IP are both required, even when turning client mode
            // off.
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
            string strMsg;
            Gate_ReaderClientParameter paramObj = new Gate_ReaderClientParameter();
            paramObj.IsEnable = rbClientModeEnable.Checked;
            // The IP and port are filled in only when enabling, so turning the mode off sends the
            // object's default address fields.
            if (paramObj.IsEnable)
            {
                paramObj.IP = txtClientModeIP.Text.Trim();
                paramObj.Port = (ushort)numClientModePort.Value;
            }
            if (Common.Gate.Gate_SetReaderClient(paramObj, out strMsg))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show("设置失败:" + strMsg);
            }
        }

        private void btnMqttServiceQuery_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            // A null result is ignored without a message, and strMsg is not shown.
            RemoteServerParameter paramObj = Common.Gate.GetMqttServerParameter(out strMsg);
            if (paramObj != null)
            {
                try
                {
                    if (paramObj.serverMode == ServerMode.Mqtt)
                        rbMqttModeOpen.Checked = true;
                    else
                        rbMqttModeClose.Checked = true;
                    txtMqttServiceIP.Text = paramObj.Url;
                    // The port goes into a NumericUpDown. An out-of-range value throws, which the
                    // catch only writes to the console, leaving the remaining fields as they were.
                    numMqttServicePort.Value = (int)paramObj.Port;
                    txtMqttServiceUser.Text = paramObj.UserName;
                    txtMqttServicePwd.Text = paramObj.PassWord;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }

            }
        }

        private void btnMqttServiceSet_Click(object sender, EventArgs e)
        {
            string strMsg = "";
           
            RemoteServerParameter paramObj = new RemoteServerParameter();
            // Turning MQTT on sends URL, port, user and password with Interval fixed at 1. Turning
            // it off sends only ServerMode.NoUse.
            if (rbMqttModeOpen.Checked)
            {
                paramObj.serverMode = ServerMode.Mqtt;
                paramObj.Url = txtMqttServiceIP.Text;
                paramObj.Port = (ushort)numMqttServicePort.Value;
                paramObj.UserName = txtMqttServiceUser.Text;
                paramObj.PassWord = txtMqttServicePwd.Text;
                paramObj.Interval = (byte)1;
            }
            else
            {
                paramObj.serverMode = ServerMode.NoUse;
            }
            if (Common.Gate.SetMqttServerParameter(paramObj, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);
        }

        private void btnHttpServiceQuery_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            RemoteServerParameter paramObj = Common.Gate.GetUrlAddress(out strMsg);
            if (paramObj != null)
            {
                // Any server mode other than Http shows HTTP as closed, but the URL is still
                // shown.
                if (paramObj.serverMode == ServerMode.Http)
                    rbHttpModeOpen.Checked = true;
                else
                    rbHttpModeClose.Checked = true;
                txtHttpModeUrl.Text = paramObj.Url;
            }
        }

        private void btnHttpServiceConfig_Click(object sender, EventArgs e)
        {
            string strMsg = "";
            string strUrl = txtHttpModeUrl.Text.Trim();
            RemoteServerParameter paramObj = new RemoteServerParameter();
            // HTTP is enabled only when the open radio is chosen and the trimmed URL is non-empty.
            // An open radio with an empty URL sends NoUse.
            if (rbHttpModeOpen.Checked == true && strUrl.Length > 0)
            {
                paramObj.serverMode = ServerMode.Http;
                paramObj.Url = strUrl;
            }
            else
            {
                paramObj.serverMode = ServerMode.NoUse;
            }
            if (Common.Gate.SetUrlAddress(paramObj, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);

        }
        private void btnInventoryModeQuery_Click(object sender, EventArgs e)
        {
            // The reader must be chosen first, and its address is the combo index plus one.
            if (cbReader.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox18"));
                return;
            }
            string strMsg;
            // An IR state of 1 is switched off and inventory stopped, with a 300 ms wait, before
            // the reader is queried. The state is restored after the try block, which also runs
            // after a failed query.
            byte IRState = Common.Gate.Get_IR_Enable(out strMsg);
            if (IRState == 1)
            {
                Common.Gate.Set_IR_Enable(false, out strMsg);
                Common.Gate.Gate_StopInventory(out strMsg);
                System.Threading.Thread.Sleep(300);
            }
            try
            {
                GateInventoryModeParameter paramObj = Common.Gate.Gate_GetInventoryMode((byte)(cbReader.SelectedIndex + 1), out strMsg);
                // Only modes 0 and 1 have combo rows, so larger modes leave cbInventoryMode
                // unchanged.
                if (paramObj.Mode < 2)
                {
                    cbInventoryMode.SelectedIndex = paramObj.Mode;
                }
                cbInventoryModeSession.SelectedIndex = paramObj.Session;
                // Target 0x03 is shown as row 2, and other targets are used directly as the row
                // index.
                cbInventoryModeFlag.SelectedIndex = paramObj.Target == 0x03 ? 2 : paramObj.Target;
                numInventoryModeRepeat.Value = paramObj.Repeat;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + ex.Message);
            }
            if (IRState == 1)
            {
                Common.Gate.Set_IR_Enable(true, out strMsg);
            }
        }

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
            string strMsg;
            // The same IR pause as the query surrounds the write, and the IR state is restored
            // whether or not the write succeeded.
            byte IRState = Common.Gate.Get_IR_Enable(out strMsg);
            if (IRState == 1)
            {
                Common.Gate.Set_IR_Enable(false, out strMsg);
                Common.Gate.Gate_StopInventory(out strMsg);
                System.Threading.Thread.Sleep(300);
            }
            GateInventoryModeParameter paramObj = new GateInventoryModeParameter();
            paramObj.ParamType = 0x01;
            paramObj.Address = (byte)(cbReader.SelectedIndex + 1);
            paramObj.Mode = (byte)cbInventoryMode.SelectedIndex;
            paramObj.Session = (byte)cbInventoryModeSession.SelectedIndex;
            paramObj.Target = (byte)cbInventoryModeFlag.SelectedIndex;
            // This reverses the query's mapping: row 2 is sent as target 0x03, and rows 0 and 1
            // are sent as 0 and 1.
            if (paramObj.Target == 0x02)
            {
                paramObj.Target = 0x03;
            }
            paramObj.Repeat = (byte)numInventoryModeRepeat.Value;
            if (Common.Gate.Gate_SetInventoryMode(paramObj, out strMsg))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);
            if (IRState == 1)
            {
                Common.Gate.Set_IR_Enable(true, out strMsg);
            }
        }

        private void btnGetRFLink_Click(object sender, EventArgs e)
        {
            if (cbReader.SelectedIndex != -1)
            {
                string strMsg;
                // The same IR pause is applied before the reader's link profile is read.
                byte IRState = Common.Gate.Get_IR_Enable(out strMsg);
                if (IRState == 1)
                {
                    Common.Gate.Set_IR_Enable(false, out strMsg);
                    Common.Gate.Gate_StopInventory(out strMsg);
                    System.Threading.Thread.Sleep(300);
                }
                byte profile = Common.Gate.GetRFLinkProfile((byte)(cbReader.SelectedIndex + 1), out strMsg);
                // Profile 0xFF or a non-empty strMsg shows messagebox15, but the combo is still
                // updated below.
                if (strMsg != "" || profile == 0xFF)
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox15") + strMsg);
                }
                // Only codes 0xD0 to 0xD3 (208 to 211) are kept, and anything else becomes 0xD2.
                // Subtracting 208 gives the row, so 0xD1 selects row 1 and an error value selects
                // row 2.
                profile = (profile >= 0xD0 && profile <= 0xD3) ? profile : (byte)0xD2;
                profile = (byte)(profile - 208);
                this.cmbRFLinkProfile.SelectedIndex = profile;
                if (IRState == 1)
                {
                    Common.Gate.Set_IR_Enable(true, out strMsg);
                }
            }
        }

        private void btnSetRFLink_Click(object sender, EventArgs e)
        {
            if (cbReader.SelectedIndex != -1)
            {
                string strMsg;
                byte IRState = Common.Gate.Get_IR_Enable(out strMsg);
                if (IRState == 1)
                {
                    Common.Gate.Set_IR_Enable(false, out strMsg);
                    Common.Gate.Gate_StopInventory(out strMsg);
                    System.Threading.Thread.Sleep(300);
                }
                // A selection outside rows 0 to 3, including none (-1), is forced to row 2 and
                // shown as selected. The code sent is 208 plus the row, so row 3 sends 211 (0xD3).
                this.cmbRFLinkProfile.SelectedIndex = ((this.cmbRFLinkProfile.SelectedIndex < 0) || (this.cmbRFLinkProfile.SelectedIndex > 3)) ? 2 : this.cmbRFLinkProfile.SelectedIndex;
                byte profile = (byte)(208 + this.cmbRFLinkProfile.SelectedIndex);
                if (Common.Gate.SetRFLinkProfile((byte)(cbReader.SelectedIndex + 1), profile, out strMsg))
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
                else
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strMsg);
                if (IRState == 1)
                {
                    Common.Gate.Set_IR_Enable(true, out strMsg);
                }
            }
        }


        private void btnDeviceidQuery_Click(object sender, EventArgs e)
        {
            string str = "";
            // The returned code is shown as is, and str is not checked.
            string data = Common.Gate.GetDeviceCode(out str);
            this.txtDevicdID.Text = data;
        }

        private void btnDeviceidSet_Click(object sender, EventArgs e)
        {
            string str = "";
            // The trimmed ID must have at least four characters, so "AB1" is refused with
            // messagebox20.
            if (this.txtDevicdID.Text.Trim().Length < 4)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox20"));
                return;
            }
            string value = this.txtDevicdID.Text.Trim();
            if (Common.Gate.SetDeviceCode(value, out str))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + str);
        }
        private void btnVolumeQuery_Click(object sender, EventArgs e)
        {
            string str = "";
            // The level is shown as is, and str is not checked.
            int volume = Common.Gate.GetBeepLevel(out str);
            this.txtVolume.Text = volume.ToString();
        }

        private void btnVolumeSet_Click(object sender, EventArgs e)
        {
            string str = "";
            // Empty, non-numeric or text outside the byte range 0 to 255 is refused with
            // messagebox9.
            byte level;
            if (!byte.TryParse(this.txtVolume.Text, out level))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox9"));
                return;
            }

            if (Common.Gate.SetBeepLevel(level, out str))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + str);
        }
    }
}
