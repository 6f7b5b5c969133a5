/*
 * Handlers for the main window of the gate-portal tool. They keep the antenna check boxes, the
 * device trigger frames and the visibility of the per-antenna grid columns in step with one
 * another, start TID scans on one gate or on every connected gate, and send scanned EPCs to the
 * device. The tag write, lock and kill buttons all act on the grid's current row: getWriteAntenna
 * picks the antenna from that row's read counts, and getSelectTagParameter builds the select block
 * from the row's TID or EPC. All device traffic goes through Common.Gate or the gates in
 * Common.Gates, and failures come back as out error strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

using PortalAPI;
using PortalAPI.EntityClass;


namespace PortalDemo
{
    public partial class FormMain : CCWin.CCSkinMain
    {

        /// <summary>
        /// 左键抬起
        /// </summary>
        private void pHead_MouseUp(object sender, MouseEventArgs e)
        {
            // Only a left-button release is handled; other buttons leave both flags untouched.
            if (e.Button == MouseButtons.Left)
            {
                // The window is maximized only when both flags are set at the moment of release.
                if (isTopPoint && isMouseDown)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                }
                // Cleared on every left release, so the next release starts from a clean state
                // even if the window was not maximized.
                isMouseDown = false;
            }
        }

        /// <summary>
        /// 画显示区域边框
        /// </summary>
        private void pRight_Paint(object sender, PaintEventArgs e)
        {

            // Draws a 2-pixel solid white border on all four sides of the panel each time it
            // repaints.
            ControlPaint.DrawBorder(e.Graphics, pRight.ClientRectangle, Color.White, 2, ButtonBorderStyle.Solid, Color.White, 2, ButtonBorderStyle.Solid, Color.White, 2, ButtonBorderStyle.Solid, Color.White, 2, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// 选择Reader1天线
        /// </summary>
        private void ckbReader1Ant_Click(object sender, EventArgs e)
        {
            // Writes the reader-1 check boxes to the device as one antenna bitmask in that
            // reader's trigger frame. It reads the current frame first, so only ScanParam.Antenna
            // changes and the other fields go back as the device sent them. The grid columns are
            // updated only after the device accepts the new frame. Nothing happens while reader 1
            // is disabled.
            string errMessage = "";
            string strDetailErrorMessage = "";
            TriggerFrameParameter trf = null;
            if (Common.Gate.Reader1Enable)
            {
                //获取天线状态
                byte frameType = 0;
                // Each protocol has its own trigger-frame type for reader 1 (1, 3, 5, 7 or 11). A
                // protocol missing from the switch leaves frameType at 0, and the request is sent
                // with that value.
                switch (Common.Gate.ReaderProtocol)
                {
                    case ProtocolVersion.AmericanVersion:
                        frameType = 1;
                        break;
                    case ProtocolVersion.AmericanVersion2:
                        frameType = 3;
                        break;
                    case ProtocolVersion.AmericanVersion3_IR:
                        frameType = 5;
                        break;
                    case ProtocolVersion.AmericanVersion4_Speed:
                        frameType = 7;
                        break;
                    case ProtocolVersion.AmericanVersion6_VehicleOverHeight:
                        frameType = 11;
                        break;
                }
                // Null here means the read failed, and strDetailErrorMessage then holds the reason
                // added to the message below.
                trf = Common.Gate.Gate_GetTriggerFrame(frameType, out strDetailErrorMessage);
                if (trf != null)
                {
                    byte antenna = 0;
                    // Each box sets one bit, from ckbAnt11 as bit 0 to ckbAnt18 as bit 7. For
                    // example, boxes 11, 13 and 14 checked give 1 + 4 + 8 = 13 (0x0D).
                    if (ckbAnt11.Checked) antenna += 1;
                    if (ckbAnt12.Checked) antenna += 2;
                    if (ckbAnt13.Checked) antenna += 4;
                    if (ckbAnt14.Checked) antenna += 8;
                    if (ckbAnt15.Checked) antenna += 16;
                    if (ckbAnt16.Checked) antenna += 32;
                    if (ckbAnt17.Checked) antenna += 64;
                    if (ckbAnt18.Checked) antenna += 128;

                    // A frame without scan parameters gets a fresh ScanTagParameter, so the
                    // antenna mask always has a place to go.
                    if (trf.ScanParam == null) trf.ScanParam = new ScanTagParameter();
                    trf.ScanParam.Antenna = antenna;
                    // The grid shows a column only for antennas that are now active on the device;
                    // on failure the old column layout stays.
                    if (Common.Gate.Gate_SetTriggerFrame(trf, out strDetailErrorMessage))
                    {
                        dataGridView1.Columns["ANT11"].Visible = ckbAnt11.Checked;
                        dataGridView1.Columns["ANT12"].Visible = ckbAnt12.Checked;
                        dataGridView1.Columns["ANT13"].Visible = ckbAnt13.Checked;
                        dataGridView1.Columns["ANT14"].Visible = ckbAnt14.Checked;
                        dataGridView1.Columns["ANT15"].Visible = ckbAnt15.Checked;
                        dataGridView1.Columns["ANT16"].Visible = ckbAnt16.Checked;
                        dataGridView1.Columns["ANT17"].Visible = ckbAnt17.Checked;
                        dataGridView1.Columns["ANT18"].Visible = ckbAnt18.Checked;
                    }
                    else errMessage += ResourceManagerProvider.ResourceManager.GetString("str1") + "\r\n";
                }
                else errMessage += ResourceManagerProvider.ResourceManager.GetString("str1") + strDetailErrorMessage + "\r\n";
            }

            // A message box appears only when one of the steps above failed; success is silent.
            if (errMessage != "")
                MessageBox.Show(errMessage);
        }

        /// <summary>
        /// 选择Reader2天线
        /// </summary>
        private void ckbReader2Ant_Click(object sender, EventArgs e)
        {
            // The same flow as the reader-1 handler, applied to reader 2, the ckbAnt21–ckbAnt28
            // boxes and the ANT21–ANT28 columns.
            string errMessage = "";
            string strDetailErrorMessage = "";
            TriggerFrameParameter trf = null;
            if (Common.Gate.Reader2Enable)
            {
                //获取天线状态
                byte frameType = 0;
                // Reader 2 uses the frame type one above reader 1's for each protocol (2, 4, 6, 8
                // or 12).
                switch (Common.Gate.ReaderProtocol)
                {
                    case ProtocolVersion.AmericanVersion:
                        frameType = 2;
                        break;
                    case ProtocolVersion.AmericanVersion2:
                        frameType = 4;
                        break;
                    case ProtocolVersion.AmericanVersion3_IR:
                        frameType = 6;
                        break;
                    case ProtocolVersion.AmericanVersion4_Speed:
                        frameType = 8;
                        break;
                    case ProtocolVersion.AmericanVersion6_VehicleOverHeight:
                        frameType = 12;
                        break;
                }
                trf = Common.Gate.Gate_GetTriggerFrame(frameType, out strDetailErrorMessage);
                if (trf != null)
                {
                    byte antenna = 0;
                    // The bit layout matches reader 1: ckbAnt21 is bit 0 and ckbAnt28 is bit 7.
                    if (ckbAnt21.Checked) antenna += 1;
                    if (ckbAnt22.Checked) antenna += 2;
                    if (ckbAnt23.Checked) antenna += 4;
                    if (ckbAnt24.Checked) antenna += 8;
                    if (ckbAnt25.Checked) antenna += 16;
                    if (ckbAnt26.Checked) antenna += 32;
                    if (ckbAnt27.Checked) antenna += 64;
                    if (ckbAnt28.Checked) antenna += 128;

                    if (trf.ScanParam == null) trf.ScanParam = new ScanTagParameter();
                    trf.ScanParam.Antenna = antenna;

                    if (Common.Gate.Gate_SetTriggerFrame(trf, out strDetailErrorMessage))
                    {
                        dataGridView1.Columns["ANT21"].Visible = ckbAnt21.Checked;
                        dataGridView1.Columns["ANT22"].Visible = ckbAnt22.Checked;
                        dataGridView1.Columns["ANT23"].Visible = ckbAnt23.Checked;
                        dataGridView1.Columns["ANT24"].Visible = ckbAnt24.Checked;
                        dataGridView1.Columns["ANT25"].Visible = ckbAnt25.Checked;
                        dataGridView1.Columns["ANT26"].Visible = ckbAnt26.Checked;
                        dataGridView1.Columns["ANT27"].Visible = ckbAnt27.Checked;
                        dataGridView1.Columns["ANT28"].Visible = ckbAnt28.Checked;
                    }
                    else errMessage += ResourceManagerProvider.ResourceManager.GetString("str2") + "\r\n";
                }
                else errMessage += ResourceManagerProvider.ResourceManager.GetString("str2") + strDetailErrorMessage + "\r\n";
            }
            if (errMessage != "")
                MessageBox.Show(errMessage);
        }

        /// <summary>
        /// 获取天线状态
        /// </summary>
        public void GetAntennaState()
        {
            // Refreshes the antenna panel from the device. First it shows or hides antennas 5–8 of
            // each line, based on how many entries the power list returns for that line. Then it
            // ticks the boxes from each enabled reader's trigger-frame antenna mask, and finally
            // it sets each grid column to match its box.
            string errorMessage;
            #region 天线有效性
            Dictionary<byte, Dictionary<byte, byte>> lines = Common.Gate.Gate_GetPowerList(out errorMessage);

            // Each key is a line number and its value holds one entry per antenna. A count of 4
            // hides antennas 5–8 and a count of 8 shows them; any other count leaves the boxes as
            // they are.
            foreach (byte line in lines.Keys)
            {
                switch (line)
                {
                    case (byte)LineNumber.Line1:
                        // Hidden boxes are also unchecked, so they add nothing to the mask the
                        // next time the reader-1 handler builds it.
                        if (lines[line].Count == 4)
                        {
                            ckbAnt17.Visible = ckbAnt18.Visible = ckbAnt15.Visible = ckbAnt16.Visible = false;

                            ckbAnt17.Checked = ckbAnt18.Checked = ckbAnt15.Checked = ckbAnt16.Checked = false;
                        }
                        else if (lines[line].Count == 8)
                        {
                            ckbAnt17.Visible = ckbAnt18.Visible = ckbAnt15.Visible = ckbAnt16.Visible = true;
                        }
                        break;

                    case (byte)LineNumber.Line2:
                        if (lines[line].Count == 4)
                        {
                            ckbAnt27.Visible = ckbAnt28.Visible = ckbAnt25.Visible = ckbAnt26.Visible = false;

                            ckbAnt27.Checked = ckbAnt28.Checked = ckbAnt25.Checked = ckbAnt26.Checked = false;
                        }
                        else if (lines[line].Count == 8)
                        {
                            ckbAnt27.Visible = ckbAnt28.Visible = ckbAnt25.Visible = ckbAnt26.Visible = true;
                        }
                        break;
                }
            }
            #endregion
            #region 启动触发天线

            // Boxes are enabled only for a reader that is switched on; a disabled reader has every
            // box greyed out and every column hidden.
            if (Common.Gate.Reader1Enable)
            {
                ckbAnt11.Enabled = ckbAnt12.Enabled = ckbAnt13.Enabled = ckbAnt14.Enabled = ckbAnt15.Enabled = ckbAnt16.Enabled = ckbAnt17.Enabled = ckbAnt18.Enabled = true;

                //获取天线状态
                byte frameType = 0;
                switch (Common.Gate.ReaderProtocol)
                {
                    case ProtocolVersion.AmericanVersion:
                        frameType = 1;
                        break;
                    case ProtocolVersion.AmericanVersion2:
                        frameType = 3;
                        break;
                    case ProtocolVersion.AmericanVersion3_IR:
                        frameType = 5;
                        break;
                    case ProtocolVersion.AmericanVersion4_Speed:
                        frameType = 7;
                        break;
                    case ProtocolVersion.AmericanVersion6_VehicleOverHeight:
                        frameType = 11;
                        break;
                }
                TriggerFrameParameter trfInfo = Common.Gate.Gate_GetTriggerFrame(frameType, out errorMessage);
                // If the frame or its scan parameters cannot be read, the boxes keep their current
                // ticks and the columns below follow those ticks.
                if (trfInfo != null && trfInfo.ScanParam != null)
                {
                    // Bit n of the mask sets box n+1. For example, a mask of 0x05 ticks ckbAnt11
                    // and ckbAnt13 and clears the other six.
                    if ((trfInfo.ScanParam.Antenna & 0x01) > 0) ckbAnt11.Checked = true;
                    else ckbAnt11.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x02) > 0) ckbAnt12.Checked = true;
                    else ckbAnt12.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x04) > 0) ckbAnt13.Checked = true;
                    else ckbAnt13.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x08) > 0) ckbAnt14.Checked = true;
                    else ckbAnt14.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x10) > 0) ckbAnt15.Checked = true;
                    else ckbAnt15.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x20) > 0) ckbAnt16.Checked = true;
                    else ckbAnt16.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x40) > 0) ckbAnt17.Checked = true;
                    else ckbAnt17.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x80) > 0) ckbAnt18.Checked = true;
                    else ckbAnt18.Checked = false;
                }
                // Column visibility always follows the boxes, whether they were just set from the
                // device or left unchanged.
                dataGridView1.Columns["ANT11"].Visible = ckbAnt11.Checked;
                dataGridView1.Columns["ANT12"].Visible = ckbAnt12.Checked;
                dataGridView1.Columns["ANT13"].Visible = ckbAnt13.Checked;
                dataGridView1.Columns["ANT14"].Visible = ckbAnt14.Checked;
                dataGridView1.Columns["ANT15"].Visible = ckbAnt15.Checked;
                dataGridView1.Columns["ANT16"].Visible = ckbAnt16.Checked;
                dataGridView1.Columns["ANT17"].Visible = ckbAnt17.Checked;
                dataGridView1.Columns["ANT18"].Visible = ckbAnt18.Checked;
            }
            else
            {
                //不使用reader1
                ckbAnt11.Enabled = ckbAnt12.Enabled = ckbAnt13.Enabled = ckbAnt14.Enabled = ckbAnt15.Enabled = ckbAnt16.Enabled = ckbAnt17.Enabled = ckbAnt18.Enabled = false;

                // With reader 1 off, none of its columns are shown, whatever the boxes say.
                dataGridView1.Columns["ANT11"].Visible = false;
                dataGridView1.Columns["ANT12"].Visible = false;
                dataGridView1.Columns["ANT13"].Visible = false;
                dataGridView1.Columns["ANT14"].Visible = false;
                dataGridView1.Columns["ANT15"].Visible = false;
                dataGridView1.Columns["ANT16"].Visible = false;
                dataGridView1.Columns["ANT17"].Visible = false;
                dataGridView1.Columns["ANT18"].Visible = false;
            }

            // Reader 2 follows the same rules, using frame types 2, 4, 6, 8 or 12 and the ANT2x
            // boxes and columns.
            if (Common.Gate.Reader2Enable)
            {
                ckbAnt21.Enabled = ckbAnt22.Enabled = ckbAnt23.Enabled = ckbAnt24.Enabled = ckbAnt25.Enabled = ckbAnt26.Enabled = ckbAnt27.Enabled = ckbAnt28.Enabled = true;

                //获取天线状态
                byte frameType = 0;
                switch (Common.Gate.ReaderProtocol)
                {
                    case ProtocolVersion.AmericanVersion:
                        frameType = 2;
                        break;
                    case ProtocolVersion.AmericanVersion2:
                        frameType = 4;
                        break;
                    case ProtocolVersion.AmericanVersion3_IR:
                        frameType = 6;
                        break;
                    case ProtocolVersion.AmericanVersion4_Speed:
                        frameType = 8;
                        break;
                    case ProtocolVersion.AmericanVersion6_VehicleOverHeight:
                        frameType = 12;
                        break;
                }
                TriggerFrameParameter trfInfo = Common.Gate.Gate_GetTriggerFrame(frameType, out errorMessage);
                if (trfInfo != null && trfInfo.ScanParam != null)
                {
                    if ((trfInfo.ScanParam.Antenna & 0x01) > 0) ckbAnt21.Checked = true;
                    else ckbAnt21.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x02) > 0) ckbAnt22.Checked = true;
                    else ckbAnt22.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x04) > 0) ckbAnt23.Checked = true;
                    else ckbAnt23.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x08) > 0) ckbAnt24.Checked = true;
                    else ckbAnt24.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x10) > 0) ckbAnt25.Checked = true;
                    else ckbAnt25.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x20) > 0) ckbAnt26.Checked = true;
                    else ckbAnt26.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x40) > 0) ckbAnt27.Checked = true;
                    else ckbAnt27.Checked = false;

                    if ((trfInfo.ScanParam.Antenna & 0x80) > 0) ckbAnt28.Checked = true;
                    else ckbAnt28.Checked = false;
                }

                dataGridView1.Columns["ANT21"].Visible = ckbAnt21.Checked;
                dataGridView1.Columns["ANT22"].Visible = ckbAnt22.Checked;
                dataGridView1.Columns["ANT23"].Visible = ckbAnt23.Checked;
                dataGridView1.Columns["ANT24"].Visible = ckbAnt24.Checked;
                dataGridView1.Columns["ANT25"].Visible = ckbAnt25.Checked;
                dataGridView1.Columns["ANT26"].Visible = ckbAnt26.Checked;
                dataGridView1.Columns["ANT27"].Visible = ckbAnt27.Checked;
                dataGridView1.Columns["ANT28"].Visible = ckbAnt28.Checked;
            }
            else
            {
                //不使用reader2
                ckbAnt21.Enabled = ckbAnt22.Enabled = ckbAnt23.Enabled = ckbAnt24.Enabled = ckbAnt25.Enabled = ckbAnt26.Enabled = ckbAnt27.Enabled = ckbAnt28.Enabled = false;

                dataGridView1.Columns["ANT21"].Visible = false;
                dataGridView1.Columns["ANT22"].Visible = false;
                dataGridView1.Columns["ANT23"].Visible = false;
                dataGridView1.Columns["ANT24"].Visible = false;
                dataGridView1.Columns["ANT25"].Visible = false;
                dataGridView1.Columns["ANT26"].Visible = false;
                dataGridView1.Columns["ANT27"].Visible = false;
                dataGridView1.Columns["ANT28"].Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// 自定义盘点
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Both values are stored in fields before the thread starts. int.Parse throws on empty
            // or non-numeric text, and then no scan starts.
            scantime = int.Parse(txtScanTime.Text);
            susptime = int.Parse(txtSuspTime.Text);

            string strDetailErrorMessage = "";
            GateInventoryModeParameter gipInfo = Common.Gate.Gate_GetInventoryMode((byte)LineNumber.Line1, out strDetailErrorMessage);
            if (gipInfo.Mode == 1 && gipInfo.Session == 2 && gipInfo.Target == 0)
            {
                // A new thread is created on every click, so repeated clicks can run several scans
                // at once.
                Thread customScanthread = new Thread(customScanThread);
                customScanthread.Start();
            }
        }

        /// <summary>
        /// 工具栏 扫描TID标签
        /// </summary>
        private void tBtnScanTID_Click(object sender, EventArgs e)
        {
            // Starts a TID scan and puts the form into the scanning state. The display and tag
            // table are reset first, and dateTime marks the start of this scan.
            string errMessage = "";
            bool OKFlag = false;
            cleanDisplay();
            initTagDataTable();
            dateTime = DateTime.Now;
            // In single-reader mode, the antenna mask and loop flag come from reader 1's trigger
            // frame on the device. In multi-gate mode they come from each gate's saved
            // scan-parameter node.
            if (Common.IsSingleReader)
            {
                //获取天线状态
                byte frameType = 0;
                switch (Common.Gate.ReaderProtocol)
                {
                    case ProtocolVersion.AmericanVersion:
                        frameType = 1;
                        break;
                    case ProtocolVersion.AmericanVersion2:
                        frameType = 3;
                        break;
                    case ProtocolVersion.AmericanVersion3_IR:
                        frameType = 5;
                        break;
                    case ProtocolVersion.AmericanVersion4_Speed:
                        frameType = 7;
                        break;
                    case ProtocolVersion.AmericanVersion6_VehicleOverHeight:
                        frameType = 11;
                        break;
                }
                // The reader-1 frame type is used even when reader 2 is enabled, so only reader
                // 1's mask is passed to ScanTID.
                TriggerFrameParameter trfInfo = Common.Gate.Gate_GetTriggerFrame(frameType, out errMessage);
                // Without the frame's scan parameters nothing is started, and errMessage tells why.
                if (trfInfo != null && trfInfo.ScanParam != null)
                {
                    uint antenna = trfInfo.ScanParam.Antenna;
                    bool isLoop = trfInfo.ScanParam.IsLoop;
                    //调用设备
                    if (Common.Gate.ScanTID(antenna, isLoop, 6, out errMessage))
                        OKFlag = true;
                }
            }
            else
            {
                // Gates that are not connected are skipped. OKFlag becomes true if at least one
                // gate starts scanning, and errMessage keeps only the last gate's error text.
                foreach (CommonGate gate in Common.Gates.Values)
                {
                    if (gate.IsConnected)
                    {
                        ScanParameterNode sp = Common.DemoConfig.GetScanParameterNode(gate.GateName);
                        // The saved antenna value is hex text. For example, "0F" parses to 15,
                        // which means antennas 1–4. Text that is not valid hex throws here.
                        byte antenna = (byte)Byte.Parse(sp.Antenna, System.Globalization.NumberStyles.HexNumber);
                        // Only the text "true", in any letter case, turns looping on; any other
                        // value turns it off.
                        bool isLoop = sp.IsLoop.ToLower() == "true" ? true : false;
                        if (gate.ScanTID(antenna, isLoop, 8, out errMessage)) OKFlag = true;
                    }
                }
            }
            // While scanning, the grid is disabled so rows cannot be selected or edited, and the
            // status timer starts.
            if (OKFlag)
            {
                dataGridView1.Enabled = false;
                changeState(demoState.Scaning);
                myStatTimer.Start();
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg4"));
            }
            else setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg8") + errMessage);
        }


        /// <summary>
        /// RFID设置
        /// </summary>
        private void MI_RFID_Click(object sender, EventArgs e)
        {
            FormRfidConfig frm = new FormRfidConfig();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 设备管理参数
        /// </summary>
        private void MI_DeviceParameters_Click(object sender, EventArgs e)
        {
            FormParametersConfig frm = new FormParametersConfig();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 报警输出设置
        /// </summary>
        private void MI_AlarmInfo_Click(object sender, EventArgs e)
        {
            FormAlarmInfoConfig frm = new FormAlarmInfoConfig(this);
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 批量注册EPC
        /// </summary>
        private void MI_REGISTER_Click(object sender, EventArgs e)
        {
            // Sends the EPC in every grid row to the device with Gate_TagAdd, passing 0 as the
            // second argument.
            string errMessage = "";
            // Any exception, such as a row whose EPC cell is empty, stops the remaining rows and
            // skips the final message without telling the user.
            try
            {
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    // The EPC cell holds hex text, which is turned into the raw bytes sent to the
                    // device.
                    byte[] epc = Util.ConvertHexStringToByteArray(dataGridView1.Rows[j].Cells["EPC"].Value.ToString());

                    if (Common.IsSingleReader)
                        Common.Gate.Gate_TagAdd(epc, 0, out errMessage);
                    else
                    {
                        // In multi-gate mode, each EPC goes to every gate in Common.Gates, whether
                        // connected or not.
                        foreach (CommonGate gate in Common.Gates.Values)
                        {
                            gate.Gate_TagAdd(epc, 0, out errMessage);
                        }
                    }
                }
                // errMessage holds only the text from the last Gate_TagAdd call, not a summary of
                // every row.
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox33") + errMessage);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 读取标签/设备标签信息
        /// </summary>
        private void MI_GetDeivceTaginfo_Click(object sender, EventArgs e)
        {
            FormDeviceTagInfo frm = new FormDeviceTagInfo();
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// 添加到白名单/更新设备例外
        /// </summary>
        private void MI_AddtoWhiteList_Click(object sender, EventArgs e)
        {
            string errMessage = "";
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Only the first selected row is sent, and only to Common.Gate, even in multi-gate
                // mode. The result and errMessage are ignored, so the user gets no feedback.
                byte[] epc = Util.ConvertHexStringToByteArray(dataGridView1.SelectedRows[0].Cells["EPC"].Value.ToString());
                Common.Gate.Gate_TagUpdate(epc, 1, 1, out errMessage);
            }
        }

        /// <summary>
        /// 清除设备数据
        /// </summary>
        private void MI_CleanData_Click(object sender, EventArgs e)
        {
            string errMessage = "";
            // The device data is cleared only after the user presses OK.
            if (MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("String26"), "", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                // A success message appears only when clearing works; a failure is silent.
                if (Common.Gate.Gate_TagClean(out errMessage))
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("String27"));
                }
            }
        }

        /// <summary>
        /// COM口设置
        /// </summary>
        private void MI_PortConfig_Click(object sender, EventArgs e)
        {

            FormPortConfig1 frm = new FormPortConfig1();
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // by hand.
            frm.Dispose();

        }

        /// <summary>
        /// 漏报处理
        /// </summary>
        private void MI_MisreportProc_Click(object sender, EventArgs e)
        {
            string errMessage = "";
            try
            {
                // The flag is set before any device call and stays set even if a later step
                // throws.
                Common.MisreportProc = true;
                // The device's current IR setting and system mode are kept in Common before they
                // are changed here.
                Common.irenable = Common.Gate.Get_IR_Enable(out errMessage);
                Common.sysmode = Common.Gate.GetSystemMode(out errMessage);

                if (Common.irenable == 1)
                {
                    // A value of 1 means IR is enabled; it is switched off before the scan starts.
                    Common.Gate.Set_IR_Enable(false, out errMessage);
                }
                // The new mode copies WorkMode and SystemMode from the saved one and changes only
                // UseDB to false.
                if (Common.sysmode.UseDB)
                {
                    SystemModeParameter sysmode = new SystemModeParameter();
                    sysmode.UseDB = false;
                    sysmode.WorkMode = Common.sysmode.WorkMode;
                    sysmode.SystemMode = Common.sysmode.SystemMode;
                    Common.Gate.SetSystemMode(sysmode, out errMessage);
                }
                // Runs the normal scan handler directly; any exception from it, or from the steps
                // above, is swallowed with no message.
                tBtnScan_Click(null, EventArgs.Empty);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 语言---英文
        /// </summary>
        private void MI_English_Click(object sender, EventArgs e)
        {
            ChangeLanguageToEnglish();
        }
        /// <summary>
        /// 语言---中文
        /// </summary>
        private void MI_Chinese_Click(object sender, EventArgs e)
        {
            ChangeLanguageToChinese();
        }

        /// <summary>
        /// 标签操作--写EPC
        /// </summary>
        private void tBtnWrite_Click(object sender, EventArgs e)
        {
            // Each click toggles the tag-access panel and resets the check boxes to these
            // defaults, whether the panel opens or closes.
            pTagAccess.Visible = !pTagAccess.Visible;
            ckbWriteEpc.Checked = true;

            ckbReadUserData.Checked = false;
            ckbWriteUserData.Checked = true;

            ckbLockTag.Checked = false;
            ckbChangePwd.Checked = false;

            ckbKillTag.Checked = false;
        }

        //写EPC
        private void btnWriteEpc_Click(object sender, EventArgs e)
        {
            // Writes the hex text to EPC memory from word 0 on the selected row's tag, trying up
            // to five times.
            string errorMsg = "";
            if (txtWriteEpcData.Text.Trim() == "")
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox8"));
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }

            WriteTagParameter wtp = new WriteTagParameter();
            uint antenna = getWriteAntenna();
            // getWriteAntenna returns the antenna column number 1..16. For example, ANT22 (10)
            // gives line ((10-1)/8)+1 = 2, and the antenna number below becomes ((10-1)%8)+1 = 2.
            byte line = (byte)(((antenna - 1) / 8) + 1);

            wtp.Antenna = ((antenna - 1) % 8) + 1;
            wtp.MemoryBank = MemoryBank.EpcMemory;
            wtp.MemoryBankPtr = 0;
            wtp.WriteData = Util.ConvertHexStringToByteArray(txtWriteEpcData.Text.Trim());
            wtp.SelectTagParameter = getSelectTagParameter();
            // The access password is taken as hex text from txtPwd; its length is not checked
            // here.
            wtp.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());

            int i = 0;
            // A failed attempt waits one second on the UI thread, so five failures freeze the
            // window for about five seconds.
            for (i = 0; i < 5; i++)
            {
                if (Common.Gate.WriteTag(wtp, line, out errorMsg))
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox9"));
                    break;
                }
                else Thread.Sleep(1000);
            }
            // i reaches 5 only when every attempt failed, because a success breaks out early.
            // errorMsg then holds the last attempt's error.
            if (i >= 5) MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox10") + errorMsg);
        }

        /// <summary>
        /// 获取写天线
        /// </summary>
        private uint getWriteAntenna()
        {
            // Returns the number (1..16) of the antenna column with the highest read count in the
            // current row. With no count above zero the result is the default of 1, and on a tie
            // the earlier column wins.
            uint antenna = 1;
            int maxReadCount = 0;

            // Checks 16 antenna columns at cell indexes 5 to 20 of the current row, so the grid's
            // column order must put the per-antenna counts there.
            for (int cnt = 1; cnt <= 16; cnt++)
            {
                // Every cell value is written to the error log as it is read.
                string readcount = dataGridView1.CurrentRow.Cells[4 + cnt].Value.ToString();
                Log.Error("readcount:" + readcount);
                int tmpReadCount = 0;
                // Empty or non-numeric text counts as 0, because the parse error is caught and
                // ignored.
                if (readcount != null && readcount.Length > 0)
                    try { tmpReadCount = int.Parse(readcount); }
                    catch (Exception) { }

                if (tmpReadCount > maxReadCount)
                {
                    maxReadCount = tmpReadCount;
                    antenna = (uint)cnt;
                }
            }
            return antenna;
        }

        /// <summary>
        /// 获取选择模式
        /// </summary>
        private byte[] getSelectTagParameter()
        {
            // Builds the tag-select block from the current row: a first byte, two more bytes, the
            // data's length in bits, then the data itself.
            byte[] selectTagParameter = null;
            byte[] epc;
            if (dataGridView1.CurrentRow.Cells["TID"].Value != null && dataGridView1.CurrentRow.Cells["TID"].Value.ToString() != "")
            {
                // The TID is used only when the TID cell has text and the gate's ReaderProtocol is
                // AmericanVersion or AmericanVersion4_Speed. Every other case falls through to the
                // EPC below.
                if (Common.Gate.ReaderProtocol == ProtocolVersion.AmericanVersion || Common.Gate.ReaderProtocol == ProtocolVersion.AmericanVersion4_Speed)
                {
                    epc = Util.ConvertHexStringToByteArray(dataGridView1.CurrentRow.Cells["TID"].Value.ToString());
                    selectTagParameter = new byte[4 + epc.Length];
                    selectTagParameter[0] = 2;
                    selectTagParameter[1] = 0;
                    selectTagParameter[2] = 0;
                    // Length in bits. For example, an 8-byte TID gives 64. The byte cast wraps
                    // once the data is 32 bytes or longer.
                    selectTagParameter[3] = (byte)(epc.Length * 8);
                    Array.Copy(epc, 0, selectTagParameter, 4, epc.Length);
                    return selectTagParameter;
                }
            }
            // The EPC path is used when the TID is empty or the protocol is not one of those two.
            // For example, a 12-byte EPC gives a 16-byte block of 1, 0, 32, 96 followed by the
            // EPC.
            epc = Util.ConvertHexStringToByteArray(dataGridView1.CurrentRow.Cells["EPC"].Value.ToString());
            selectTagParameter = new byte[4 + epc.Length];
            selectTagParameter[0] = 1;
            selectTagParameter[1] = 0;
            selectTagParameter[2] = 32;
            selectTagParameter[3] = (byte)(epc.Length * 8);
            Array.Copy(epc, 0, selectTagParameter, 4, epc.Length);
            return selectTagParameter;
        }

        /// <summary>
        /// 按钮写USER数据
        /// </summary>
        private void btnWriteUser_Click(object sender, EventArgs e)
        {
            // Writes the hex text to user memory in a single attempt, starting at the word offset
            // set in numWriteUserPtr. The antenna and select block are found the same way as for
            // the EPC write.
            if (txtWriteUser.Text.Trim() == "")
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox8"));
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }
            WriteTagParameter wtp = new WriteTagParameter();
            uint antenna = getWriteAntenna();
            byte line = (byte)(((antenna - 1) / 8) + 1);
            wtp.Antenna = ((antenna - 1) % 8) + 1;
            wtp.MemoryBank = MemoryBank.UserMemory;
            wtp.MemoryBankPtr = (UInt16)numWriteUserPtr.Value;
            wtp.WriteData = Util.ConvertHexStringToByteArray(txtWriteUser.Text.Trim());
            wtp.SelectTagParameter = getSelectTagParameter();
            wtp.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            string errorMsg = "";
            if (Common.Gate.WriteTag(wtp, line, out errorMsg))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox9"));
            }
            else MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox10") + errorMsg);
        }

        /// <summary>
        /// 按钮读USER数据
        /// </summary>
        private void btnReadUser_Click(object sender, EventArgs e)
        {
            // Reads numReadUserLen words of user memory from the word offset in numReadUserPtr.
            // The antenna and select block are found as for the writes; txtReaduser shows the
            // words, or the error text when nothing came back.
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }
            ReadTagParameter rtp = new ReadTagParameter();
            uint antenna = getWriteAntenna();
            rtp.Antenna = (byte)(((antenna - 1) % 8) + 1);
            rtp.MemoryBank = MemoryBank.UserMemory;
            rtp.MemoryBankPtr = (UInt16)numReadUserPtr.Value;
            rtp.MemoryBankLen = (byte)numReadUserLen.Value;
            rtp.SelectTagParameter = getSelectTagParameter();
            rtp.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            string errorMsg = "";
            // The read goes through reader module 1, which the EPC match points at the row's tag; the
            // pass-through cancels the match once the read is answered.
            Common.Gate.EpcMatch(Util.ConvertHexStringToByteArray(dataGridView1.CurrentRow.Cells["EPC"].Value.ToString()), 1, out errorMsg);
            RxdTagData tagData = Common.Gate.ReadTag(rtp, out errorMsg);
            if (tagData != null)
            {
                txtReaduser.Text = Util.ConvertByteArrayToHexWordString(tagData.UserData);
            }
            else txtReaduser.Text = errorMsg;
        }

        /// <summary>
        /// 按钮锁定标签
        /// </summary>
        private void btnLock_Click(object sender, EventArgs e)
        {
            // Both lists must have a selection, because the indexes are cast straight to
            // LockMemory and LockType below.
            if (cbLockMemory.SelectedIndex == -1 || cbLockType.SelectedIndex == -1)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox11"));
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }
            LockTagParameter ltp = new LockTagParameter();
            uint antenna = getWriteAntenna();
            byte line = (byte)(((antenna - 1) / 8) + 1);
            ltp.Antenna = ((antenna - 1) % 8) + 1;
            // The list's item order must match the enum's order; the cast does not check the
            // range.
            ltp.LockMemory = (LockMemory)cbLockMemory.SelectedIndex;
            ltp.LockType = (LockType)cbLockType.SelectedIndex;
            ltp.SelectTagParameter = getSelectTagParameter();
            ltp.AccessPassword = Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            string errorMsg = "";
            if (Common.Gate.LockTag(ltp, line, out errorMsg))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox12"));
            }
            else MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox13") + errorMsg);
        }

        /// <summary>
        /// 按钮KillTag
        /// </summary>
        private void btnKillTag_Click(object sender, EventArgs e)
        {
            // Only the length is checked: eight characters, which hex-decode to four bytes.
            // Non-hex text still passes this check.
            if (txtKillPwd.Text.Trim().Length != 8)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox19"));
                return;
            }
            if (dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }
            KillTagParameter ktp = new KillTagParameter();
            uint antenna = getWriteAntenna();
            byte line = (byte)(((antenna - 1) / 8) + 1);
            // The line and antenna come from the same antenna-number arithmetic as the write and
            // lock handlers.
            ktp.Antenna = ((antenna - 1) % 8) + 1;
            ktp.KillPassword = Util.ConvertHexStringToByteArray(txtKillPwd.Text.Trim());
            // Unlike write and lock, no access password is set; only the kill password and the
            // select block go to the device.
            ktp.SelectTagParameter = getSelectTagParameter();

            string errorMsg = "";
            // A single attempt. The outcome message adds the device error text only when the kill
            // fails.
            if (Common.Gate.KillTag(ktp, line, out errorMsg))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox15"));
            }
            else MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox16") + errorMsg);
        }


    }
}
