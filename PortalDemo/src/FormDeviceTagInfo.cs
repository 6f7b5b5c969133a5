/*
 * Shows and edits the tag lists held by the gate reached through the shared Common.Gate object,
 * using a grid bound to an in-memory DataTable with EPC and Status columns. Fetch buttons reset
 * the table and send a request. Rows then arrive one by one through the OnDeviceTagInfoReceived
 * event, which the form subscribes to on load and drops on closing; a row with status 0xFF ends
 * the fetch. Single-tag actions read the EPC box through CheckOpData and send add, update, delete
 * or clean commands straight to the gate. CSV export writes the current table, while import
 * replaces it and sends every row to the gate.
 */
using CCWin;
using PortalAPI;
using PortalAPI.EntityClass;
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace PortalDemo
{
    /// <summary>
    /// 设备标签数据
    /// </summary>
    public partial class FormDeviceTagInfo : Form
    {
        /// <summary>
        /// Backing table for the grid. DataTableInit and btnImport_Click both replace it, so no
        /// code should keep a reference to an older instance.
        /// </summary>
        private System.Data.DataTable mDt = null;
        /// <summary>
        /// Number shown in labelTagCount. It counts rows received during a fetch, or rows sent so
        /// far during an import.
        /// </summary>
        private int tagCount = 0;

        public FormDeviceTagInfo()
        {
            InitializeComponent();
        }
        private System.Timers.Timer timerRefresh = new System.Timers.Timer(1000);

        private void FormDeviceTagInfo_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            // The table must exist before the event is subscribed, because every received row is
            // added to mDt.
            DataTableInit();
            Common.Gate.OnDeviceTagInfoReceived += Gate_OnDeviceTagInfoReceived;
            dataGdTagInfo.TopLeftHeaderCell.Value = "NO.";
            this.timerRefresh.Elapsed += this.TimerRefresh_Elapsed;
        }

        /// <summary>
        /// Replaces the designer's default captions with strings from the shared resource manager,
        /// so the form follows the loaded language.
        /// </summary>
        private void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Title");
            this.btnGetAll.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_GetAllData");
            this.btnGetAlarmTag.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_GetAlarmData");
            this.btnGetWhiteTag.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_GetWhitelistData");
            this.btnExport.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Export");
            this.btnImport.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ImportAndAdd");
            this.btnSearch.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Inquire");
            this.btnAdd2Alarm.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_AddAlarmlist");
            this.btnDelete.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_DeleteData");
            this.btnSearchFromDevice.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_QueryInDevice");
            this.btnAdd2WhiteList.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_AddWhitelist");
            this.btnCleanData.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ClearData");

            this.label3.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ItemsCompleted");
            this.label2.Text = ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Type");
        }

        private void TimerRefresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // 在用户界面线程刷新标签数目
            this.BeginInvoke(new MethodInvoker(() =>
            {
                labelTagCount.Text = tagCount.ToString();
            }));
        }

        /// <summary>
        /// Empties any old table, then builds a fresh one with EPC and Status columns and binds it.
        /// The grid's designer columns find these columns through their DataPropertyName values EPC
        /// and Status.
        /// </summary>
        private void DataTableInit()
        {
            if (mDt != null)
            {
                mDt.Clear();
            }
            mDt = new System.Data.DataTable();
            mDt.Columns.Add("EPC");
            mDt.Columns.Add("Status");

            dataGdTagInfo.DataSource = mDt;
        }

        private void GetTagInfoEnd()
        {
            System.Threading.Thread.Sleep(1000);
            // 设置显示状态为Arrow
            dataGdTagInfo.Cursor = Cursors.Default;
            // DataGridView启用
            dataGdTagInfo.Enabled = true;
            // 设置显示状态为Arrow
            this.Cursor = Cursors.Default;
            MessageBox.Show("更新完成！");
        }

        /// <param name="gateName">设备名称</param>
        /// <param name="tagInfo">设备返回的标签信息信息，如果status的值为255则表示数据获取完成</param>
        private void Gate_OnDeviceTagInfoReceived(string gateName, DeviceTagInfo tagInfo)
        {
            // The body runs through BeginInvoke, so mDt and the labels change only on the grid's
            // UI thread, in the order the device sent the rows.
            dataGdTagInfo.BeginInvoke(new MethodInvoker(() =>
            {
                // 结束通信显示
                if (tagInfo.status == 0xFF)
                {
                    // 设置显示状态为Arrow
                    dataGdTagInfo.Cursor = Cursors.Default;
                    // DataGridView启用
                    dataGdTagInfo.Enabled = true;
                    // 设置显示状态为Arrow
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Any status other than 0xFF and 0x30 is shown as whitelist. For example, status
                // 0x30 gives the DeviceInfo_Alarm text.
                DataRow dr = mDt.NewRow();
                dr["EPC"] = tagInfo.epc;
                dr["Status"] = (tagInfo.status == 0x30 ? ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Alarm"):ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Whitelist"));
                mDt.Rows.Add(dr);

                // The bound grid displays the table's default view, so sorting it keeps rows
                // ordered by EPC text as each one arrives. The rows inside mDt stay in arrival
                // order.
                mDt.DefaultView.Sort = "EPC ASC";

                // The count is the total rows received so far. For example, after the fifth tag
                // row the label reads 5.
                tagCount = mDt.Rows.Count;
                labelTagCount.Text = tagCount.ToString();
                labelTagCount.Refresh();
            }));
        }

        private void FormDeviceTagInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerRefresh.Stop();
            // Unsubscribing stops the shared gate from calling back into this closed form's grid.
            Common.Gate.OnDeviceTagInfoReceived -= Gate_OnDeviceTagInfoReceived;
        }

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetAll_Click(object sender, EventArgs e)
        {
            // 获取设备标签信息
            string ip;
            // The table is reset before the request, so reply rows are not mixed with earlier
            // data. Mode 0 is used for the all-data button. The form enters its waiting state only
            // when the call returns a positive value, and stays there until the 0xFF row arrives.
            DataTableInit();
            if (Common.Gate.GetDeviceTagInfo(0,out ip) > 0)
            {
                // 设置显示状态为Wait
                this.Cursor = Cursors.WaitCursor;
                // 将DataGridView禁用
                dataGdTagInfo.Enabled = false;
                // 设置显示状态为Wait
                dataGdTagInfo.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 获取报警数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetAlarmTag_Click(object sender, EventArgs e)
        {
            // 获取设备标签信息
            string ip;
            // Same flow as btnGetAll_Click, with mode 1 for the alarm button.
            DataTableInit();
            if (Common.Gate.GetDeviceTagInfo(1, out ip) > 0)
            {
                // 设置显示状态为Wait
                this.Cursor = Cursors.WaitCursor;
                // 将DataGridView禁用
                dataGdTagInfo.Enabled = false;
                // 设置显示状态为Wait
                dataGdTagInfo.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 获取白名单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGetWhiteTag_Click(object sender, EventArgs e)
        {
            // 获取设备标签信息
            string ip;
            // Same flow as btnGetAll_Click, with mode 2 for the whitelist button.
            DataTableInit();
            if (Common.Gate.GetDeviceTagInfo(2, out ip) > 0)
            {
                // 设置显示状态为Wait
                this.Cursor = Cursors.WaitCursor;
                // 将DataGridView禁用
                dataGdTagInfo.Enabled = false;
                // 设置显示状态为Wait
                dataGdTagInfo.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// 导出CSV
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the table as it is held now. After an import, that is the imported table
            // rather than data fetched from the device.
            if (CSVHelper.ExportToCsv(mDt))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ExportSuccess"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ExportFail"));
            }
        }

        /// <summary>
        /// 导入并添加到设备标签列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            DataTableInit();
            // The imported table replaces the one DataTableInit just built and is rebound below; a
            // null result keeps that one. A null or empty result shows the import-fail message instead.
            mDt = CSVHelper.ImportFromCsv() ?? mDt;
            // The wait cursor set here is reset at the end of the method on every path.
            this.Cursor = Cursors.WaitCursor;
            if (mDt!=null && mDt.Rows.Count>0)
            {
                dataGdTagInfo.DataSource = mDt;
                dataGdTagInfo.Refresh();
                string ip = "";
                try
                {
                    for (int i = 0; i < dataGdTagInfo.Rows.Count; i++)
                    {
                        string strEPC = dataGdTagInfo.Rows[i].Cells["EPC"].Value.ToString();
                        byte Status = 0;
                        byte[] EPC = Util.ConvertHexStringToByteArray(strEPC);
                        try
                        {
                            // Status text equal to the localized whitelist text gives 1. Any other
                            // text, or a failure reading the cell, leaves 0. So a row reading the
                            // alarm text is sent as 0.
                            Status = (byte)(dataGdTagInfo.Rows[i].Cells["Status"].Value.ToString().Equals(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Whitelist")) ? 1 : 0);
                        }
                        catch (Exception)
                        {
                        }
                        Common.Gate.Gate_TagAdd(EPC, Status, out ip);

                        // For example, with three rows the label shows 1, 2 and then 3. Refresh
                        // repaints it at once because the loop runs on the UI thread without
                        // returning to the message loop.
                        tagCount = i + 1;
                        labelTagCount.Text = tagCount.ToString();
                        labelTagCount.Refresh();
                    }

                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox33"));
                }
                catch (Exception)
                {
                    // A row whose EPC is not hex ends the import; the label shows the rows sent.
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ImportFail"));
                }
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ImportFail"));
            }
            
            this.Cursor = Cursors.Default;
        }

        private void dataGdTagInfo_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Leaves 4 pixels at the right of the 50-pixel header column, so numbers are right
            // aligned in a 46-pixel box. Row index 0 is drawn as 1.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dataGdTagInfo.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            dataGdTagInfo.RowHeadersDefaultCellStyle.Font,
            rectangle,
            dataGdTagInfo.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        private void dataGdTagInfo_DoubleClick(object sender, EventArgs e)
        {
            if (dataGdTagInfo.SelectedRows.Count > 0)
            {
                // Cells 0 and 1 are EPC and Status, in the designer's column order. The values
                // fill the boxes used by the single-tag buttons.
                txtEPC.Text = dataGdTagInfo.SelectedRows[0].Cells[0].Value.ToString();
                txtStatus.Text = dataGdTagInfo.SelectedRows[0].Cells[1].Value.ToString();
            }
        }

        private string CheckOpData()
        {
            // Spaces are removed, so "E2 00 34" becomes "E20034". An empty result returns null,
            // which every caller checks before using the value.
            string tagEpc = txtEPC.Text.Replace(" ", "");
            // 格式检查
            if (tagEpc.Length <= 0)
            {
                return null;
            }
            return tagEpc;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            txtStatus.Text = "";
            string tagEpc = CheckOpData();
            if (tagEpc == null || tagEpc.Length <= 0)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_CommTip"));
                txtEPC.Focus();
                return;
            }
            // Searches only the local table, by exact string match on the stripped EPC. The first
            // match wins, and no match leaves the status box empty.
            foreach (DataRow dr in mDt.Rows)
            {
                if (dr["EPC"].ToString() == tagEpc)
                {
                    txtStatus.Text = dr["Status"].ToString();
                    return;
                }
            }
        }

        /// <summary>
        /// 查询设备中标签状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearchFromDevice_Click(object sender, EventArgs e)
        {
            string ip = "";
            txtStatus.Text = "";
            string tagEpc = CheckOpData();
            if (tagEpc == null || tagEpc.Length <= 0)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_CommTip"));
                txtEPC.Focus();
                return;
            }

            // Asks the gate directly. A null result leaves the status box empty and the table
            // unchanged.
            var info = Common.Gate.GetDeviceTagStatus(tagEpc, out ip);
            if (info != null)
            {
                txtStatus.Text = info.status == 0x30 ? ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Alarm") : ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_Whitelist");
                // Updates the matching local row, if there is one, so the grid agrees with the
                // device. A tag that is not in the table only shows in the text box.
                foreach (DataRow dr in mDt.Rows)
                {
                    if (dr["EPC"].ToString() == info.epc)
                    {
                        dr["Status"] = txtStatus.Text;
                        dataGdTagInfo.Refresh();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 添加报警列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd2Alarm_Click(object sender, EventArgs e)
        {
            string tagEpc = CheckOpData();
            if (tagEpc == null || tagEpc.Length <= 0)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_CommTip"));
                txtEPC.Focus();
                return;
            }

            string ip = "";
            byte[] EPC = Util.ConvertHexStringToByteArray(tagEpc);
            // The third argument, 0x00 here and 0x01 in btnAdd2WhiteList_Click, selects the list.
            // This matches the import's mapping of 0 for alarm and 1 for whitelist. The local
            // table is not updated.
            Common.Gate.Gate_TagUpdate(EPC, 0x01, 0x00, out ip);
        }

        /// <summary>
        /// 添加到白名单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd2WhiteList_Click(object sender, EventArgs e)
        {
            string ip = "";
            string tagEpc = CheckOpData();
            if (tagEpc == null || tagEpc.Length <= 0)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_CommTip"));
                txtEPC.Focus();
                return;
            }

            byte[] EPC = Util.ConvertHexStringToByteArray(tagEpc);
            // Same command as btnAdd2Alarm_Click, with 0x01 selecting the whitelist. The grid
            // keeps its old Status text until the next fetch or device query.
            Common.Gate.Gate_TagUpdate(EPC, 0x01, 0x01, out ip);
        }

        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string ip = "";
            string tagEpc = CheckOpData();
            if (tagEpc == null || tagEpc.Length <= 0)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_CommTip"));
                txtEPC.Focus();
                return;
            }
            byte[] EPC = Util.ConvertHexStringToByteArray(tagEpc);
            // Deletes the tag on the gate only. mDt and the grid keep the row until the list is
            // fetched again.
            Common.Gate.Gate_TagDelete(EPC, 0x01, out ip);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCleanData_Click(object sender, EventArgs e)
        {
            string ip = "";
            // The gate is cleaned only after the user presses OK. A false result from the clean
            // call shows no message.
            if (MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_AskClearData"), "", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (Common.Gate.Gate_TagClean(out ip))
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("DeviceInfo_ClearDataSuccess"));
                }
            }
        }
    }
}
