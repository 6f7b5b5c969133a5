/*
 * The main window's designer code: InitializeComponent builds every control FormMain.cs declares,
 * lays them out and wires the handlers of FormMain.cs/.2/.3/.4. isMouseDown, the header-drag flag
 * that pHead's mouse handlers share, is declared here as well.
 */
namespace PortalDemo
{
    partial class FormMain
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MI_Conn = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_ReaderConn = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Gate = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_GateCtrb = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_GateBusiness = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_RFID = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_DeviceParameters = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_AlarmInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_PortConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Data = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_REGISTER = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_GetDeivceTaginfo = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_MisreportProc = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_GetBuffData = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_RFSignalTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Content = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Beep = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Chinese = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_English = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtn = new CCWin.SkinControl.SkinToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnConn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnDisconn = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScanConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnClean = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnResset = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.tBtnWrite = new System.Windows.Forms.ToolStripButton();
            this.pHead = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblTagTotal = new System.Windows.Forms.Label();
            this.lblAvgSpeed = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblReadTime = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pRight = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.pic2 = new System.Windows.Forms.PictureBox();
            this.pic3 = new System.Windows.Forms.PictureBox();
            this.pic4 = new System.Windows.Forms.PictureBox();
            this.pic5 = new System.Windows.Forms.PictureBox();
            this.pic6 = new System.Windows.Forms.PictureBox();
            this.pic7 = new System.Windows.Forms.PictureBox();
            this.pic8 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblInter = new System.Windows.Forms.Label();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblOut = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtScanTime = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSuspTime = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.pReader2 = new System.Windows.Forms.Panel();
            this.lblReader2 = new System.Windows.Forms.Label();
            this.ckbAnt21 = new System.Windows.Forms.CheckBox();
            this.ckbAnt22 = new System.Windows.Forms.CheckBox();
            this.ckbAnt23 = new System.Windows.Forms.CheckBox();
            this.ckbAnt24 = new System.Windows.Forms.CheckBox();
            this.ckbAnt25 = new System.Windows.Forms.CheckBox();
            this.ckbAnt26 = new System.Windows.Forms.CheckBox();
            this.ckbAnt27 = new System.Windows.Forms.CheckBox();
            this.ckbAnt28 = new System.Windows.Forms.CheckBox();
            this.pReader1 = new System.Windows.Forms.Panel();
            this.lblReader1 = new System.Windows.Forms.Label();
            this.ckbAnt11 = new System.Windows.Forms.CheckBox();
            this.ckbAnt12 = new System.Windows.Forms.CheckBox();
            this.ckbAnt13 = new System.Windows.Forms.CheckBox();
            this.ckbAnt14 = new System.Windows.Forms.CheckBox();
            this.ckbAnt15 = new System.Windows.Forms.CheckBox();
            this.ckbAnt16 = new System.Windows.Forms.CheckBox();
            this.ckbAnt17 = new System.Windows.Forms.CheckBox();
            this.ckbAnt18 = new System.Windows.Forms.CheckBox();
            this.pTagAccess = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.ckbWriteEpc = new System.Windows.Forms.CheckBox();
            this.ckbReadUserData = new System.Windows.Forms.CheckBox();
            this.ckbWriteUserData = new System.Windows.Forms.CheckBox();
            this.ckbLockTag = new System.Windows.Forms.CheckBox();
            this.ckbChangePwd = new System.Windows.Forms.CheckBox();
            this.ckbKillTag = new System.Windows.Forms.CheckBox();
            this.gbWriteEPC = new System.Windows.Forms.GroupBox();
            this.txtWriteEpcData = new System.Windows.Forms.TextBox();
            this.btnWriteEpc = new System.Windows.Forms.Button();
            this.gbReadUserData = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numReadUserPtr = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.numReadUserLen = new System.Windows.Forms.NumericUpDown();
            this.txtReaduser = new System.Windows.Forms.TextBox();
            this.btnReadUser = new System.Windows.Forms.Button();
            this.gbWriteUserData = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.numWriteUserPtr = new System.Windows.Forms.NumericUpDown();
            this.txtWriteUser = new System.Windows.Forms.TextBox();
            this.btnWriteUser = new System.Windows.Forms.Button();
            this.gbLockTag = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbLockMemory = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbLockType = new System.Windows.Forms.ComboBox();
            this.btnLock = new System.Windows.Forms.Button();
            this.gbChangePwd = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAccessPwd = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtKillPwd_Change = new System.Windows.Forms.TextBox();
            this.btnChangePwd = new System.Windows.Forms.Button();
            this.gbKillTag = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtKillPwd = new System.Windows.Forms.TextBox();
            this.btnKillTag = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.EPC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RSSI = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANT28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMI_EPC = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_TID = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_UserData = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_ReadCount = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_RSSI = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Antenna = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Time = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.tsBtn.SuspendLayout();
            this.pHead.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.pRight.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pReader2.SuspendLayout();
            this.pReader1.SuspendLayout();
            this.pTagAccess.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gbWriteEPC.SuspendLayout();
            this.gbReadUserData.SuspendLayout();
            this.gbWriteUserData.SuspendLayout();
            this.gbLockTag.SuspendLayout();
            this.gbChangePwd.SuspendLayout();
            this.gbKillTag.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserPtr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserLen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWriteUserPtr)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Conn,
            this.MI_Gate,
            this.MI_Data,
            this.MI_Help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1100, 25);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MI_Conn
            // 
            this.MI_Conn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_ReaderConn});
            this.MI_Conn.Name = "MI_Conn";
            this.MI_Conn.Size = new System.Drawing.Size(180, 22);
            this.MI_Conn.Text = "Connect";
            // 
            // MI_ReaderConn
            // 
            this.MI_ReaderConn.Name = "MI_ReaderConn";
            this.MI_ReaderConn.Size = new System.Drawing.Size(180, 22);
            this.MI_ReaderConn.Text = "Reader Connection";
            this.MI_ReaderConn.Click += new System.EventHandler(this.MI_ReaderConn_Click);
            // 
            // MI_Gate
            // 
            this.MI_Gate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_GateCtrb,
            this.MI_GateBusiness,
            this.MI_RFID,
            this.MI_DeviceParameters,
            this.MI_AlarmInfo,
            this.MI_PortConfig});
            this.MI_Gate.Enabled = false;
            this.MI_Gate.Name = "MI_Gate";
            this.MI_Gate.Size = new System.Drawing.Size(180, 22);
            this.MI_Gate.Text = "Gate";
            // 
            // MI_GateCtrb
            // 
            this.MI_GateCtrb.Name = "MI_GateCtrb";
            this.MI_GateCtrb.Size = new System.Drawing.Size(180, 22);
            this.MI_GateCtrb.Text = "Gate Controller";
            this.MI_GateCtrb.Click += new System.EventHandler(this.MI_GateCtrb_Click);
            // 
            // MI_GateBusiness
            // 
            this.MI_GateBusiness.Name = "MI_GateBusiness";
            this.MI_GateBusiness.Size = new System.Drawing.Size(180, 22);
            this.MI_GateBusiness.Text = "Gate Settings";
            this.MI_GateBusiness.Click += new System.EventHandler(this.MI_GateBusiness_Click);
            // 
            // MI_RFID
            // 
            this.MI_RFID.Name = "MI_RFID";
            this.MI_RFID.Size = new System.Drawing.Size(180, 22);
            this.MI_RFID.Text = "RFID Settings";
            this.MI_RFID.Click += new System.EventHandler(this.MI_RFID_Click);
            // 
            // MI_DeviceParameters
            // 
            this.MI_DeviceParameters.Name = "MI_DeviceParameters";
            this.MI_DeviceParameters.Size = new System.Drawing.Size(180, 22);
            this.MI_DeviceParameters.Text = "Device Parameters";
            this.MI_DeviceParameters.Click += new System.EventHandler(this.MI_DeviceParameters_Click);
            // 
            // MI_AlarmInfo
            // 
            this.MI_AlarmInfo.Name = "MI_AlarmInfo";
            this.MI_AlarmInfo.Size = new System.Drawing.Size(180, 22);
            this.MI_AlarmInfo.Text = "Alarm Output";
            this.MI_AlarmInfo.Click += new System.EventHandler(this.MI_AlarmInfo_Click);
            // 
            // MI_PortConfig
            // 
            this.MI_PortConfig.Name = "MI_PortConfig";
            this.MI_PortConfig.Size = new System.Drawing.Size(180, 22);
            this.MI_PortConfig.Text = "Antenna Port Config";
            this.MI_PortConfig.Click += new System.EventHandler(this.MI_PortConfig_Click);
            // 
            // MI_Data
            // 
            this.MI_Data.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Export,
            this.MI_REGISTER,
            this.MI_GetDeivceTaginfo,
            this.MI_MisreportProc,
            this.MI_GetBuffData,
            this.MI_RFSignalTest});
            this.MI_Data.Enabled = false;
            this.MI_Data.Name = "MI_Data";
            this.MI_Data.Size = new System.Drawing.Size(180, 22);
            this.MI_Data.Text = "Data";
            // 
            // MI_Export
            // 
            this.MI_Export.Name = "MI_Export";
            this.MI_Export.Size = new System.Drawing.Size(180, 22);
            this.MI_Export.Text = "Export";
            this.MI_Export.Click += new System.EventHandler(this.MI_Export_Click);
            // 
            // MI_REGISTER
            // 
            this.MI_REGISTER.Name = "MI_REGISTER";
            this.MI_REGISTER.Size = new System.Drawing.Size(180, 22);
            this.MI_REGISTER.Text = "Register Tags";
            this.MI_REGISTER.Click += new System.EventHandler(this.MI_REGISTER_Click);
            // 
            // MI_GetDeivceTaginfo
            // 
            this.MI_GetDeivceTaginfo.Name = "MI_GetDeivceTaginfo";
            this.MI_GetDeivceTaginfo.Size = new System.Drawing.Size(180, 22);
            this.MI_GetDeivceTaginfo.Text = "Device Tag Info";
            this.MI_GetDeivceTaginfo.Click += new System.EventHandler(this.MI_GetDeivceTaginfo_Click);
            // 
            // MI_MisreportProc
            // 
            this.MI_MisreportProc.Name = "MI_MisreportProc";
            this.MI_MisreportProc.Size = new System.Drawing.Size(180, 22);
            this.MI_MisreportProc.Text = "Misreport Processing";
            this.MI_MisreportProc.Click += new System.EventHandler(this.MI_MisreportProc_Click);
            // 
            // MI_GetBuffData
            // 
            this.MI_GetBuffData.Name = "MI_GetBuffData";
            this.MI_GetBuffData.Size = new System.Drawing.Size(180, 22);
            this.MI_GetBuffData.Text = "Get Buffered Data";
            this.MI_GetBuffData.Click += new System.EventHandler(this.MI_GetBuffData_Click);
            // 
            // MI_RFSignalTest
            // 
            this.MI_RFSignalTest.Name = "MI_RFSignalTest";
            this.MI_RFSignalTest.Size = new System.Drawing.Size(180, 22);
            this.MI_RFSignalTest.Text = "RF Signal Test";
            this.MI_RFSignalTest.Click += new System.EventHandler(this.MI_RFSignalTest_Click);
            // 
            // MI_Help
            // 
            this.MI_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Content,
            this.MI_About,
            this.MI_Beep,
            this.MI_Language});
            this.MI_Help.Name = "MI_Help";
            this.MI_Help.Size = new System.Drawing.Size(180, 22);
            this.MI_Help.Text = "Help";
            // 
            // MI_Content
            // 
            this.MI_Content.Name = "MI_Content";
            this.MI_Content.Size = new System.Drawing.Size(180, 22);
            this.MI_Content.Text = "Contents";
            this.MI_Content.Click += new System.EventHandler(this.MI_Content_Click);
            // 
            // MI_About
            // 
            this.MI_About.Name = "MI_About";
            this.MI_About.Size = new System.Drawing.Size(180, 22);
            this.MI_About.Text = "About";
            this.MI_About.Click += new System.EventHandler(this.MI_About_Click);
            // 
            // MI_Beep
            // 
            this.MI_Beep.CheckOnClick = true;
            this.MI_Beep.Name = "MI_Beep";
            this.MI_Beep.Size = new System.Drawing.Size(180, 22);
            this.MI_Beep.Text = "Beep";
            this.MI_Beep.Click += new System.EventHandler(this.MI_Beep_Click);
            // 
            // MI_Language
            // 
            this.MI_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Chinese,
            this.MI_English});
            this.MI_Language.Name = "MI_Language";
            this.MI_Language.Size = new System.Drawing.Size(180, 22);
            this.MI_Language.Text = "Language";
            // 
            // MI_Chinese
            // 
            this.MI_Chinese.Name = "MI_Chinese";
            this.MI_Chinese.Size = new System.Drawing.Size(180, 22);
            this.MI_Chinese.Text = "Chinese";
            this.MI_Chinese.Click += new System.EventHandler(this.MI_Chinese_Click);
            // 
            // MI_English
            // 
            this.MI_English.Name = "MI_English";
            this.MI_English.Size = new System.Drawing.Size(180, 22);
            this.MI_English.Text = "English";
            this.MI_English.Click += new System.EventHandler(this.MI_English_Click);
            // 
            // tsBtn
            // 
            this.tsBtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tBtnConn,
            this.toolStripLabel2,
            this.tBtnDisconn,
            this.toolStripLabel3,
            this.tBtnScanConfig,
            this.toolStripLabel4,
            this.tBtnScan,
            this.toolStripLabel5,
            this.tBtnStop,
            this.toolStripLabel6,
            this.tBtnClean,
            this.toolStripLabel7,
            this.tBtnResset,
            this.toolStripLabel8,
            this.tBtnWrite});
            this.tsBtn.Location = new System.Drawing.Point(0, 25);
            this.tsBtn.Name = "tsBtn";
            this.tsBtn.Size = new System.Drawing.Size(1100, 25);
            this.tsBtn.TabIndex = 8;
            this.tsBtn.Text = "tsBtn";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel1.Text = " ";
            // 
            // tBtnConn
            // 
            this.tBtnConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnConn.Name = "tBtnConn";
            this.tBtnConn.Size = new System.Drawing.Size(70, 22);
            this.tBtnConn.Text = "Connect";
            this.tBtnConn.Click += new System.EventHandler(this.tBtnConn_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel2.Text = " ";
            // 
            // tBtnDisconn
            // 
            this.tBtnDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnDisconn.Enabled = false;
            this.tBtnDisconn.Name = "tBtnDisconn";
            this.tBtnDisconn.Size = new System.Drawing.Size(70, 22);
            this.tBtnDisconn.Text = "Disconnect";
            this.tBtnDisconn.Click += new System.EventHandler(this.tBtnDisconn_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel3.Text = " ";
            // 
            // tBtnScanConfig
            // 
            this.tBtnScanConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnScanConfig.Enabled = false;
            this.tBtnScanConfig.Name = "tBtnScanConfig";
            this.tBtnScanConfig.Size = new System.Drawing.Size(70, 22);
            this.tBtnScanConfig.Text = "Scan Config";
            this.tBtnScanConfig.Click += new System.EventHandler(this.tBtnScanConfig_Click);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel4.Text = " ";
            // 
            // tBtnScan
            // 
            this.tBtnScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnScan.Enabled = false;
            this.tBtnScan.Name = "tBtnScan";
            this.tBtnScan.Size = new System.Drawing.Size(70, 22);
            this.tBtnScan.Text = "Scan";
            this.tBtnScan.Click += new System.EventHandler(this.tBtnScan_Click);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel5.Text = " ";
            // 
            // tBtnStop
            // 
            this.tBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnStop.Enabled = false;
            this.tBtnStop.Name = "tBtnStop";
            this.tBtnStop.Size = new System.Drawing.Size(70, 22);
            this.tBtnStop.Text = "Stop";
            this.tBtnStop.Click += new System.EventHandler(this.tBtnStop_Click);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel6.Text = " ";
            // 
            // tBtnClean
            // 
            this.tBtnClean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnClean.Name = "tBtnClean";
            this.tBtnClean.Size = new System.Drawing.Size(70, 22);
            this.tBtnClean.Text = "Clear";
            this.tBtnClean.Click += new System.EventHandler(this.tBtnClean_Click);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel7.Text = " ";
            // 
            // tBtnResset
            // 
            this.tBtnResset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnResset.Enabled = false;
            this.tBtnResset.Name = "tBtnResset";
            this.tBtnResset.Size = new System.Drawing.Size(70, 22);
            this.tBtnResset.Text = "Restart";
            this.tBtnResset.Click += new System.EventHandler(this.tBtnResset_Click);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(10, 22);
            this.toolStripLabel8.Text = " ";
            // 
            // tBtnWrite
            // 
            this.tBtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tBtnWrite.Enabled = false;
            this.tBtnWrite.Name = "tBtnWrite";
            this.tBtnWrite.Size = new System.Drawing.Size(70, 22);
            this.tBtnWrite.Text = "Tag Access";
            this.tBtnWrite.Click += new System.EventHandler(this.tBtnWrite_Click);
            // 
            // pHead
            // 
            this.pHead.Controls.Add(this.label1);
            this.pHead.Controls.Add(this.lblMsg);
            this.pHead.Controls.Add(this.lblTagTotal);
            this.pHead.Controls.Add(this.lblAvgSpeed);
            this.pHead.Controls.Add(this.lblSpeed);
            this.pHead.Controls.Add(this.lblReadTime);
            this.pHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pHead.Location = new System.Drawing.Point(0, 50);
            this.pHead.Name = "pHead";
            this.pHead.Size = new System.Drawing.Size(1100, 56);
            this.pHead.TabIndex = 7;
            this.pHead.DoubleClick += new System.EventHandler(this.pHead_DoubleClick);
            this.pHead.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseDown);
            this.pHead.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseMove);
            this.pHead.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pHead_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 12);
            this.label1.Text = "UHF RFID Gate";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(12, 32);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(60, 12);
            this.lblMsg.Text = "Message:";
            // 
            // lblTagTotal
            // 
            this.lblTagTotal.AutoSize = true;
            this.lblTagTotal.Location = new System.Drawing.Point(420, 8);
            this.lblTagTotal.Name = "lblTagTotal";
            this.lblTagTotal.Size = new System.Drawing.Size(60, 12);
            this.lblTagTotal.Text = "Tag total:";
            // 
            // lblAvgSpeed
            // 
            this.lblAvgSpeed.AutoSize = true;
            this.lblAvgSpeed.Location = new System.Drawing.Point(420, 32);
            this.lblAvgSpeed.Name = "lblAvgSpeed";
            this.lblAvgSpeed.Size = new System.Drawing.Size(60, 12);
            this.lblAvgSpeed.Text = "Average speed:";
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(640, 8);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(60, 12);
            this.lblSpeed.Text = "Speed:";
            // 
            // lblReadTime
            // 
            this.lblReadTime.AutoSize = true;
            this.lblReadTime.Location = new System.Drawing.Point(640, 32);
            this.lblReadTime.Name = "lblReadTime";
            this.lblReadTime.Size = new System.Drawing.Size(60, 12);
            this.lblReadTime.Text = "Read time:";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 698);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1100, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(70, 17);
            this.toolStripStatusLabel1.Text = "PortalDemo";
            // 
            // pRight
            // 
            this.pRight.Controls.Add(this.label3);
            this.pRight.Controls.Add(this.label5);
            this.pRight.Controls.Add(this.label8);
            this.pRight.Controls.Add(this.pic1);
            this.pRight.Controls.Add(this.pic2);
            this.pRight.Controls.Add(this.pic3);
            this.pRight.Controls.Add(this.pic4);
            this.pRight.Controls.Add(this.pic5);
            this.pRight.Controls.Add(this.pic6);
            this.pRight.Controls.Add(this.pic7);
            this.pRight.Controls.Add(this.pic8);
            this.pRight.Controls.Add(this.label4);
            this.pRight.Controls.Add(this.lblInter);
            this.pRight.Controls.Add(this.lblIn);
            this.pRight.Controls.Add(this.lblOut);
            this.pRight.Controls.Add(this.lblState);
            this.pRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pRight.Location = new System.Drawing.Point(900, 106);
            this.pRight.Name = "pRight";
            this.pRight.Size = new System.Drawing.Size(200, 592);
            this.pRight.TabIndex = 5;
            this.pRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pRight_Paint);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 12);
            this.label3.Text = "IR sensors";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 12);
            this.label5.Text = "1 - 4";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(114, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 12);
            this.label8.Text = "5 - 8";
            // 
            // pic1
            // 
            this.pic1.Image = this.pGray;
            this.pic1.Location = new System.Drawing.Point(24, 56);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(48, 48);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic1.TabIndex = 0;
            this.pic1.TabStop = false;
            // 
            // pic2
            // 
            this.pic2.Image = this.pGray;
            this.pic2.Location = new System.Drawing.Point(24, 112);
            this.pic2.Name = "pic2";
            this.pic2.Size = new System.Drawing.Size(48, 48);
            this.pic2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic2.TabIndex = 0;
            this.pic2.TabStop = false;
            // 
            // pic3
            // 
            this.pic3.Image = this.pGray;
            this.pic3.Location = new System.Drawing.Point(24, 168);
            this.pic3.Name = "pic3";
            this.pic3.Size = new System.Drawing.Size(48, 48);
            this.pic3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic3.TabIndex = 0;
            this.pic3.TabStop = false;
            // 
            // pic4
            // 
            this.pic4.Image = this.pGray;
            this.pic4.Location = new System.Drawing.Point(24, 224);
            this.pic4.Name = "pic4";
            this.pic4.Size = new System.Drawing.Size(48, 48);
            this.pic4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic4.TabIndex = 0;
            this.pic4.TabStop = false;
            // 
            // pic5
            // 
            this.pic5.Image = this.pGray;
            this.pic5.Location = new System.Drawing.Point(114, 56);
            this.pic5.Name = "pic5";
            this.pic5.Size = new System.Drawing.Size(48, 48);
            this.pic5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic5.TabIndex = 0;
            this.pic5.TabStop = false;
            // 
            // pic6
            // 
            this.pic6.Image = this.pGray;
            this.pic6.Location = new System.Drawing.Point(114, 112);
            this.pic6.Name = "pic6";
            this.pic6.Size = new System.Drawing.Size(48, 48);
            this.pic6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic6.TabIndex = 0;
            this.pic6.TabStop = false;
            // 
            // pic7
            // 
            this.pic7.Image = this.pGray;
            this.pic7.Location = new System.Drawing.Point(114, 168);
            this.pic7.Name = "pic7";
            this.pic7.Size = new System.Drawing.Size(48, 48);
            this.pic7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic7.TabIndex = 0;
            this.pic7.TabStop = false;
            // 
            // pic8
            // 
            this.pic8.Image = this.pGray;
            this.pic8.Location = new System.Drawing.Point(114, 224);
            this.pic8.Name = "pic8";
            this.pic8.Size = new System.Drawing.Size(48, 48);
            this.pic8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic8.TabIndex = 0;
            this.pic8.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 290);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 12);
            this.label4.Text = "People count";
            // 
            // lblInter
            // 
            this.lblInter.AutoSize = true;
            this.lblInter.Location = new System.Drawing.Point(12, 314);
            this.lblInter.Name = "lblInter";
            this.lblInter.Size = new System.Drawing.Size(42, 12);
            this.lblInter.Text = "Inside:";
            // 
            // lblIn
            // 
            this.lblIn.AutoSize = true;
            this.lblIn.Location = new System.Drawing.Point(12, 338);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(24, 12);
            this.lblIn.Text = "In:";
            // 
            // lblOut
            // 
            this.lblOut.AutoSize = true;
            this.lblOut.Location = new System.Drawing.Point(12, 362);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(30, 12);
            this.lblOut.Text = "Out:";
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 386);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(42, 12);
            this.lblState.Text = "State:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtScanTime);
            this.panel1.Controls.Add(this.txtSuspTime);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 662);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 36);
            this.panel1.TabIndex = 4;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 12);
            this.label10.Text = "Timed scan";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(170, 12);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(84, 12);
            this.label7.Text = "Scan time(ms):";
            // 
            // txtScanTime
            // 
            this.txtScanTime.Location = new System.Drawing.Point(300, 8);
            this.txtScanTime.Name = "txtScanTime";
            this.txtScanTime.Size = new System.Drawing.Size(60, 21);
            this.txtScanTime.TabIndex = 0;
            this.txtScanTime.Text = "2000";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(390, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 12);
            this.label9.Text = "Pause time(ms):";
            // 
            // txtSuspTime
            // 
            this.txtSuspTime.Location = new System.Drawing.Point(520, 8);
            this.txtSuspTime.Name = "txtSuspTime";
            this.txtSuspTime.Size = new System.Drawing.Size(60, 21);
            this.txtSuspTime.TabIndex = 1;
            this.txtSuspTime.Text = "500";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(610, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 25);
            this.button1.TabIndex = 2;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // pReader2
            // 
            this.pReader2.Controls.Add(this.lblReader2);
            this.pReader2.Controls.Add(this.ckbAnt21);
            this.pReader2.Controls.Add(this.ckbAnt22);
            this.pReader2.Controls.Add(this.ckbAnt23);
            this.pReader2.Controls.Add(this.ckbAnt24);
            this.pReader2.Controls.Add(this.ckbAnt25);
            this.pReader2.Controls.Add(this.ckbAnt26);
            this.pReader2.Controls.Add(this.ckbAnt27);
            this.pReader2.Controls.Add(this.ckbAnt28);
            this.pReader2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pReader2.Location = new System.Drawing.Point(0, 632);
            this.pReader2.Name = "pReader2";
            this.pReader2.Size = new System.Drawing.Size(900, 30);
            this.pReader2.TabIndex = 3;
            // 
            // lblReader2
            // 
            this.lblReader2.AutoSize = true;
            this.lblReader2.Location = new System.Drawing.Point(12, 9);
            this.lblReader2.Name = "lblReader2";
            this.lblReader2.Size = new System.Drawing.Size(54, 12);
            this.lblReader2.Text = "Reader2:";
            // 
            // ckbAnt21
            // 
            this.ckbAnt21.AutoSize = true;
            this.ckbAnt21.Enabled = false;
            this.ckbAnt21.Location = new System.Drawing.Point(90, 7);
            this.ckbAnt21.Name = "ckbAnt21";
            this.ckbAnt21.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt21.TabIndex = 0;
            this.ckbAnt21.Text = "ANT1";
            this.ckbAnt21.UseVisualStyleBackColor = true;
            this.ckbAnt21.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt22
            // 
            this.ckbAnt22.AutoSize = true;
            this.ckbAnt22.Enabled = false;
            this.ckbAnt22.Location = new System.Drawing.Point(160, 7);
            this.ckbAnt22.Name = "ckbAnt22";
            this.ckbAnt22.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt22.TabIndex = 1;
            this.ckbAnt22.Text = "ANT2";
            this.ckbAnt22.UseVisualStyleBackColor = true;
            this.ckbAnt22.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt23
            // 
            this.ckbAnt23.AutoSize = true;
            this.ckbAnt23.Enabled = false;
            this.ckbAnt23.Location = new System.Drawing.Point(230, 7);
            this.ckbAnt23.Name = "ckbAnt23";
            this.ckbAnt23.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt23.TabIndex = 2;
            this.ckbAnt23.Text = "ANT3";
            this.ckbAnt23.UseVisualStyleBackColor = true;
            this.ckbAnt23.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt24
            // 
            this.ckbAnt24.AutoSize = true;
            this.ckbAnt24.Enabled = false;
            this.ckbAnt24.Location = new System.Drawing.Point(300, 7);
            this.ckbAnt24.Name = "ckbAnt24";
            this.ckbAnt24.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt24.TabIndex = 3;
            this.ckbAnt24.Text = "ANT4";
            this.ckbAnt24.UseVisualStyleBackColor = true;
            this.ckbAnt24.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt25
            // 
            this.ckbAnt25.AutoSize = true;
            this.ckbAnt25.Enabled = false;
            this.ckbAnt25.Location = new System.Drawing.Point(370, 7);
            this.ckbAnt25.Name = "ckbAnt25";
            this.ckbAnt25.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt25.TabIndex = 4;
            this.ckbAnt25.Text = "ANT5";
            this.ckbAnt25.UseVisualStyleBackColor = true;
            this.ckbAnt25.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt26
            // 
            this.ckbAnt26.AutoSize = true;
            this.ckbAnt26.Enabled = false;
            this.ckbAnt26.Location = new System.Drawing.Point(440, 7);
            this.ckbAnt26.Name = "ckbAnt26";
            this.ckbAnt26.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt26.TabIndex = 5;
            this.ckbAnt26.Text = "ANT6";
            this.ckbAnt26.UseVisualStyleBackColor = true;
            this.ckbAnt26.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt27
            // 
            this.ckbAnt27.AutoSize = true;
            this.ckbAnt27.Enabled = false;
            this.ckbAnt27.Location = new System.Drawing.Point(510, 7);
            this.ckbAnt27.Name = "ckbAnt27";
            this.ckbAnt27.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt27.TabIndex = 6;
            this.ckbAnt27.Text = "ANT7";
            this.ckbAnt27.UseVisualStyleBackColor = true;
            this.ckbAnt27.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // ckbAnt28
            // 
            this.ckbAnt28.AutoSize = true;
            this.ckbAnt28.Enabled = false;
            this.ckbAnt28.Location = new System.Drawing.Point(580, 7);
            this.ckbAnt28.Name = "ckbAnt28";
            this.ckbAnt28.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt28.TabIndex = 7;
            this.ckbAnt28.Text = "ANT8";
            this.ckbAnt28.UseVisualStyleBackColor = true;
            this.ckbAnt28.Click += new System.EventHandler(this.ckbReader2Ant_Click);
            // 
            // pReader1
            // 
            this.pReader1.Controls.Add(this.lblReader1);
            this.pReader1.Controls.Add(this.ckbAnt11);
            this.pReader1.Controls.Add(this.ckbAnt12);
            this.pReader1.Controls.Add(this.ckbAnt13);
            this.pReader1.Controls.Add(this.ckbAnt14);
            this.pReader1.Controls.Add(this.ckbAnt15);
            this.pReader1.Controls.Add(this.ckbAnt16);
            this.pReader1.Controls.Add(this.ckbAnt17);
            this.pReader1.Controls.Add(this.ckbAnt18);
            this.pReader1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pReader1.Location = new System.Drawing.Point(0, 602);
            this.pReader1.Name = "pReader1";
            this.pReader1.Size = new System.Drawing.Size(900, 30);
            this.pReader1.TabIndex = 2;
            // 
            // lblReader1
            // 
            this.lblReader1.AutoSize = true;
            this.lblReader1.Location = new System.Drawing.Point(12, 9);
            this.lblReader1.Name = "lblReader1";
            this.lblReader1.Size = new System.Drawing.Size(54, 12);
            this.lblReader1.Text = "Reader1:";
            // 
            // ckbAnt11
            // 
            this.ckbAnt11.AutoSize = true;
            this.ckbAnt11.Enabled = false;
            this.ckbAnt11.Location = new System.Drawing.Point(90, 7);
            this.ckbAnt11.Name = "ckbAnt11";
            this.ckbAnt11.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt11.TabIndex = 0;
            this.ckbAnt11.Text = "ANT1";
            this.ckbAnt11.UseVisualStyleBackColor = true;
            this.ckbAnt11.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt12
            // 
            this.ckbAnt12.AutoSize = true;
            this.ckbAnt12.Enabled = false;
            this.ckbAnt12.Location = new System.Drawing.Point(160, 7);
            this.ckbAnt12.Name = "ckbAnt12";
            this.ckbAnt12.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt12.TabIndex = 1;
            this.ckbAnt12.Text = "ANT2";
            this.ckbAnt12.UseVisualStyleBackColor = true;
            this.ckbAnt12.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt13
            // 
            this.ckbAnt13.AutoSize = true;
            this.ckbAnt13.Enabled = false;
            this.ckbAnt13.Location = new System.Drawing.Point(230, 7);
            this.ckbAnt13.Name = "ckbAnt13";
            this.ckbAnt13.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt13.TabIndex = 2;
            this.ckbAnt13.Text = "ANT3";
            this.ckbAnt13.UseVisualStyleBackColor = true;
            this.ckbAnt13.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt14
            // 
            this.ckbAnt14.AutoSize = true;
            this.ckbAnt14.Enabled = false;
            this.ckbAnt14.Location = new System.Drawing.Point(300, 7);
            this.ckbAnt14.Name = "ckbAnt14";
            this.ckbAnt14.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt14.TabIndex = 3;
            this.ckbAnt14.Text = "ANT4";
            this.ckbAnt14.UseVisualStyleBackColor = true;
            this.ckbAnt14.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt15
            // 
            this.ckbAnt15.AutoSize = true;
            this.ckbAnt15.Enabled = false;
            this.ckbAnt15.Location = new System.Drawing.Point(370, 7);
            this.ckbAnt15.Name = "ckbAnt15";
            this.ckbAnt15.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt15.TabIndex = 4;
            this.ckbAnt15.Text = "ANT5";
            this.ckbAnt15.UseVisualStyleBackColor = true;
            this.ckbAnt15.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt16
            // 
            this.ckbAnt16.AutoSize = true;
            this.ckbAnt16.Enabled = false;
            this.ckbAnt16.Location = new System.Drawing.Point(440, 7);
            this.ckbAnt16.Name = "ckbAnt16";
            this.ckbAnt16.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt16.TabIndex = 5;
            this.ckbAnt16.Text = "ANT6";
            this.ckbAnt16.UseVisualStyleBackColor = true;
            this.ckbAnt16.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt17
            // 
            this.ckbAnt17.AutoSize = true;
            this.ckbAnt17.Enabled = false;
            this.ckbAnt17.Location = new System.Drawing.Point(510, 7);
            this.ckbAnt17.Name = "ckbAnt17";
            this.ckbAnt17.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt17.TabIndex = 6;
            this.ckbAnt17.Text = "ANT7";
            this.ckbAnt17.UseVisualStyleBackColor = true;
            this.ckbAnt17.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // ckbAnt18
            // 
            this.ckbAnt18.AutoSize = true;
            this.ckbAnt18.Enabled = false;
            this.ckbAnt18.Location = new System.Drawing.Point(580, 7);
            this.ckbAnt18.Name = "ckbAnt18";
            this.ckbAnt18.Size = new System.Drawing.Size(48, 16);
            this.ckbAnt18.TabIndex = 7;
            this.ckbAnt18.Text = "ANT8";
            this.ckbAnt18.UseVisualStyleBackColor = true;
            this.ckbAnt18.Click += new System.EventHandler(this.ckbReader1Ant_Click);
            // 
            // pTagAccess
            // 
            this.pTagAccess.Controls.Add(this.groupBox6);
            this.pTagAccess.Controls.Add(this.gbWriteEPC);
            this.pTagAccess.Controls.Add(this.gbReadUserData);
            this.pTagAccess.Controls.Add(this.gbWriteUserData);
            this.pTagAccess.Controls.Add(this.gbLockTag);
            this.pTagAccess.Controls.Add(this.gbChangePwd);
            this.pTagAccess.Controls.Add(this.gbKillTag);
            this.pTagAccess.AutoScroll = true;
            this.pTagAccess.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pTagAccess.Location = new System.Drawing.Point(0, 432);
            this.pTagAccess.Name = "pTagAccess";
            this.pTagAccess.Size = new System.Drawing.Size(900, 170);
            this.pTagAccess.TabIndex = 1;
            this.pTagAccess.Visible = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.txtPwd);
            this.groupBox6.Controls.Add(this.ckbWriteEpc);
            this.groupBox6.Controls.Add(this.ckbReadUserData);
            this.groupBox6.Controls.Add(this.ckbWriteUserData);
            this.groupBox6.Controls.Add(this.ckbLockTag);
            this.groupBox6.Controls.Add(this.ckbChangePwd);
            this.groupBox6.Controls.Add(this.ckbKillTag);
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(250, 150);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Tag Access";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 12);
            this.label2.Text = "Access password:";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(130, 20);
            this.txtPwd.MaxLength = 8;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(110, 21);
            this.txtPwd.TabIndex = 0;
            this.txtPwd.Text = "00000000";
            // 
            // ckbWriteEpc
            // 
            this.ckbWriteEpc.AutoSize = true;
            this.ckbWriteEpc.Checked = true;
            this.ckbWriteEpc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbWriteEpc.Location = new System.Drawing.Point(10, 54);
            this.ckbWriteEpc.Name = "ckbWriteEpc";
            this.ckbWriteEpc.Size = new System.Drawing.Size(110, 16);
            this.ckbWriteEpc.TabIndex = 1;
            this.ckbWriteEpc.Text = "Write EPC";
            this.ckbWriteEpc.UseVisualStyleBackColor = true;
            this.ckbWriteEpc.CheckedChanged += new System.EventHandler(this.ckbWriteEpc_CheckedChanged);
            // 
            // ckbReadUserData
            // 
            this.ckbReadUserData.AutoSize = true;
            this.ckbReadUserData.Location = new System.Drawing.Point(130, 54);
            this.ckbReadUserData.Name = "ckbReadUserData";
            this.ckbReadUserData.Size = new System.Drawing.Size(110, 16);
            this.ckbReadUserData.TabIndex = 2;
            this.ckbReadUserData.Text = "Read User Data";
            this.ckbReadUserData.UseVisualStyleBackColor = true;
            this.ckbReadUserData.CheckedChanged += new System.EventHandler(this.ckbReadUserData_CheckedChanged);
            // 
            // ckbWriteUserData
            // 
            this.ckbWriteUserData.AutoSize = true;
            this.ckbWriteUserData.Checked = true;
            this.ckbWriteUserData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbWriteUserData.Location = new System.Drawing.Point(10, 82);
            this.ckbWriteUserData.Name = "ckbWriteUserData";
            this.ckbWriteUserData.Size = new System.Drawing.Size(110, 16);
            this.ckbWriteUserData.TabIndex = 3;
            this.ckbWriteUserData.Text = "Write User Data";
            this.ckbWriteUserData.UseVisualStyleBackColor = true;
            this.ckbWriteUserData.CheckedChanged += new System.EventHandler(this.ckbWriteUserData_CheckedChanged);
            // 
            // ckbLockTag
            // 
            this.ckbLockTag.AutoSize = true;
            this.ckbLockTag.Location = new System.Drawing.Point(130, 82);
            this.ckbLockTag.Name = "ckbLockTag";
            this.ckbLockTag.Size = new System.Drawing.Size(110, 16);
            this.ckbLockTag.TabIndex = 4;
            this.ckbLockTag.Text = "Lock Tag";
            this.ckbLockTag.UseVisualStyleBackColor = true;
            this.ckbLockTag.CheckedChanged += new System.EventHandler(this.ckbLockTag_CheckedChanged);
            // 
            // ckbChangePwd
            // 
            this.ckbChangePwd.AutoSize = true;
            this.ckbChangePwd.Location = new System.Drawing.Point(10, 110);
            this.ckbChangePwd.Name = "ckbChangePwd";
            this.ckbChangePwd.Size = new System.Drawing.Size(110, 16);
            this.ckbChangePwd.TabIndex = 5;
            this.ckbChangePwd.Text = "Change Password";
            this.ckbChangePwd.UseVisualStyleBackColor = true;
            this.ckbChangePwd.CheckedChanged += new System.EventHandler(this.ckbChangePwd_CheckedChanged);
            // 
            // ckbKillTag
            // 
            this.ckbKillTag.AutoSize = true;
            this.ckbKillTag.Location = new System.Drawing.Point(130, 110);
            this.ckbKillTag.Name = "ckbKillTag";
            this.ckbKillTag.Size = new System.Drawing.Size(110, 16);
            this.ckbKillTag.TabIndex = 6;
            this.ckbKillTag.Text = "Kill Tag";
            this.ckbKillTag.UseVisualStyleBackColor = true;
            this.ckbKillTag.CheckedChanged += new System.EventHandler(this.ckbKillTag_CheckedChanged);
            // 
            // gbWriteEPC
            // 
            this.gbWriteEPC.Controls.Add(this.txtWriteEpcData);
            this.gbWriteEPC.Controls.Add(this.btnWriteEpc);
            this.gbWriteEPC.Location = new System.Drawing.Point(259, 3);
            this.gbWriteEPC.Name = "gbWriteEPC";
            this.gbWriteEPC.Size = new System.Drawing.Size(250, 150);
            this.gbWriteEPC.TabIndex = 1;
            this.gbWriteEPC.TabStop = false;
            this.gbWriteEPC.Text = "Write EPC";
            // 
            // gbReadUserData
            // 
            this.gbReadUserData.Controls.Add(this.label13);
            this.gbReadUserData.Controls.Add(this.numReadUserPtr);
            this.gbReadUserData.Controls.Add(this.label14);
            this.gbReadUserData.Controls.Add(this.numReadUserLen);
            this.gbReadUserData.Controls.Add(this.txtReaduser);
            this.gbReadUserData.Controls.Add(this.btnReadUser);
            this.gbReadUserData.Location = new System.Drawing.Point(515, 3);
            this.gbReadUserData.Name = "gbReadUserData";
            this.gbReadUserData.Size = new System.Drawing.Size(250, 150);
            this.gbReadUserData.TabIndex = 2;
            this.gbReadUserData.TabStop = false;
            this.gbReadUserData.Text = "Read User Data";
            this.gbReadUserData.Visible = false;
            // 
            // gbWriteUserData
            // 
            this.gbWriteUserData.Controls.Add(this.label15);
            this.gbWriteUserData.Controls.Add(this.numWriteUserPtr);
            this.gbWriteUserData.Controls.Add(this.txtWriteUser);
            this.gbWriteUserData.Controls.Add(this.btnWriteUser);
            this.gbWriteUserData.Location = new System.Drawing.Point(771, 3);
            this.gbWriteUserData.Name = "gbWriteUserData";
            this.gbWriteUserData.Size = new System.Drawing.Size(250, 150);
            this.gbWriteUserData.TabIndex = 3;
            this.gbWriteUserData.TabStop = false;
            this.gbWriteUserData.Text = "Write User Data";
            // 
            // gbLockTag
            // 
            this.gbLockTag.Controls.Add(this.label6);
            this.gbLockTag.Controls.Add(this.cbLockMemory);
            this.gbLockTag.Controls.Add(this.label11);
            this.gbLockTag.Controls.Add(this.cbLockType);
            this.gbLockTag.Controls.Add(this.btnLock);
            this.gbLockTag.Location = new System.Drawing.Point(1027, 3);
            this.gbLockTag.Name = "gbLockTag";
            this.gbLockTag.Size = new System.Drawing.Size(250, 150);
            this.gbLockTag.TabIndex = 4;
            this.gbLockTag.TabStop = false;
            this.gbLockTag.Text = "Lock Tag";
            this.gbLockTag.Visible = false;
            // 
            // gbChangePwd
            // 
            this.gbChangePwd.Controls.Add(this.label16);
            this.gbChangePwd.Controls.Add(this.txtAccessPwd);
            this.gbChangePwd.Controls.Add(this.label12);
            this.gbChangePwd.Controls.Add(this.txtKillPwd_Change);
            this.gbChangePwd.Controls.Add(this.btnChangePwd);
            this.gbChangePwd.Location = new System.Drawing.Point(1283, 3);
            this.gbChangePwd.Name = "gbChangePwd";
            this.gbChangePwd.Size = new System.Drawing.Size(250, 150);
            this.gbChangePwd.TabIndex = 5;
            this.gbChangePwd.TabStop = false;
            this.gbChangePwd.Text = "Change Password";
            this.gbChangePwd.Visible = false;
            // 
            // gbKillTag
            // 
            this.gbKillTag.Controls.Add(this.label17);
            this.gbKillTag.Controls.Add(this.txtKillPwd);
            this.gbKillTag.Controls.Add(this.btnKillTag);
            this.gbKillTag.Location = new System.Drawing.Point(1539, 3);
            this.gbKillTag.Name = "gbKillTag";
            this.gbKillTag.Size = new System.Drawing.Size(250, 150);
            this.gbKillTag.TabIndex = 6;
            this.gbKillTag.TabStop = false;
            this.gbKillTag.Text = "Kill Tag";
            this.gbKillTag.Visible = false;
            // 
            // txtWriteEpcData
            // 
            this.txtWriteEpcData.Location = new System.Drawing.Point(10, 24);
            this.txtWriteEpcData.Name = "txtWriteEpcData";
            this.txtWriteEpcData.Size = new System.Drawing.Size(230, 21);
            this.txtWriteEpcData.TabIndex = 0;
            // 
            // btnWriteEpc
            // 
            this.btnWriteEpc.Location = new System.Drawing.Point(165, 56);
            this.btnWriteEpc.Name = "btnWriteEpc";
            this.btnWriteEpc.Size = new System.Drawing.Size(75, 25);
            this.btnWriteEpc.TabIndex = 1;
            this.btnWriteEpc.Text = "Write";
            this.btnWriteEpc.UseVisualStyleBackColor = true;
            this.btnWriteEpc.Click += new System.EventHandler(this.btnWriteEpc_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 26);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(78, 12);
            this.label13.Text = "Start (word):";
            // 
            // numReadUserPtr
            // 
            this.numReadUserPtr.Location = new System.Drawing.Point(120, 22);
            this.numReadUserPtr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numReadUserPtr.Name = "numReadUserPtr";
            this.numReadUserPtr.Size = new System.Drawing.Size(60, 21);
            this.numReadUserPtr.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 12);
            this.label14.Text = "Length (word):";
            // 
            // numReadUserLen
            // 
            this.numReadUserLen.Location = new System.Drawing.Point(120, 50);
            this.numReadUserLen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numReadUserLen.Name = "numReadUserLen";
            this.numReadUserLen.Size = new System.Drawing.Size(60, 21);
            this.numReadUserLen.TabIndex = 1;
            this.numReadUserLen.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // txtReaduser
            // 
            this.txtReaduser.Location = new System.Drawing.Point(10, 80);
            this.txtReaduser.Name = "txtReaduser";
            this.txtReaduser.Size = new System.Drawing.Size(230, 21);
            this.txtReaduser.TabIndex = 2;
            // 
            // btnReadUser
            // 
            this.btnReadUser.Location = new System.Drawing.Point(165, 110);
            this.btnReadUser.Name = "btnReadUser";
            this.btnReadUser.Size = new System.Drawing.Size(75, 25);
            this.btnReadUser.TabIndex = 3;
            this.btnReadUser.Text = "Read";
            this.btnReadUser.UseVisualStyleBackColor = true;
            this.btnReadUser.Click += new System.EventHandler(this.btnReadUser_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 12);
            this.label15.Text = "Start (word):";
            // 
            // numWriteUserPtr
            // 
            this.numWriteUserPtr.Location = new System.Drawing.Point(120, 22);
            this.numWriteUserPtr.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numWriteUserPtr.Name = "numWriteUserPtr";
            this.numWriteUserPtr.Size = new System.Drawing.Size(60, 21);
            this.numWriteUserPtr.TabIndex = 0;
            // 
            // txtWriteUser
            // 
            this.txtWriteUser.Location = new System.Drawing.Point(10, 52);
            this.txtWriteUser.Name = "txtWriteUser";
            this.txtWriteUser.Size = new System.Drawing.Size(230, 21);
            this.txtWriteUser.TabIndex = 1;
            // 
            // btnWriteUser
            // 
            this.btnWriteUser.Location = new System.Drawing.Point(165, 84);
            this.btnWriteUser.Name = "btnWriteUser";
            this.btnWriteUser.Size = new System.Drawing.Size(75, 25);
            this.btnWriteUser.TabIndex = 2;
            this.btnWriteUser.Text = "Write";
            this.btnWriteUser.UseVisualStyleBackColor = true;
            this.btnWriteUser.Click += new System.EventHandler(this.btnWriteUser_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 12);
            this.label6.Text = "Memory:";
            // 
            // cbLockMemory
            // 
            this.cbLockMemory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLockMemory.FormattingEnabled = true;
            this.cbLockMemory.Items.AddRange(new object[] {
            "Kill Password",
            "Access Password",
            "EPC",
            "TID",
            "User"});
            this.cbLockMemory.Location = new System.Drawing.Point(100, 22);
            this.cbLockMemory.Name = "cbLockMemory";
            this.cbLockMemory.Size = new System.Drawing.Size(140, 20);
            this.cbLockMemory.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 12);
            this.label11.Text = "Lock type:";
            // 
            // cbLockType
            // 
            this.cbLockType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLockType.FormattingEnabled = true;
            this.cbLockType.Items.AddRange(new object[] {
            "Unlock",
            "Lock",
            "Permanent Unlock",
            "Permanent Lock"});
            this.cbLockType.Location = new System.Drawing.Point(100, 52);
            this.cbLockType.Name = "cbLockType";
            this.cbLockType.Size = new System.Drawing.Size(140, 20);
            this.cbLockType.TabIndex = 1;
            // 
            // btnLock
            // 
            this.btnLock.Location = new System.Drawing.Point(165, 84);
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(75, 25);
            this.btnLock.TabIndex = 2;
            this.btnLock.Text = "Lock";
            this.btnLock.UseVisualStyleBackColor = true;
            this.btnLock.Click += new System.EventHandler(this.btnLock_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(72, 12);
            this.label16.Text = "Access pwd:";
            // 
            // txtAccessPwd
            // 
            this.txtAccessPwd.Location = new System.Drawing.Point(100, 22);
            this.txtAccessPwd.MaxLength = 8;
            this.txtAccessPwd.Name = "txtAccessPwd";
            this.txtAccessPwd.Size = new System.Drawing.Size(140, 21);
            this.txtAccessPwd.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 12);
            this.label12.Text = "Kill pwd:";
            // 
            // txtKillPwd_Change
            // 
            this.txtKillPwd_Change.Location = new System.Drawing.Point(100, 52);
            this.txtKillPwd_Change.MaxLength = 8;
            this.txtKillPwd_Change.Name = "txtKillPwd_Change";
            this.txtKillPwd_Change.Size = new System.Drawing.Size(140, 21);
            this.txtKillPwd_Change.TabIndex = 1;
            // 
            // btnChangePwd
            // 
            this.btnChangePwd.Location = new System.Drawing.Point(165, 84);
            this.btnChangePwd.Name = "btnChangePwd";
            this.btnChangePwd.Size = new System.Drawing.Size(75, 25);
            this.btnChangePwd.TabIndex = 2;
            this.btnChangePwd.Text = "Change";
            this.btnChangePwd.UseVisualStyleBackColor = true;
            this.btnChangePwd.Click += new System.EventHandler(this.btnChangePwd_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 12);
            this.label17.Text = "Kill pwd:";
            // 
            // txtKillPwd
            // 
            this.txtKillPwd.Location = new System.Drawing.Point(100, 22);
            this.txtKillPwd.MaxLength = 8;
            this.txtKillPwd.Name = "txtKillPwd";
            this.txtKillPwd.Size = new System.Drawing.Size(140, 21);
            this.txtKillPwd.TabIndex = 0;
            // 
            // btnKillTag
            // 
            this.btnKillTag.Location = new System.Drawing.Point(165, 54);
            this.btnKillTag.Name = "btnKillTag";
            this.btnKillTag.Size = new System.Drawing.Size(75, 25);
            this.btnKillTag.TabIndex = 1;
            this.btnKillTag.Text = "Kill";
            this.btnKillTag.UseVisualStyleBackColor = true;
            this.btnKillTag.Click += new System.EventHandler(this.btnKillTag_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EPC,
            this.TID,
            this.UserData,
            this.ReadCount,
            this.RSSI,
            this.ANT11,
            this.ANT12,
            this.ANT13,
            this.ANT14,
            this.ANT15,
            this.ANT16,
            this.ANT17,
            this.ANT18,
            this.ANT21,
            this.ANT22,
            this.ANT23,
            this.ANT24,
            this.ANT25,
            this.ANT26,
            this.ANT27,
            this.ANT28,
            this.Time,
            this.Reader});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 106);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidth = 60;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(900, 326);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellLeave);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_RowValidating);
            this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
            // 
            // EPC
            // 
            this.EPC.DataPropertyName = "EPC";
            this.EPC.HeaderText = "EPC";
            this.EPC.Name = "EPC";
            this.EPC.ReadOnly = true;
            this.EPC.Width = 240;
            // 
            // TID
            // 
            this.TID.DataPropertyName = "TID";
            this.TID.HeaderText = "TID";
            this.TID.Name = "TID";
            this.TID.ReadOnly = true;
            this.TID.Width = 200;
            // 
            // UserData
            // 
            this.UserData.DataPropertyName = "UserData";
            this.UserData.HeaderText = "User Data";
            this.UserData.Name = "UserData";
            this.UserData.ReadOnly = true;
            this.UserData.Width = 160;
            // 
            // ReadCount
            // 
            this.ReadCount.DataPropertyName = "TotalCount";
            this.ReadCount.HeaderText = "Count";
            this.ReadCount.Name = "ReadCount";
            this.ReadCount.ReadOnly = true;
            this.ReadCount.Width = 60;
            // 
            // RSSI
            // 
            this.RSSI.DataPropertyName = "RSSI";
            this.RSSI.HeaderText = "RSSI";
            this.RSSI.Name = "RSSI";
            this.RSSI.ReadOnly = true;
            this.RSSI.Width = 60;
            // 
            // ANT11
            // 
            this.ANT11.DataPropertyName = "ANT11";
            this.ANT11.HeaderText = "ANT11";
            this.ANT11.Name = "ANT11";
            this.ANT11.ReadOnly = true;
            this.ANT11.Visible = false;
            this.ANT11.Width = 50;
            // 
            // ANT12
            // 
            this.ANT12.DataPropertyName = "ANT12";
            this.ANT12.HeaderText = "ANT12";
            this.ANT12.Name = "ANT12";
            this.ANT12.ReadOnly = true;
            this.ANT12.Visible = false;
            this.ANT12.Width = 50;
            // 
            // ANT13
            // 
            this.ANT13.DataPropertyName = "ANT13";
            this.ANT13.HeaderText = "ANT13";
            this.ANT13.Name = "ANT13";
            this.ANT13.ReadOnly = true;
            this.ANT13.Visible = false;
            this.ANT13.Width = 50;
            // 
            // ANT14
            // 
            this.ANT14.DataPropertyName = "ANT14";
            this.ANT14.HeaderText = "ANT14";
            this.ANT14.Name = "ANT14";
            this.ANT14.ReadOnly = true;
            this.ANT14.Visible = false;
            this.ANT14.Width = 50;
            // 
            // ANT15
            // 
            this.ANT15.DataPropertyName = "ANT15";
            this.ANT15.HeaderText = "ANT15";
            this.ANT15.Name = "ANT15";
            this.ANT15.ReadOnly = true;
            this.ANT15.Visible = false;
            this.ANT15.Width = 50;
            // 
            // ANT16
            // 
            this.ANT16.DataPropertyName = "ANT16";
            this.ANT16.HeaderText = "ANT16";
            this.ANT16.Name = "ANT16";
            this.ANT16.ReadOnly = true;
            this.ANT16.Visible = false;
            this.ANT16.Width = 50;
            // 
            // ANT17
            // 
            this.ANT17.DataPropertyName = "ANT17";
            this.ANT17.HeaderText = "ANT17";
            this.ANT17.Name = "ANT17";
            this.ANT17.ReadOnly = true;
            this.ANT17.Visible = false;
            this.ANT17.Width = 50;
            // 
            // ANT18
            // 
            this.ANT18.DataPropertyName = "ANT18";
            this.ANT18.HeaderText = "ANT18";
            this.ANT18.Name = "ANT18";
            this.ANT18.ReadOnly = true;
            this.ANT18.Visible = false;
            this.ANT18.Width = 50;
            // 
            // ANT21
            // 
            this.ANT21.DataPropertyName = "ANT21";
            this.ANT21.HeaderText = "ANT21";
            this.ANT21.Name = "ANT21";
            this.ANT21.ReadOnly = true;
            this.ANT21.Visible = false;
            this.ANT21.Width = 50;
            // 
            // ANT22
            // 
            this.ANT22.DataPropertyName = "ANT22";
            this.ANT22.HeaderText = "ANT22";
            this.ANT22.Name = "ANT22";
            this.ANT22.ReadOnly = true;
            this.ANT22.Visible = false;
            this.ANT22.Width = 50;
            // 
            // ANT23
            // 
            this.ANT23.DataPropertyName = "ANT23";
            this.ANT23.HeaderText = "ANT23";
            this.ANT23.Name = "ANT23";
            this.ANT23.ReadOnly = true;
            this.ANT23.Visible = false;
            this.ANT23.Width = 50;
            // 
            // ANT24
            // 
            this.ANT24.DataPropertyName = "ANT24";
            this.ANT24.HeaderText = "ANT24";
            this.ANT24.Name = "ANT24";
            this.ANT24.ReadOnly = true;
            this.ANT24.Visible = false;
            this.ANT24.Width = 50;
            // 
            // ANT25
            // 
            this.ANT25.DataPropertyName = "ANT25";
            this.ANT25.HeaderText = "ANT25";
            this.ANT25.Name = "ANT25";
            this.ANT25.ReadOnly = true;
            this.ANT25.Visible = false;
            this.ANT25.Width = 50;
            // 
            // ANT26
            // 
            this.ANT26.DataPropertyName = "ANT26";
            this.ANT26.HeaderText = "ANT26";
            this.ANT26.Name = "ANT26";
            this.ANT26.ReadOnly = true;
            this.ANT26.Visible = false;
            this.ANT26.Width = 50;
            // 
            // ANT27
            // 
            this.ANT27.DataPropertyName = "ANT27";
            this.ANT27.HeaderText = "ANT27";
            this.ANT27.Name = "ANT27";
            this.ANT27.ReadOnly = true;
            this.ANT27.Visible = false;
            this.ANT27.Width = 50;
            // 
            // ANT28
            // 
            this.ANT28.DataPropertyName = "ANT28";
            this.ANT28.HeaderText = "ANT28";
            this.ANT28.Name = "ANT28";
            this.ANT28.ReadOnly = true;
            this.ANT28.Visible = false;
            this.ANT28.Width = 50;
            // 
            // Time
            // 
            this.Time.DataPropertyName = "Time";
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Width = 110;
            // 
            // Reader
            // 
            this.Reader.DataPropertyName = "Reader";
            this.Reader.HeaderText = "Reader";
            this.Reader.Name = "Reader";
            this.Reader.ReadOnly = true;
            this.Reader.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMI_EPC,
            this.TSMI_TID,
            this.TSMI_UserData,
            this.TSMI_ReadCount,
            this.TSMI_RSSI,
            this.TSMI_Antenna,
            this.TSMI_Time});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 158);
            // 
            // TSMI_EPC
            // 
            this.TSMI_EPC.Checked = true;
            this.TSMI_EPC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_EPC.CheckOnClick = true;
            this.TSMI_EPC.Name = "TSMI_EPC";
            this.TSMI_EPC.Size = new System.Drawing.Size(139, 22);
            this.TSMI_EPC.Text = "EPC";
            this.TSMI_EPC.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_TID
            // 
            this.TSMI_TID.Checked = true;
            this.TSMI_TID.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_TID.CheckOnClick = true;
            this.TSMI_TID.Name = "TSMI_TID";
            this.TSMI_TID.Size = new System.Drawing.Size(139, 22);
            this.TSMI_TID.Text = "TID";
            this.TSMI_TID.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_UserData
            // 
            this.TSMI_UserData.Checked = true;
            this.TSMI_UserData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_UserData.CheckOnClick = true;
            this.TSMI_UserData.Name = "TSMI_UserData";
            this.TSMI_UserData.Size = new System.Drawing.Size(139, 22);
            this.TSMI_UserData.Text = "User Data";
            this.TSMI_UserData.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_ReadCount
            // 
            this.TSMI_ReadCount.Checked = true;
            this.TSMI_ReadCount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_ReadCount.CheckOnClick = true;
            this.TSMI_ReadCount.Name = "TSMI_ReadCount";
            this.TSMI_ReadCount.Size = new System.Drawing.Size(139, 22);
            this.TSMI_ReadCount.Text = "Read Count";
            this.TSMI_ReadCount.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_RSSI
            // 
            this.TSMI_RSSI.Checked = true;
            this.TSMI_RSSI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_RSSI.CheckOnClick = true;
            this.TSMI_RSSI.Name = "TSMI_RSSI";
            this.TSMI_RSSI.Size = new System.Drawing.Size(139, 22);
            this.TSMI_RSSI.Text = "RSSI";
            this.TSMI_RSSI.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_Antenna
            // 
            this.TSMI_Antenna.CheckOnClick = true;
            this.TSMI_Antenna.Name = "TSMI_Antenna";
            this.TSMI_Antenna.Size = new System.Drawing.Size(139, 22);
            this.TSMI_Antenna.Text = "Antenna";
            this.TSMI_Antenna.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // TSMI_Time
            // 
            this.TSMI_Time.Checked = true;
            this.TSMI_Time.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TSMI_Time.CheckOnClick = true;
            this.TSMI_Time.Name = "TSMI_Time";
            this.TSMI_Time.Size = new System.Drawing.Size(139, 22);
            this.TSMI_Time.Text = "Time";
            this.TSMI_Time.CheckedChanged += new System.EventHandler(this.ToolStripMenuItem_CheckedChanged);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.pTagAccess);
            this.Controls.Add(this.pReader1);
            this.Controls.Add(this.pReader2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pRight);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pHead);
            this.Controls.Add(this.tsBtn);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PortalDemo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserPtr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadUserLen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWriteUserPtr)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.gbKillTag.ResumeLayout(false);
            this.gbKillTag.PerformLayout();
            this.gbChangePwd.ResumeLayout(false);
            this.gbChangePwd.PerformLayout();
            this.gbLockTag.ResumeLayout(false);
            this.gbLockTag.PerformLayout();
            this.gbWriteUserData.ResumeLayout(false);
            this.gbWriteUserData.PerformLayout();
            this.gbReadUserData.ResumeLayout(false);
            this.gbReadUserData.PerformLayout();
            this.gbWriteEPC.ResumeLayout(false);
            this.gbWriteEPC.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.pTagAccess.ResumeLayout(false);
            this.pReader1.ResumeLayout(false);
            this.pReader1.PerformLayout();
            this.pReader2.ResumeLayout(false);
            this.pReader2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pRight.ResumeLayout(false);
            this.pRight.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.pHead.ResumeLayout(false);
            this.pHead.PerformLayout();
            this.tsBtn.ResumeLayout(false);
            this.tsBtn.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Set by a left press on pHead and cleared on its release; while it is set, moving the
        /// mouse drags the window.
        /// </summary>
        private bool isMouseDown;
    }
}
