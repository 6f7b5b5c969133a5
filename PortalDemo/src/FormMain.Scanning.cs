/*
 * Handles the reader side of the main window: it reads each reader's trigger frame to decide which
 * antenna columns and menu checks to show, starts scans by trigger, by hand or in a timed loop,
 * and merges every tag read into the shared table mDt behind the grid. Reader callbacks arrive off
 * the UI thread, so display, setText and changeState all marshal onto it with BeginInvoke. Every
 * change to mDt and the read counters takes Common.LockRxdTagData. totalCount, lastCount and
 * dateTime are reset by cleanDisplay and read by the statistics timer to compute elapsed time,
 * average rate and per-tick rate. A 100 ms threading timer counts down per-sensor values in
 * dicTimer to light and then grey the sensor pictures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using CCWin;
using PortalAPI;
using System.Media;
using System.Timers;
using PortalAPI.EntityClass;
using PortalDemo.Asynchronous;

namespace PortalDemo
{
    public partial class FormMain : CCSkinMain
    {

        /// <summary>
        /// 根据通道门配置获取触发配置
        /// </summary>
        /// <param name="gate">通道门对象</param>
        private void getTriggerConfig(CommonGate gate)
        {
            // Both menu checks and all per-antenna columns are cleared first, so a reader that is
            // disabled or returns no frame leaves its columns hidden rather than keeping stale
            // settings.
            TSMI_TID.Checked = false;
            TSMI_Antenna.Checked = false;

            string strError;

            //隐藏所有天线选项
            for (int i = 5; i <= 12; i++)
            {
                dataGridView1.Columns[i].Visible = false;
            }

            // Each enabled reader is queried with its own trigger ID for the current protocol; a
            // protocol not listed in the switch leaves the ID at 0.
            if (gate.Reader1Enable)
            {
                Byte TriggerID = 0;
                switch (gate.ReaderProtocol)
                {
                    case ProtocolVersion.AsyncProtocol:
                        TriggerID = 0x01;
                        break;
                    case ProtocolVersion.SyncProtocol:
                        TriggerID = 0x03;
                        break;
                    case ProtocolVersion.EFSyncProtocol:
                        TriggerID = 0x05;
                        break;
                    case ProtocolVersion.PostilSyncProtocol:
                        TriggerID = 0x07;
                        break;
                    case ProtocolVersion.EFAsyncProtocol:
                        TriggerID = 0x0b;
                        break;
                }
                TriggerFrameParameter frame = gate.Gate_GetTriggerFrame(TriggerID, out strError);
                // A null frame or null ScanParam means the query failed or has no scan settings,
                // so nothing is shown for this reader.
                if (frame != null && frame.ScanParam != null)
                {

                    // The TID check is shared by both readers, so it ends up ticked if either
                    // frame carries TID parameters.
                    if (frame.ScanParam.TidParameter != null)
                    {
                        TSMI_TID.Checked = true;
                    }
                    // Each bit of the antenna mask turns on one column, lowest bit first: a mask
                    // of 0x05 shows ANT11 and ANT13.
                    if ((frame.ScanParam.Antenna & 0x01) > 0)
                    {
                        dataGridView1.Columns["ANT11"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x02) > 0)
                    {
                        dataGridView1.Columns["ANT12"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x04) > 0)
                    {
                        dataGridView1.Columns["ANT13"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x08) > 0)
                    {
                        dataGridView1.Columns["ANT14"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x10) > 0)
                    {
                        dataGridView1.Columns["ANT15"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x20) > 0)
                    {
                        dataGridView1.Columns["ANT16"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x40) > 0)
                    {
                        dataGridView1.Columns["ANT17"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x80) > 0)
                    {
                        dataGridView1.Columns["ANT18"].Visible = true;
                    }
                    if (frame.ScanParam.Antenna > 0)
                    {
                        TSMI_Antenna.Checked = true;
                    }
                }
            }
            // Same mapping as reader 1, but the bits turn on the ANT2x columns, and the ANT1x
            // columns are left untouched.
            if (gate.Reader2Enable)
            {
                Byte TriggerID = 0;
                switch (gate.ReaderProtocol)
                {
                    case ProtocolVersion.AsyncProtocol:
                        TriggerID = 0x02;
                        break;
                    case ProtocolVersion.SyncProtocol:
                        TriggerID = 0x04;
                        break;
                    case ProtocolVersion.EFSyncProtocol:
                        TriggerID = 0x06;
                        break;
                    case ProtocolVersion.PostilSyncProtocol:
                        TriggerID = 0x08;
                        break;
                    case ProtocolVersion.EFAsyncProtocol:
                        TriggerID = 0x0c;
                        break;
                }
                TriggerFrameParameter frame = gate.Gate_GetTriggerFrame(TriggerID, out strError);
                Log.Debug("查询触发配置");
                if (frame != null && frame.ScanParam != null)
                {
                    if (frame.ScanParam.TidParameter != null)
                    {
                        TSMI_TID.Checked = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x01) > 0)
                    {
                        dataGridView1.Columns["ANT21"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x02) > 0)
                    {
                        dataGridView1.Columns["ANT22"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x04) > 0)
                    {
                        dataGridView1.Columns["ANT23"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x08) > 0)
                    {
                        dataGridView1.Columns["ANT24"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x10) > 0)
                    {
                        dataGridView1.Columns["ANT25"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x20) > 0)
                    {
                        dataGridView1.Columns["ANT26"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x40) > 0)
                    {
                        dataGridView1.Columns["ANT27"].Visible = true;
                    }
                    if ((frame.ScanParam.Antenna & 0x80) > 0)
                    {
                        dataGridView1.Columns["ANT28"].Visible = true;
                    }
                    if (frame.ScanParam.Antenna > 0)
                    {
                        TSMI_Antenna.Checked = true;
                        Log.Debug("天线号：" + frame.ScanParam.Antenna.ToString("X2"));
                    }
                    
                }
            }
        }

        /// <summary>
        /// 触发扫描
        /// </summary>
        /// <param name="gate">通道门对象</param>
        /// <returns>成功返回true,失败返回false</returns>
        private bool scan(CommonGate gate)
        {
            // Returns true if at least one inventory command was accepted.
            string strError;
            bool bSuccess = false;
            // For these two protocols a single manual-inventory command is sent to the gate, and
            // the per-reader trigger frames are not used.
            if (gate.ReaderProtocol == ProtocolVersion.SyncProtocol)
            {
                //主动盘点
                bSuccess = gate.Gate_ManualInventory(true, out strError);
            }
            else if (gate.ReaderProtocol == ProtocolVersion.EFAsyncProtocol)
            {
                //主动盘点
                bSuccess = gate.Gate_ManualInventory(true, out strError);
            }
            else {
                // For the other protocols, each enabled reader's trigger frame is fetched and its
                // ScanParam is passed back to Gate_Inventory with the reader selector 0x01 or
                // 0x02.
                if (gate.Reader1Enable)
                {                   
                    Byte TriggerID = 0;
                    switch (gate.ReaderProtocol)
                    {
                        case ProtocolVersion.AsyncProtocol:
                            TriggerID = 0x01;
                            break;
                        case ProtocolVersion.SyncProtocol:
                            TriggerID = 0x03;
                            break;
                        case ProtocolVersion.EFSyncProtocol:
                            TriggerID = 0x05;
                            break;
                        case ProtocolVersion.PostilSyncProtocol:
                            TriggerID = 0x07;
                            break;
                        case ProtocolVersion.EFAsyncProtocol:
                            TriggerID = 0x0b;
                            break;
                    }
                    if (gate.ReaderProtocol != ProtocolVersion.SyncProtocol)
                    {
                        TriggerFrameParameter frame = gate.Gate_GetTriggerFrame(TriggerID, out strError);
                        // If reader 1 has no frame or no scan parameters in it, it is skipped and
                        // bSuccess stays false. If its inventory command fails, the method returns
                        // false at once and reader 2 is never started.
                        if (frame != null && frame.ScanParam != null)
                        {
                            //异步盘点
                            if (gate.Gate_Inventory(frame.ScanParam, 0x01, out strError))
                            {
                                bSuccess = true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                    
                }
                if (gate.Reader2Enable)
                {
                    Byte TriggerID = 0;
                    switch (gate.ReaderProtocol)
                    {
                        case ProtocolVersion.AsyncProtocol:
                            TriggerID = 0x02;
                            break;
                        case ProtocolVersion.SyncProtocol:
                            TriggerID = 0x04;
                            break;
                        case ProtocolVersion.EFSyncProtocol:
                            TriggerID = 0x06;
                            break;
                        case ProtocolVersion.PostilSyncProtocol:
                            TriggerID = 0x08;
                            break;
                        case ProtocolVersion.EFAsyncProtocol:
                            TriggerID = 0x0c;
                            break;
                    }
                    if (gate.ReaderProtocol != ProtocolVersion.SyncProtocol)
                    {
                        TriggerFrameParameter frame = gate.Gate_GetTriggerFrame(TriggerID, out strError);
                        // A failure on reader 2 does not clear a success already recorded for
                        // reader 1, so the result can be true with only one reader running.
                        if (frame != null && frame.ScanParam != null && gate.Gate_Inventory(frame.ScanParam, 0x02, out strError))
                        {
                            bSuccess = true;
                        }
                    }
                }
            }
            
            return bSuccess;
        }

        /// <summary>
        /// 自定义扫描
        /// </summary>
        private void customScanThread()
        {
            // Runs on a worker thread. The loop keeps going until customScan is set to false
            // elsewhere, and it finishes its current sleep before it notices.
            customScan = true;

            string strError;

            Boolean flag = true;
            // cleanDisplay uses a blocking Invoke, so the table and counters are already reset
            // when the first inventory starts.
            cleanDisplay();
            while (customScan)
            {

                // The non-short-circuit & means the inventory command is sent on every cycle. flag
                // only makes sure the statistics timer and the Scaning state are switched on once,
                // after the first successful start.
                if (Common.Gate.Gate_ManualInventory(true, out strError) & flag)
                {
                    flag = false;
                    myStatTimer.Start();
                    changeState(demoState.Scaning);
                }

                // Each cycle reads for scantime milliseconds, stops, then pauses for susptime.
                // With scantime 500 and susptime 200, tags are read for 500 ms out of every 700
                // ms.
                Thread.Sleep(scantime);

                Common.Gate.Gate_StopInventory(out strError);

                Thread.Sleep(susptime);

            }
        }

        /// <summary>
        /// 触发状态回调
        /// </summary>
        /// <param name="state"></param>
        private void Gate_OnTriggerRxdDataState(string readerName, Gate_TriggerRxdDataStateParameter state)
        {
            string strEvent = string.Format("TriggerRxd, channel:{0}", state.Channel);

            // All work is queued onto the UI thread, so the button handlers it may call run on the
            // thread that owns the controls.
            this.BeginInvoke(new MethodInvoker(delegate
            {

                lock (Common.LockRxdTagData)
                {
                    // gateState keeps the latest start/stop flag per reader name. The gate counts
                    // as started while any reader reports started, so with readers A and B, both
                    // starting and then A stopping keeps the scan running until B stops too.
                    string key = readerName;
                    if (gateState.ContainsKey(key)){
                        gateState[key] = state.IsStart;
                    }
                    else
                    {
                        gateState.Add(key, state.IsStart);
                    }

                    bool bIsStart = false;
                    foreach (string tmpKey in gateState.Keys)
                    {
                        if (gateState[tmpKey])
                            bIsStart = true;
                    }
                    // isTriggerScan is set before either click handler runs, so the handlers can
                    // tell a trigger-driven start or stop from one made by the user.
                    isTriggerScan = true;
                    // The scan button's Enabled state stands for "not scanning", since the Scaning
                    // state disables it. This stops a second start while scanning and a stop while
                    // already idle.
                    if (bIsStart && tBtnScan.Enabled)
                    {
                        //进入
                        tBtnScan_Click(null, EventArgs.Empty);
                    }
                    else if (!bIsStart && !tBtnScan.Enabled)
                    {
                        //离开
                        tBtnStop_Click(null, EventArgs.Empty);
                    }
                }
            }));

        }

        /// <summary>
        /// 开关量状态回调
        /// </summary>
        /// <param name="irState"></param>
        private void Gate_OnRxdIrTriggerState(string name, Dictionary<byte, bool> irState)
        {
            string strEvent = string.Format("IrTrigger");
            // Only sensors reporting true get a countdown of 30 ticks. Sensors reporting false
            // keep counting down, so a picture stays lit for about three seconds after its last
            // true report.
            foreach (byte key in irState.Keys)
            {
                //处理显示
                if (irState[key] == true)
                {
                    // A new true report puts the countdown back to 30, which keeps the picture lit
                    // for as long as reports keep coming.
                    dicTimer["pic" + key.ToString()] = 30;
                }
                strEvent += ("," + key.ToString() + ":" + irState[key].ToString());
            }
            // One shared timer serves all sensors. It is created on demand with a 100 ms period
            // and is set back to null when it disposes itself, so a later event creates a new one.
            if (timer == null)
            {
                timer = new System.Threading.Timer(timer_Elapsed, dicPicState, 0, 100);
            }
        }

        /// <summary>
        /// 定时器，控制按键状态显示
        /// </summary>
        /// <param name="obj"></param>
        void timer_Elapsed(object obj)
        {
            // Trace for one sensor set to 30: the first tick lights it red and moves it to 29, the
            // next 29 ticks bring it to 0, and the following tick greys it. Entries at 0 are not
            // decremented further.
            Dictionary<string, bool> picState = (Dictionary<string, bool>)obj;
            bool bDispose = true;
            List<string> listKeys = new List<string>();
            // The keys are copied first because entries in dicTimer are changed inside the loop.
            listKeys.AddRange(dicTimer.Keys);
            foreach (string picName in listKeys)
            {
                if (dicTimer[picName] == 30)
                {
                    // picState records which image each picture shows, so the image is set only
                    // when it actually changes. The Find by name expects a PictureBox with that
                    // name directly inside pRight.
                    pRight.BeginInvoke(new MethodInvoker(delegate()
                    {
                        if (picState[picName] == false)
                        {
                            ((PictureBox)pRight.Controls.Find(picName, false)[0]).Image = pRed;
                            picState[picName] = true;
                        }
                    }));
                    // Any entry still counting keeps the timer alive; bDispose stays true only
                    // when every entry has reached 0.
                    bDispose = false;
                    dicTimer[picName]--;
                }
                else if (dicTimer[picName] == 0)
                {
                    pRight.BeginInvoke(new MethodInvoker(delegate ()
                    {
                        if (picState[picName] == true)
                        {
                            ((PictureBox)pRight.Controls.Find(picName, false)[0]).Image = pGray;
                            picState[picName] = false;
                        }
                    }));
                }
                else
                {
                    bDispose = false;
                    dicTimer[picName]--;
                }
            }
            // Change(-1, -1) stops further callbacks before Dispose, and clearing the field lets
            // the next sensor event start a fresh timer.
            if (bDispose == true)
            {
                //全部清除状态，结束定时器
                timer.Change(-1, -1);
                timer.Dispose();
                timer = null;
            }
        }

        private void MI_ReaderConn_Click(object sender, EventArgs e)
        {
            // StrConnType is read before the dialog is disposed. "Conn" and "Disconn" route to the
            // toolbar handlers with a null sender, and any other value does nothing.
            FormConn form = new FormConn(this);
            form.ShowDialog();

            string strType = form.StrConnType;
            form.Dispose();

            if (strType == "Conn")
            {
                tBtnConn_Click(null, EventArgs.Empty);
            }
            if (strType == "Disconn")
            {
                tBtnDisconn_Click(null, EventArgs.Empty);
            }
        }

        private void MI_GateCtrb_Click(object sender, EventArgs e)
        {
            FormGateCtrb form = new FormGateCtrb();
            form.ShowDialog();
            form.Dispose();
        }

        private void MI_GateBusiness_Click(object sender, EventArgs e)
        {
            FormGateBusiness form = new FormGateBusiness();
            // Gives the dialog a reference to this form so it can call back into the main window.
            form.FrmMain = this;
            form.ShowDialog();
            form.Dispose();
        }

        private void MI_Export_Click(object sender, EventArgs e)
        {
            // Exports the whole tag table, including rows that are not currently visible, and
            // reports success or failure with the messagebox3 and messagebox4 resources.
            if (CSVHelper.ExportToCsv(mDt))
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox3"));
            else
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox4"));
        }

        private void MI_Content_Click(object sender, EventArgs e)
        {

        }

        private void MI_About_Click(object sender, EventArgs e)
        {
            FormAbout form = new FormAbout();
            form.ShowDialog();
            form.Dispose();
        }

        private void MI_Beep_Click(object sender, EventArgs e)
        {
            // Copies the menu check into both the runtime flag read on each tag and the saved demo
            // configuration.
            Common.IsBeep = MI_Beep.Checked;

            Common.DemoConfig.IsBeep = Common.IsBeep;

        }

        private void IReader_OnTagDataReceived(string readerName, RxdTagData tagData) 
        { 
            if (tagData != null)
                display(readerName, tagData);

        }

        private void display(string readerName, RxdTagData tagData)
        { 
            // On a reader thread the update is queued with BeginInvoke and the callback returns
            // without waiting; on the UI thread it runs directly.
            if (this.InvokeRequired)
            { 
                displayHandle handle = displayMethod;
                dataGridView1.BeginInvoke(handle, new object[] { readerName, tagData }); 
            }
            else 
            { 
                displayMethod(readerName, tagData); 
            } 
        }

        private void displayMethod(string readerName, RxdTagData tagData)
        {
            // The lock keeps the table and counters consistent with the trigger handler and any
            // other thread that takes Common.LockRxdTagData.
            lock (Common.LockRxdTagData)
            {
                // totalCount counts every read, repeats included, and feeds the rate figures; the
                // number of rows is the count of distinct tags.
                totalCount++;
                bool isNew = true;
                byte antenna = tagData.Antenna;

                string str_epc = Util.ConvertByteArrayToHexWordString(tagData.EPC);
                string str_tid = Util.ConvertByteArrayToHexWordString(tagData.TID);
                string str_userData = Util.ConvertByteArrayToHexWordString(tagData.UserData);
                string str_rssi = tagData.RSSI.ToString();
                // Live reads are stamped with the local receive time to the millisecond, not a
                // time reported by the reader.
                string str_time = DateTime.Now.ToString("HH:mm:ss.fff");
                int intPortNum = tagData.PortNum;
                int intPortState = tagData.PortState;

                string strLog = string.Format("epc:{0}, antenna:{1}, portnum:{2}， rssi:{3}, portstate:{4}"
                    , str_epc, antenna, intPortNum, str_rssi, intPortState);
                Common.SysLog(readerName, strLog);

                // A row is identified by reader name and EPC, so the same tag seen by two readers
                // gets two rows. After the first match the row is updated and the loop stops.
                if (mDt.Rows.Count > 0)
                {
                    foreach (DataRow dr in mDt.Rows)
                    {
                        if (dr["Reader"].ToString() == readerName && dr["EPC"].ToString() == str_epc)
                        {
                            isNew = false;
                        }
                        if (!isNew)
                        {
                            dr["TotalCount"] = int.Parse(dr["TotalCount"].ToString()) + 1;
                            // Antenna numbers are expected in 1 to 16, so 3 + antenna lands in the
                            // per-antenna columns 4 to 19; antenna 2, for example, increments
                            // column 5.
                            dr[3 + antenna] = int.Parse(dr[3 + antenna].ToString()) + 1;
                            dr["RSSI"] = str_rssi;
                            dr["Time"] = str_time;
                            break;
                        }
                    }
                }
                if (isNew)
                {
                    DataRow newdr = mDt.NewRow();
                    newdr[0] = str_epc;
                    newdr[1] = str_tid;
                    newdr[2] = str_userData;
                    // A new row starts with a total of 1, all sixteen antenna counts at "0", and
                    // then a 1 in the column of the antenna that read it.
                    newdr[3] = "1";
                    newdr[4] = "0";
                    newdr[5] = "0";
                    newdr[6] = "0";
                    newdr[7] = "0";
                    newdr[8] = "0";
                    newdr[9] = "0";
                    newdr[10] = "0";
                    newdr[11] = "0";
                    newdr[12] = "0";
                    newdr[13] = "0";
                    newdr[14] = "0";
                    newdr[15] = "0";
                    newdr[16] = "0";
                    newdr[17] = "0";
                    newdr[18] = "0";
                    newdr[19] = "0";
                    newdr[3 + antenna] = "1";
                    newdr[20] = str_rssi;
                    newdr[21] = readerName;
                    newdr[22] = str_time;
                    mDt.Rows.Add(newdr);

                    //如果设置了误报处理
                    string strError = "";
                    // With misreport handling on, only the first sighting of an EPC is sent to the
                    // gate with Gate_TagAdd; later reads of the same row are not sent again.
                    if (Common.MisreportProc)
                    {
                        Common.Gate.Gate_TagAdd(tagData.EPC, 1, out strError);
                    }
                }

                //beep
                if (Common.IsBeep)
                {
                    Common.MyBeep();
                }
            }
            // Yields after the lock is released, giving other threads waiting for it a chance to
            // run.
            Thread.Yield();
        }

        private void Gate_OnGateBuffTagDataReceived(string readerName, Gate_RxdBuffData tagData)
        {
            if(tagData!=null)
                display(readerName, tagData);
        }

        private void display(string readerName, Gate_RxdBuffData tagData)
        {
            // Buffered reads are always queued to the UI thread with BeginInvoke, even when the
            // caller is already on it.
            dataGridView1.BeginInvoke(new MethodInvoker(delegate()
            {
                lock (Common.LockRxdTagData)
                {
                    totalCount++;
                    bool isNew = true;
                    byte antenna = tagData.Antenna;
                    string str_epc = Util.ConvertByteArrayToHexWordString(tagData.EPC);
                    string str_tid = Util.ConvertByteArrayToHexWordString(tagData.TID);
                    string str_rssi = tagData.RSSI.ToString();
                    // Buffered records use the time stored with the record, formatted with the
                    // date and to the second, unlike the live-read format.
                    string str_time = tagData.Time.ToString("yyyy-MM-dd HH:mm:ss");
                    if (mDt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in mDt.Rows)
                        {
                            // Buffered records also have to match on TID, so one EPC with
                            // different TIDs gets separate rows.
                            if (dr["Reader"].ToString() == readerName && dr["EPC"].ToString() == str_epc && dr["TID"].ToString() == str_tid)
                            {
                                isNew = false;
                            }
                            if (!isNew)
                            {
                                dr["TotalCount"] = int.Parse(dr["TotalCount"].ToString()) + 1;
                                dr[3 + antenna] = int.Parse(dr[3 + antenna].ToString()) + 1;
                                dr["RSSI"] = str_rssi;
                                dr["Time"] = str_time;
                                break;
                            }
                        }
                    }
                    if (isNew)
                    {
                        // Buffered rows get empty user data, are not logged, and are not added to
                        // the gate's misreport list.
                        DataRow dr = mDt.NewRow();
                        dr[0] = str_epc;
                        dr[1] = str_tid;
                        dr[2] = "";
                        dr[3] = "1";
                        dr[4] = "0";
                        dr[5] = "0";
                        dr[6] = "0";
                        dr[7] = "0";
                        dr[8] = "0";
                        dr[9] = "0";
                        dr[10] = "0";
                        dr[11] = "0";
                        dr[12] = "0";
                        dr[13] = "0";
                        dr[14] = "0";
                        dr[15] = "0";
                        dr[16] = "0";
                        dr[17] = "0";
                        dr[18] = "0";
                        dr[19] = "0";
                        dr[3 + antenna] = "1";
                        dr[20] = str_rssi;
                        dr[21] = readerName;
                        dr[22] = str_time;
                        mDt.Rows.Add(dr);
                    }

                    //beep
                    if (Common.IsBeep)
                    {
                        Common.MyBeep();
                    }
                    
                }
            }));
        }

        private void cleanDisplay()
        {
            // Invoke blocks until the UI thread has finished the reset, so the caller knows the
            // table is empty before it continues.
            this.Invoke(new MethodInvoker(delegate
            {

                mDt.Rows.Clear();
                totalCount = 0;
                Log.Debug("totalCount = 0");
                lastCount = 0;
                // dateTime becomes the start point for the elapsed read time and the average rate.
                dateTime = DateTime.Now;
                setText(lblAvgSpeed, ResourceManagerProvider.ResourceManager.GetString("lblAvgSpeed1"));
                setText(lblReadTime, "00:00:00");
                setText(lblSpeed, ResourceManagerProvider.ResourceManager.GetString("lblSpeed1"));
                setText(lblTagTotal, ResourceManagerProvider.ResourceManager.GetString("lblTagTotal1"));
            }));
        }

        //compute speed, costtime
        private void myStatTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            TimeSpan span = new TimeSpan();
            // Days are folded into hours, so 1 day, 2 h, 3 min and 4 s shows as 26:03:04.
            span = DateTime.Now.Subtract(dateTime);
            string str = string.Format("{0}:{1}:{2}",
                (span.Days * 24 + span.Hours).ToString().PadLeft(2, '0'),
                span.Minutes.ToString().PadLeft(2, '0'),
                span.Seconds.ToString().PadLeft(2, '0'));
            setText(lblReadTime, ResourceManagerProvider.ResourceManager.GetString("lblReadTime")+str);
            string avgSpeed;
            avgSpeed = "0";
            // The average is integer reads per second since dateTime: 250 reads over 5000 ms gives
            // 250 × 1000 / 5000 = 50. The label is left unchanged while no reads have arrived.
            if (totalCount > 0 && span.TotalMilliseconds > 0)
            {
                avgSpeed = string.Format("{0:D}", (long)(totalCount * 1000UL) / (long)span.TotalMilliseconds);
                setText(lblAvgSpeed, ResourceManagerProvider.ResourceManager.GetString("lblAvgSpeed") + avgSpeed);
            }


            // The per-tick rate is the reads since the previous tick. If totalCount was reset
            // between ticks the difference goes negative, and the new total is shown instead.
            int speed = (int)totalCount - (int)lastCount;
            if (speed < 0)
                speed = (int)totalCount;

            string inSpeed = string.Format("{0:D}", speed);
            setText(lblSpeed, ResourceManagerProvider.ResourceManager.GetString("lblSpeed") + inSpeed);

            string tagTotal = mDt.Rows.Count.ToString();
            setText(lblTagTotal, ResourceManagerProvider.ResourceManager.GetString("lblTagTotal") + tagTotal);
            // lastCount is updated last so the next tick measures only the reads that arrive after
            // this one.
            lastCount = totalCount;
            
        }

        public void myStatTimer_Stop()
        {
            // Shows the final count of distinct tags, and brings lastCount up to date so a later
            // restart of the timer does not start from an old difference.
            myStatTimer.Stop();
            setText(lblTagTotal, ResourceManagerProvider.ResourceManager.GetString("lblTagTotal") + mDt.Rows.Count.ToString());
            lastCount = totalCount;
        }

        private void setText(Control ctrl, String txt)
        {
            // The update is queued with BeginInvoke and not waited for, so timer and reader
            // threads can call it; the control's handle has to exist by then.
            ctrl.BeginInvoke(new MethodInvoker(delegate
            {
                ctrl.Text = txt;
                ctrl.Refresh();
            }));
        }

        /// <summary>
        /// 进出方向报文回调
        /// </summary>
        /// <param name="state"></param>
        private void Gate_OnRxdInOutState(string name, Gate_InOutStateParameter state)
        {
            // Shows the Inter, In and Out counts from the gate's direction message.
            string strText = ResourceManagerProvider.ResourceManager.GetString("lblInter");
            setText(lblInter, strText + state.Inter.ToString());
            setText(lblIn, ResourceManagerProvider.ResourceManager.GetString("lblIn") + state.In.ToString());
            setText(lblOut, ResourceManagerProvider.ResourceManager.GetString("lblOut") + state.Out.ToString());
            string strState = "";
            // Codes 0x10 and 0x20 select two different resource texts; any other code leaves the
            // state text empty.
            switch (state.State)
            {
                case 0x10:
                    strState = ResourceManagerProvider.ResourceManager.GetString("state.State");
                    break;
                case 0x20:
                    strState = ResourceManagerProvider.ResourceManager.GetString("state.State1");
                    break;
            }
            setText(lblState, ResourceManagerProvider.ResourceManager.GetString("lblState") + strState);
        }

        public void SetInOutState(Gate_PeopleCountConfigParameter param)
        {
            // Only the values the configuration marks as set are shown. The state label is always
            // reset to its bare caption, because this is not a live direction message.
            if (param.IsConfigInter)
            {
                setText(lblInter, ResourceManagerProvider.ResourceManager.GetString("lblInter") + param.Inter.ToString());
            }
            if (param.IsConfigIn)
            {
                setText(lblIn, ResourceManagerProvider.ResourceManager.GetString("lblIn") + param.In.ToString());
            }
            if (param.IsConfigOut)
            {
                setText(lblOut, ResourceManagerProvider.ResourceManager.GetString("lblOut") + param.Out.ToString());
            }
            setText(lblState, ResourceManagerProvider.ResourceManager.GetString("lblState"));
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The header width is reduced by 4 so the right-aligned number is not drawn against
            // the grid line; e.RowIndex is zero-based, so the first row shows 1.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X,
                 e.RowBounds.Location.Y,
                  dataGridView1.RowHeadersWidth - 4,
                   e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                 dataGridView1.RowHeadersDefaultCellStyle.Font,
                  rectangle,
                   dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
                   TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        bool IsCurrentRowValid
        {
            get
            {
                // Returns false only when there is a current row and its column-1 cell text is
                // empty; with no current row it returns true.
                DataGridViewRow row = dataGridView1.CurrentRow;
                if (row != null && string.IsNullOrEmpty(row.Cells[1].Value.ToString()))
                {                    
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
        }

        private void dataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        private void changeState(demoState state)
        {
            // Queued to the UI thread, because it is called from the scan worker thread and from
            // callbacks.
            BeginInvoke(new MethodInvoker(delegate
            {
                switch (state)
                {
                    // Connected and Stop share one layout. The antenna check boxes are enabled
                    // only for readers that are turned on, so a disabled reader's boxes keep
                    // whatever state they had.
                    case demoState.Connected:
                    case demoState.Stop:
                        tBtnConn.Enabled = false;
                        tBtnDisconn.Enabled = true;
                        tBtnScanConfig.Enabled = true;
                        tBtnScan.Enabled = true;
                        tBtnStop.Enabled = true;
                        tBtnResset.Enabled = true;
                        tBtnWrite.Enabled = true;
                        MI_Conn.Enabled = true;
                        MI_Gate.Enabled = true;
                        MI_Data.Enabled = true;

                        if (Common.Gate.Reader1Enable)
                        {
                            // The chained assignment sets every box to the same value; the local
                            // bool only receives the result.
                            bool ctrlEntity = ckbAnt11.Enabled= ckbAnt12.Enabled = ckbAnt13.Enabled = ckbAnt14.Enabled = ckbAnt15.Enabled = ckbAnt16.Enabled = ckbAnt17.Enabled= ckbAnt18.Enabled = true;
                        }

                        if (Common.Gate.Reader2Enable)
                        {
                            bool ctrlTrigger = ckbAnt21.Enabled= ckbAnt22.Enabled = ckbAnt23.Enabled = ckbAnt24.Enabled = ckbAnt25.Enabled = ckbAnt26.Enabled= ckbAnt27.Enabled = ckbAnt28.Enabled = true;
                        }
                        break;
                    // When disconnected only connecting is allowed, and the gate and data menus
                    // are disabled along with the scan buttons.
                    case demoState.Disconnected:
                        tBtnConn.Enabled = true;
                        tBtnDisconn.Enabled = false;
                        tBtnScanConfig.Enabled = false;
                        tBtnScan.Enabled = false;
                        tBtnStop.Enabled = false;
                        tBtnResset.Enabled = false;
                        tBtnWrite.Enabled = false;
                        MI_Conn.Enabled = true;
                        MI_Gate.Enabled = false;
                        MI_Data.Enabled = false;

                        if (Common.Gate.Reader1Enable)
                        {
                            bool ctrlEntity = ckbAnt11.Enabled = ckbAnt12.Enabled = ckbAnt13.Enabled = ckbAnt14.Enabled = ckbAnt15.Enabled = ckbAnt16.Enabled = ckbAnt17.Enabled = ckbAnt18.Enabled = false;
                        }

                        if (Common.Gate.Reader2Enable)
                        {
                            bool ctrlTrigger = ckbAnt21.Enabled = ckbAnt22.Enabled = ckbAnt23.Enabled = ckbAnt24.Enabled = ckbAnt25.Enabled = ckbAnt26.Enabled = ckbAnt27.Enabled = ckbAnt28.Enabled = false;

                        }

                        break;
                    // While scanning only Stop and Disconnect stay usable. The menu items are not
                    // changed here, so they keep the values from the previous state.
                    case demoState.Scaning:
                        tBtnConn.Enabled = false;
                        tBtnDisconn.Enabled = true;
                        tBtnScanConfig.Enabled = false;
                        tBtnScan.Enabled = false;
                        tBtnStop.Enabled = true;
                        tBtnResset.Enabled = false;
                        tBtnWrite.Enabled = false;

                        if (Common.Gate.Reader1Enable)
                        {
                            bool ctrlEntity = ckbAnt11.Enabled = ckbAnt12.Enabled = ckbAnt13.Enabled = ckbAnt14.Enabled = ckbAnt15.Enabled = ckbAnt16.Enabled = ckbAnt17.Enabled = ckbAnt18.Enabled = false;
                        }

                        if (Common.Gate.Reader2Enable)
                        {
                            bool ctrlTrigger = ckbAnt21.Enabled = ckbAnt22.Enabled= ckbAnt23.Enabled = ckbAnt24.Enabled = ckbAnt25.Enabled = ckbAnt26.Enabled = ckbAnt27.Enabled = ckbAnt28.Enabled = false;

                        }

                        break;
                    default:
                        break;
                }
            }));
        }

        private void pHead_DoubleClick(object sender, EventArgs e)
        {
            // Only Normal and Maximized toggle; a double click in any other window state does
            // nothing.
            switch (this.WindowState)
            {
                case FormWindowState.Normal:
                    this.WindowState = FormWindowState.Maximized;
                    break;
                case FormWindowState.Maximized:
                    this.WindowState = FormWindowState.Normal;
                    break;
            }
        }

        private void pHead_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                int xOffset;
                int yOffset;

                // The offset is the negative click position plus the frame border, so that adding
                // it to the cursor's screen position gives the window location. A click at (100,
                // 10) with a 4-pixel border gives (-104, -14), and a cursor at (500, 300) then
                // places the window at (396, 286).
                xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                yOffset = -e.Y - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void pHead_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // A maximized window cannot be dragged, so it is restored first and then follows
                // the cursor.
                if (this.WindowState == FormWindowState.Maximized)//如果窗体是最大化的，则恢复正常。
                    this.WindowState = FormWindowState.Normal;
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                this.Location = mousePos;
                // isTopPoint records whether the cursor is on the top screen row, Y = 0, during
                // the drag.
                if (Control.MousePosition.Y == 0)
                {
                    isTopPoint = true;
                }
                else
                {
                    isTopPoint = false;
                }
            }
        }


    }
}
