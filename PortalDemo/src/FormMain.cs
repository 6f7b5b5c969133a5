/*
 * Runs the main window of the gate tool. Toolbar clicks connect, scan, stop, clear and restart
 * either the single gate in Common.Gate or every gate in Common.Gates, which one being chosen by
 * Common.IsSingleReader. Connecting subscribes this form's handlers to each gate's tag, buffer,
 * in/out, trigger, IR and alarm events, and disconnecting removes them again. Each scan gets a
 * fresh DataTable bound to dataGridView1 and a fresh log file name, and it starts myStatTimer. The
 * isTriggerScan flag makes Scan and Stop skip the gate commands. UI text is reloaded from one of
 * two resource sets whenever the UI culture is switched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlClient;
using PortalAPI;

namespace PortalDemo
{
    public partial class FormMain : CCWin.CCSkinMain
    {
        //内部变量
        private int scantime = 2000;
        /// <summary>
        /// Default timing values kept next to scantime; the code here never changes either of them.
        /// </summary>
        private int susptime = 500;
        /// <summary>
        /// Cleared whenever a stop is requested, so any custom scan mode ends with the scan.
        /// </summary>
        private bool customScan = false;
        /// <summary>
        /// Volatile because it can be set off the UI thread. When it is true, Scan and Stop send no
        /// inventory command and just clear the flag, counting as success.
        /// </summary>
        private volatile bool isTriggerScan = false;
        private System.Threading.Timer timer;
        /// <summary>
        /// Table bound to dataGridView1. It is replaced, not cleared, each time initTagDataTable
        /// runs, so references to an older table stop reaching the grid.
        /// </summary>
        private DataTable mDt;
        private Dictionary<string, bool> gateState = new Dictionary<string, bool>();
        /// <summary>
        /// Set to DateTime.Now when a scan starts, marking when that scan began.
        /// </summary>
        public DateTime dateTime;
        //个数
        public volatile uint totalCount = 0;//总个数
        /// <summary>
        /// Volatile because myStatTimer raises Elapsed on a thread-pool thread while other threads
        /// also use these counters.
        /// </summary>
        public volatile uint lastCount = 0;
        private bool leavingGrid = false;
        //自定义控件相关变量
        private Dictionary<string, int> dicTimer = new Dictionary<string, int>() { { "pic1", 0 }, { "pic2", 0 }, { "pic3", 0 }, { "pic4", 0 }, { "pic5", 0 }, { "pic6", 0 }, { "pic7", 0 }, { "pic8", 0 } };
        /// <summary>
        /// Field initializers run before the constructor body, so a missing pRed.png or pGray.png
        /// under APIPath.folderName makes Image.FromFile throw and the form cannot be built. The
        /// file also stays open for as long as the Image exists.
        /// </summary>
        private Image pRed = Image.FromFile(System.IO.Path.Combine(PortalAPI.APIPath.folderName, "pRed.png"));
        private Image pGray = Image.FromFile(System.IO.Path.Combine(PortalAPI.APIPath.folderName, "pGray.png"));
        /// <summary>
        /// Per-box flag keyed like dicTimer, one entry for each of pic1..pic8; every entry starts
        /// false.
        /// </summary>
        private Dictionary<string, bool> dicPicState = new Dictionary<string, bool>() { { "pic1", false }, { "pic2", false }, { "pic3", false }, { "pic4", false }, { "pic5", false }, { "pic6", false }, { "pic7", false }, { "pic8", false } };
        /// <summary>
        /// Fires every 1000 ms. With no SynchronizingObject, Elapsed runs on a thread-pool thread,
        /// so its handler may not touch controls directly.
        /// </summary>
        public System.Timers.Timer myStatTimer = new System.Timers.Timer(1000);//实时速度和总个数   
        private Point mouseOffset;
        /// <summary>
        /// Volatile flag, read and written from more than one thread.
        /// </summary>
        private volatile bool isTopPoint = false;

        /// <summary>
        /// Controls created by InitializeComponent. Their names matter to code that finds them by
        /// string, such as the TSMI_ items and the grid columns.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MI_Conn;
        private System.Windows.Forms.ToolStripMenuItem MI_ReaderConn;
        private System.Windows.Forms.ToolStripMenuItem MI_Gate;
        private System.Windows.Forms.ToolStripMenuItem MI_GateCtrb;
        private System.Windows.Forms.ToolStripMenuItem MI_GateBusiness;
        private System.Windows.Forms.ToolStripMenuItem MI_Data;
        private System.Windows.Forms.ToolStripMenuItem MI_Export;
        private System.Windows.Forms.ToolStripMenuItem MI_Help;
        private System.Windows.Forms.ToolStripMenuItem MI_Content;
        private System.Windows.Forms.ToolStripMenuItem MI_About;
        private System.Windows.Forms.ToolStripMenuItem MI_Beep;
        private System.Windows.Forms.ToolStripMenuItem MI_Language;
        private System.Windows.Forms.ToolStripMenuItem MI_Chinese;
        private System.Windows.Forms.ToolStripMenuItem MI_English;
        private CCWin.SkinControl.SkinToolStrip tsBtn;
        private System.Windows.Forms.ToolStripButton tBtnConn;
        private System.Windows.Forms.ToolStripButton tBtnDisconn;
        private System.Windows.Forms.ToolStripButton tBtnScanConfig;
        private System.Windows.Forms.ToolStripButton tBtnScan;
        private System.Windows.Forms.ToolStripButton tBtnStop;
        private System.Windows.Forms.ToolStripButton tBtnClean;
        private System.Windows.Forms.ToolStripButton tBtnResset;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblTagTotal;
        private System.Windows.Forms.Label lblAvgSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// Column-visibility menu items. ToolStripMenuItem_CheckedChanged strips the "TSMI_" prefix
        /// and uses the rest as a grid column name, so every item except TSMI_Antenna needs a
        /// dataGridView1 column with exactly that name.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem TSMI_EPC;
        private System.Windows.Forms.ToolStripMenuItem TSMI_TID;
        private System.Windows.Forms.ToolStripMenuItem TSMI_ReadCount;
        private System.Windows.Forms.ToolStripMenuItem TSMI_RSSI;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Antenna;
        private System.Windows.Forms.ToolStripMenuItem TSMI_Time;
        private System.Windows.Forms.Panel pRight;
        private System.Windows.Forms.Label lblInter;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblOut;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Panel pHead;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.PictureBox pic8;
        private System.Windows.Forms.PictureBox pic7;
        private System.Windows.Forms.PictureBox pic6;
        private System.Windows.Forms.PictureBox pic5;
        private System.Windows.Forms.PictureBox pic4;
        private System.Windows.Forms.PictureBox pic3;
        private System.Windows.Forms.PictureBox pic2;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel pReader2;
        private System.Windows.Forms.Label lblReader2;
        private System.Windows.Forms.CheckBox ckbAnt25;
        private System.Windows.Forms.CheckBox ckbAnt26;
        private System.Windows.Forms.CheckBox ckbAnt21;
        private System.Windows.Forms.CheckBox ckbAnt27;
        private System.Windows.Forms.CheckBox ckbAnt22;
        private System.Windows.Forms.CheckBox ckbAnt28;
        private System.Windows.Forms.CheckBox ckbAnt23;
        private System.Windows.Forms.CheckBox ckbAnt24;
        private System.Windows.Forms.Panel pReader1;
        private System.Windows.Forms.Label lblReader1;
        private System.Windows.Forms.CheckBox ckbAnt15;
        private System.Windows.Forms.CheckBox ckbAnt16;
        private System.Windows.Forms.CheckBox ckbAnt11;
        private System.Windows.Forms.CheckBox ckbAnt17;
        private System.Windows.Forms.CheckBox ckbAnt12;
        private System.Windows.Forms.CheckBox ckbAnt18;
        private System.Windows.Forms.CheckBox ckbAnt13;
        private System.Windows.Forms.CheckBox ckbAnt14;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.TextBox txtSuspTime;
        private System.Windows.Forms.TextBox txtScanTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem MI_RFID;
        private System.Windows.Forms.ToolStripMenuItem MI_DeviceParameters;
        private System.Windows.Forms.ToolStripMenuItem TSMI_UserData;
        /// <summary>
        /// Grid columns keep designer names. With AutoGenerateColumns off, only these columns are
        /// shown whatever mDt contains, and ANT11..ANT28 are looked up by these exact names.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EPC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserData;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn RSSI;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT13;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT14;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT15;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT16;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT17;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT18;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT21;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT22;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT23;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT24;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT25;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT26;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT27;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANT28;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Reader;
        private System.Windows.Forms.ToolStripMenuItem MI_AlarmInfo;
        private System.Windows.Forms.ToolStripMenuItem MI_REGISTER;
        private System.Windows.Forms.ToolStripMenuItem MI_GetDeivceTaginfo;
        private System.Windows.Forms.ToolStripMenuItem MI_PortConfig;
        private System.Windows.Forms.Label lblReadTime;
        private System.Windows.Forms.ToolStripMenuItem MI_MisreportProc;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripButton tBtnWrite;
        private System.Windows.Forms.FlowLayoutPanel pTagAccess;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.CheckBox ckbKillTag;
        private System.Windows.Forms.CheckBox ckbWriteUserData;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbLockTag;
        private System.Windows.Forms.CheckBox ckbReadUserData;
        private System.Windows.Forms.CheckBox ckbChangePwd;
        private System.Windows.Forms.CheckBox ckbWriteEpc;
        private System.Windows.Forms.GroupBox gbWriteEPC;
        private System.Windows.Forms.Button btnWriteEpc;
        private System.Windows.Forms.TextBox txtWriteEpcData;
        private System.Windows.Forms.GroupBox gbReadUserData;
        private System.Windows.Forms.NumericUpDown numReadUserLen;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numReadUserPtr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnReadUser;
        private System.Windows.Forms.TextBox txtReaduser;
        private System.Windows.Forms.GroupBox gbWriteUserData;
        private System.Windows.Forms.Button btnWriteUser;
        private System.Windows.Forms.TextBox txtWriteUser;
        private System.Windows.Forms.NumericUpDown numWriteUserPtr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox gbLockTag;
        private System.Windows.Forms.ComboBox cbLockType;
        private System.Windows.Forms.ComboBox cbLockMemory;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnLock;
        private System.Windows.Forms.GroupBox gbChangePwd;
        private System.Windows.Forms.TextBox txtKillPwd_Change;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAccessPwd;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnChangePwd;
        private System.Windows.Forms.GroupBox gbKillTag;
        private System.Windows.Forms.TextBox txtKillPwd;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnKillTag;
        private System.Windows.Forms.ToolStripMenuItem MI_GetBuffData;
        private System.Windows.Forms.ToolStripMenuItem MI_RFSignalTest;

        /// <summary>
        /// Builds the controls first, because initTagDataTable binds to dataGridView1 and
        /// ChangeLanguageToEnglish writes control texts. Doing either before InitializeComponent
        /// would hit null fields.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            initTagDataTable();
            // Hooks the statistics handler once here. Scan and Stop only start and stop the timer,
            // so repeated scans never add duplicate handlers.
            myStatTimer.Elapsed += new System.Timers.ElapsedEventHandler(myStatTimer_Elapsed);
            // Lets the form see key presses before the focused control, so the space bar reaches
            // FormMain_KeyDown even while the grid or a text box has focus.
            this.KeyPreview = true;
            // The UI starts in English whatever the system culture is.
            ChangeLanguageToEnglish();
        }
        /// <summary>
        /// Sets the culture on the calling thread only, which is the UI thread here, records the
        /// culture string in ResourceManagerProvider, and refreshes every translated text.
        /// </summary>
        private void ChangeLanguageToChinese()
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");
            ResourceManagerProvider.currentUIstr = "zh-CN";
            ReloadResources();
        }

        private void ChangeLanguageToEnglish()
        {
            // ReloadResources reads CurrentUICulture again, so this assignment has to happen
            // before it is called.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            ResourceManagerProvider.currentUIstr = "en-US";
            ReloadResources();
        }
        /// <summary>
        /// Picks the resource set from the current UI culture's name and copies each string onto
        /// its control. Only an exact "en-US" selects Resource2; any other culture, zh-CN included,
        /// falls back to Resource1.
        /// </summary>
        public void ReloadResources()
        {
            string info = System.Globalization.CultureInfo.CurrentUICulture.Name;
            System.Resources.ResourceManager resource = null;
            if (info.Equals("en-US"))
            {
                resource = new System.Resources.ResourceManager(typeof(Resource2));
            }
            else
            {
                resource = new System.Resources.ResourceManager(typeof(Resource1));
            }
            // Each key matches the control's own name except MI_REGISTER, which reads
            // "tBMI_REGISTER". A key that is not in the chosen set makes GetString return null,
            // which leaves the control with no text.
            MI_Conn.Text = resource.GetString("MI_Conn");
            MI_ReaderConn.Text = resource.GetString("MI_ReaderConn");
            MI_AlarmInfo.Text = resource.GetString("MI_AlarmInfo");
            MI_Gate.Text = resource.GetString("MI_Gate");
            MI_GateBusiness.Text = resource.GetString("MI_GateBusiness");
            MI_GateCtrb.Text = resource.GetString("MI_GateCtrb");
            MI_RFID.Text = resource.GetString("MI_RFID");
            MI_DeviceParameters.Text = resource.GetString("MI_DeviceParameters");
            MI_Data.Text = resource.GetString("MI_Data");
            MI_Export.Text = resource.GetString("MI_Export");
            MI_Help.Text = resource.GetString("MI_Help");
            MI_Content.Text = resource.GetString("MI_Content");
            MI_About.Text = resource.GetString("MI_About");
            MI_Beep.Text = resource.GetString("MI_Beep");
            label7.Text = resource.GetString("label7");
            label9.Text = resource.GetString("label9");
            label10.Text = resource.GetString("label10");
            button1.Text = resource.GetString("button1");
            lblTagTotal.Text = resource.GetString("lblTagTotal");
            lblAvgSpeed.Text = resource.GetString("lblAvgSpeed");
            lblSpeed.Text = resource.GetString("lblSpeed");
            label2.Text = resource.GetString("label2");
            lblInter.Text = resource.GetString("lblInter");
            lblIn.Text = resource.GetString("lblIn");
            lblOut.Text = resource.GetString("lblOut");
            lblState.Text = resource.GetString("lblState");
            lblMsg.Text = resource.GetString("lblMsg");
            tBtnConn.Text = resource.GetString("tBtnConn");
            tBtnDisconn.Text = resource.GetString("tBtnDisconn");
            tBtnScanConfig.Text = resource.GetString("tBtnScanConfig");
            tBtnScan.Text = resource.GetString("tBtnScan");
            tBtnStop.Text = resource.GetString("tBtnStop");
            tBtnClean.Text = resource.GetString("tBtnClean");
            tBtnResset.Text = resource.GetString("tBtnResset");
            lblReadTime.Text = resource.GetString("lblReadTime");
            MI_REGISTER.Text = resource.GetString("tBMI_REGISTER");
            MI_GetDeivceTaginfo.Text = resource.GetString("MI_GetDeivceTaginfo");
            MI_MisreportProc.Text = resource.GetString("MI_MisreportProc");
            MI_GetBuffData.Text = resource.GetString("MI_GetBuffData");
            MI_RFSignalTest.Text = resource.GetString("MI_RFSignalTest");
        }

        /// <summary>
        /// Hides the TID and antenna columns by default and shows the current beep setting on
        /// MI_Beep.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            TSMI_TID.Checked = false;
            TSMI_Antenna.Checked = false;
            MI_Beep.Checked = Common.IsBeep;
            // Builds a time-stamped log path so each session logs to its own file. For example,
            // started on 7 March at 14:05:09, the format "MMddHHmmss" gives "0307140509" and the
            // file syslog0307140509.txt in the startup folder. tBtnScan_Click builds the same name
            // again, so each scan starts a new file.
            string time = System.DateTime.Now.ToString("MMddHHmmss");
            Common.logfile = System.Windows.Forms.Application.StartupPath + "\\syslog" + time + ".txt";
            // Reads the clock a second time, so this stamp can differ from the one in the file
            // name if a second boundary falls between the two calls.
            Common.time = System.DateTime.Now.ToString("MMddHHmmss");
        }

        /// <summary>
        /// The enabled Disconnect button is used as the "connected" test, so gates are disconnected
        /// and unhooked before the process ends.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tBtnDisconn.Enabled)
                tBtnDisconn_Click(null, EventArgs.Empty);
            Common.deviceConnected = false;
            // Ends the whole process, including thread-pool timer callbacks and any gate threads,
            // instead of only closing this window.
            Environment.Exit(Environment.ExitCode);
        }

        /// <summary>
        /// The space bar works only while the Connect button is disabled. It calls Scan if that
        /// button is enabled and otherwise calls Stop, so one key toggles scanning.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!tBtnConn.Enabled && e.KeyCode == Keys.Space)
            {
                if (this.tBtnScan.Enabled)
                    this.tBtnScan_Click(null, EventArgs.Empty);
                else
                    this.tBtnStop_Click(null, EventArgs.Empty);
            }
        }
        #region DataGridView
        /// <summary>
        /// Runs the table setup on the UI thread. Invoke blocks a calling worker thread until the
        /// grid is rebound, so it is safe to use the new mDt right after this returns.
        /// </summary>
        private void initTagDataTable()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(initTagDataTableMethod));
            }
            else
            {
                initTagDataTableMethod();
            }

        }
        /// <summary>
        /// Builds a fresh table with one column each for EPC, TID, UserData, TotalCount, sixteen
        /// antenna counts (ANT11..ANT18 for reader 1, ANT21..ANT28 for reader 2), RSSI, Reader and
        /// Time. Columns added by name only are string-typed, so counts are stored as text.
        /// </summary>
        private void initTagDataTableMethod()
        {
            mDt = new DataTable();
            {
                mDt.Columns.Add("EPC");
                mDt.Columns.Add("TID");
                mDt.Columns.Add("UserData");
                mDt.Columns.Add("TotalCount");
                mDt.Columns.Add("ANT11");
                mDt.Columns.Add("ANT12");
                mDt.Columns.Add("ANT13");
                mDt.Columns.Add("ANT14");
                mDt.Columns.Add("ANT15");
                mDt.Columns.Add("ANT16");
                mDt.Columns.Add("ANT17");
                mDt.Columns.Add("ANT18");
                mDt.Columns.Add("ANT21");
                mDt.Columns.Add("ANT22");
                mDt.Columns.Add("ANT23");
                mDt.Columns.Add("ANT24");
                mDt.Columns.Add("ANT25");
                mDt.Columns.Add("ANT26");
                mDt.Columns.Add("ANT27");
                mDt.Columns.Add("ANT28");
                mDt.Columns.Add("RSSI");
                mDt.Columns.Add("Reader");
                mDt.Columns.Add("Time");
            }
            // Turned off so the grid keeps its designer columns and does not add one per DataTable
            // column when DataSource changes.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = mDt;
            // Captions the row-header column with a text, "NO.", that is the same in both
            // languages.
            dataGridView1.TopLeftHeaderCell.Value = "NO.";
        }
        #endregion
        /// <summary>
        /// Shared CheckedChanged handler for the column menu. For example, TSMI_RSSI becomes
        /// "RSSI", and that column's Visible follows the check mark. "Antenna" has no matching
        /// column and is handled on its own.
        /// </summary>
        private void ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            string name = item.Name.Replace("TSMI_", "");
            // Antenna columns come in groups of eight per reader. A group is shown or hidden only
            // when a connected gate has that reader enabled, so with nothing connected, toggling
            // Antenna changes nothing.
            if (name == "Antenna")
            {
                if (Common.IsSingleReader)
                {
                    if (Common.Gate.IsConnected)
                    {
                        if (Common.Gate.Reader1Enable)
                        {
                            DataGridViewColumn ANT11 = dataGridView1.Columns["ANT11"];
                            DataGridViewColumn ANT12 = dataGridView1.Columns["ANT12"];
                            DataGridViewColumn ANT13 = dataGridView1.Columns["ANT13"];
                            DataGridViewColumn ANT14 = dataGridView1.Columns["ANT14"];
                            DataGridViewColumn ANT15 = dataGridView1.Columns["ANT15"];
                            DataGridViewColumn ANT16 = dataGridView1.Columns["ANT16"];
                            dataGridView1.Columns["ANT17"].Visible = dataGridView1.Columns["ANT18"].Visible = item.Checked;
                            ANT16.Visible = item.Checked;
                            ANT15.Visible = item.Checked;
                            ANT14.Visible = item.Checked;
                            ANT13.Visible = item.Checked;
                            ANT12.Visible = item.Checked;
                            ANT11.Visible = item.Checked;
                        }
                        if (Common.Gate.Reader2Enable)
                        {
                            DataGridViewColumn ANT21 = dataGridView1.Columns["ANT21"];
                            DataGridViewColumn ANT22 = dataGridView1.Columns["ANT22"];
                            DataGridViewColumn ANT23 = dataGridView1.Columns["ANT23"];
                            DataGridViewColumn ANT24 = dataGridView1.Columns["ANT24"];
                            DataGridViewColumn ANT25 = dataGridView1.Columns["ANT25"];
                            DataGridViewColumn ANT26 = dataGridView1.Columns["ANT26"];
                            dataGridView1.Columns["ANT27"].Visible = dataGridView1.Columns["ANT28"].Visible = item.Checked;
                            ANT26.Visible = item.Checked;
                            ANT25.Visible = item.Checked;
                            ANT24.Visible = item.Checked;
                            ANT23.Visible = item.Checked;
                            ANT22.Visible = item.Checked;
                            ANT21.Visible = item.Checked;
                        }
                    }
                }
                else
                {
                    // In multi-gate mode the column set is shared, so one connected gate with
                    // Reader1Enable is enough to toggle ANT11..ANT18, and likewise for
                    // Reader2Enable. Other gates set the same values again.
                    foreach (var reader in Common.Gates.Values)
                    {
                        if (reader.IsConnected)
                        {
                            if (reader.Reader1Enable)
                            {
                                DataGridViewColumn ANT11 = dataGridView1.Columns["ANT11"];
                                DataGridViewColumn ANT12 = dataGridView1.Columns["ANT12"];
                                DataGridViewColumn ANT13 = dataGridView1.Columns["ANT13"];
                                DataGridViewColumn ANT14 = dataGridView1.Columns["ANT14"];
                                DataGridViewColumn ANT15 = dataGridView1.Columns["ANT15"];
                                DataGridViewColumn ANT16 = dataGridView1.Columns["ANT16"];
                                dataGridView1.Columns["ANT17"].Visible = dataGridView1.Columns["ANT18"].Visible = item.Checked;
                                ANT16.Visible = item.Checked;
                                ANT15.Visible = item.Checked;
                                ANT14.Visible = item.Checked;
                                ANT13.Visible = item.Checked;
                                ANT12.Visible = item.Checked;
                                ANT11.Visible = item.Checked;
                            }
                            if (reader.Reader2Enable)
                            {
                                DataGridViewColumn ANT21 = dataGridView1.Columns["ANT21"];
                                DataGridViewColumn ANT22 = dataGridView1.Columns["ANT22"];
                                DataGridViewColumn ANT23 = dataGridView1.Columns["ANT23"];
                                DataGridViewColumn ANT24 = dataGridView1.Columns["ANT24"];
                                DataGridViewColumn ANT25 = dataGridView1.Columns["ANT25"];
                                DataGridViewColumn ANT26 = dataGridView1.Columns["ANT26"];
                                dataGridView1.Columns["ANT27"].Visible = dataGridView1.Columns["ANT28"].Visible = item.Checked;
                                ANT26.Visible = item.Checked;
                                ANT25.Visible = item.Checked;
                                ANT24.Visible = item.Checked;
                                ANT23.Visible = item.Checked;
                                ANT22.Visible = item.Checked;
                                ANT21.Visible = item.Checked;
                            }
                        }
                    }
                }
            }
            else
                dataGridView1.Columns[name].Visible = item.Checked;
        }
        #region 工具栏菜单事件
        /// <summary>
        /// 连接设备
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tBtnConn_Click(object sender, EventArgs e)
        {
            // Set when at least one gate connects; only then does the UI move to the Connected
            // state.
            bool issucc = false;
            if (Common.IsSingleReader)
            {
                // Handlers are attached only after Connect returns true, so a gate that fails to
                // connect leaves no subscriptions behind.
                if (Common.Gate.Connect())
                {
                    issucc = true;
                    Common.Gate.OnTagDataReceived += new TagDataReceivedHandle(IReader_OnTagDataReceived);
                    Common.Gate.OnGateBuffTagDataReceived += new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                    Common.Gate.OnRxdInOutState += Gate_OnRxdInOutState;
                    Common.Gate.OnTriggerRxdDataState += Gate_OnTriggerRxdDataState;
                    Common.Gate.OnRxdIrTriggerState += Gate_OnRxdIrTriggerState;
                    Common.Gate.OnAlarmInfoReceived += Gate_OnRxdAlarmInfo;
                    // Single-gate mode queries antenna state after connecting; multi-gate mode
                    // reads each gate's trigger configuration instead.
                    GetAntennaState();
                    setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg1"));
                }
                else
                {
                    setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg2"));
                }
            }
            else
            {
                // Gates that are already connected are skipped, so pressing Connect again only
                // tries the ones still offline. No status message is written in this mode.
                foreach (var reader in Common.Gates.Values)
                {
                    if (!reader.IsConnected)
                    {
                        if (reader.Connect())
                        {
                            issucc = true;
                            reader.OnGateBuffTagDataReceived += new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                            reader.OnTagDataReceived += new TagDataReceivedHandle(IReader_OnTagDataReceived);
                            reader.OnRxdInOutState += Gate_OnRxdInOutState;
                            reader.OnTriggerRxdDataState += Gate_OnTriggerRxdDataState;
                            reader.OnRxdIrTriggerState += Gate_OnRxdIrTriggerState;
                            reader.OnAlarmInfoReceived += Gate_OnRxdAlarmInfo;
                            getTriggerConfig(reader);
                        }
                    }

                }
            }
            if (issucc)
                changeState(demoState.Connected);

        }
        /// <summary>
        /// Alarm events from any gate go into the system log, tagged with the gate's name.
        /// </summary>
        private void Gate_OnRxdAlarmInfo(string gateName, string alarmInfo)
        {
            Common.SysLog(gateName, alarmInfo);
        }
        /// <summary>
        /// Clears Common.deviceConnected before disconnecting. The UI always returns to
        /// Disconnected, even if some gate calls fail.
        /// </summary>
        public void tBtnDisconn_Click(object sender, EventArgs e)
        {
            Common.deviceConnected = false;
            if (Common.IsSingleReader)
            {
                Common.Gate.Disconnect();
                // Removing a freshly built delegate works because delegates compare equal when
                // they share target and method, so this removes the handler added in
                // tBtnConn_Click.
                Common.Gate.OnTagDataReceived -= new TagDataReceivedHandle(IReader_OnTagDataReceived);
                Common.Gate.OnGateBuffTagDataReceived -= new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                Common.Gate.OnRxdInOutState -= Gate_OnRxdInOutState;
                Common.Gate.OnTriggerRxdDataState -= Gate_OnTriggerRxdDataState;
                Common.Gate.OnRxdIrTriggerState -= Gate_OnRxdIrTriggerState;
                Common.Gate.OnAlarmInfoReceived -= Gate_OnRxdAlarmInfo;
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg3"));
            }
            else
            {
                // Only gates that report IsConnected are disconnected and unhooked.
                foreach (var reader in Common.Gates.Values)
                {
                    if (reader.IsConnected)
                    {
                        reader.Disconnect();
                        reader.OnTagDataReceived -= new TagDataReceivedHandle(IReader_OnTagDataReceived);
                        reader.OnGateBuffTagDataReceived -= new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                        reader.OnRxdInOutState -= Gate_OnRxdInOutState;
                        reader.OnTriggerRxdDataState -= Gate_OnTriggerRxdDataState;
                        reader.OnRxdIrTriggerState -= Gate_OnRxdIrTriggerState;
                        reader.OnAlarmInfoReceived -= Gate_OnRxdAlarmInfo;
                    }
                }
            }
            changeState(demoState.Disconnected);
        }

        /// <summary>
        /// 配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tBtnScanConfig_Click(object sender, EventArgs e)
        {
            // The dialog gets this form so it can act on it, and it opens at the mouse position.
            // Forms shown with ShowDialog are not disposed on close, hence the explicit Dispose.
            FormScanConfig frm = new FormScanConfig(this);
            frm.Location = Cursor.Position;
            frm.ShowDialog();
            frm.Dispose();
        }


        /// <summary>
        /// Resets the display and binds a new table before starting, so rows from an earlier scan
        /// never mix with new ones. The grid is disabled until Stop succeeds.
        /// </summary>
        private void tBtnScan_Click(object sender, EventArgs e)
        {
            bool issucc = false;
            cleanDisplay();
            initTagDataTable();
            this.dataGridView1.Enabled = false;
            // A new log file name for every scan, with the same timestamp format as FormMain_Load.
            string time_log = System.DateTime.Now.ToString("MMddHHmmss");
            Common.logfile = System.Windows.Forms.Application.StartupPath + "\\syslog" + time_log + ".txt";
            Common.time = System.DateTime.Now.ToString("MMddHHmmss");

            dateTime = DateTime.Now;
            // On a normal start the gates are told to scan. If isTriggerScan is set, nothing is
            // sent, the flag is cleared and the start counts as successful.
            if (!isTriggerScan)
            {
                if (Common.IsSingleReader)
                {
                    // Before this call, Common.Gate's connection state is not checked.
                    issucc = scan(Common.Gate);
                }
                else
                {
                    //多门体
                    foreach (var reader in Common.Gates.Values)
                    {
                        if (reader.IsConnected)
                        {
                            // The start counts as successful if any connected gate starts.
                            if (scan(reader)) issucc = true;
                        }
                    }
                }
            }
            else
            {
                issucc = true;
                isTriggerScan = false;
            }
            if (issucc)
            {
                // The statistics timer runs only while a start has succeeded, matching the
                // myStatTimer_Stop call in tBtnStop_Click.
                myStatTimer.Start();
                changeState(demoState.Scaning);
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg4"));

            }
            else
            {
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg5"));
            }
        }

        /// <summary>
        /// Stop works like Scan but counts success if any connected gate stops. The statistics
        /// timer is stopped whether or not the stop succeeds.
        /// </summary>
        private void tBtnStop_Click(object sender, EventArgs e)
        {
            string errorStr;
            bool issucc = false;
            customScan = false;
            if (!isTriggerScan)
            {
                if (Common.IsSingleReader)
                {
                    if (Common.Gate.Gate_StopInventory(out errorStr))
                        issucc = true;
                }
                else
                {
                    foreach (var reader in Common.Gates.Values)
                    {
                        if (reader.IsConnected)
                        {
                            if (reader.Gate_StopInventory(out errorStr))
                                issucc = true;
                        }
                    }
                }
            }
            else
            {
                issucc = true;
                isTriggerScan = false;
            }
            myStatTimer_Stop();
            if (issucc)
            {
                // The grid is re-enabled only after a successful stop; after a failed stop it
                // stays disabled.
                dataGridView1.Enabled = true;
                changeState(demoState.Stop);
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg6"));
            }
            else
            {
                setText(lblMsg, ResourceManagerProvider.ResourceManager.GetString("lblMsg7"));
            }
            // When Common.MisreportProc is set, Common.Gate gets IR enabled again if
            // Common.irenable is 1, and gets Common.sysmode reapplied if UseDB is set, and the
            // flag is cleared. This runs even after a failed stop, and it only addresses
            // Common.Gate, even in multi-gate mode.
            if (Common.MisreportProc)
            {
                if (Common.irenable == 1)
                {
                    Common.Gate.Set_IR_Enable(true, out errorStr);
                }
                Common.MisreportProc = false;
                if (Common.sysmode.UseDB)
                {
                    Common.Gate.SetSystemMode(Common.sysmode, out errorStr);
                }
            }
        }
        /// <summary>
        /// Clearing is queued onto the grid's UI thread with BeginInvoke. It holds
        /// Common.LockRxdTagData so it never runs while other code holding that lock is working
        /// with tag data.
        /// </summary>
        private void tBtnClean_Click(object sender, EventArgs e)
        {
            this.dataGridView1.BeginInvoke((MethodInvoker)delegate()
             {
                 lock (Common.LockRxdTagData)
                 {
                     cleanDisplay();
                 }
             });
        }

        /// <summary>
        /// Restarts only Common.Gate, even when several gates are configured. A failure shows the
        /// localized message followed by the gate's error text.
        /// </summary>
        private void tBtnResset_Click(object sender, EventArgs e)
        {
            string errorStr;
            bool issucc = Common.Gate.Gate_Ctrb_Restart(out errorStr);
            if (issucc)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox1"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox2") + errorStr);
            }
        }
        #endregion

    }
}
