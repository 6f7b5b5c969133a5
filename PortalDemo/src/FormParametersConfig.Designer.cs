/*
 * The form's designer code: InitializeComponent, moved unchanged out of FormParametersConfig.CtrlUtilVariant.cs,
 * which stays out of the build.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PortalDemo
{
    partial class FormParametersConfig
    {
        private void InitializeComponent()
        {
            groupParamConfig = new GroupBox();
            tabCtrlParamConfig = new TabControl();
            tabPIR = new TabPage();
            groupIrIndLevel = new GroupBox();
            label46 = new Label();
            label47 = new Label();
            label48 = new Label();
            label49 = new Label();
            btnIrTriggerLevelQuery = new Button();
            btnIrTriggerLevelConfig = new Button();
            cbIrTrigger4 = new ComboBox();
            cbIrTrigger3 = new ComboBox();
            cbIrTrigger2 = new ComboBox();
            cbIrTrigger1 = new ComboBox();
            groupHeadCount = new GroupBox();
            cbHeadCountEnable = new ComboBox();
            label3 = new Label();
            btnHeadCountConfig = new Button();
            btnHeadCountQuery = new Button();
            groupBox2 = new GroupBox();
            btnPeopleConfig = new Button();
            btnPeopleQuery = new Button();
            ckbPeopleDisplay = new CheckBox();
            ckbPeopleOut = new CheckBox();
            cbPeopleDisplay = new ComboBox();
            ckbPeopleIn = new CheckBox();
            ckbPeopleInter = new CheckBox();
            numPeopleOut = new NumericUpDown();
            numPeopleIn = new NumericUpDown();
            numPeopleInter = new NumericUpDown();
            groupBox9 = new GroupBox();
            ckbDiretion4 = new CheckBox();
            btnIODirectionQuery = new Button();
            ckbDiretion3 = new CheckBox();
            btnIODirectionConfig = new Button();
            ckbDiretion2 = new CheckBox();
            cbDiretion4 = new ComboBox();
            ckbDiretion1 = new CheckBox();
            cbDiretion3 = new ComboBox();
            cbDiretion2 = new ComboBox();
            cbDiretion1 = new ComboBox();
            groupBox1 = new GroupBox();
            numIrTime = new NumericUpDown();
            label2 = new Label();
            btnIrConfig = new Button();
            label1 = new Label();
            btnIrQuery = new Button();
            groupBox12 = new GroupBox();
            cbIRAlarmDirect = new ComboBox();
            labelIrAlarmDir = new Label();
            cbIREnable = new ComboBox();
            label25 = new Label();
            btnIREnableSet = new Button();
            btnIRENableQuery = new Button();
            tabGPIO = new TabPage();
            groupBox4 = new GroupBox();
            groupBox5 = new GroupBox();
            ckbGPO8 = new CheckBox();
            ckbGPO7 = new CheckBox();
            ckbGPO6 = new CheckBox();
            ckbGPO5 = new CheckBox();
            cbGPO8 = new ComboBox();
            cbGPO7 = new ComboBox();
            cbGPO6 = new ComboBox();
            cbGPO5 = new ComboBox();
            ckbGPO4 = new CheckBox();
            ckbGPO3 = new CheckBox();
            ckbGPO2 = new CheckBox();
            ckbGPO1 = new CheckBox();
            btnGpoConfig = new Button();
            cbGPO4 = new ComboBox();
            cbGPO3 = new ComboBox();
            cbGPO2 = new ComboBox();
            cbGPO1 = new ComboBox();
            groupBox6 = new GroupBox();
            cbGPI8 = new ComboBox();
            cbGPI7 = new ComboBox();
            cbGPI6 = new ComboBox();
            cbGPI5 = new ComboBox();
            label26 = new Label();
            label27 = new Label();
            label28 = new Label();
            label30 = new Label();
            btnGpiQuery = new Button();
            cbGPI4 = new ComboBox();
            cbGPI3 = new ComboBox();
            cbGPI2 = new ComboBox();
            cbGPI1 = new ComboBox();
            label5 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            tabPEAS = new TabPage();
            groupBox7 = new GroupBox();
            ckbEas = new CheckBox();
            lstEas = new CheckedListBox();
            btnEasModify = new Button();
            labelEASMatchList = new Label();
            cbEasMode = new ComboBox();
            label15 = new Label();
            label14 = new Label();
            lblLen = new Label();
            label24 = new Label();
            numEasTime = new NumericUpDown();
            label21 = new Label();
            labelEASAlarmTime = new Label();
            btnBin = new Button();
            btnEasConfig = new Button();
            btnEasQuery = new Button();
            txtEasMask = new TextBox();
            txtEasData = new TextBox();
            label7 = new Label();
            label6 = new Label();
            tabPServer = new TabPage();
            groupHttp = new GroupBox();
            btnHttpServiceConfig = new Button();
            btnHttpServiceQuery = new Button();
            rbHttpModeClose = new RadioButton();
            rbHttpModeOpen = new RadioButton();
            txtHttpModeUrl = new TextBox();
            label39 = new Label();
            groupMqtt = new GroupBox();
            numMqttServicePort = new NumericUpDown();
            txtMqttServiceIP = new TextBox();
            label36 = new Label();
            label37 = new Label();
            txtMqttServicePwd = new TextBox();
            btnMqttServiceSet = new Button();
            btnMqttServiceQuery = new Button();
            rbMqttModeClose = new RadioButton();
            rbMqttModeOpen = new RadioButton();
            txtMqttServiceUser = new TextBox();
            labelPwd = new Label();
            labelUserName = new Label();
            groupBox8 = new GroupBox();
            btnClientNodeConfig = new Button();
            btnClientNodeQuery = new Button();
            rbClientModeClose = new RadioButton();
            rbClientModeEnable = new RadioButton();
            numClientModePort = new NumericUpDown();
            txtClientModeIP = new TextBox();
            labelPort = new Label();
            label12 = new Label();
            tabPReader = new TabPage();
            groupBox10 = new GroupBox();
            cmbAngleDirection = new ComboBox();
            labelRFDirMode = new Label();
            btnAngleDirectionConfig = new Button();
            btnAngleDirectionQurey = new Button();
            groupSystemMode = new GroupBox();
            cbUseDB = new ComboBox();
            labelDBMode = new Label();
            cbWorkMode = new ComboBox();
            labelWorkMode = new Label();
            cbSystemMode = new ComboBox();
            labelSysMode = new Label();
            btnSystemModeConfig = new Button();
            btnSystemModeQuery = new Button();
            groupInventoryMode = new GroupBox();
            btnInventoryModeConfig = new Button();
            numInventoryModeRepeat = new NumericUpDown();
            btnInventoryModeQuery = new Button();
            cbInventoryModeFlag = new ComboBox();
            cbInventoryModeSession = new ComboBox();
            cbReader = new ComboBox();
            cbInventoryMode = new ComboBox();
            labelScanModeRepeat = new Label();
            labelTarget = new Label();
            label16 = new Label();
            label18 = new Label();
            label17 = new Label();
            groupRFLink = new GroupBox();
            cmbRFLinkProfile = new ComboBox();
            label31 = new Label();
            btnSetRFLink = new Button();
            btnGetRFLink = new Button();
            groupPortNum = new GroupBox();
            btnConfigPortNum = new Button();
            cmbPortNum = new ComboBox();
            label59 = new Label();
            groupBaseBand = new GroupBox();
            cbReader2 = new ComboBox();
            label60 = new Label();
            cmbInventoryMode = new ComboBox();
            label53 = new Label();
            numRepeat = new NumericUpDown();
            btnEpcParamConfig = new Button();
            btnEpcParamQuery = new Button();
            cbEpcParamFlag = new ComboBox();
            cbEpcParamQ = new ComboBox();
            cbEpcParamSession = new ComboBox();
            labelRepeat = new Label();
            cbEpcParamSpeed = new ComboBox();
            label54 = new Label();
            label55 = new Label();
            label56 = new Label();
            label57 = new Label();
            tabPBase = new TabPage();
            groupBox20 = new GroupBox();
            cmbActionMode = new ComboBox();
            labelActionOutputMode = new Label();
            label44 = new Label();
            numActionDelay = new NumericUpDown();
            label45 = new Label();
            btnActionDelayConfig = new Button();
            btnActionDelayQuery = new Button();
            groupBox18 = new GroupBox();
            cmbFlashMode = new ComboBox();
            label40 = new Label();
            cmbStartLight = new ComboBox();
            labelLightStartMode = new Label();
            btnLightModeConfig = new Button();
            btnLightModeQuery = new Button();
            groupBox19 = new GroupBox();
            cmbCascadeMode = new ComboBox();
            label42 = new Label();
            btnCascadeConfig = new Button();
            btnCascadeQuery = new Button();
            groupBox15 = new GroupBox();
            comboBox1 = new ComboBox();
            btnBufModeConfig = new Button();
            btnBufModeQuery = new Button();
            rbBufModeOpen = new RadioButton();
            rbBufModeClose = new RadioButton();
            numBuffModeCount = new NumericUpDown();
            labelCacheClean = new Label();
            labelCacheCount = new Label();
            groupBox17 = new GroupBox();
            btnVolumeSet = new Button();
            btnVolumeQuery = new Button();
            txtVolume = new TextBox();
            label38 = new Label();
            groupSN = new GroupBox();
            btnSnConfig = new Button();
            btnSnQuery = new Button();
            txtSN = new TextBox();
            labelSN = new Label();
            groupBox14 = new GroupBox();
            btnDeviceidSet = new Button();
            btnDeviceidQuery = new Button();
            txtDevicdID = new TextBox();
            labelDeviceID = new Label();
            tabpPortTest = new TabPage();
            cbCarrier = new ComboBox();
            labelFreq = new Label();
            btnTestStart = new Button();
            groupbChannel2 = new GroupBox();
            cbAll2 = new CheckBox();
            labelReturnLoss2 = new Label();
            txtForwardPort21 = new TextBox();
            txtRLoss28 = new TextBox();
            label76 = new Label();
            txtRLoss27 = new TextBox();
            cbPort21 = new CheckBox();
            labelSWR2 = new Label();
            txtForwardPort22 = new TextBox();
            cbPort22 = new CheckBox();
            label79 = new Label();
            txtForwardPort23 = new TextBox();
            txtRLoss26 = new TextBox();
            cbPort23 = new CheckBox();
            label81 = new Label();
            txtRLoss25 = new TextBox();
            txtRLoss21 = new TextBox();
            label82 = new Label();
            txtForwardPort24 = new TextBox();
            label84 = new Label();
            cbPort24 = new CheckBox();
            cbPort28 = new CheckBox();
            label85 = new Label();
            txtForwardPort28 = new TextBox();
            txtRLoss22 = new TextBox();
            txtForwardPort27 = new TextBox();
            txtForwardPort25 = new TextBox();
            cbPort27 = new CheckBox();
            cbPort25 = new CheckBox();
            txtRLoss24 = new TextBox();
            label87 = new Label();
            label88 = new Label();
            txtRLoss23 = new TextBox();
            cbPort26 = new CheckBox();
            txtForwardPort26 = new TextBox();
            groupbChannel1 = new GroupBox();
            cbAll1 = new CheckBox();
            labelReturnLoss = new Label();
            txtForwardPort11 = new TextBox();
            txtRLoss18 = new TextBox();
            label98 = new Label();
            txtRLoss17 = new TextBox();
            cbPort11 = new CheckBox();
            labelSWR = new Label();
            txtForwardPort12 = new TextBox();
            cbPort12 = new CheckBox();
            label95 = new Label();
            txtForwardPort13 = new TextBox();
            txtRLoss16 = new TextBox();
            cbPort13 = new CheckBox();
            label92 = new Label();
            txtRLoss15 = new TextBox();
            txtRLoss11 = new TextBox();
            label77 = new Label();
            txtForwardPort14 = new TextBox();
            label80 = new Label();
            cbPort14 = new CheckBox();
            cbPort18 = new CheckBox();
            label89 = new Label();
            txtForwardPort18 = new TextBox();
            txtRLoss12 = new TextBox();
            txtForwardPort17 = new TextBox();
            txtForwardPort15 = new TextBox();
            cbPort17 = new CheckBox();
            cbPort15 = new CheckBox();
            txtRLoss14 = new TextBox();
            label86 = new Label();
            label83 = new Label();
            txtRLoss13 = new TextBox();
            cbPort16 = new CheckBox();
            txtForwardPort16 = new TextBox();
            groupParamConfig.SuspendLayout();
            tabCtrlParamConfig.SuspendLayout();
            tabPIR.SuspendLayout();
            groupIrIndLevel.SuspendLayout();
            groupHeadCount.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)numPeopleOut).BeginInit();
            ((ISupportInitialize)numPeopleIn).BeginInit();
            ((ISupportInitialize)numPeopleInter).BeginInit();
            groupBox9.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)numIrTime).BeginInit();
            groupBox12.SuspendLayout();
            tabGPIO.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            tabPEAS.SuspendLayout();
            groupBox7.SuspendLayout();
            ((ISupportInitialize)numEasTime).BeginInit();
            tabPServer.SuspendLayout();
            groupHttp.SuspendLayout();
            groupMqtt.SuspendLayout();
            ((ISupportInitialize)numMqttServicePort).BeginInit();
            groupBox8.SuspendLayout();
            ((ISupportInitialize)numClientModePort).BeginInit();
            tabPReader.SuspendLayout();
            groupBox10.SuspendLayout();
            groupSystemMode.SuspendLayout();
            groupInventoryMode.SuspendLayout();
            ((ISupportInitialize)numInventoryModeRepeat).BeginInit();
            groupRFLink.SuspendLayout();
            groupPortNum.SuspendLayout();
            groupBaseBand.SuspendLayout();
            ((ISupportInitialize)numRepeat).BeginInit();
            tabPBase.SuspendLayout();
            groupBox20.SuspendLayout();
            ((ISupportInitialize)numActionDelay).BeginInit();
            groupBox18.SuspendLayout();
            groupBox19.SuspendLayout();
            groupBox15.SuspendLayout();
            ((ISupportInitialize)numBuffModeCount).BeginInit();
            groupBox17.SuspendLayout();
            groupSN.SuspendLayout();
            groupBox14.SuspendLayout();
            tabpPortTest.SuspendLayout();
            groupbChannel2.SuspendLayout();
            groupbChannel1.SuspendLayout();
            SuspendLayout();
            // groupParamConfig
            groupParamConfig.BackColor = SystemColors.Window;
            groupParamConfig.Controls.Add(tabCtrlParamConfig);
            groupParamConfig.Dock = DockStyle.Fill;
            groupParamConfig.Location = new Point(0, 0);
            groupParamConfig.Name = "groupParamConfig";
            groupParamConfig.Size = new Size(471, 471);
            groupParamConfig.TabIndex = 0;
            groupParamConfig.TabStop = false;
            // tabCtrlParamConfig
            tabCtrlParamConfig.Controls.Add(tabPIR);
            tabCtrlParamConfig.Controls.Add(tabGPIO);
            tabCtrlParamConfig.Controls.Add(tabPEAS);
            tabCtrlParamConfig.Controls.Add(tabPServer);
            tabCtrlParamConfig.Controls.Add(tabPReader);
            tabCtrlParamConfig.Controls.Add(tabPBase);
            tabCtrlParamConfig.Controls.Add(tabpPortTest);
            tabCtrlParamConfig.Dock = DockStyle.Fill;
            tabCtrlParamConfig.Location = new Point(3, 17);
            tabCtrlParamConfig.Name = "tabCtrlParamConfig";
            tabCtrlParamConfig.SelectedIndex = 0;
            tabCtrlParamConfig.Size = new Size(465, 451);
            tabCtrlParamConfig.TabIndex = 0;
            // tabPIR
            tabPIR.Controls.Add(groupIrIndLevel);
            tabPIR.Controls.Add(groupHeadCount);
            tabPIR.Controls.Add(groupBox2);
            tabPIR.Controls.Add(groupBox9);
            tabPIR.Controls.Add(groupBox1);
            tabPIR.Controls.Add(groupBox12);
            tabPIR.Location = new Point(4, 22);
            tabPIR.Name = "tabPIR";
            tabPIR.Padding = new Padding(3);
            tabPIR.Size = new Size(457, 425);
            tabPIR.TabIndex = 1;
            tabPIR.Text = "红外设置";
            tabPIR.UseVisualStyleBackColor = true;
            // groupIrIndLevel
            groupIrIndLevel.Controls.Add(label46);
            groupIrIndLevel.Controls.Add(label47);
            groupIrIndLevel.Controls.Add(label48);
            groupIrIndLevel.Controls.Add(label49);
            groupIrIndLevel.Controls.Add(btnIrTriggerLevelQuery);
            groupIrIndLevel.Controls.Add(btnIrTriggerLevelConfig);
            groupIrIndLevel.Controls.Add(cbIrTrigger4);
            groupIrIndLevel.Controls.Add(cbIrTrigger3);
            groupIrIndLevel.Controls.Add(cbIrTrigger2);
            groupIrIndLevel.Controls.Add(cbIrTrigger1);
            groupIrIndLevel.Location = new Point(231, 252);
            groupIrIndLevel.Name = "groupIrIndLevel";
            groupIrIndLevel.Size = new Size(219, 163);
            groupIrIndLevel.TabIndex = 24;
            groupIrIndLevel.TabStop = false;
            groupIrIndLevel.Text = "红外触发：";
            // label46
            label46.AutoSize = true;
            label46.Location = new Point(11, 110);
            label46.Name = "label46";
            label46.Size = new Size(35, 12);
            label46.TabIndex = 24;
            label46.Text = "IR4：";
            // label47
            label47.AutoSize = true;
            label47.Location = new Point(11, 81);
            label47.Name = "label47";
            label47.Size = new Size(35, 12);
            label47.TabIndex = 24;
            label47.Text = "IR3：";
            // label48
            label48.AutoSize = true;
            label48.Location = new Point(12, 52);
            label48.Name = "label48";
            label48.Size = new Size(35, 12);
            label48.TabIndex = 24;
            label48.Text = "IR2：";
            // label49
            label49.AutoSize = true;
            label49.Location = new Point(12, 23);
            label49.Name = "label49";
            label49.Size = new Size(35, 12);
            label49.TabIndex = 24;
            label49.Text = "IR1：";
            // btnIrTriggerLevelQuery
            btnIrTriggerLevelQuery.Location = new Point(43, 133);
            btnIrTriggerLevelQuery.Name = "btnIrTriggerLevelQuery";
            btnIrTriggerLevelQuery.Size = new Size(75, 23);
            btnIrTriggerLevelQuery.TabIndex = 34;
            btnIrTriggerLevelQuery.Text = "查询";
            btnIrTriggerLevelQuery.UseVisualStyleBackColor = true;
            btnIrTriggerLevelQuery.Click += new EventHandler(btnIrTriggerLevelQuery_Click);
            // btnIrTriggerLevelConfig
            btnIrTriggerLevelConfig.Location = new Point(124, 133);
            btnIrTriggerLevelConfig.Name = "btnIrTriggerLevelConfig";
            btnIrTriggerLevelConfig.Size = new Size(75, 23);
            btnIrTriggerLevelConfig.TabIndex = 35;
            btnIrTriggerLevelConfig.Text = "配置";
            btnIrTriggerLevelConfig.UseVisualStyleBackColor = true;
            btnIrTriggerLevelConfig.Click += new EventHandler(btnIrTriggerLevelConfig_Click);
            // cbIrTrigger4
            cbIrTrigger4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIrTrigger4.FormattingEnabled = true;
            cbIrTrigger4.Items.AddRange(new object[] { "低", "高" });
            cbIrTrigger4.Location = new Point(96, 107);
            cbIrTrigger4.Name = "cbIrTrigger4";
            cbIrTrigger4.Size = new Size(103, 20);
            cbIrTrigger4.TabIndex = 33;
            // cbIrTrigger3
            cbIrTrigger3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIrTrigger3.FormattingEnabled = true;
            cbIrTrigger3.Items.AddRange(new object[] { "低", "高" });
            cbIrTrigger3.Location = new Point(96, 78);
            cbIrTrigger3.Name = "cbIrTrigger3";
            cbIrTrigger3.Size = new Size(103, 20);
            cbIrTrigger3.TabIndex = 32;
            // cbIrTrigger2
            cbIrTrigger2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIrTrigger2.FormattingEnabled = true;
            cbIrTrigger2.Items.AddRange(new object[] { "低", "高" });
            cbIrTrigger2.Location = new Point(96, 49);
            cbIrTrigger2.Name = "cbIrTrigger2";
            cbIrTrigger2.Size = new Size(103, 20);
            cbIrTrigger2.TabIndex = 31;
            // cbIrTrigger1
            cbIrTrigger1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIrTrigger1.FormattingEnabled = true;
            cbIrTrigger1.Items.AddRange(new object[] { "低", "高" });
            cbIrTrigger1.Location = new Point(96, 20);
            cbIrTrigger1.Name = "cbIrTrigger1";
            cbIrTrigger1.Size = new Size(103, 20);
            cbIrTrigger1.TabIndex = 30;
            // groupHeadCount
            groupHeadCount.Controls.Add(cbHeadCountEnable);
            groupHeadCount.Controls.Add(label3);
            groupHeadCount.Controls.Add(btnHeadCountConfig);
            groupHeadCount.Controls.Add(btnHeadCountQuery);
            groupHeadCount.Location = new Point(231, 6);
            groupHeadCount.Name = "groupHeadCount";
            groupHeadCount.Size = new Size(219, 76);
            groupHeadCount.TabIndex = 23;
            groupHeadCount.TabStop = false;
            groupHeadCount.Text = "人数统计模块设置";
            // cbHeadCountEnable
            cbHeadCountEnable.DisplayMember = "Disable";
            cbHeadCountEnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbHeadCountEnable.FormattingEnabled = true;
            cbHeadCountEnable.ImeMode = ImeMode.NoControl;
            cbHeadCountEnable.Items.AddRange(new object[] { "关闭", "打开" });
            cbHeadCountEnable.Location = new Point(118, 21);
            cbHeadCountEnable.Name = "cbHeadCountEnable";
            cbHeadCountEnable.Size = new Size(89, 20);
            cbHeadCountEnable.TabIndex = 7;
            // label3
            label3.AutoSize = true;
            label3.Location = new Point(41, 24);
            label3.Name = "label3";
            label3.Size = new Size(41, 12);
            label3.TabIndex = 19;
            label3.Text = "状态：";
            // btnHeadCountConfig
            btnHeadCountConfig.Location = new Point(132, 48);
            btnHeadCountConfig.Name = "btnHeadCountConfig";
            btnHeadCountConfig.Size = new Size(76, 23);
            btnHeadCountConfig.TabIndex = 9;
            btnHeadCountConfig.Text = "设置";
            btnHeadCountConfig.UseVisualStyleBackColor = true;
            btnHeadCountConfig.Click += new EventHandler(btnHeadCountConfig_Click);
            // btnHeadCountQuery
            btnHeadCountQuery.Location = new Point(22, 48);
            btnHeadCountQuery.Name = "btnHeadCountQuery";
            btnHeadCountQuery.Size = new Size(75, 23);
            btnHeadCountQuery.TabIndex = 8;
            btnHeadCountQuery.Text = "查询";
            btnHeadCountQuery.UseVisualStyleBackColor = true;
            btnHeadCountQuery.Click += new EventHandler(btnHeadCountQuery_Click);
            // groupBox2
            groupBox2.Controls.Add(cbPeopleDisplay);
            groupBox2.Controls.Add(numPeopleOut);
            groupBox2.Controls.Add(numPeopleIn);
            groupBox2.Controls.Add(numPeopleInter);
            groupBox2.Controls.Add(btnPeopleConfig);
            groupBox2.Controls.Add(btnPeopleQuery);
            groupBox2.Controls.Add(ckbPeopleDisplay);
            groupBox2.Controls.Add(ckbPeopleOut);
            groupBox2.Controls.Add(ckbPeopleIn);
            groupBox2.Controls.Add(ckbPeopleInter);
            groupBox2.Location = new Point(231, 83);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(219, 163);
            groupBox2.TabIndex = 22;
            groupBox2.TabStop = false;
            groupBox2.Text = "设置人数：";
            // btnPeopleConfig
            btnPeopleConfig.Location = new Point(124, 134);
            btnPeopleConfig.Name = "btnPeopleConfig";
            btnPeopleConfig.Size = new Size(75, 23);
            btnPeopleConfig.TabIndex = 29;
            btnPeopleConfig.Text = "配置";
            btnPeopleConfig.UseVisualStyleBackColor = true;
            btnPeopleConfig.Click += new EventHandler(btnPeopleConfig_Click);
            // btnPeopleQuery
            btnPeopleQuery.Location = new Point(42, 134);
            btnPeopleQuery.Name = "btnPeopleQuery";
            btnPeopleQuery.Size = new Size(75, 23);
            btnPeopleQuery.TabIndex = 28;
            btnPeopleQuery.Text = "查询";
            btnPeopleQuery.UseVisualStyleBackColor = true;
            btnPeopleQuery.Click += new EventHandler(btnPeopleQuery_Click);
            // ckbPeopleDisplay
            ckbPeopleDisplay.AutoSize = true;
            ckbPeopleDisplay.Location = new Point(8, 110);
            ckbPeopleDisplay.Name = "ckbPeopleDisplay";
            ckbPeopleDisplay.Size = new Size(72, 16);
            ckbPeopleDisplay.TabIndex = 26;
            ckbPeopleDisplay.Text = "显示模式";
            ckbPeopleDisplay.UseVisualStyleBackColor = true;
            // ckbPeopleOut
            ckbPeopleOut.AutoSize = true;
            ckbPeopleOut.Location = new Point(8, 81);
            ckbPeopleOut.Name = "ckbPeopleOut";
            ckbPeopleOut.Size = new Size(72, 16);
            ckbPeopleOut.TabIndex = 24;
            ckbPeopleOut.Text = "出馆人数";
            ckbPeopleOut.UseVisualStyleBackColor = true;
            // cbPeopleDisplay
            cbPeopleDisplay.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPeopleDisplay.FormattingEnabled = true;
            cbPeopleDisplay.Items.AddRange(new object[] { "在馆人数", "进馆人数", "出馆人数", "在馆人数+进馆人数", "进馆人数+出馆人数" });
            cbPeopleDisplay.Location = new Point(96, 107);
            cbPeopleDisplay.Name = "cbPeopleDisplay";
            cbPeopleDisplay.Size = new Size(103, 20);
            cbPeopleDisplay.TabIndex = 27;
            // ckbPeopleIn
            ckbPeopleIn.AutoSize = true;
            ckbPeopleIn.Location = new Point(6, 52);
            ckbPeopleIn.Name = "ckbPeopleIn";
            ckbPeopleIn.Size = new Size(72, 16);
            ckbPeopleIn.TabIndex = 22;
            ckbPeopleIn.Text = "进馆人数";
            ckbPeopleIn.UseVisualStyleBackColor = true;
            // ckbPeopleInter
            ckbPeopleInter.AutoSize = true;
            ckbPeopleInter.Location = new Point(8, 23);
            ckbPeopleInter.Name = "ckbPeopleInter";
            ckbPeopleInter.Size = new Size(72, 16);
            ckbPeopleInter.TabIndex = 20;
            ckbPeopleInter.Text = "在馆人数";
            ckbPeopleInter.UseVisualStyleBackColor = true;
            // numPeopleOut
            numPeopleOut.Location = new Point(96, 79);
            numPeopleOut.Maximum = int.MaxValue;
            numPeopleOut.Minimum = int.MinValue;
            numPeopleOut.Name = "numPeopleOut";
            numPeopleOut.Size = new Size(103, 21);
            numPeopleOut.TabIndex = 25;
            // numPeopleIn
            numPeopleIn.Location = new Point(96, 50);
            numPeopleIn.Maximum = int.MaxValue;
            numPeopleIn.Minimum = int.MinValue;
            numPeopleIn.Name = "numPeopleIn";
            numPeopleIn.Size = new Size(103, 21);
            numPeopleIn.TabIndex = 23;
            // numPeopleInter
            numPeopleInter.Location = new Point(96, 21);
            numPeopleInter.Maximum = int.MaxValue;
            numPeopleInter.Minimum = int.MinValue;
            numPeopleInter.Name = "numPeopleInter";
            numPeopleInter.Size = new Size(103, 21);
            numPeopleInter.TabIndex = 21;
            // groupBox9
            groupBox9.Controls.Add(cbDiretion4);
            groupBox9.Controls.Add(cbDiretion3);
            groupBox9.Controls.Add(cbDiretion2);
            groupBox9.Controls.Add(cbDiretion1);
            groupBox9.Controls.Add(ckbDiretion4);
            groupBox9.Controls.Add(btnIODirectionQuery);
            groupBox9.Controls.Add(ckbDiretion3);
            groupBox9.Controls.Add(btnIODirectionConfig);
            groupBox9.Controls.Add(ckbDiretion2);
            groupBox9.Controls.Add(ckbDiretion1);
            groupBox9.Location = new Point(6, 252);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(219, 163);
            groupBox9.TabIndex = 21;
            groupBox9.TabStop = false;
            groupBox9.Text = "红外进出方向：";
            // ckbDiretion4
            ckbDiretion4.AutoSize = true;
            ckbDiretion4.Location = new Point(12, 110);
            ckbDiretion4.Name = "ckbDiretion4";
            ckbDiretion4.Size = new Size(78, 16);
            ckbDiretion4.TabIndex = 16;
            ckbDiretion4.Text = "4#:(预留)";
            ckbDiretion4.UseVisualStyleBackColor = true;
            // btnIODirectionQuery
            btnIODirectionQuery.Location = new Point(43, 133);
            btnIODirectionQuery.Name = "btnIODirectionQuery";
            btnIODirectionQuery.Size = new Size(75, 23);
            btnIODirectionQuery.TabIndex = 18;
            btnIODirectionQuery.Text = "查询";
            btnIODirectionQuery.UseVisualStyleBackColor = true;
            btnIODirectionQuery.Click += new EventHandler(btnIODirectionQuery_Click);
            // ckbDiretion3
            ckbDiretion3.AutoSize = true;
            ckbDiretion3.Location = new Point(12, 81);
            ckbDiretion3.Name = "ckbDiretion3";
            ckbDiretion3.Size = new Size(78, 16);
            ckbDiretion3.TabIndex = 14;
            ckbDiretion3.Text = "3#:(预留)";
            ckbDiretion3.UseVisualStyleBackColor = true;
            // btnIODirectionConfig
            btnIODirectionConfig.Location = new Point(124, 133);
            btnIODirectionConfig.Name = "btnIODirectionConfig";
            btnIODirectionConfig.Size = new Size(75, 23);
            btnIODirectionConfig.TabIndex = 19;
            btnIODirectionConfig.Text = "配置";
            btnIODirectionConfig.UseVisualStyleBackColor = true;
            btnIODirectionConfig.Click += new EventHandler(btnIODirectionConfig_Click);
            // ckbDiretion2
            ckbDiretion2.AutoSize = true;
            ckbDiretion2.Location = new Point(12, 52);
            ckbDiretion2.Name = "ckbDiretion2";
            ckbDiretion2.Size = new Size(78, 16);
            ckbDiretion2.TabIndex = 12;
            ckbDiretion2.Text = "2#:(副门)";
            ckbDiretion2.UseVisualStyleBackColor = true;
            // cbDiretion4
            cbDiretion4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDiretion4.FormattingEnabled = true;
            cbDiretion4.Items.AddRange(new object[] { "正向", "逆向" });
            cbDiretion4.Location = new Point(96, 107);
            cbDiretion4.Name = "cbDiretion4";
            cbDiretion4.Size = new Size(103, 20);
            cbDiretion4.TabIndex = 17;
            // ckbDiretion1
            ckbDiretion1.AutoSize = true;
            ckbDiretion1.Location = new Point(12, 23);
            ckbDiretion1.Name = "ckbDiretion1";
            ckbDiretion1.Size = new Size(78, 16);
            ckbDiretion1.TabIndex = 10;
            ckbDiretion1.Text = "1#:(主门)";
            ckbDiretion1.UseVisualStyleBackColor = true;
            // cbDiretion3
            cbDiretion3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDiretion3.FormattingEnabled = true;
            cbDiretion3.Items.AddRange(new object[] { "正向", "逆向" });
            cbDiretion3.Location = new Point(96, 78);
            cbDiretion3.Name = "cbDiretion3";
            cbDiretion3.Size = new Size(103, 20);
            cbDiretion3.TabIndex = 15;
            // cbDiretion2
            cbDiretion2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDiretion2.FormattingEnabled = true;
            cbDiretion2.Items.AddRange(new object[] { "正向", "逆向" });
            cbDiretion2.Location = new Point(96, 49);
            cbDiretion2.Name = "cbDiretion2";
            cbDiretion2.Size = new Size(103, 20);
            cbDiretion2.TabIndex = 13;
            // cbDiretion1
            cbDiretion1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDiretion1.FormattingEnabled = true;
            cbDiretion1.Items.AddRange(new object[] { "正向", "逆向" });
            cbDiretion1.Location = new Point(96, 20);
            cbDiretion1.Name = "cbDiretion1";
            cbDiretion1.Size = new Size(103, 20);
            cbDiretion1.TabIndex = 11;
            // groupBox1
            groupBox1.Controls.Add(numIrTime);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(btnIrConfig);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(btnIrQuery);
            groupBox1.Location = new Point(6, 133);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(219, 76);
            groupBox1.TabIndex = 20;
            groupBox1.TabStop = false;
            groupBox1.Text = "延时关闭读卡（红外线）：";
            // numIrTime
            numIrTime.Location = new Point(118, 20);
            numIrTime.Maximum = 255;
            numIrTime.Name = "numIrTime";
            numIrTime.Size = new Size(58, 21);
            numIrTime.TabIndex = 4;
            // label2
            label2.AutoSize = true;
            label2.Location = new Point(182, 24);
            label2.Name = "label2";
            label2.Size = new Size(17, 12);
            label2.TabIndex = 12;
            label2.Text = "秒";
            // btnIrConfig
            btnIrConfig.Location = new Point(124, 48);
            btnIrConfig.Name = "btnIrConfig";
            btnIrConfig.Size = new Size(75, 23);
            btnIrConfig.TabIndex = 6;
            btnIrConfig.Text = "配置";
            btnIrConfig.UseVisualStyleBackColor = true;
            btnIrConfig.Click += new EventHandler(btnIrConfig_Click);
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(18, 24);
            label1.Name = "label1";
            label1.Size = new Size(65, 12);
            label1.TabIndex = 12;
            label1.Text = "延时时长：";
            // btnIrQuery
            btnIrQuery.Location = new Point(31, 47);
            btnIrQuery.Name = "btnIrQuery";
            btnIrQuery.Size = new Size(75, 23);
            btnIrQuery.TabIndex = 5;
            btnIrQuery.Text = "查询";
            btnIrQuery.UseVisualStyleBackColor = true;
            btnIrQuery.Click += new EventHandler(btnIrQuery_Click);
            // groupBox12
            groupBox12.Controls.Add(cbIRAlarmDirect);
            groupBox12.Controls.Add(labelIrAlarmDir);
            groupBox12.Controls.Add(cbIREnable);
            groupBox12.Controls.Add(label25);
            groupBox12.Controls.Add(btnIREnableSet);
            groupBox12.Controls.Add(btnIRENableQuery);
            groupBox12.Location = new Point(6, 6);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(219, 116);
            groupBox12.TabIndex = 19;
            groupBox12.TabStop = false;
            groupBox12.Text = "红外功能设置";
            // cbIRAlarmDirect
            cbIRAlarmDirect.DisplayMember = "Disable";
            cbIRAlarmDirect.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIRAlarmDirect.FormattingEnabled = true;
            cbIRAlarmDirect.ImeMode = ImeMode.NoControl;
            cbIRAlarmDirect.Items.AddRange(new object[] { "出门报警", "进出门都报警" });
            cbIRAlarmDirect.Location = new Point(124, 47);
            cbIRAlarmDirect.Name = "cbIRAlarmDirect";
            cbIRAlarmDirect.Size = new Size(83, 20);
            cbIRAlarmDirect.TabIndex = 20;
            // labelIrAlarmDir
            labelIrAlarmDir.AutoSize = true;
            labelIrAlarmDir.Location = new Point(41, 50);
            labelIrAlarmDir.Name = "labelIrAlarmDir";
            labelIrAlarmDir.Size = new Size(65, 12);
            labelIrAlarmDir.TabIndex = 21;
            labelIrAlarmDir.Text = "报警方向：";
            // cbIREnable
            cbIREnable.DisplayMember = "Disable";
            cbIREnable.DropDownStyle = ComboBoxStyle.DropDownList;
            cbIREnable.FormattingEnabled = true;
            cbIREnable.ImeMode = ImeMode.NoControl;
            cbIREnable.Items.AddRange(new object[] { "关闭", "打开" });
            cbIREnable.Location = new Point(124, 21);
            cbIREnable.Name = "cbIREnable";
            cbIREnable.Size = new Size(83, 20);
            cbIREnable.TabIndex = 1;
            // label25
            label25.AutoSize = true;
            label25.Location = new Point(41, 24);
            label25.Name = "label25";
            label25.Size = new Size(41, 12);
            label25.TabIndex = 19;
            label25.Text = "状态：";
            // btnIREnableSet
            btnIREnableSet.Location = new Point(131, 77);
            btnIREnableSet.Name = "btnIREnableSet";
            btnIREnableSet.Size = new Size(76, 23);
            btnIREnableSet.TabIndex = 3;
            btnIREnableSet.Text = "设置";
            btnIREnableSet.UseVisualStyleBackColor = true;
            btnIREnableSet.Click += new EventHandler(btnIREnableSet_Click);
            // btnIRENableQuery
            btnIRENableQuery.Location = new Point(21, 77);
            btnIRENableQuery.Name = "btnIRENableQuery";
            btnIRENableQuery.Size = new Size(75, 23);
            btnIRENableQuery.TabIndex = 2;
            btnIRENableQuery.Text = "查询";
            btnIRENableQuery.UseVisualStyleBackColor = true;
            btnIRENableQuery.Click += new EventHandler(btnIRENableQuery_Click);
            // tabGPIO
            tabGPIO.Controls.Add(groupBox4);
            tabGPIO.Location = new Point(4, 22);
            tabGPIO.Name = "tabGPIO";
            tabGPIO.Padding = new Padding(3);
            tabGPIO.Size = new Size(457, 425);
            tabGPIO.TabIndex = 0;
            tabGPIO.Text = "GPIO设置";
            tabGPIO.UseVisualStyleBackColor = true;
            // groupBox4
            groupBox4.Controls.Add(groupBox5);
            groupBox4.Controls.Add(groupBox6);
            groupBox4.Location = new Point(6, 6);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(219, 300);
            groupBox4.TabIndex = 15;
            groupBox4.TabStop = false;
            groupBox4.Text = "GPIO：";
            // groupBox5
            groupBox5.Controls.Add(ckbGPO8);
            groupBox5.Controls.Add(ckbGPO7);
            groupBox5.Controls.Add(ckbGPO6);
            groupBox5.Controls.Add(ckbGPO5);
            groupBox5.Controls.Add(cbGPO8);
            groupBox5.Controls.Add(cbGPO7);
            groupBox5.Controls.Add(cbGPO6);
            groupBox5.Controls.Add(cbGPO5);
            groupBox5.Controls.Add(ckbGPO4);
            groupBox5.Controls.Add(ckbGPO3);
            groupBox5.Controls.Add(ckbGPO2);
            groupBox5.Controls.Add(ckbGPO1);
            groupBox5.Controls.Add(btnGpoConfig);
            groupBox5.Controls.Add(cbGPO4);
            groupBox5.Controls.Add(cbGPO3);
            groupBox5.Controls.Add(cbGPO2);
            groupBox5.Controls.Add(cbGPO1);
            groupBox5.Location = new Point(109, 13);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(100, 275);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "IO输出：";
            // ckbGPO8
            ckbGPO8.AutoSize = true;
            ckbGPO8.Location = new Point(6, 230);
            ckbGPO8.Name = "ckbGPO8";
            ckbGPO8.Size = new Size(42, 16);
            ckbGPO8.TabIndex = 16;
            ckbGPO8.Text = "8#:";
            ckbGPO8.UseVisualStyleBackColor = true;
            // ckbGPO7
            ckbGPO7.AutoSize = true;
            ckbGPO7.Location = new Point(6, 201);
            ckbGPO7.Name = "ckbGPO7";
            ckbGPO7.Size = new Size(42, 16);
            ckbGPO7.TabIndex = 14;
            ckbGPO7.Text = "7#:";
            ckbGPO7.UseVisualStyleBackColor = true;
            // ckbGPO6
            ckbGPO6.AutoSize = true;
            ckbGPO6.Location = new Point(6, 172);
            ckbGPO6.Name = "ckbGPO6";
            ckbGPO6.Size = new Size(42, 16);
            ckbGPO6.TabIndex = 12;
            ckbGPO6.Text = "6#:";
            ckbGPO6.UseVisualStyleBackColor = true;
            // ckbGPO5
            ckbGPO5.AutoSize = true;
            ckbGPO5.Location = new Point(6, 143);
            ckbGPO5.Name = "ckbGPO5";
            ckbGPO5.Size = new Size(42, 16);
            ckbGPO5.TabIndex = 10;
            ckbGPO5.Text = "5#:";
            ckbGPO5.UseVisualStyleBackColor = true;
            // cbGPO8
            cbGPO8.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO8.FormattingEnabled = true;
            cbGPO8.Items.AddRange(new object[] { "低", "高" });
            cbGPO8.Location = new Point(48, 228);
            cbGPO8.Name = "cbGPO8";
            cbGPO8.Size = new Size(50, 20);
            cbGPO8.TabIndex = 17;
            // cbGPO7
            cbGPO7.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO7.FormattingEnabled = true;
            cbGPO7.Items.AddRange(new object[] { "低", "高" });
            cbGPO7.Location = new Point(48, 199);
            cbGPO7.Name = "cbGPO7";
            cbGPO7.Size = new Size(50, 20);
            cbGPO7.TabIndex = 15;
            // cbGPO6
            cbGPO6.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO6.FormattingEnabled = true;
            cbGPO6.Items.AddRange(new object[] { "低", "高" });
            cbGPO6.Location = new Point(48, 170);
            cbGPO6.Name = "cbGPO6";
            cbGPO6.Size = new Size(50, 20);
            cbGPO6.TabIndex = 13;
            // cbGPO5
            cbGPO5.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO5.FormattingEnabled = true;
            cbGPO5.Items.AddRange(new object[] { "低", "高" });
            cbGPO5.Location = new Point(48, 141);
            cbGPO5.Name = "cbGPO5";
            cbGPO5.Size = new Size(50, 20);
            cbGPO5.TabIndex = 11;
            // ckbGPO4
            ckbGPO4.AutoSize = true;
            ckbGPO4.Location = new Point(6, 113);
            ckbGPO4.Name = "ckbGPO4";
            ckbGPO4.Size = new Size(42, 16);
            ckbGPO4.TabIndex = 8;
            ckbGPO4.Text = "4#:";
            ckbGPO4.UseVisualStyleBackColor = true;
            // ckbGPO3
            ckbGPO3.AutoSize = true;
            ckbGPO3.Location = new Point(6, 84);
            ckbGPO3.Name = "ckbGPO3";
            ckbGPO3.Size = new Size(42, 16);
            ckbGPO3.TabIndex = 6;
            ckbGPO3.Text = "3#:";
            ckbGPO3.UseVisualStyleBackColor = true;
            // ckbGPO2
            ckbGPO2.AutoSize = true;
            ckbGPO2.Location = new Point(6, 55);
            ckbGPO2.Name = "ckbGPO2";
            ckbGPO2.Size = new Size(42, 16);
            ckbGPO2.TabIndex = 4;
            ckbGPO2.Text = "2#:";
            ckbGPO2.UseVisualStyleBackColor = true;
            // ckbGPO1
            ckbGPO1.AutoSize = true;
            ckbGPO1.Location = new Point(6, 26);
            ckbGPO1.Name = "ckbGPO1";
            ckbGPO1.Size = new Size(42, 16);
            ckbGPO1.TabIndex = 2;
            ckbGPO1.Text = "1#:";
            ckbGPO1.UseVisualStyleBackColor = true;
            // btnGpoConfig
            btnGpoConfig.Location = new Point(19, 252);
            btnGpoConfig.Name = "btnGpoConfig";
            btnGpoConfig.Size = new Size(75, 23);
            btnGpoConfig.TabIndex = 18;
            btnGpoConfig.Text = "配置";
            btnGpoConfig.UseVisualStyleBackColor = true;
            btnGpoConfig.Click += new EventHandler(btnGpoConfig_Click);
            // cbGPO4
            cbGPO4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO4.FormattingEnabled = true;
            cbGPO4.Items.AddRange(new object[] { "低", "高" });
            cbGPO4.Location = new Point(48, 111);
            cbGPO4.Name = "cbGPO4";
            cbGPO4.Size = new Size(50, 20);
            cbGPO4.TabIndex = 9;
            // cbGPO3
            cbGPO3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO3.FormattingEnabled = true;
            cbGPO3.Items.AddRange(new object[] { "低", "高" });
            cbGPO3.Location = new Point(48, 82);
            cbGPO3.Name = "cbGPO3";
            cbGPO3.Size = new Size(50, 20);
            cbGPO3.TabIndex = 7;
            // cbGPO2
            cbGPO2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO2.FormattingEnabled = true;
            cbGPO2.Items.AddRange(new object[] { "低", "高" });
            cbGPO2.Location = new Point(48, 53);
            cbGPO2.Name = "cbGPO2";
            cbGPO2.Size = new Size(50, 20);
            cbGPO2.TabIndex = 5;
            // cbGPO1
            cbGPO1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPO1.FormattingEnabled = true;
            cbGPO1.Items.AddRange(new object[] { "低", "高" });
            cbGPO1.Location = new Point(48, 24);
            cbGPO1.Name = "cbGPO1";
            cbGPO1.Size = new Size(50, 20);
            cbGPO1.TabIndex = 3;
            // groupBox6
            groupBox6.Controls.Add(cbGPI8);
            groupBox6.Controls.Add(cbGPI7);
            groupBox6.Controls.Add(cbGPI6);
            groupBox6.Controls.Add(cbGPI5);
            groupBox6.Controls.Add(label26);
            groupBox6.Controls.Add(label27);
            groupBox6.Controls.Add(label28);
            groupBox6.Controls.Add(label30);
            groupBox6.Controls.Add(btnGpiQuery);
            groupBox6.Controls.Add(cbGPI4);
            groupBox6.Controls.Add(cbGPI3);
            groupBox6.Controls.Add(cbGPI2);
            groupBox6.Controls.Add(cbGPI1);
            groupBox6.Controls.Add(label5);
            groupBox6.Controls.Add(label9);
            groupBox6.Controls.Add(label10);
            groupBox6.Controls.Add(label11);
            groupBox6.Location = new Point(6, 13);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(100, 275);
            groupBox6.TabIndex = 1;
            groupBox6.TabStop = false;
            groupBox6.Text = "IO输入：";
            // cbGPI8
            cbGPI8.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI8.FormattingEnabled = true;
            cbGPI8.Items.AddRange(new object[] { "低", "高" });
            cbGPI8.Location = new Point(43, 228);
            cbGPI8.Name = "cbGPI8";
            cbGPI8.Size = new Size(50, 20);
            cbGPI8.TabIndex = 15;
            cbGPI8.TabStop = false;
            // cbGPI7
            cbGPI7.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI7.FormattingEnabled = true;
            cbGPI7.Items.AddRange(new object[] { "低", "高" });
            cbGPI7.Location = new Point(43, 199);
            cbGPI7.Name = "cbGPI7";
            cbGPI7.Size = new Size(50, 20);
            cbGPI7.TabIndex = 16;
            cbGPI7.TabStop = false;
            // cbGPI6
            cbGPI6.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI6.FormattingEnabled = true;
            cbGPI6.Items.AddRange(new object[] { "低", "高" });
            cbGPI6.Location = new Point(43, 170);
            cbGPI6.Name = "cbGPI6";
            cbGPI6.Size = new Size(50, 20);
            cbGPI6.TabIndex = 6;
            cbGPI6.TabStop = false;
            // cbGPI5
            cbGPI5.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI5.FormattingEnabled = true;
            cbGPI5.Items.AddRange(new object[] { "低", "高" });
            cbGPI5.Location = new Point(43, 141);
            cbGPI5.Name = "cbGPI5";
            cbGPI5.Size = new Size(50, 20);
            cbGPI5.TabIndex = 5;
            cbGPI5.TabStop = false;
            // label26
            label26.AutoSize = true;
            label26.Location = new Point(14, 231);
            label26.Name = "label26";
            label26.Size = new Size(23, 12);
            label26.TabIndex = 12;
            label26.Text = "8#:";
            // label27
            label27.AutoSize = true;
            label27.Location = new Point(14, 202);
            label27.Name = "label27";
            label27.Size = new Size(23, 12);
            label27.TabIndex = 11;
            label27.Text = "7#:";
            // label28
            label28.AutoSize = true;
            label28.Location = new Point(14, 173);
            label28.Name = "label28";
            label28.Size = new Size(23, 12);
            label28.TabIndex = 13;
            label28.Text = "6#:";
            // label30
            label30.AutoSize = true;
            label30.Location = new Point(14, 144);
            label30.Name = "label30";
            label30.Size = new Size(23, 12);
            label30.TabIndex = 14;
            label30.Text = "5#:";
            // btnGpiQuery
            btnGpiQuery.Location = new Point(16, 252);
            btnGpiQuery.Name = "btnGpiQuery";
            btnGpiQuery.Size = new Size(75, 23);
            btnGpiQuery.TabIndex = 1;
            btnGpiQuery.Text = "查询";
            btnGpiQuery.UseVisualStyleBackColor = true;
            btnGpiQuery.Click += new EventHandler(btnGpiQuery_Click);
            // cbGPI4
            cbGPI4.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI4.FormattingEnabled = true;
            cbGPI4.Items.AddRange(new object[] { "低", "高" });
            cbGPI4.Location = new Point(43, 111);
            cbGPI4.Name = "cbGPI4";
            cbGPI4.Size = new Size(50, 20);
            cbGPI4.TabIndex = 4;
            cbGPI4.TabStop = false;
            // cbGPI3
            cbGPI3.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI3.FormattingEnabled = true;
            cbGPI3.Items.AddRange(new object[] { "低", "高" });
            cbGPI3.Location = new Point(43, 82);
            cbGPI3.Name = "cbGPI3";
            cbGPI3.Size = new Size(50, 20);
            cbGPI3.TabIndex = 3;
            cbGPI3.TabStop = false;
            // cbGPI2
            cbGPI2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI2.FormattingEnabled = true;
            cbGPI2.Items.AddRange(new object[] { "低", "高" });
            cbGPI2.Location = new Point(43, 53);
            cbGPI2.Name = "cbGPI2";
            cbGPI2.Size = new Size(50, 20);
            cbGPI2.TabIndex = 2;
            cbGPI2.TabStop = false;
            // cbGPI1
            cbGPI1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbGPI1.FormattingEnabled = true;
            cbGPI1.Items.AddRange(new object[] { "低", "高" });
            cbGPI1.Location = new Point(43, 24);
            cbGPI1.Name = "cbGPI1";
            cbGPI1.Size = new Size(50, 20);
            cbGPI1.TabIndex = 1;
            cbGPI1.TabStop = false;
            // label5
            label5.AutoSize = true;
            label5.Location = new Point(14, 114);
            label5.Name = "label5";
            label5.Size = new Size(23, 12);
            label5.TabIndex = 1;
            label5.Text = "4#:";
            // label9
            label9.AutoSize = true;
            label9.Location = new Point(14, 85);
            label9.Name = "label9";
            label9.Size = new Size(23, 12);
            label9.TabIndex = 1;
            label9.Text = "3#:";
            // label10
            label10.AutoSize = true;
            label10.Location = new Point(14, 56);
            label10.Name = "label10";
            label10.Size = new Size(23, 12);
            label10.TabIndex = 1;
            label10.Text = "2#:";
            // label11
            label11.AutoSize = true;
            label11.Location = new Point(14, 27);
            label11.Name = "label11";
            label11.Size = new Size(23, 12);
            label11.TabIndex = 1;
            label11.Text = "1#:";
            // tabPEAS
            tabPEAS.Controls.Add(groupBox7);
            tabPEAS.Location = new Point(4, 22);
            tabPEAS.Name = "tabPEAS";
            tabPEAS.Size = new Size(457, 425);
            tabPEAS.TabIndex = 2;
            tabPEAS.Text = "EAS设置";
            tabPEAS.UseVisualStyleBackColor = true;
            // groupBox7
            groupBox7.Controls.Add(ckbEas);
            groupBox7.Controls.Add(lstEas);
            groupBox7.Controls.Add(btnEasModify);
            groupBox7.Controls.Add(labelEASMatchList);
            groupBox7.Controls.Add(cbEasMode);
            groupBox7.Controls.Add(label15);
            groupBox7.Controls.Add(label14);
            groupBox7.Controls.Add(lblLen);
            groupBox7.Controls.Add(label24);
            groupBox7.Controls.Add(numEasTime);
            groupBox7.Controls.Add(label21);
            groupBox7.Controls.Add(labelEASAlarmTime);
            groupBox7.Controls.Add(btnBin);
            groupBox7.Controls.Add(btnEasConfig);
            groupBox7.Controls.Add(btnEasQuery);
            groupBox7.Controls.Add(txtEasMask);
            groupBox7.Controls.Add(txtEasData);
            groupBox7.Controls.Add(label7);
            groupBox7.Controls.Add(label6);
            groupBox7.Location = new Point(5, 3);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(465, 153);
            groupBox7.TabIndex = 10;
            groupBox7.TabStop = false;
            groupBox7.Text = "EAS：";
            // ckbEas
            ckbEas.AutoSize = true;
            ckbEas.Location = new Point(145, 20);
            ckbEas.Name = "ckbEas";
            ckbEas.Size = new Size(48, 16);
            ckbEas.TabIndex = 14;
            ckbEas.Text = "启用";
            ckbEas.UseVisualStyleBackColor = true;
            // lstEas
            lstEas.FormattingEnabled = true;
            lstEas.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            lstEas.Location = new Point(270, 45);
            lstEas.Name = "lstEas";
            lstEas.Size = new Size(189, 100);
            lstEas.TabIndex = 13;
            lstEas.ItemCheck += new ItemCheckEventHandler(lstEas_ItemCheck);
            lstEas.SelectedIndexChanged += new EventHandler(lstEas_SelectedIndexChanged);
            // btnEasModify
            btnEasModify.Location = new Point(384, 18);
            btnEasModify.Name = "btnEasModify";
            btnEasModify.Size = new Size(75, 23);
            btnEasModify.TabIndex = 11;
            btnEasModify.Text = "修改";
            btnEasModify.UseVisualStyleBackColor = true;
            btnEasModify.Click += new EventHandler(btnEasModify_Click);
            // labelEASMatchList
            labelEASMatchList.AutoSize = true;
            labelEASMatchList.Location = new Point(269, 23);
            labelEASMatchList.Name = "labelEASMatchList";
            labelEASMatchList.Size = new Size(65, 12);
            labelEASMatchList.TabIndex = 9;
            labelEASMatchList.Text = "鉴权匹配组";
            // cbEasMode
            cbEasMode.FormattingEnabled = true;
            cbEasMode.Items.AddRange(new object[] { "1", "2", "3", "4" });
            cbEasMode.Location = new Point(56, 18);
            cbEasMode.Name = "cbEasMode";
            cbEasMode.Size = new Size(61, 20);
            cbEasMode.TabIndex = 8;
            // label15
            label15.AutoSize = true;
            label15.Location = new Point(231, 101);
            label15.Name = "label15";
            label15.Size = new Size(35, 12);
            label15.TabIndex = 7;
            label15.Text = "(Hex)";
            // label14
            label14.AutoSize = true;
            label14.Location = new Point(231, 74);
            label14.Name = "label14";
            label14.Size = new Size(35, 12);
            label14.TabIndex = 7;
            label14.Text = "(Hex)";
            // lblLen
            lblLen.AutoSize = true;
            lblLen.Location = new Point(246, 48);
            lblLen.Name = "lblLen";
            lblLen.Size = new Size(0, 12);
            lblLen.TabIndex = 7;
            lblLen.Visible = false;
            // label24
            label24.AutoSize = true;
            label24.Location = new Point(9, 22);
            label24.Name = "label24";
            label24.Size = new Size(41, 12);
            label24.TabIndex = 7;
            label24.Text = "模式：";
            // numEasTime
            numEasTime.Location = new Point(97, 43);
            numEasTime.Maximum = 255;
            numEasTime.Name = "numEasTime";
            numEasTime.Size = new Size(67, 21);
            numEasTime.TabIndex = 4;
            // label21
            label21.AutoSize = true;
            label21.Location = new Point(164, 47);
            label21.Name = "label21";
            label21.Size = new Size(17, 12);
            label21.TabIndex = 3;
            label21.Text = "秒";
            // labelEASAlarmTime
            labelEASAlarmTime.AutoSize = true;
            labelEASAlarmTime.Location = new Point(9, 47);
            labelEASAlarmTime.Name = "labelEASAlarmTime";
            labelEASAlarmTime.Size = new Size(65, 12);
            labelEASAlarmTime.TabIndex = 3;
            labelEASAlarmTime.Text = "报警时间：";
            // btnBin
            btnBin.Location = new Point(170, 122);
            btnBin.Name = "btnBin";
            btnBin.Size = new Size(75, 23);
            btnBin.TabIndex = 6;
            btnBin.Text = "二进制";
            btnBin.UseVisualStyleBackColor = true;
            btnBin.Click += new EventHandler(btnBin_Click);
            // btnEasConfig
            btnEasConfig.Location = new Point(90, 122);
            btnEasConfig.Name = "btnEasConfig";
            btnEasConfig.Size = new Size(75, 23);
            btnEasConfig.TabIndex = 5;
            btnEasConfig.Text = "配置";
            btnEasConfig.UseVisualStyleBackColor = true;
            btnEasConfig.Click += new EventHandler(btnEasConfig_Click);
            // btnEasQuery
            btnEasQuery.Location = new Point(9, 122);
            btnEasQuery.Name = "btnEasQuery";
            btnEasQuery.Size = new Size(75, 23);
            btnEasQuery.TabIndex = 5;
            btnEasQuery.Text = "查询";
            btnEasQuery.UseVisualStyleBackColor = true;
            btnEasQuery.Click += new EventHandler(btnEasQuery_Click);
            // txtEasMask
            txtEasMask.Location = new Point(78, 96);
            txtEasMask.MaxLength = 60;
            txtEasMask.Name = "txtEasMask";
            txtEasMask.Size = new Size(150, 21);
            txtEasMask.TabIndex = 2;
            txtEasMask.KeyDown += new KeyEventHandler(textBox_KeyDown);
            txtEasMask.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
            // txtEasData
            txtEasData.Location = new Point(78, 69);
            txtEasData.MaxLength = 60;
            txtEasData.Name = "txtEasData";
            txtEasData.Size = new Size(150, 21);
            txtEasData.TabIndex = 2;
            txtEasData.TextChanged += new EventHandler(txtEasData_TextChanged);
            txtEasData.KeyDown += new KeyEventHandler(textBox_KeyDown);
            txtEasData.KeyPress += new KeyPressEventHandler(textBox_KeyPress);
            // label7
            label7.AutoSize = true;
            label7.Location = new Point(9, 99);
            label7.Name = "label7";
            label7.Size = new Size(41, 12);
            label7.TabIndex = 1;
            label7.Text = "掩码：";
            // label6
            label6.AutoSize = true;
            label6.Location = new Point(9, 72);
            label6.Name = "label6";
            label6.Size = new Size(41, 12);
            label6.TabIndex = 1;
            label6.Text = "匹配：";
            // tabPServer
            tabPServer.Controls.Add(groupHttp);
            tabPServer.Controls.Add(groupMqtt);
            tabPServer.Controls.Add(groupBox8);
            tabPServer.Location = new Point(4, 22);
            tabPServer.Name = "tabPServer";
            tabPServer.Size = new Size(457, 425);
            tabPServer.TabIndex = 3;
            tabPServer.Text = "服务端设置";
            tabPServer.UseVisualStyleBackColor = true;
            // groupHttp
            groupHttp.Controls.Add(btnHttpServiceConfig);
            groupHttp.Controls.Add(btnHttpServiceQuery);
            groupHttp.Controls.Add(rbHttpModeClose);
            groupHttp.Controls.Add(rbHttpModeOpen);
            groupHttp.Controls.Add(txtHttpModeUrl);
            groupHttp.Controls.Add(label39);
            groupHttp.Location = new Point(5, 318);
            groupHttp.Name = "groupHttp";
            groupHttp.Size = new Size(433, 102);
            groupHttp.TabIndex = 26;
            groupHttp.TabStop = false;
            groupHttp.Text = "HTTP服务器模式：";
            // btnHttpServiceConfig
            btnHttpServiceConfig.Location = new Point(124, 72);
            btnHttpServiceConfig.Name = "btnHttpServiceConfig";
            btnHttpServiceConfig.Size = new Size(75, 23);
            btnHttpServiceConfig.TabIndex = 17;
            btnHttpServiceConfig.Text = "配置";
            btnHttpServiceConfig.UseVisualStyleBackColor = true;
            btnHttpServiceConfig.Click += new EventHandler(btnHttpServiceConfig_Click);
            // btnHttpServiceQuery
            btnHttpServiceQuery.Location = new Point(42, 72);
            btnHttpServiceQuery.Name = "btnHttpServiceQuery";
            btnHttpServiceQuery.Size = new Size(75, 23);
            btnHttpServiceQuery.TabIndex = 16;
            btnHttpServiceQuery.Text = "查询";
            btnHttpServiceQuery.UseVisualStyleBackColor = true;
            btnHttpServiceQuery.Click += new EventHandler(btnHttpServiceQuery_Click);
            // rbHttpModeClose
            rbHttpModeClose.AutoSize = true;
            rbHttpModeClose.Location = new Point(66, 20);
            rbHttpModeClose.Name = "rbHttpModeClose";
            rbHttpModeClose.Size = new Size(47, 16);
            rbHttpModeClose.TabIndex = 3;
            rbHttpModeClose.TabStop = true;
            rbHttpModeClose.Text = "关闭";
            rbHttpModeClose.UseVisualStyleBackColor = true;
            // rbHttpModeOpen
            rbHttpModeOpen.AutoSize = true;
            rbHttpModeOpen.Location = new Point(13, 20);
            rbHttpModeOpen.Name = "rbHttpModeOpen";
            rbHttpModeOpen.Size = new Size(47, 16);
            rbHttpModeOpen.TabIndex = 3;
            rbHttpModeOpen.TabStop = true;
            rbHttpModeOpen.Text = "开启";
            rbHttpModeOpen.UseVisualStyleBackColor = true;
            // txtHttpModeUrl
            txtHttpModeUrl.Location = new Point(58, 42);
            txtHttpModeUrl.Name = "txtHttpModeUrl";
            txtHttpModeUrl.Size = new Size(369, 21);
            txtHttpModeUrl.TabIndex = 1;
            // label39
            label39.AutoSize = true;
            label39.Location = new Point(11, 45);
            label39.Name = "label39";
            label39.Size = new Size(35, 12);
            label39.TabIndex = 0;
            label39.Text = "URL：";
            // groupMqtt
            groupMqtt.Controls.Add(numMqttServicePort);
            groupMqtt.Controls.Add(txtMqttServiceIP);
            groupMqtt.Controls.Add(label36);
            groupMqtt.Controls.Add(label37);
            groupMqtt.Controls.Add(txtMqttServicePwd);
            groupMqtt.Controls.Add(btnMqttServiceSet);
            groupMqtt.Controls.Add(btnMqttServiceQuery);
            groupMqtt.Controls.Add(rbMqttModeClose);
            groupMqtt.Controls.Add(rbMqttModeOpen);
            groupMqtt.Controls.Add(txtMqttServiceUser);
            groupMqtt.Controls.Add(labelPwd);
            groupMqtt.Controls.Add(labelUserName);
            groupMqtt.Location = new Point(5, 131);
            groupMqtt.Name = "groupMqtt";
            groupMqtt.Size = new Size(433, 181);
            groupMqtt.TabIndex = 25;
            groupMqtt.TabStop = false;
            groupMqtt.Text = "MQTT服务器：";
            // numMqttServicePort
            numMqttServicePort.Location = new Point(58, 69);
            numMqttServicePort.Maximum = 65535;
            numMqttServicePort.Name = "numMqttServicePort";
            numMqttServicePort.Size = new Size(141, 21);
            numMqttServicePort.TabIndex = 22;
            // txtMqttServiceIP
            txtMqttServiceIP.Location = new Point(58, 42);
            txtMqttServiceIP.Name = "txtMqttServiceIP";
            txtMqttServiceIP.Size = new Size(369, 21);
            txtMqttServiceIP.TabIndex = 21;
            // label36
            label36.AutoSize = true;
            label36.Location = new Point(11, 71);
            label36.Name = "label36";
            label36.Size = new Size(41, 12);
            label36.TabIndex = 19;
            label36.Text = "端口：";
            // label37
            label37.AutoSize = true;
            label37.Location = new Point(11, 45);
            label37.Name = "label37";
            label37.Size = new Size(35, 12);
            label37.TabIndex = 20;
            label37.Text = "URL：";
            // txtMqttServicePwd
            txtMqttServicePwd.Location = new Point(58, 123);
            txtMqttServicePwd.Name = "txtMqttServicePwd";
            txtMqttServicePwd.Size = new Size(141, 21);
            txtMqttServicePwd.TabIndex = 18;
            // btnMqttServiceSet
            btnMqttServiceSet.Location = new Point(124, 150);
            btnMqttServiceSet.Name = "btnMqttServiceSet";
            btnMqttServiceSet.Size = new Size(75, 23);
            btnMqttServiceSet.TabIndex = 17;
            btnMqttServiceSet.Text = "配置";
            btnMqttServiceSet.UseVisualStyleBackColor = true;
            btnMqttServiceSet.Click += new EventHandler(btnMqttServiceSet_Click);
            // btnMqttServiceQuery
            btnMqttServiceQuery.Location = new Point(42, 150);
            btnMqttServiceQuery.Name = "btnMqttServiceQuery";
            btnMqttServiceQuery.Size = new Size(75, 23);
            btnMqttServiceQuery.TabIndex = 16;
            btnMqttServiceQuery.Text = "查询";
            btnMqttServiceQuery.UseVisualStyleBackColor = true;
            btnMqttServiceQuery.Click += new EventHandler(btnMqttServiceQuery_Click);
            // rbMqttModeClose
            rbMqttModeClose.AutoSize = true;
            rbMqttModeClose.Location = new Point(66, 20);
            rbMqttModeClose.Name = "rbMqttModeClose";
            rbMqttModeClose.Size = new Size(47, 16);
            rbMqttModeClose.TabIndex = 3;
            rbMqttModeClose.TabStop = true;
            rbMqttModeClose.Text = "关闭";
            rbMqttModeClose.UseVisualStyleBackColor = true;
            // rbMqttModeOpen
            rbMqttModeOpen.AutoSize = true;
            rbMqttModeOpen.Location = new Point(13, 20);
            rbMqttModeOpen.Name = "rbMqttModeOpen";
            rbMqttModeOpen.Size = new Size(47, 16);
            rbMqttModeOpen.TabIndex = 3;
            rbMqttModeOpen.TabStop = true;
            rbMqttModeOpen.Text = "开启";
            rbMqttModeOpen.UseVisualStyleBackColor = true;
            // txtMqttServiceUser
            txtMqttServiceUser.Location = new Point(58, 96);
            txtMqttServiceUser.Name = "txtMqttServiceUser";
            txtMqttServiceUser.Size = new Size(141, 21);
            txtMqttServiceUser.TabIndex = 1;
            // labelPwd
            labelPwd.AutoSize = true;
            labelPwd.Location = new Point(11, 125);
            labelPwd.Name = "labelPwd";
            labelPwd.Size = new Size(41, 12);
            labelPwd.TabIndex = 0;
            labelPwd.Text = "密码：";
            // labelUserName
            labelUserName.AutoSize = true;
            labelUserName.Location = new Point(11, 99);
            labelUserName.Name = "labelUserName";
            labelUserName.Size = new Size(53, 12);
            labelUserName.TabIndex = 0;
            labelUserName.Text = "用户名：";
            // groupBox8
            groupBox8.Controls.Add(btnClientNodeConfig);
            groupBox8.Controls.Add(btnClientNodeQuery);
            groupBox8.Controls.Add(rbClientModeClose);
            groupBox8.Controls.Add(rbClientModeEnable);
            groupBox8.Controls.Add(numClientModePort);
            groupBox8.Controls.Add(txtClientModeIP);
            groupBox8.Controls.Add(labelPort);
            groupBox8.Controls.Add(label12);
            groupBox8.Location = new Point(5, 3);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(208, 122);
            groupBox8.TabIndex = 14;
            groupBox8.TabStop = false;
            groupBox8.Text = "读写器客户端模式：";
            // btnClientNodeConfig
            btnClientNodeConfig.Location = new Point(124, 96);
            btnClientNodeConfig.Name = "btnClientNodeConfig";
            btnClientNodeConfig.Size = new Size(75, 23);
            btnClientNodeConfig.TabIndex = 17;
            btnClientNodeConfig.Text = "配置";
            btnClientNodeConfig.UseVisualStyleBackColor = true;
            btnClientNodeConfig.Click += new EventHandler(btnClientNodeConfig_Click);
            // btnClientNodeQuery
            btnClientNodeQuery.Location = new Point(42, 96);
            btnClientNodeQuery.Name = "btnClientNodeQuery";
            btnClientNodeQuery.Size = new Size(75, 23);
            btnClientNodeQuery.TabIndex = 16;
            btnClientNodeQuery.Text = "查询";
            btnClientNodeQuery.UseVisualStyleBackColor = true;
            btnClientNodeQuery.Click += new EventHandler(btnClientNodeQuery_Click);
            // rbClientModeClose
            rbClientModeClose.AutoSize = true;
            rbClientModeClose.Location = new Point(66, 20);
            rbClientModeClose.Name = "rbClientModeClose";
            rbClientModeClose.Size = new Size(47, 16);
            rbClientModeClose.TabIndex = 3;
            rbClientModeClose.TabStop = true;
            rbClientModeClose.Text = "关闭";
            rbClientModeClose.UseVisualStyleBackColor = true;
            // rbClientModeEnable
            rbClientModeEnable.AutoSize = true;
            rbClientModeEnable.Location = new Point(13, 20);
            rbClientModeEnable.Name = "rbClientModeEnable";
            rbClientModeEnable.Size = new Size(47, 16);
            rbClientModeEnable.TabIndex = 3;
            rbClientModeEnable.TabStop = true;
            rbClientModeEnable.Text = "开启";
            rbClientModeEnable.UseVisualStyleBackColor = true;
            // numClientModePort
            numClientModePort.Location = new Point(58, 69);
            numClientModePort.Maximum = 65535;
            numClientModePort.Name = "numClientModePort";
            numClientModePort.Size = new Size(141, 21);
            numClientModePort.TabIndex = 2;
            // txtClientModeIP
            txtClientModeIP.Location = new Point(58, 42);
            txtClientModeIP.Name = "txtClientModeIP";
            txtClientModeIP.Size = new Size(141, 21);
            txtClientModeIP.TabIndex = 1;
            // labelPort
            labelPort.AutoSize = true;
            labelPort.Location = new Point(11, 71);
            labelPort.Name = "labelPort";
            labelPort.Size = new Size(41, 12);
            labelPort.TabIndex = 0;
            labelPort.Text = "端口：";
            // label12
            label12.AutoSize = true;
            label12.Location = new Point(11, 45);
            label12.Name = "label12";
            label12.Size = new Size(29, 12);
            label12.TabIndex = 0;
            label12.Text = "IP：";
            // tabPReader
            tabPReader.Controls.Add(groupBox10);
            tabPReader.Controls.Add(groupSystemMode);
            tabPReader.Controls.Add(groupInventoryMode);
            tabPReader.Controls.Add(groupRFLink);
            tabPReader.Controls.Add(groupPortNum);
            tabPReader.Controls.Add(groupBaseBand);
            tabPReader.Location = new Point(4, 22);
            tabPReader.Name = "tabPReader";
            tabPReader.Size = new Size(457, 425);
            tabPReader.TabIndex = 4;
            tabPReader.Text = "读写器设置";
            tabPReader.UseVisualStyleBackColor = true;
            // groupBox10
            groupBox10.Controls.Add(cmbAngleDirection);
            groupBox10.Controls.Add(labelRFDirMode);
            groupBox10.Controls.Add(btnAngleDirectionConfig);
            groupBox10.Controls.Add(btnAngleDirectionQurey);
            groupBox10.Location = new Point(230, 170);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(214, 89);
            groupBox10.TabIndex = 33;
            groupBox10.TabStop = false;
            groupBox10.Text = "射频方向夹角";
            // cmbAngleDirection
            cmbAngleDirection.DisplayMember = "Disable";
            cmbAngleDirection.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbAngleDirection.FormattingEnabled = true;
            cmbAngleDirection.ImeMode = ImeMode.NoControl;
            cmbAngleDirection.Items.AddRange(new object[] { "外侧", "内侧" });
            cmbAngleDirection.Location = new Point(110, 22);
            cmbAngleDirection.Name = "cmbAngleDirection";
            cmbAngleDirection.Size = new Size(89, 20);
            cmbAngleDirection.TabIndex = 24;
            // labelRFDirMode
            labelRFDirMode.AutoSize = true;
            labelRFDirMode.Location = new Point(33, 25);
            labelRFDirMode.Name = "labelRFDirMode";
            labelRFDirMode.Size = new Size(41, 12);
            labelRFDirMode.TabIndex = 23;
            labelRFDirMode.Text = "模式：";
            // btnAngleDirectionConfig
            btnAngleDirectionConfig.Location = new Point(124, 53);
            btnAngleDirectionConfig.Name = "btnAngleDirectionConfig";
            btnAngleDirectionConfig.Size = new Size(76, 23);
            btnAngleDirectionConfig.TabIndex = 21;
            btnAngleDirectionConfig.Text = "设置";
            btnAngleDirectionConfig.UseVisualStyleBackColor = true;
            btnAngleDirectionConfig.Click += new EventHandler(btnAngleDirectionConfig_Click);
            // btnAngleDirectionQurey
            btnAngleDirectionQurey.Location = new Point(14, 53);
            btnAngleDirectionQurey.Name = "btnAngleDirectionQurey";
            btnAngleDirectionQurey.Size = new Size(75, 23);
            btnAngleDirectionQurey.TabIndex = 22;
            btnAngleDirectionQurey.Text = "查询";
            btnAngleDirectionQurey.UseVisualStyleBackColor = true;
            btnAngleDirectionQurey.Click += new EventHandler(btnAngleDirectionQurey_Click);
            // groupSystemMode
            groupSystemMode.Controls.Add(cbUseDB);
            groupSystemMode.Controls.Add(labelDBMode);
            groupSystemMode.Controls.Add(cbWorkMode);
            groupSystemMode.Controls.Add(labelWorkMode);
            groupSystemMode.Controls.Add(cbSystemMode);
            groupSystemMode.Controls.Add(labelSysMode);
            groupSystemMode.Controls.Add(btnSystemModeConfig);
            groupSystemMode.Controls.Add(btnSystemModeQuery);
            groupSystemMode.Location = new Point(230, 3);
            groupSystemMode.Name = "groupSystemMode";
            groupSystemMode.Size = new Size(214, 161);
            groupSystemMode.TabIndex = 31;
            groupSystemMode.TabStop = false;
            groupSystemMode.Text = "系统模式设置";
            // cbUseDB
            cbUseDB.DisplayMember = "Disable";
            cbUseDB.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUseDB.FormattingEnabled = true;
            cbUseDB.ImeMode = ImeMode.NoControl;
            cbUseDB.Items.AddRange(new object[] { "关闭", "打开" });
            cbUseDB.Location = new Point(123, 74);
            cbUseDB.Name = "cbUseDB";
            cbUseDB.Size = new Size(76, 20);
            cbUseDB.TabIndex = 26;
            // labelDBMode
            labelDBMode.AutoSize = true;
            labelDBMode.Location = new Point(33, 77);
            labelDBMode.Name = "labelDBMode";
            labelDBMode.Size = new Size(77, 12);
            labelDBMode.TabIndex = 25;
            labelDBMode.Text = "数据库模式：";
            // cbWorkMode
            cbWorkMode.DisplayMember = "Disable";
            cbWorkMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbWorkMode.FormattingEnabled = true;
            cbWorkMode.ImeMode = ImeMode.NoControl;
            cbWorkMode.Items.AddRange(new object[] { "通用", "调相", "BRD-17" });
            cbWorkMode.Location = new Point(123, 48);
            cbWorkMode.Name = "cbWorkMode";
            cbWorkMode.Size = new Size(76, 20);
            cbWorkMode.TabIndex = 26;
            // labelWorkMode
            labelWorkMode.AutoSize = true;
            labelWorkMode.Location = new Point(33, 51);
            labelWorkMode.Name = "labelWorkMode";
            labelWorkMode.Size = new Size(65, 12);
            labelWorkMode.TabIndex = 25;
            labelWorkMode.Text = "工作模式：";
            // cbSystemMode
            cbSystemMode.DisplayMember = "Disable";
            cbSystemMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbSystemMode.FormattingEnabled = true;
            cbSystemMode.ImeMode = ImeMode.NoControl;
            cbSystemMode.Items.AddRange(new object[] { "门禁", "定位系统", "读写器" });
            cbSystemMode.Location = new Point(123, 22);
            cbSystemMode.Name = "cbSystemMode";
            cbSystemMode.Size = new Size(76, 20);
            cbSystemMode.TabIndex = 24;
            // labelSysMode
            labelSysMode.AutoSize = true;
            labelSysMode.Location = new Point(33, 25);
            labelSysMode.Name = "labelSysMode";
            labelSysMode.Size = new Size(65, 12);
            labelSysMode.TabIndex = 23;
            labelSysMode.Text = "系统模式：";
            // btnSystemModeConfig
            btnSystemModeConfig.Location = new Point(123, 117);
            btnSystemModeConfig.Name = "btnSystemModeConfig";
            btnSystemModeConfig.Size = new Size(76, 23);
            btnSystemModeConfig.TabIndex = 21;
            btnSystemModeConfig.Text = "设置";
            btnSystemModeConfig.UseVisualStyleBackColor = true;
            btnSystemModeConfig.Click += new EventHandler(btnSystemModeConfig_Click);
            // btnSystemModeQuery
            btnSystemModeQuery.Location = new Point(13, 117);
            btnSystemModeQuery.Name = "btnSystemModeQuery";
            btnSystemModeQuery.Size = new Size(75, 23);
            btnSystemModeQuery.TabIndex = 22;
            btnSystemModeQuery.Text = "查询";
            btnSystemModeQuery.UseVisualStyleBackColor = true;
            btnSystemModeQuery.Click += new EventHandler(btnSystemModeQuery_Click);
            // groupInventoryMode
            groupInventoryMode.Controls.Add(btnInventoryModeConfig);
            groupInventoryMode.Controls.Add(numInventoryModeRepeat);
            groupInventoryMode.Controls.Add(btnInventoryModeQuery);
            groupInventoryMode.Controls.Add(cbInventoryModeFlag);
            groupInventoryMode.Controls.Add(cbInventoryModeSession);
            groupInventoryMode.Controls.Add(cbReader);
            groupInventoryMode.Controls.Add(cbInventoryMode);
            groupInventoryMode.Controls.Add(labelScanModeRepeat);
            groupInventoryMode.Controls.Add(labelTarget);
            groupInventoryMode.Controls.Add(label16);
            groupInventoryMode.Controls.Add(label18);
            groupInventoryMode.Controls.Add(label17);
            groupInventoryMode.Location = new Point(5, 3);
            groupInventoryMode.Name = "groupInventoryMode";
            groupInventoryMode.Size = new Size(219, 161);
            groupInventoryMode.TabIndex = 16;
            groupInventoryMode.TabStop = false;
            groupInventoryMode.Text = "盘存模式：";
            // btnInventoryModeConfig
            btnInventoryModeConfig.Location = new Point(136, 129);
            btnInventoryModeConfig.Name = "btnInventoryModeConfig";
            btnInventoryModeConfig.Size = new Size(75, 23);
            btnInventoryModeConfig.TabIndex = 15;
            btnInventoryModeConfig.Text = "配置";
            btnInventoryModeConfig.UseVisualStyleBackColor = true;
            btnInventoryModeConfig.Click += new EventHandler(btnInventoryModeConfig_Click);
            // numInventoryModeRepeat
            numInventoryModeRepeat.Location = new Point(81, 103);
            numInventoryModeRepeat.Maximum = 255;
            numInventoryModeRepeat.Name = "numInventoryModeRepeat";
            numInventoryModeRepeat.Size = new Size(130, 21);
            numInventoryModeRepeat.TabIndex = 2;
            // btnInventoryModeQuery
            btnInventoryModeQuery.Location = new Point(43, 129);
            btnInventoryModeQuery.Name = "btnInventoryModeQuery";
            btnInventoryModeQuery.Size = new Size(75, 23);
            btnInventoryModeQuery.TabIndex = 15;
            btnInventoryModeQuery.Text = "查询";
            btnInventoryModeQuery.UseVisualStyleBackColor = true;
            btnInventoryModeQuery.Click += new EventHandler(btnInventoryModeQuery_Click);
            // cbInventoryModeFlag
            cbInventoryModeFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInventoryModeFlag.FormattingEnabled = true;
            cbInventoryModeFlag.Items.AddRange(new object[] { "A", "B", "AB" });
            cbInventoryModeFlag.Location = new Point(162, 77);
            cbInventoryModeFlag.Name = "cbInventoryModeFlag";
            cbInventoryModeFlag.Size = new Size(49, 20);
            cbInventoryModeFlag.TabIndex = 1;
            // cbInventoryModeSession
            cbInventoryModeSession.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInventoryModeSession.FormattingEnabled = true;
            cbInventoryModeSession.Items.AddRange(new object[] { "0", "1", "2", "3" });
            cbInventoryModeSession.Location = new Point(62, 77);
            cbInventoryModeSession.Name = "cbInventoryModeSession";
            cbInventoryModeSession.Size = new Size(37, 20);
            cbInventoryModeSession.TabIndex = 1;
            // cbReader
            cbReader.DropDownStyle = ComboBoxStyle.DropDownList;
            cbReader.FormattingEnabled = true;
            cbReader.Items.AddRange(new object[] { "1", "2" });
            cbReader.Location = new Point(107, 22);
            cbReader.Name = "cbReader";
            cbReader.Size = new Size(104, 20);
            cbReader.TabIndex = 1;
            // cbInventoryMode
            cbInventoryMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbInventoryMode.FormattingEnabled = true;
            cbInventoryMode.Items.AddRange(new object[] { "快速切换天线盘存", "自定义通话盘存" });
            cbInventoryMode.Location = new Point(107, 48);
            cbInventoryMode.Name = "cbInventoryMode";
            cbInventoryMode.Size = new Size(104, 20);
            cbInventoryMode.TabIndex = 1;
            // labelScanModeRepeat
            labelScanModeRepeat.AutoSize = true;
            labelScanModeRepeat.Location = new Point(10, 105);
            labelScanModeRepeat.Name = "labelScanModeRepeat";
            labelScanModeRepeat.Size = new Size(65, 12);
            labelScanModeRepeat.TabIndex = 0;
            labelScanModeRepeat.Text = "盘存次数：";
            // labelTarget
            labelTarget.AutoSize = true;
            labelTarget.Location = new Point(105, 80);
            labelTarget.Name = "labelTarget";
            labelTarget.Size = new Size(65, 12);
            labelTarget.TabIndex = 0;
            labelTarget.Text = "盘存标记：";
            // label16
            label16.AutoSize = true;
            label16.Location = new Point(10, 28);
            label16.Name = "label16";
            label16.Size = new Size(77, 12);
            label16.TabIndex = 0;
            label16.Text = "读写器模块：";
            // label18
            label18.AutoSize = true;
            label18.Location = new Point(10, 80);
            label18.Name = "label18";
            label18.Size = new Size(59, 12);
            label18.TabIndex = 0;
            label18.Text = "Session：";
            // label17
            label17.AutoSize = true;
            label17.Location = new Point(10, 54);
            label17.Name = "label17";
            label17.Size = new Size(65, 12);
            label17.TabIndex = 0;
            label17.Text = "盘存模式：";
            // groupRFLink
            groupRFLink.Controls.Add(cmbRFLinkProfile);
            groupRFLink.Controls.Add(label31);
            groupRFLink.Controls.Add(btnSetRFLink);
            groupRFLink.Controls.Add(btnGetRFLink);
            groupRFLink.Location = new Point(5, 170);
            groupRFLink.Name = "groupRFLink";
            groupRFLink.Size = new Size(219, 76);
            groupRFLink.TabIndex = 20;
            groupRFLink.TabStop = false;
            groupRFLink.Text = "射频通信速率设置";
            // cmbRFLinkProfile
            cmbRFLinkProfile.DisplayMember = "Disable";
            cmbRFLinkProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbRFLinkProfile.FormattingEnabled = true;
            cmbRFLinkProfile.ImeMode = ImeMode.NoControl;
            cmbRFLinkProfile.Items.AddRange(new object[] { "Tari 25uS，FM0 40KHz", "Tari 25uS，Miller 4 250KHz", "Tari 25uS，Miller 4 300KHz", "Tari 6.25uS，FM0 400KHz" });
            cmbRFLinkProfile.Location = new Point(79, 21);
            cmbRFLinkProfile.Name = "cmbRFLinkProfile";
            cmbRFLinkProfile.Size = new Size(132, 20);
            cmbRFLinkProfile.TabIndex = 20;
            // label31
            label31.AutoSize = true;
            label31.Location = new Point(10, 24);
            label31.Name = "label31";
            label31.Size = new Size(65, 12);
            label31.TabIndex = 19;
            label31.Text = "射频速率：";
            // btnSetRFLink
            btnSetRFLink.Location = new Point(137, 48);
            btnSetRFLink.Name = "btnSetRFLink";
            btnSetRFLink.Size = new Size(75, 23);
            btnSetRFLink.TabIndex = 5;
            btnSetRFLink.Text = "设置";
            btnSetRFLink.UseVisualStyleBackColor = true;
            btnSetRFLink.Click += new EventHandler(btnSetRFLink_Click);
            // btnGetRFLink
            btnGetRFLink.Location = new Point(36, 48);
            btnGetRFLink.Name = "btnGetRFLink";
            btnGetRFLink.Size = new Size(75, 23);
            btnGetRFLink.TabIndex = 5;
            btnGetRFLink.Text = "查询";
            btnGetRFLink.UseVisualStyleBackColor = true;
            btnGetRFLink.Click += new EventHandler(btnGetRFLink_Click);
            // groupPortNum
            groupPortNum.BackColor = Color.White;
            groupPortNum.Controls.Add(btnConfigPortNum);
            groupPortNum.Controls.Add(cmbPortNum);
            groupPortNum.Controls.Add(label59);
            groupPortNum.Location = new Point(5, 252);
            groupPortNum.Name = "groupPortNum";
            groupPortNum.Size = new Size(180, 71);
            groupPortNum.TabIndex = 1;
            groupPortNum.TabStop = false;
            groupPortNum.Text = "天线端口设置：";
            // btnConfigPortNum
            btnConfigPortNum.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnConfigPortNum.Location = new Point(99, 42);
            btnConfigPortNum.Name = "btnConfigPortNum";
            btnConfigPortNum.Size = new Size(75, 23);
            btnConfigPortNum.TabIndex = 2;
            btnConfigPortNum.Text = "设置";
            btnConfigPortNum.UseVisualStyleBackColor = true;
            btnConfigPortNum.Click += new EventHandler(btnConfigPortNum_Click);
            // cmbPortNum
            cmbPortNum.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPortNum.FormattingEnabled = true;
            cmbPortNum.Items.AddRange(new object[] { "4", "8" });
            cmbPortNum.Location = new Point(99, 16);
            cmbPortNum.Name = "cmbPortNum";
            cmbPortNum.Size = new Size(75, 20);
            cmbPortNum.TabIndex = 2;
            // label59
            label59.AutoSize = true;
            label59.Location = new Point(6, 19);
            label59.Name = "label59";
            label59.Size = new Size(65, 12);
            label59.TabIndex = 0;
            label59.Text = "端口数目：";
            // groupBaseBand
            groupBaseBand.Controls.Add(cbReader2);
            groupBaseBand.Controls.Add(label60);
            groupBaseBand.Controls.Add(cmbInventoryMode);
            groupBaseBand.Controls.Add(label53);
            groupBaseBand.Controls.Add(numRepeat);
            groupBaseBand.Controls.Add(btnEpcParamConfig);
            groupBaseBand.Controls.Add(btnEpcParamQuery);
            groupBaseBand.Controls.Add(cbEpcParamFlag);
            groupBaseBand.Controls.Add(cbEpcParamQ);
            groupBaseBand.Controls.Add(cbEpcParamSession);
            groupBaseBand.Controls.Add(labelRepeat);
            groupBaseBand.Controls.Add(cbEpcParamSpeed);
            groupBaseBand.Controls.Add(label54);
            groupBaseBand.Controls.Add(label55);
            groupBaseBand.Controls.Add(label56);
            groupBaseBand.Controls.Add(label57);
            groupBaseBand.Location = new Point(5, 3);
            groupBaseBand.Name = "groupBaseBand";
            groupBaseBand.Size = new Size(219, 238);
            groupBaseBand.TabIndex = 32;
            groupBaseBand.TabStop = false;
            groupBaseBand.Text = "配置EPC基带参数：";
            groupBaseBand.Visible = false;
            // cbReader2
            cbReader2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbReader2.FormattingEnabled = true;
            cbReader2.Items.AddRange(new object[] { "1", "2" });
            cbReader2.Location = new Point(104, 25);
            cbReader2.Name = "cbReader2";
            cbReader2.Size = new Size(107, 20);
            cbReader2.TabIndex = 7;
            // label60
            label60.AutoSize = true;
            label60.Location = new Point(9, 28);
            label60.Name = "label60";
            label60.Size = new Size(77, 12);
            label60.TabIndex = 6;
            label60.Text = "读写器模块：";
            // cmbInventoryMode
            cmbInventoryMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbInventoryMode.FormattingEnabled = true;
            cmbInventoryMode.Items.AddRange(new object[] { "快速盘存", "自定义盘存" });
            cmbInventoryMode.Location = new Point(103, 156);
            cmbInventoryMode.Name = "cmbInventoryMode";
            cmbInventoryMode.Size = new Size(108, 20);
            cmbInventoryMode.TabIndex = 5;
            // label53
            label53.AutoSize = true;
            label53.Location = new Point(8, 159);
            label53.Name = "label53";
            label53.Size = new Size(65, 12);
            label53.TabIndex = 4;
            label53.Text = "盘存模式：";
            // numRepeat
            numRepeat.Location = new Point(103, 182);
            numRepeat.Name = "numRepeat";
            numRepeat.Size = new Size(108, 21);
            numRepeat.TabIndex = 3;
            // btnEpcParamConfig
            btnEpcParamConfig.Location = new Point(138, 209);
            btnEpcParamConfig.Name = "btnEpcParamConfig";
            btnEpcParamConfig.Size = new Size(75, 23);
            btnEpcParamConfig.TabIndex = 2;
            btnEpcParamConfig.Text = "配置";
            btnEpcParamConfig.UseVisualStyleBackColor = true;
            btnEpcParamConfig.Click += new EventHandler(btnEpcParamConfig_Click);
            // btnEpcParamQuery
            btnEpcParamQuery.Location = new Point(57, 209);
            btnEpcParamQuery.Name = "btnEpcParamQuery";
            btnEpcParamQuery.Size = new Size(75, 23);
            btnEpcParamQuery.TabIndex = 2;
            btnEpcParamQuery.Text = "查询";
            btnEpcParamQuery.UseVisualStyleBackColor = true;
            btnEpcParamQuery.Click += new EventHandler(btnEpcParamQuery_Click);
            // cbEpcParamFlag
            cbEpcParamFlag.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEpcParamFlag.FormattingEnabled = true;
            cbEpcParamFlag.Items.AddRange(new object[] { "0 | 单面搜索", "1 | 仅用Flag B盘存", "2 | 双面搜索" });
            cbEpcParamFlag.Location = new Point(103, 130);
            cbEpcParamFlag.Name = "cbEpcParamFlag";
            cbEpcParamFlag.Size = new Size(108, 20);
            cbEpcParamFlag.TabIndex = 1;
            // cbEpcParamQ
            cbEpcParamQ.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEpcParamQ.FormattingEnabled = true;
            cbEpcParamQ.Items.AddRange(new object[] { "0 | 单标签", "1", "2", "3", "4 | 多标签", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15" });
            cbEpcParamQ.Location = new Point(103, 104);
            cbEpcParamQ.Name = "cbEpcParamQ";
            cbEpcParamQ.Size = new Size(108, 20);
            cbEpcParamQ.TabIndex = 1;
            // cbEpcParamSession
            cbEpcParamSession.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEpcParamSession.FormattingEnabled = true;
            cbEpcParamSession.Items.AddRange(new object[] { "0", "1", "2", "3" });
            cbEpcParamSession.Location = new Point(103, 78);
            cbEpcParamSession.Name = "cbEpcParamSession";
            cbEpcParamSession.Size = new Size(108, 20);
            cbEpcParamSession.TabIndex = 1;
            // labelRepeat
            labelRepeat.AutoSize = true;
            labelRepeat.Location = new Point(8, 185);
            labelRepeat.Name = "labelRepeat";
            labelRepeat.Size = new Size(65, 12);
            labelRepeat.TabIndex = 0;
            labelRepeat.Text = "运行次数：";
            // cbEpcParamSpeed
            cbEpcParamSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEpcParamSpeed.FormattingEnabled = true;
            cbEpcParamSpeed.Items.AddRange(new object[] { "0 | Tari=25us，FM0，LHF=40KHz", "1 | 密集读取模式", "2 | Tari=25us，Miller4，LHF=300KHz", "3 | 快速读取模式", "255 | AUTO" });
            cbEpcParamSpeed.Location = new Point(103, 52);
            cbEpcParamSpeed.Name = "cbEpcParamSpeed";
            cbEpcParamSpeed.Size = new Size(108, 20);
            cbEpcParamSpeed.TabIndex = 1;
            // label54
            label54.AutoSize = true;
            label54.Location = new Point(8, 133);
            label54.Name = "label54";
            label54.Size = new Size(89, 12);
            label54.TabIndex = 0;
            label54.Text = "标签搜索方式：";
            // label55
            label55.AutoSize = true;
            label55.Location = new Point(8, 107);
            label55.Name = "label55";
            label55.Size = new Size(35, 12);
            label55.TabIndex = 0;
            label55.Text = "Q值：";
            // label56
            label56.AutoSize = true;
            label56.Location = new Point(8, 81);
            label56.Name = "label56";
            label56.Size = new Size(59, 12);
            label56.TabIndex = 0;
            label56.Text = "Session：";
            // label57
            label57.AutoSize = true;
            label57.Location = new Point(8, 55);
            label57.Name = "label57";
            label57.Size = new Size(83, 12);
            label57.TabIndex = 0;
            label57.Text = "EPC基带速率：";
            // tabPBase
            tabPBase.Controls.Add(groupBox20);
            tabPBase.Controls.Add(groupBox18);
            tabPBase.Controls.Add(groupBox19);
            tabPBase.Controls.Add(groupBox15);
            tabPBase.Controls.Add(groupBox17);
            tabPBase.Controls.Add(groupSN);
            tabPBase.Controls.Add(groupBox14);
            tabPBase.Location = new Point(4, 22);
            tabPBase.Name = "tabPBase";
            tabPBase.Size = new Size(457, 425);
            tabPBase.TabIndex = 5;
            tabPBase.Text = "基础设置";
            tabPBase.UseVisualStyleBackColor = true;
            // groupBox20
            groupBox20.Controls.Add(cmbActionMode);
            groupBox20.Controls.Add(labelActionOutputMode);
            groupBox20.Controls.Add(label44);
            groupBox20.Controls.Add(numActionDelay);
            groupBox20.Controls.Add(label45);
            groupBox20.Controls.Add(btnActionDelayConfig);
            groupBox20.Controls.Add(btnActionDelayQuery);
            groupBox20.Location = new Point(230, 220);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(214, 104);
            groupBox20.TabIndex = 31;
            groupBox20.TabStop = false;
            groupBox20.Text = "继电器";
            // cmbActionMode
            cmbActionMode.DisplayMember = "Disable";
            cmbActionMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbActionMode.FormattingEnabled = true;
            cmbActionMode.ImeMode = ImeMode.NoControl;
            cmbActionMode.Items.AddRange(new object[] { "关闭", "报警输出", "无报警输出", "默认输出" });
            cmbActionMode.Location = new Point(110, 49);
            cmbActionMode.Name = "cmbActionMode";
            cmbActionMode.Size = new Size(89, 20);
            cmbActionMode.TabIndex = 30;
            // labelActionOutputMode
            labelActionOutputMode.AutoSize = true;
            labelActionOutputMode.Location = new Point(33, 52);
            labelActionOutputMode.Name = "labelActionOutputMode";
            labelActionOutputMode.Size = new Size(65, 12);
            labelActionOutputMode.TabIndex = 29;
            labelActionOutputMode.Text = "输出模式：";
            // label44
            label44.AutoSize = true;
            label44.Location = new Point(182, 25);
            label44.Name = "label44";
            label44.Size = new Size(17, 12);
            label44.TabIndex = 25;
            label44.Text = "秒";
            // numActionDelay
            numActionDelay.Location = new Point(110, 23);
            numActionDelay.Maximum = 255;
            numActionDelay.Name = "numActionDelay";
            numActionDelay.Size = new Size(66, 21);
            numActionDelay.TabIndex = 24;
            // label45
            label45.AutoSize = true;
            label45.Location = new Point(33, 25);
            label45.Name = "label45";
            label45.Size = new Size(41, 12);
            label45.TabIndex = 23;
            label45.Text = "时长：";
            // btnActionDelayConfig
            btnActionDelayConfig.Location = new Point(123, 75);
            btnActionDelayConfig.Name = "btnActionDelayConfig";
            btnActionDelayConfig.Size = new Size(76, 23);
            btnActionDelayConfig.TabIndex = 21;
            btnActionDelayConfig.Text = "设置";
            btnActionDelayConfig.UseVisualStyleBackColor = true;
            btnActionDelayConfig.Click += new EventHandler(btnActionDelayConfig_Click);
            // btnActionDelayQuery
            btnActionDelayQuery.Location = new Point(13, 75);
            btnActionDelayQuery.Name = "btnActionDelayQuery";
            btnActionDelayQuery.Size = new Size(75, 23);
            btnActionDelayQuery.TabIndex = 22;
            btnActionDelayQuery.Text = "查询";
            btnActionDelayQuery.UseVisualStyleBackColor = true;
            btnActionDelayQuery.Click += new EventHandler(btnActionDelayQuery_Click);
            // groupBox18
            groupBox18.Controls.Add(cmbFlashMode);
            groupBox18.Controls.Add(label40);
            groupBox18.Controls.Add(cmbStartLight);
            groupBox18.Controls.Add(labelLightStartMode);
            groupBox18.Controls.Add(btnLightModeConfig);
            groupBox18.Controls.Add(btnLightModeQuery);
            groupBox18.Location = new Point(230, 98);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(214, 116);
            groupBox18.TabIndex = 30;
            groupBox18.TabStop = false;
            groupBox18.Text = "亮灯模式";
            // cmbFlashMode
            cmbFlashMode.DisplayMember = "Disable";
            cmbFlashMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbFlashMode.FormattingEnabled = true;
            cmbFlashMode.ImeMode = ImeMode.NoControl;
            cmbFlashMode.Items.AddRange(new object[] { "不闪烁", "闪烁" });
            cmbFlashMode.Location = new Point(110, 48);
            cmbFlashMode.Name = "cmbFlashMode";
            cmbFlashMode.Size = new Size(89, 20);
            cmbFlashMode.TabIndex = 26;
            // label40
            label40.AutoSize = true;
            label40.Location = new Point(33, 51);
            label40.Name = "label40";
            label40.Size = new Size(65, 12);
            label40.TabIndex = 25;
            label40.Text = "闪烁模式：";
            // cmbStartLight
            cmbStartLight.DisplayMember = "Disable";
            cmbStartLight.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStartLight.FormattingEnabled = true;
            cmbStartLight.ImeMode = ImeMode.NoControl;
            cmbStartLight.Items.AddRange(new object[] { "熄灭", "常亮" });
            cmbStartLight.Location = new Point(110, 22);
            cmbStartLight.Name = "cmbStartLight";
            cmbStartLight.Size = new Size(89, 20);
            cmbStartLight.TabIndex = 24;
            // labelLightStartMode
            labelLightStartMode.AutoSize = true;
            labelLightStartMode.Location = new Point(33, 25);
            labelLightStartMode.Name = "labelLightStartMode";
            labelLightStartMode.Size = new Size(65, 12);
            labelLightStartMode.TabIndex = 23;
            labelLightStartMode.Text = "启动模式：";
            // btnLightModeConfig
            btnLightModeConfig.Location = new Point(124, 81);
            btnLightModeConfig.Name = "btnLightModeConfig";
            btnLightModeConfig.Size = new Size(76, 23);
            btnLightModeConfig.TabIndex = 21;
            btnLightModeConfig.Text = "设置";
            btnLightModeConfig.UseVisualStyleBackColor = true;
            btnLightModeConfig.Click += new EventHandler(btnLightModeConfig_Click);
            // btnLightModeQuery
            btnLightModeQuery.Location = new Point(14, 81);
            btnLightModeQuery.Name = "btnLightModeQuery";
            btnLightModeQuery.Size = new Size(75, 23);
            btnLightModeQuery.TabIndex = 22;
            btnLightModeQuery.Text = "查询";
            btnLightModeQuery.UseVisualStyleBackColor = true;
            btnLightModeQuery.Click += new EventHandler(btnLightModeQuery_Click);
            // groupBox19
            groupBox19.Controls.Add(cmbCascadeMode);
            groupBox19.Controls.Add(label42);
            groupBox19.Controls.Add(btnCascadeConfig);
            groupBox19.Controls.Add(btnCascadeQuery);
            groupBox19.Location = new Point(230, 3);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(214, 89);
            groupBox19.TabIndex = 29;
            groupBox19.TabStop = false;
            groupBox19.Text = "级联模式";
            // cmbCascadeMode
            cmbCascadeMode.DisplayMember = "Disable";
            cmbCascadeMode.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbCascadeMode.FormattingEnabled = true;
            cmbCascadeMode.ImeMode = ImeMode.NoControl;
            cmbCascadeMode.Items.AddRange(new object[] { "不级联", "主门级联", "副门级联" });
            cmbCascadeMode.Location = new Point(110, 22);
            cmbCascadeMode.Name = "cmbCascadeMode";
            cmbCascadeMode.Size = new Size(89, 20);
            cmbCascadeMode.TabIndex = 24;
            // label42
            label42.AutoSize = true;
            label42.Location = new Point(33, 25);
            label42.Name = "label42";
            label42.Size = new Size(41, 12);
            label42.TabIndex = 23;
            label42.Text = "模式：";
            // btnCascadeConfig
            btnCascadeConfig.Location = new Point(124, 53);
            btnCascadeConfig.Name = "btnCascadeConfig";
            btnCascadeConfig.Size = new Size(76, 23);
            btnCascadeConfig.TabIndex = 21;
            btnCascadeConfig.Text = "设置";
            btnCascadeConfig.UseVisualStyleBackColor = true;
            btnCascadeConfig.Click += new EventHandler(btnCascadeConfig_Click);
            // btnCascadeQuery
            btnCascadeQuery.Location = new Point(14, 53);
            btnCascadeQuery.Name = "btnCascadeQuery";
            btnCascadeQuery.Size = new Size(75, 23);
            btnCascadeQuery.TabIndex = 22;
            btnCascadeQuery.Text = "查询";
            btnCascadeQuery.UseVisualStyleBackColor = true;
            btnCascadeQuery.Click += new EventHandler(btnCascadeQuery_Click);
            // groupBox15
            groupBox15.Controls.Add(comboBox1);
            groupBox15.Controls.Add(btnBufModeConfig);
            groupBox15.Controls.Add(btnBufModeQuery);
            groupBox15.Controls.Add(rbBufModeOpen);
            groupBox15.Controls.Add(rbBufModeClose);
            groupBox15.Controls.Add(numBuffModeCount);
            groupBox15.Controls.Add(labelCacheClean);
            groupBox15.Controls.Add(labelCacheCount);
            groupBox15.Location = new Point(5, 193);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(219, 131);
            groupBox15.TabIndex = 28;
            groupBox15.TabStop = false;
            groupBox15.Text = "缓存模式：";
            // comboBox1
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "不清空", "清空" });
            comboBox1.Location = new Point(125, 47);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(86, 20);
            comboBox1.TabIndex = 18;
            // btnBufModeConfig
            btnBufModeConfig.Location = new Point(136, 100);
            btnBufModeConfig.Name = "btnBufModeConfig";
            btnBufModeConfig.Size = new Size(75, 23);
            btnBufModeConfig.TabIndex = 17;
            btnBufModeConfig.Text = "配置";
            btnBufModeConfig.TextAlign = ContentAlignment.BottomLeft;
            btnBufModeConfig.UseVisualStyleBackColor = true;
            btnBufModeConfig.Click += new EventHandler(btnBufModeConfig_Click);
            // btnBufModeQuery
            btnBufModeQuery.Location = new Point(42, 100);
            btnBufModeQuery.Name = "btnBufModeQuery";
            btnBufModeQuery.Size = new Size(75, 23);
            btnBufModeQuery.TabIndex = 16;
            btnBufModeQuery.Text = "查询";
            btnBufModeQuery.UseVisualStyleBackColor = true;
            btnBufModeQuery.Click += new EventHandler(btnBufModeQuery_Click);
            // rbBufModeOpen
            rbBufModeOpen.AutoSize = true;
            rbBufModeOpen.Location = new Point(14, 20);
            rbBufModeOpen.Name = "rbBufModeOpen";
            rbBufModeOpen.Size = new Size(47, 16);
            rbBufModeOpen.TabIndex = 3;
            rbBufModeOpen.TabStop = true;
            rbBufModeOpen.Text = "开启";
            rbBufModeOpen.UseVisualStyleBackColor = true;
            // rbBufModeClose
            rbBufModeClose.AutoSize = true;
            rbBufModeClose.Location = new Point(67, 20);
            rbBufModeClose.Name = "rbBufModeClose";
            rbBufModeClose.Size = new Size(47, 16);
            rbBufModeClose.TabIndex = 3;
            rbBufModeClose.TabStop = true;
            rbBufModeClose.Text = "关闭";
            rbBufModeClose.UseVisualStyleBackColor = true;
            // numBuffModeCount
            numBuffModeCount.Enabled = false;
            numBuffModeCount.Location = new Point(125, 73);
            numBuffModeCount.Maximum = 65535;
            numBuffModeCount.Name = "numBuffModeCount";
            numBuffModeCount.Size = new Size(86, 21);
            numBuffModeCount.TabIndex = 2;
            // labelCacheClean
            labelCacheClean.AutoSize = true;
            labelCacheClean.Location = new Point(12, 50);
            labelCacheClean.Name = "labelCacheClean";
            labelCacheClean.Size = new Size(89, 12);
            labelCacheClean.TabIndex = 0;
            labelCacheClean.Text = "清空离线数据：";
            // labelCacheCount
            labelCacheCount.AutoSize = true;
            labelCacheCount.Location = new Point(13, 76);
            labelCacheCount.Name = "labelCacheCount";
            labelCacheCount.Size = new Size(77, 12);
            labelCacheCount.TabIndex = 0;
            labelCacheCount.Text = "离线数据量：";
            // groupBox17
            groupBox17.Controls.Add(btnVolumeSet);
            groupBox17.Controls.Add(btnVolumeQuery);
            groupBox17.Controls.Add(txtVolume);
            groupBox17.Controls.Add(label38);
            groupBox17.Location = new Point(5, 98);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(219, 89);
            groupBox17.TabIndex = 27;
            groupBox17.TabStop = false;
            groupBox17.Text = "蜂鸣器音量";
            // btnVolumeSet
            btnVolumeSet.Location = new Point(132, 49);
            btnVolumeSet.Name = "btnVolumeSet";
            btnVolumeSet.Size = new Size(75, 23);
            btnVolumeSet.TabIndex = 6;
            btnVolumeSet.Text = "设置";
            btnVolumeSet.UseVisualStyleBackColor = true;
            btnVolumeSet.Click += new EventHandler(btnVolumeSet_Click);
            // btnVolumeQuery
            btnVolumeQuery.Location = new Point(22, 49);
            btnVolumeQuery.Name = "btnVolumeQuery";
            btnVolumeQuery.Size = new Size(75, 23);
            btnVolumeQuery.TabIndex = 7;
            btnVolumeQuery.Text = "查询";
            btnVolumeQuery.UseVisualStyleBackColor = true;
            btnVolumeQuery.Click += new EventHandler(btnVolumeQuery_Click);
            // txtVolume
            txtVolume.Location = new Point(81, 22);
            txtVolume.Name = "txtVolume";
            txtVolume.Size = new Size(102, 21);
            txtVolume.TabIndex = 4;
            // label38
            label38.AutoSize = true;
            label38.Location = new Point(10, 27);
            label38.Name = "label38";
            label38.Size = new Size(41, 12);
            label38.TabIndex = 3;
            label38.Text = "音量：";
            // groupSN
            groupSN.Controls.Add(btnSnConfig);
            groupSN.Controls.Add(btnSnQuery);
            groupSN.Controls.Add(txtSN);
            groupSN.Controls.Add(labelSN);
            groupSN.Location = new Point(5, 330);
            groupSN.Name = "groupSN";
            groupSN.Size = new Size(219, 89);
            groupSN.TabIndex = 23;
            groupSN.TabStop = false;
            groupSN.Text = "注册码设置";
            // btnSnConfig
            btnSnConfig.Location = new Point(132, 49);
            btnSnConfig.Name = "btnSnConfig";
            btnSnConfig.Size = new Size(75, 23);
            btnSnConfig.TabIndex = 6;
            btnSnConfig.Text = "设置";
            btnSnConfig.UseVisualStyleBackColor = true;
            btnSnConfig.Click += new EventHandler(btnSnConfig_Click);
            // btnSnQuery
            btnSnQuery.Location = new Point(22, 49);
            btnSnQuery.Name = "btnSnQuery";
            btnSnQuery.Size = new Size(75, 23);
            btnSnQuery.TabIndex = 7;
            btnSnQuery.Text = "查询";
            btnSnQuery.UseVisualStyleBackColor = true;
            btnSnQuery.Click += new EventHandler(btnSnQuery_Click);
            // txtSN
            txtSN.Location = new Point(81, 24);
            txtSN.Name = "txtSN";
            txtSN.Size = new Size(126, 21);
            txtSN.TabIndex = 4;
            // labelSN
            labelSN.AutoSize = true;
            labelSN.Location = new Point(10, 27);
            labelSN.Name = "labelSN";
            labelSN.Size = new Size(53, 12);
            labelSN.TabIndex = 3;
            labelSN.Text = "注册码：";
            // groupBox14
            groupBox14.Controls.Add(btnDeviceidSet);
            groupBox14.Controls.Add(btnDeviceidQuery);
            groupBox14.Controls.Add(txtDevicdID);
            groupBox14.Controls.Add(labelDeviceID);
            groupBox14.Location = new Point(5, 3);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(219, 89);
            groupBox14.TabIndex = 23;
            groupBox14.TabStop = false;
            groupBox14.Text = "设备ID";
            // btnDeviceidSet
            btnDeviceidSet.Location = new Point(132, 49);
            btnDeviceidSet.Name = "btnDeviceidSet";
            btnDeviceidSet.Size = new Size(75, 23);
            btnDeviceidSet.TabIndex = 6;
            btnDeviceidSet.Text = "设置";
            btnDeviceidSet.UseVisualStyleBackColor = true;
            btnDeviceidSet.Click += new EventHandler(btnDeviceidSet_Click);
            // btnDeviceidQuery
            btnDeviceidQuery.Location = new Point(22, 49);
            btnDeviceidQuery.Name = "btnDeviceidQuery";
            btnDeviceidQuery.Size = new Size(75, 23);
            btnDeviceidQuery.TabIndex = 7;
            btnDeviceidQuery.Text = "查询";
            btnDeviceidQuery.UseVisualStyleBackColor = true;
            btnDeviceidQuery.Click += new EventHandler(btnDeviceidQuery_Click);
            // txtDevicdID
            txtDevicdID.Location = new Point(81, 22);
            txtDevicdID.Name = "txtDevicdID";
            txtDevicdID.Size = new Size(102, 21);
            txtDevicdID.TabIndex = 4;
            // labelDeviceID
            labelDeviceID.AutoSize = true;
            labelDeviceID.Location = new Point(10, 27);
            labelDeviceID.Name = "labelDeviceID";
            labelDeviceID.Size = new Size(65, 12);
            labelDeviceID.TabIndex = 3;
            labelDeviceID.Text = "设备编号：";
            // tabpPortTest
            tabpPortTest.Controls.Add(cbCarrier);
            tabpPortTest.Controls.Add(labelFreq);
            tabpPortTest.Controls.Add(btnTestStart);
            tabpPortTest.Controls.Add(groupbChannel2);
            tabpPortTest.Controls.Add(groupbChannel1);
            tabpPortTest.Location = new Point(4, 22);
            tabpPortTest.Name = "tabpPortTest";
            tabpPortTest.Size = new Size(457, 425);
            tabpPortTest.TabIndex = 6;
            tabpPortTest.Text = "端口测试";
            tabpPortTest.UseVisualStyleBackColor = true;
            // cbCarrier
            cbCarrier.BackColor = Color.White;
            cbCarrier.DropDownStyle = ComboBoxStyle.DropDownList;
            cbCarrier.Font = new Font("宋体", 9f);
            cbCarrier.FormattingEnabled = true;
            cbCarrier.Items.AddRange(new object[] { "920.625 MHz", "920.875 MHz", "921.125 MHz", "921.375 MHz", "921.625 MHz", "921.875 MHz", "922.125 MHz", "922.375 MHz", "922.875 MHz", "923.125 MHz", "923.375 MHz", "923.625 MHz", "923.875 MHz", "924.125 MHz", "924.375 MHz" });
            cbCarrier.Location = new Point(74, 279);
            cbCarrier.Name = "cbCarrier";
            cbCarrier.Size = new Size(138, 20);
            cbCarrier.TabIndex = 25;
            // labelFreq
            labelFreq.AutoSize = true;
            labelFreq.Font = new Font("宋体", 9f);
            labelFreq.Location = new Point(9, 282);
            labelFreq.Name = "labelFreq";
            labelFreq.Size = new Size(41, 12);
            labelFreq.TabIndex = 24;
            labelFreq.Text = "频点：";
            // btnTestStart
            btnTestStart.Location = new Point(361, 277);
            btnTestStart.Name = "btnTestStart";
            btnTestStart.Size = new Size(75, 23);
            btnTestStart.TabIndex = 23;
            btnTestStart.Text = "查询";
            btnTestStart.UseVisualStyleBackColor = true;
            btnTestStart.Click += new EventHandler(btnTestStart_Click);
            // groupbChannel2
            groupbChannel2.Controls.Add(cbAll2);
            groupbChannel2.Controls.Add(labelReturnLoss2);
            groupbChannel2.Controls.Add(txtForwardPort21);
            groupbChannel2.Controls.Add(txtRLoss28);
            groupbChannel2.Controls.Add(label76);
            groupbChannel2.Controls.Add(txtRLoss27);
            groupbChannel2.Controls.Add(cbPort21);
            groupbChannel2.Controls.Add(labelSWR2);
            groupbChannel2.Controls.Add(txtForwardPort22);
            groupbChannel2.Controls.Add(cbPort22);
            groupbChannel2.Controls.Add(label79);
            groupbChannel2.Controls.Add(txtForwardPort23);
            groupbChannel2.Controls.Add(txtRLoss26);
            groupbChannel2.Controls.Add(cbPort23);
            groupbChannel2.Controls.Add(label81);
            groupbChannel2.Controls.Add(txtRLoss25);
            groupbChannel2.Controls.Add(txtRLoss21);
            groupbChannel2.Controls.Add(label82);
            groupbChannel2.Controls.Add(txtForwardPort24);
            groupbChannel2.Controls.Add(label84);
            groupbChannel2.Controls.Add(cbPort24);
            groupbChannel2.Controls.Add(cbPort28);
            groupbChannel2.Controls.Add(label85);
            groupbChannel2.Controls.Add(txtForwardPort28);
            groupbChannel2.Controls.Add(txtRLoss22);
            groupbChannel2.Controls.Add(txtForwardPort27);
            groupbChannel2.Controls.Add(txtForwardPort25);
            groupbChannel2.Controls.Add(cbPort27);
            groupbChannel2.Controls.Add(cbPort25);
            groupbChannel2.Controls.Add(txtRLoss24);
            groupbChannel2.Controls.Add(label87);
            groupbChannel2.Controls.Add(label88);
            groupbChannel2.Controls.Add(txtRLoss23);
            groupbChannel2.Controls.Add(cbPort26);
            groupbChannel2.Controls.Add(txtForwardPort26);
            groupbChannel2.Location = new Point(227, 3);
            groupbChannel2.Name = "groupbChannel2";
            groupbChannel2.Size = new Size(224, 256);
            groupbChannel2.TabIndex = 18;
            groupbChannel2.TabStop = false;
            groupbChannel2.Text = "通道2";
            // cbAll2
            cbAll2.AutoSize = true;
            cbAll2.Font = new Font("宋体", 9f);
            cbAll2.Location = new Point(6, 20);
            cbAll2.Name = "cbAll2";
            cbAll2.Size = new Size(48, 16);
            cbAll2.TabIndex = 16;
            cbAll2.Text = "全选";
            cbAll2.UseVisualStyleBackColor = true;
            cbAll2.CheckedChanged += new EventHandler(cbAll2_CheckedChanged);
            // labelReturnLoss2
            labelReturnLoss2.AutoSize = true;
            labelReturnLoss2.Location = new Point(67, 21);
            labelReturnLoss2.Name = "labelReturnLoss2";
            labelReturnLoss2.Size = new Size(41, 12);
            labelReturnLoss2.TabIndex = 1;
            labelReturnLoss2.Text = "回损值";
            // txtForwardPort21
            txtForwardPort21.Font = new Font("宋体", 9f);
            txtForwardPort21.Location = new Point(69, 43);
            txtForwardPort21.Name = "txtForwardPort21";
            txtForwardPort21.ReadOnly = true;
            txtForwardPort21.Size = new Size(44, 21);
            txtForwardPort21.TabIndex = 1;
            // txtRLoss28
            txtRLoss28.Font = new Font("宋体", 9f);
            txtRLoss28.Location = new Point(151, 225);
            txtRLoss28.Name = "txtRLoss28";
            txtRLoss28.ReadOnly = true;
            txtRLoss28.Size = new Size(58, 21);
            txtRLoss28.TabIndex = 6;
            // label76
            label76.AutoSize = true;
            label76.Location = new Point(118, 46);
            label76.Name = "label76";
            label76.Size = new Size(17, 12);
            label76.TabIndex = 2;
            label76.Text = "db";
            // txtRLoss27
            txtRLoss27.Font = new Font("宋体", 9f);
            txtRLoss27.Location = new Point(151, 199);
            txtRLoss27.Name = "txtRLoss27";
            txtRLoss27.ReadOnly = true;
            txtRLoss27.Size = new Size(58, 21);
            txtRLoss27.TabIndex = 6;
            // cbPort21
            cbPort21.AutoSize = true;
            cbPort21.Location = new Point(6, 45);
            cbPort21.Name = "cbPort21";
            cbPort21.Size = new Size(54, 16);
            cbPort21.TabIndex = 3;
            cbPort21.Text = "端口1";
            cbPort21.UseVisualStyleBackColor = true;
            // labelSWR2
            labelSWR2.AutoSize = true;
            labelSWR2.Location = new Point(149, 21);
            labelSWR2.Name = "labelSWR2";
            labelSWR2.Size = new Size(41, 12);
            labelSWR2.TabIndex = 5;
            labelSWR2.Text = "驻波比";
            // txtForwardPort22
            txtForwardPort22.Font = new Font("宋体", 9f);
            txtForwardPort22.Location = new Point(69, 69);
            txtForwardPort22.Name = "txtForwardPort22";
            txtForwardPort22.ReadOnly = true;
            txtForwardPort22.Size = new Size(44, 21);
            txtForwardPort22.TabIndex = 1;
            // cbPort22
            cbPort22.AutoSize = true;
            cbPort22.Location = new Point(6, 71);
            cbPort22.Name = "cbPort22";
            cbPort22.Size = new Size(54, 16);
            cbPort22.TabIndex = 4;
            cbPort22.Text = "端口2";
            cbPort22.UseVisualStyleBackColor = true;
            // label79
            label79.AutoSize = true;
            label79.Location = new Point(118, 72);
            label79.Name = "label79";
            label79.Size = new Size(17, 12);
            label79.TabIndex = 3;
            label79.Text = "db";
            // txtForwardPort23
            txtForwardPort23.Font = new Font("宋体", 9f);
            txtForwardPort23.Location = new Point(69, 95);
            txtForwardPort23.Name = "txtForwardPort23";
            txtForwardPort23.ReadOnly = true;
            txtForwardPort23.Size = new Size(44, 21);
            txtForwardPort23.TabIndex = 1;
            // txtRLoss26
            txtRLoss26.Font = new Font("宋体", 9f);
            txtRLoss26.Location = new Point(151, 173);
            txtRLoss26.Name = "txtRLoss26";
            txtRLoss26.ReadOnly = true;
            txtRLoss26.Size = new Size(58, 21);
            txtRLoss26.TabIndex = 6;
            // cbPort23
            cbPort23.AutoSize = true;
            cbPort23.Location = new Point(6, 97);
            cbPort23.Name = "cbPort23";
            cbPort23.Size = new Size(54, 16);
            cbPort23.TabIndex = 5;
            cbPort23.Text = "端口3";
            cbPort23.UseVisualStyleBackColor = true;
            // label81
            label81.AutoSize = true;
            label81.Location = new Point(118, 98);
            label81.Name = "label81";
            label81.Size = new Size(17, 12);
            label81.TabIndex = 4;
            label81.Text = "db";
            // txtRLoss25
            txtRLoss25.Font = new Font("宋体", 9f);
            txtRLoss25.Location = new Point(151, 147);
            txtRLoss25.Name = "txtRLoss25";
            txtRLoss25.ReadOnly = true;
            txtRLoss25.Size = new Size(58, 21);
            txtRLoss25.TabIndex = 6;
            // txtRLoss21
            txtRLoss21.Font = new Font("宋体", 9f);
            txtRLoss21.Location = new Point(151, 43);
            txtRLoss21.Name = "txtRLoss21";
            txtRLoss21.ReadOnly = true;
            txtRLoss21.Size = new Size(58, 21);
            txtRLoss21.TabIndex = 4;
            // label82
            label82.AutoSize = true;
            label82.Location = new Point(118, 228);
            label82.Name = "label82";
            label82.Size = new Size(17, 12);
            label82.TabIndex = 4;
            label82.Text = "db";
            // txtForwardPort24
            txtForwardPort24.Font = new Font("宋体", 9f);
            txtForwardPort24.Location = new Point(69, 121);
            txtForwardPort24.Name = "txtForwardPort24";
            txtForwardPort24.ReadOnly = true;
            txtForwardPort24.Size = new Size(44, 21);
            txtForwardPort24.TabIndex = 1;
            // label84
            label84.AutoSize = true;
            label84.Location = new Point(118, 202);
            label84.Name = "label84";
            label84.Size = new Size(17, 12);
            label84.TabIndex = 4;
            label84.Text = "db";
            // cbPort24
            cbPort24.AutoSize = true;
            cbPort24.Location = new Point(6, 123);
            cbPort24.Name = "cbPort24";
            cbPort24.Size = new Size(54, 16);
            cbPort24.TabIndex = 5;
            cbPort24.Text = "端口4";
            cbPort24.UseVisualStyleBackColor = true;
            // cbPort28
            cbPort28.AutoSize = true;
            cbPort28.Location = new Point(6, 227);
            cbPort28.Name = "cbPort28";
            cbPort28.Size = new Size(54, 16);
            cbPort28.TabIndex = 5;
            cbPort28.Text = "端口8";
            cbPort28.UseVisualStyleBackColor = true;
            // label85
            label85.AutoSize = true;
            label85.Location = new Point(118, 124);
            label85.Name = "label85";
            label85.Size = new Size(17, 12);
            label85.TabIndex = 4;
            label85.Text = "db";
            // txtForwardPort28
            txtForwardPort28.Font = new Font("宋体", 9f);
            txtForwardPort28.Location = new Point(69, 225);
            txtForwardPort28.Name = "txtForwardPort28";
            txtForwardPort28.ReadOnly = true;
            txtForwardPort28.Size = new Size(44, 21);
            txtForwardPort28.TabIndex = 1;
            // txtRLoss22
            txtRLoss22.Font = new Font("宋体", 9f);
            txtRLoss22.Location = new Point(151, 69);
            txtRLoss22.Name = "txtRLoss22";
            txtRLoss22.ReadOnly = true;
            txtRLoss22.Size = new Size(58, 21);
            txtRLoss22.TabIndex = 6;
            // txtForwardPort27
            txtForwardPort27.Font = new Font("宋体", 9f);
            txtForwardPort27.Location = new Point(69, 199);
            txtForwardPort27.Name = "txtForwardPort27";
            txtForwardPort27.ReadOnly = true;
            txtForwardPort27.Size = new Size(44, 21);
            txtForwardPort27.TabIndex = 1;
            // txtForwardPort25
            txtForwardPort25.Font = new Font("宋体", 9f);
            txtForwardPort25.Location = new Point(69, 147);
            txtForwardPort25.Name = "txtForwardPort25";
            txtForwardPort25.ReadOnly = true;
            txtForwardPort25.Size = new Size(44, 21);
            txtForwardPort25.TabIndex = 1;
            // cbPort27
            cbPort27.AutoSize = true;
            cbPort27.Location = new Point(6, 201);
            cbPort27.Name = "cbPort27";
            cbPort27.Size = new Size(54, 16);
            cbPort27.TabIndex = 5;
            cbPort27.Text = "端口7";
            cbPort27.UseVisualStyleBackColor = true;
            // cbPort25
            cbPort25.AutoSize = true;
            cbPort25.Location = new Point(6, 149);
            cbPort25.Name = "cbPort25";
            cbPort25.Size = new Size(54, 16);
            cbPort25.TabIndex = 5;
            cbPort25.Text = "端口5";
            cbPort25.UseVisualStyleBackColor = true;
            // txtRLoss24
            txtRLoss24.Font = new Font("宋体", 9f);
            txtRLoss24.Location = new Point(151, 121);
            txtRLoss24.Name = "txtRLoss24";
            txtRLoss24.ReadOnly = true;
            txtRLoss24.Size = new Size(58, 21);
            txtRLoss24.TabIndex = 6;
            // label87
            label87.AutoSize = true;
            label87.Location = new Point(118, 150);
            label87.Name = "label87";
            label87.Size = new Size(17, 12);
            label87.TabIndex = 4;
            label87.Text = "db";
            // label88
            label88.AutoSize = true;
            label88.Location = new Point(118, 176);
            label88.Name = "label88";
            label88.Size = new Size(17, 12);
            label88.TabIndex = 4;
            label88.Text = "db";
            // txtRLoss23
            txtRLoss23.Font = new Font("宋体", 9f);
            txtRLoss23.Location = new Point(151, 95);
            txtRLoss23.Name = "txtRLoss23";
            txtRLoss23.ReadOnly = true;
            txtRLoss23.Size = new Size(58, 21);
            txtRLoss23.TabIndex = 6;
            // cbPort26
            cbPort26.AutoSize = true;
            cbPort26.Location = new Point(6, 175);
            cbPort26.Name = "cbPort26";
            cbPort26.Size = new Size(54, 16);
            cbPort26.TabIndex = 5;
            cbPort26.Text = "端口6";
            cbPort26.UseVisualStyleBackColor = true;
            // txtForwardPort26
            txtForwardPort26.Font = new Font("宋体", 9f);
            txtForwardPort26.Location = new Point(69, 173);
            txtForwardPort26.Name = "txtForwardPort26";
            txtForwardPort26.ReadOnly = true;
            txtForwardPort26.Size = new Size(44, 21);
            txtForwardPort26.TabIndex = 1;
            // groupbChannel1
            groupbChannel1.Controls.Add(cbAll1);
            groupbChannel1.Controls.Add(labelReturnLoss);
            groupbChannel1.Controls.Add(txtForwardPort11);
            groupbChannel1.Controls.Add(txtRLoss18);
            groupbChannel1.Controls.Add(label98);
            groupbChannel1.Controls.Add(txtRLoss17);
            groupbChannel1.Controls.Add(cbPort11);
            groupbChannel1.Controls.Add(labelSWR);
            groupbChannel1.Controls.Add(txtForwardPort12);
            groupbChannel1.Controls.Add(cbPort12);
            groupbChannel1.Controls.Add(label95);
            groupbChannel1.Controls.Add(txtForwardPort13);
            groupbChannel1.Controls.Add(txtRLoss16);
            groupbChannel1.Controls.Add(cbPort13);
            groupbChannel1.Controls.Add(label92);
            groupbChannel1.Controls.Add(txtRLoss15);
            groupbChannel1.Controls.Add(txtRLoss11);
            groupbChannel1.Controls.Add(label77);
            groupbChannel1.Controls.Add(txtForwardPort14);
            groupbChannel1.Controls.Add(label80);
            groupbChannel1.Controls.Add(cbPort14);
            groupbChannel1.Controls.Add(cbPort18);
            groupbChannel1.Controls.Add(label89);
            groupbChannel1.Controls.Add(txtForwardPort18);
            groupbChannel1.Controls.Add(txtRLoss12);
            groupbChannel1.Controls.Add(txtForwardPort17);
            groupbChannel1.Controls.Add(txtForwardPort15);
            groupbChannel1.Controls.Add(cbPort17);
            groupbChannel1.Controls.Add(cbPort15);
            groupbChannel1.Controls.Add(txtRLoss14);
            groupbChannel1.Controls.Add(label86);
            groupbChannel1.Controls.Add(label83);
            groupbChannel1.Controls.Add(txtRLoss13);
            groupbChannel1.Controls.Add(cbPort16);
            groupbChannel1.Controls.Add(txtForwardPort16);
            groupbChannel1.Location = new Point(5, 3);
            groupbChannel1.Name = "groupbChannel1";
            groupbChannel1.Size = new Size(216, 256);
            groupbChannel1.TabIndex = 19;
            groupbChannel1.TabStop = false;
            groupbChannel1.Text = "通道1";
            // cbAll1
            cbAll1.AutoSize = true;
            cbAll1.Font = new Font("宋体", 9f);
            cbAll1.Location = new Point(6, 20);
            cbAll1.Name = "cbAll1";
            cbAll1.Size = new Size(48, 16);
            cbAll1.TabIndex = 16;
            cbAll1.Text = "全选";
            cbAll1.UseVisualStyleBackColor = true;
            cbAll1.CheckedChanged += new EventHandler(cbAll1_CheckedChanged);
            // labelReturnLoss
            labelReturnLoss.AutoSize = true;
            labelReturnLoss.Location = new Point(67, 21);
            labelReturnLoss.Name = "labelReturnLoss";
            labelReturnLoss.Size = new Size(41, 12);
            labelReturnLoss.TabIndex = 1;
            labelReturnLoss.Text = "回损值";
            // txtForwardPort11
            txtForwardPort11.Font = new Font("宋体", 9f);
            txtForwardPort11.Location = new Point(69, 43);
            txtForwardPort11.Name = "txtForwardPort11";
            txtForwardPort11.ReadOnly = true;
            txtForwardPort11.Size = new Size(44, 21);
            txtForwardPort11.TabIndex = 1;
            // txtRLoss18
            txtRLoss18.Font = new Font("宋体", 9f);
            txtRLoss18.Location = new Point(151, 225);
            txtRLoss18.Name = "txtRLoss18";
            txtRLoss18.ReadOnly = true;
            txtRLoss18.Size = new Size(58, 21);
            txtRLoss18.TabIndex = 6;
            // label98
            label98.AutoSize = true;
            label98.Location = new Point(118, 46);
            label98.Name = "label98";
            label98.Size = new Size(17, 12);
            label98.TabIndex = 2;
            label98.Text = "db";
            // txtRLoss17
            txtRLoss17.Font = new Font("宋体", 9f);
            txtRLoss17.Location = new Point(151, 199);
            txtRLoss17.Name = "txtRLoss17";
            txtRLoss17.ReadOnly = true;
            txtRLoss17.Size = new Size(58, 21);
            txtRLoss17.TabIndex = 6;
            // cbPort11
            cbPort11.AutoSize = true;
            cbPort11.Location = new Point(6, 45);
            cbPort11.Name = "cbPort11";
            cbPort11.Size = new Size(54, 16);
            cbPort11.TabIndex = 3;
            cbPort11.Text = "端口1";
            cbPort11.UseVisualStyleBackColor = true;
            // labelSWR
            labelSWR.AutoSize = true;
            labelSWR.Location = new Point(149, 21);
            labelSWR.Name = "labelSWR";
            labelSWR.Size = new Size(41, 12);
            labelSWR.TabIndex = 5;
            labelSWR.Text = "驻波比";
            // txtForwardPort12
            txtForwardPort12.Font = new Font("宋体", 9f);
            txtForwardPort12.Location = new Point(69, 69);
            txtForwardPort12.Name = "txtForwardPort12";
            txtForwardPort12.ReadOnly = true;
            txtForwardPort12.Size = new Size(44, 21);
            txtForwardPort12.TabIndex = 1;
            // cbPort12
            cbPort12.AutoSize = true;
            cbPort12.Location = new Point(6, 71);
            cbPort12.Name = "cbPort12";
            cbPort12.Size = new Size(54, 16);
            cbPort12.TabIndex = 4;
            cbPort12.Text = "端口2";
            cbPort12.UseVisualStyleBackColor = true;
            // label95
            label95.AutoSize = true;
            label95.Location = new Point(118, 72);
            label95.Name = "label95";
            label95.Size = new Size(17, 12);
            label95.TabIndex = 3;
            label95.Text = "db";
            // txtForwardPort13
            txtForwardPort13.Font = new Font("宋体", 9f);
            txtForwardPort13.Location = new Point(69, 95);
            txtForwardPort13.Name = "txtForwardPort13";
            txtForwardPort13.ReadOnly = true;
            txtForwardPort13.Size = new Size(44, 21);
            txtForwardPort13.TabIndex = 1;
            // txtRLoss16
            txtRLoss16.Font = new Font("宋体", 9f);
            txtRLoss16.Location = new Point(151, 173);
            txtRLoss16.Name = "txtRLoss16";
            txtRLoss16.ReadOnly = true;
            txtRLoss16.Size = new Size(58, 21);
            txtRLoss16.TabIndex = 6;
            // cbPort13
            cbPort13.AutoSize = true;
            cbPort13.Location = new Point(6, 97);
            cbPort13.Name = "cbPort13";
            cbPort13.Size = new Size(54, 16);
            cbPort13.TabIndex = 5;
            cbPort13.Text = "端口3";
            cbPort13.UseVisualStyleBackColor = true;
            // label92
            label92.AutoSize = true;
            label92.Location = new Point(118, 98);
            label92.Name = "label92";
            label92.Size = new Size(17, 12);
            label92.TabIndex = 4;
            label92.Text = "db";
            // txtRLoss15
            txtRLoss15.Font = new Font("宋体", 9f);
            txtRLoss15.Location = new Point(151, 147);
            txtRLoss15.Name = "txtRLoss15";
            txtRLoss15.ReadOnly = true;
            txtRLoss15.Size = new Size(58, 21);
            txtRLoss15.TabIndex = 6;
            // txtRLoss11
            txtRLoss11.Font = new Font("宋体", 9f);
            txtRLoss11.Location = new Point(151, 43);
            txtRLoss11.Name = "txtRLoss11";
            txtRLoss11.ReadOnly = true;
            txtRLoss11.Size = new Size(58, 21);
            txtRLoss11.TabIndex = 4;
            // label77
            label77.AutoSize = true;
            label77.Location = new Point(118, 228);
            label77.Name = "label77";
            label77.Size = new Size(17, 12);
            label77.TabIndex = 4;
            label77.Text = "db";
            // txtForwardPort14
            txtForwardPort14.Font = new Font("宋体", 9f);
            txtForwardPort14.Location = new Point(69, 121);
            txtForwardPort14.Name = "txtForwardPort14";
            txtForwardPort14.ReadOnly = true;
            txtForwardPort14.Size = new Size(44, 21);
            txtForwardPort14.TabIndex = 1;
            // label80
            label80.AutoSize = true;
            label80.Location = new Point(118, 202);
            label80.Name = "label80";
            label80.Size = new Size(17, 12);
            label80.TabIndex = 4;
            label80.Text = "db";
            // cbPort14
            cbPort14.AutoSize = true;
            cbPort14.Location = new Point(6, 123);
            cbPort14.Name = "cbPort14";
            cbPort14.Size = new Size(54, 16);
            cbPort14.TabIndex = 5;
            cbPort14.Text = "端口4";
            cbPort14.UseVisualStyleBackColor = true;
            // cbPort18
            cbPort18.AutoSize = true;
            cbPort18.Location = new Point(6, 227);
            cbPort18.Name = "cbPort18";
            cbPort18.Size = new Size(54, 16);
            cbPort18.TabIndex = 5;
            cbPort18.Text = "端口8";
            cbPort18.UseVisualStyleBackColor = true;
            // label89
            label89.AutoSize = true;
            label89.Location = new Point(118, 124);
            label89.Name = "label89";
            label89.Size = new Size(17, 12);
            label89.TabIndex = 4;
            label89.Text = "db";
            // txtForwardPort18
            txtForwardPort18.Font = new Font("宋体", 9f);
            txtForwardPort18.Location = new Point(69, 225);
            txtForwardPort18.Name = "txtForwardPort18";
            txtForwardPort18.ReadOnly = true;
            txtForwardPort18.Size = new Size(44, 21);
            txtForwardPort18.TabIndex = 1;
            // txtRLoss12
            txtRLoss12.Font = new Font("宋体", 9f);
            txtRLoss12.Location = new Point(151, 69);
            txtRLoss12.Name = "txtRLoss12";
            txtRLoss12.ReadOnly = true;
            txtRLoss12.Size = new Size(58, 21);
            txtRLoss12.TabIndex = 6;
            // txtForwardPort17
            txtForwardPort17.Font = new Font("宋体", 9f);
            txtForwardPort17.Location = new Point(69, 199);
            txtForwardPort17.Name = "txtForwardPort17";
            txtForwardPort17.ReadOnly = true;
            txtForwardPort17.Size = new Size(44, 21);
            txtForwardPort17.TabIndex = 1;
            // txtForwardPort15
            txtForwardPort15.Font = new Font("宋体", 9f);
            txtForwardPort15.Location = new Point(69, 147);
            txtForwardPort15.Name = "txtForwardPort15";
            txtForwardPort15.ReadOnly = true;
            txtForwardPort15.Size = new Size(44, 21);
            txtForwardPort15.TabIndex = 1;
            // cbPort17
            cbPort17.AutoSize = true;
            cbPort17.Location = new Point(6, 201);
            cbPort17.Name = "cbPort17";
            cbPort17.Size = new Size(54, 16);
            cbPort17.TabIndex = 5;
            cbPort17.Text = "端口7";
            cbPort17.UseVisualStyleBackColor = true;
            // cbPort15
            cbPort15.AutoSize = true;
            cbPort15.Location = new Point(6, 149);
            cbPort15.Name = "cbPort15";
            cbPort15.Size = new Size(54, 16);
            cbPort15.TabIndex = 5;
            cbPort15.Text = "端口5";
            cbPort15.UseVisualStyleBackColor = true;
            // txtRLoss14
            txtRLoss14.Font = new Font("宋体", 9f);
            txtRLoss14.Location = new Point(151, 121);
            txtRLoss14.Name = "txtRLoss14";
            txtRLoss14.ReadOnly = true;
            txtRLoss14.Size = new Size(58, 21);
            txtRLoss14.TabIndex = 6;
            // label86
            label86.AutoSize = true;
            label86.Location = new Point(118, 150);
            label86.Name = "label86";
            label86.Size = new Size(17, 12);
            label86.TabIndex = 4;
            label86.Text = "db";
            // label83
            label83.AutoSize = true;
            label83.Location = new Point(118, 176);
            label83.Name = "label83";
            label83.Size = new Size(17, 12);
            label83.TabIndex = 4;
            label83.Text = "db";
            // txtRLoss13
            txtRLoss13.Font = new Font("宋体", 9f);
            txtRLoss13.Location = new Point(151, 95);
            txtRLoss13.Name = "txtRLoss13";
            txtRLoss13.ReadOnly = true;
            txtRLoss13.Size = new Size(58, 21);
            txtRLoss13.TabIndex = 6;
            // cbPort16
            cbPort16.AutoSize = true;
            cbPort16.Location = new Point(6, 175);
            cbPort16.Name = "cbPort16";
            cbPort16.Size = new Size(54, 16);
            cbPort16.TabIndex = 5;
            cbPort16.Text = "端口6";
            cbPort16.UseVisualStyleBackColor = true;
            // txtForwardPort16
            txtForwardPort16.Font = new Font("宋体", 9f);
            txtForwardPort16.Location = new Point(69, 173);
            txtForwardPort16.Name = "txtForwardPort16";
            txtForwardPort16.ReadOnly = true;
            txtForwardPort16.Size = new Size(44, 21);
            txtForwardPort16.TabIndex = 1;
            // FormParametersConfig
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(471, 471);
            Controls.Add(groupParamConfig);
            MaximizeBox = false;
            Name = "FormParametersConfig";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "参数设置";
            Load += new EventHandler(FormParametersConfig_Load);
            groupParamConfig.ResumeLayout(false);
            tabCtrlParamConfig.ResumeLayout(false);
            tabPIR.ResumeLayout(false);
            groupIrIndLevel.ResumeLayout(false);
            groupIrIndLevel.PerformLayout();
            groupHeadCount.ResumeLayout(false);
            groupHeadCount.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)numPeopleOut).EndInit();
            ((ISupportInitialize)numPeopleIn).EndInit();
            ((ISupportInitialize)numPeopleInter).EndInit();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)numIrTime).EndInit();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            tabGPIO.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            tabPEAS.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            ((ISupportInitialize)numEasTime).EndInit();
            tabPServer.ResumeLayout(false);
            groupHttp.ResumeLayout(false);
            groupHttp.PerformLayout();
            groupMqtt.ResumeLayout(false);
            groupMqtt.PerformLayout();
            ((ISupportInitialize)numMqttServicePort).EndInit();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            ((ISupportInitialize)numClientModePort).EndInit();
            tabPReader.ResumeLayout(false);
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupSystemMode.ResumeLayout(false);
            groupSystemMode.PerformLayout();
            groupInventoryMode.ResumeLayout(false);
            groupInventoryMode.PerformLayout();
            ((ISupportInitialize)numInventoryModeRepeat).EndInit();
            groupRFLink.ResumeLayout(false);
            groupRFLink.PerformLayout();
            groupPortNum.ResumeLayout(false);
            groupPortNum.PerformLayout();
            groupBaseBand.ResumeLayout(false);
            groupBaseBand.PerformLayout();
            ((ISupportInitialize)numRepeat).EndInit();
            tabPBase.ResumeLayout(false);
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            ((ISupportInitialize)numActionDelay).EndInit();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            ((ISupportInitialize)numBuffModeCount).EndInit();
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            groupSN.ResumeLayout(false);
            groupSN.PerformLayout();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            tabpPortTest.ResumeLayout(false);
            tabpPortTest.PerformLayout();
            groupbChannel2.ResumeLayout(false);
            groupbChannel2.PerformLayout();
            groupbChannel1.ResumeLayout(false);
            groupbChannel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
