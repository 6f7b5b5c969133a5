namespace PortalDemo
{
    partial class FormGateBusiness
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.btnVolumeSet = new System.Windows.Forms.Button();
            this.btnVolumeQuery = new System.Windows.Forms.Button();
            this.txtVolume = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnHttpServiceConfig = new System.Windows.Forms.Button();
            this.btnHttpServiceQuery = new System.Windows.Forms.Button();
            this.rbHttpModeClose = new System.Windows.Forms.RadioButton();
            this.rbHttpModeOpen = new System.Windows.Forms.RadioButton();
            this.txtHttpModeUrl = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.numMqttServicePort = new System.Windows.Forms.NumericUpDown();
            this.txtMqttServiceIP = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtMqttServicePwd = new System.Windows.Forms.TextBox();
            this.btnMqttServiceSet = new System.Windows.Forms.Button();
            this.btnMqttServiceQuery = new System.Windows.Forms.Button();
            this.rbMqttModeClose = new System.Windows.Forms.RadioButton();
            this.rbMqttModeOpen = new System.Windows.Forms.RadioButton();
            this.txtMqttServiceUser = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.cbAlarmType = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.btnAlarmTypeSet = new System.Windows.Forms.Button();
            this.btnAlarmTypeQuery = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.btnDeviceidSet = new System.Windows.Forms.Button();
            this.btnDeviceidQuery = new System.Windows.Forms.Button();
            this.txtDevicdID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cmbRFLinkProfile = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.btnSetRFLink = new System.Windows.Forms.Button();
            this.btnGetRFLink = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cbIREnable = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.btnIREnableSet = new System.Windows.Forms.Button();
            this.btnIRENableQuery = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnBufModeConfig = new System.Windows.Forms.Button();
            this.btnBufModeQuery = new System.Windows.Forms.Button();
            this.rbBufModeOpen = new System.Windows.Forms.RadioButton();
            this.rbBufModeClose = new System.Windows.Forms.RadioButton();
            this.numBuffModeCount = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.btnInventoryModeConfig = new System.Windows.Forms.Button();
            this.numInventoryModeRepeat = new System.Windows.Forms.NumericUpDown();
            this.btnInventoryModeQuery = new System.Windows.Forms.Button();
            this.cbInventoryModeFlag = new System.Windows.Forms.ComboBox();
            this.cbInventoryModeSession = new System.Windows.Forms.ComboBox();
            this.cbReader = new System.Windows.Forms.ComboBox();
            this.cbInventoryMode = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ckbDiretion4 = new System.Windows.Forms.CheckBox();
            this.btnIODirectionQuery = new System.Windows.Forms.Button();
            this.ckbDiretion3 = new System.Windows.Forms.CheckBox();
            this.btnIODirectionConfig = new System.Windows.Forms.Button();
            this.ckbDiretion2 = new System.Windows.Forms.CheckBox();
            this.cbDiretion4 = new System.Windows.Forms.ComboBox();
            this.ckbDiretion1 = new System.Windows.Forms.CheckBox();
            this.cbDiretion3 = new System.Windows.Forms.ComboBox();
            this.cbDiretion2 = new System.Windows.Forms.ComboBox();
            this.cbDiretion1 = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ckbGPO8 = new System.Windows.Forms.CheckBox();
            this.ckbGPO7 = new System.Windows.Forms.CheckBox();
            this.ckbGPO6 = new System.Windows.Forms.CheckBox();
            this.ckbGPO5 = new System.Windows.Forms.CheckBox();
            this.cbGPO8 = new System.Windows.Forms.ComboBox();
            this.cbGPO7 = new System.Windows.Forms.ComboBox();
            this.cbGPO6 = new System.Windows.Forms.ComboBox();
            this.cbGPO5 = new System.Windows.Forms.ComboBox();
            this.ckbGPO4 = new System.Windows.Forms.CheckBox();
            this.ckbGPO3 = new System.Windows.Forms.CheckBox();
            this.ckbGPO2 = new System.Windows.Forms.CheckBox();
            this.ckbGPO1 = new System.Windows.Forms.CheckBox();
            this.btnGpoConfig = new System.Windows.Forms.Button();
            this.cbGPO4 = new System.Windows.Forms.ComboBox();
            this.cbGPO3 = new System.Windows.Forms.ComboBox();
            this.cbGPO2 = new System.Windows.Forms.ComboBox();
            this.cbGPO1 = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbGPI8 = new System.Windows.Forms.ComboBox();
            this.cbGPI7 = new System.Windows.Forms.ComboBox();
            this.cbGPI6 = new System.Windows.Forms.ComboBox();
            this.cbGPI5 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.btnGpiQuery = new System.Windows.Forms.Button();
            this.cbGPI4 = new System.Windows.Forms.ComboBox();
            this.cbGPI3 = new System.Windows.Forms.ComboBox();
            this.cbGPI2 = new System.Windows.Forms.ComboBox();
            this.cbGPI1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClientNodeConfig = new System.Windows.Forms.Button();
            this.btnClientNodeQuery = new System.Windows.Forms.Button();
            this.rbClientModeClose = new System.Windows.Forms.RadioButton();
            this.rbClientModeEnable = new System.Windows.Forms.RadioButton();
            this.numClientModePort = new System.Windows.Forms.NumericUpDown();
            this.txtClientModeIP = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPeopleConfig = new System.Windows.Forms.Button();
            this.btnPeopleQuery = new System.Windows.Forms.Button();
            this.ckbPeopleDisplay = new System.Windows.Forms.CheckBox();
            this.ckbPeopleOut = new System.Windows.Forms.CheckBox();
            this.cbPeopleDisplay = new System.Windows.Forms.ComboBox();
            this.ckbPeopleIn = new System.Windows.Forms.CheckBox();
            this.ckbPeopleInter = new System.Windows.Forms.CheckBox();
            this.numPeopleOut = new System.Windows.Forms.NumericUpDown();
            this.numPeopleIn = new System.Windows.Forms.NumericUpDown();
            this.numPeopleInter = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numIrTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.btnIrConfig = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnIrQuery = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.ckbEas = new System.Windows.Forms.CheckBox();
            this.lstEas = new System.Windows.Forms.CheckedListBox();
            this.btnEasModify = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.cbEasMode = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblLen = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.numEasTime = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnBin = new System.Windows.Forms.Button();
            this.btnEasConfig = new System.Windows.Forms.Button();
            this.btnEasQuery = new System.Windows.Forms.Button();
            this.txtEasMask = new System.Windows.Forms.TextBox();
            this.txtEasData = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMqttServicePort)).BeginInit();
            this.groupBox15.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBuffModeCount)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInventoryModeRepeat)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numClientModePort)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleIn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleInter)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIrTime)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEasTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupBox17);
            this.panel1.Controls.Add(this.groupBox8);
            this.panel1.Controls.Add(this.groupBox16);
            this.panel1.Controls.Add(this.groupBox15);
            this.panel1.Controls.Add(this.groupBox14);
            this.panel1.Controls.Add(this.groupBox13);
            this.panel1.Controls.Add(this.groupBox12);
            this.panel1.Controls.Add(this.groupBox11);
            this.panel1.Controls.Add(this.groupBox10);
            this.panel1.Controls.Add(this.groupBox9);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox7);
            this.panel1.Location = new System.Drawing.Point(10, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 574);
            this.panel1.TabIndex = 0;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.btnVolumeSet);
            this.groupBox17.Controls.Add(this.btnVolumeQuery);
            this.groupBox17.Controls.Add(this.txtVolume);
            this.groupBox17.Controls.Add(this.label38);
            this.groupBox17.Location = new System.Drawing.Point(711, 476);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(219, 89);
            this.groupBox17.TabIndex = 26;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "蜂鸣器音量";
            // 
            // btnVolumeSet
            // 
            this.btnVolumeSet.Location = new System.Drawing.Point(132, 49);
            this.btnVolumeSet.Name = "btnVolumeSet";
            this.btnVolumeSet.Size = new System.Drawing.Size(75, 23);
            this.btnVolumeSet.TabIndex = 6;
            this.btnVolumeSet.Text = "设置";
            this.btnVolumeSet.UseVisualStyleBackColor = true;
            this.btnVolumeSet.Click += new System.EventHandler(this.btnVolumeSet_Click);
            // 
            // btnVolumeQuery
            // 
            this.btnVolumeQuery.Location = new System.Drawing.Point(22, 49);
            this.btnVolumeQuery.Name = "btnVolumeQuery";
            this.btnVolumeQuery.Size = new System.Drawing.Size(75, 23);
            this.btnVolumeQuery.TabIndex = 7;
            this.btnVolumeQuery.Text = "查询";
            this.btnVolumeQuery.UseVisualStyleBackColor = true;
            this.btnVolumeQuery.Click += new System.EventHandler(this.btnVolumeQuery_Click);
            // 
            // txtVolume
            // 
            this.txtVolume.Location = new System.Drawing.Point(81, 22);
            this.txtVolume.Name = "txtVolume";
            this.txtVolume.Size = new System.Drawing.Size(102, 21);
            this.txtVolume.TabIndex = 4;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(10, 27);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(41, 12);
            this.label38.TabIndex = 3;
            this.label38.Text = "音量：";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnHttpServiceConfig);
            this.groupBox8.Controls.Add(this.btnHttpServiceQuery);
            this.groupBox8.Controls.Add(this.rbHttpModeClose);
            this.groupBox8.Controls.Add(this.rbHttpModeOpen);
            this.groupBox8.Controls.Add(this.txtHttpModeUrl);
            this.groupBox8.Controls.Add(this.label39);
            this.groupBox8.Location = new System.Drawing.Point(272, 463);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(433, 102);
            this.groupBox8.TabIndex = 25;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "HTTP服务器模式：";
            // 
            // btnHttpServiceConfig
            // 
            this.btnHttpServiceConfig.Location = new System.Drawing.Point(124, 72);
            this.btnHttpServiceConfig.Name = "btnHttpServiceConfig";
            this.btnHttpServiceConfig.Size = new System.Drawing.Size(75, 23);
            this.btnHttpServiceConfig.TabIndex = 17;
            this.btnHttpServiceConfig.Text = "配置";
            this.btnHttpServiceConfig.UseVisualStyleBackColor = true;
            this.btnHttpServiceConfig.Click += new System.EventHandler(this.btnHttpServiceConfig_Click);
            // 
            // btnHttpServiceQuery
            // 
            this.btnHttpServiceQuery.Location = new System.Drawing.Point(42, 72);
            this.btnHttpServiceQuery.Name = "btnHttpServiceQuery";
            this.btnHttpServiceQuery.Size = new System.Drawing.Size(75, 23);
            this.btnHttpServiceQuery.TabIndex = 16;
            this.btnHttpServiceQuery.Text = "查询";
            this.btnHttpServiceQuery.UseVisualStyleBackColor = true;
            this.btnHttpServiceQuery.Click += new System.EventHandler(this.btnHttpServiceQuery_Click);
            // 
            // rbHttpModeClose
            // 
            this.rbHttpModeClose.AutoSize = true;
            this.rbHttpModeClose.Location = new System.Drawing.Point(66, 20);
            this.rbHttpModeClose.Name = "rbHttpModeClose";
            this.rbHttpModeClose.Size = new System.Drawing.Size(47, 16);
            this.rbHttpModeClose.TabIndex = 3;
            this.rbHttpModeClose.TabStop = true;
            this.rbHttpModeClose.Text = "关闭";
            this.rbHttpModeClose.UseVisualStyleBackColor = true;
            // 
            // rbHttpModeOpen
            // 
            this.rbHttpModeOpen.AutoSize = true;
            this.rbHttpModeOpen.Location = new System.Drawing.Point(13, 20);
            this.rbHttpModeOpen.Name = "rbHttpModeOpen";
            this.rbHttpModeOpen.Size = new System.Drawing.Size(47, 16);
            this.rbHttpModeOpen.TabIndex = 3;
            this.rbHttpModeOpen.TabStop = true;
            this.rbHttpModeOpen.Text = "开启";
            this.rbHttpModeOpen.UseVisualStyleBackColor = true;
            // 
            // txtHttpModeUrl
            // 
            this.txtHttpModeUrl.Location = new System.Drawing.Point(58, 42);
            this.txtHttpModeUrl.Name = "txtHttpModeUrl";
            this.txtHttpModeUrl.Size = new System.Drawing.Size(367, 21);
            this.txtHttpModeUrl.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(11, 45);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(35, 12);
            this.label39.TabIndex = 0;
            this.label39.Text = "URL：";
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.numMqttServicePort);
            this.groupBox16.Controls.Add(this.txtMqttServiceIP);
            this.groupBox16.Controls.Add(this.label36);
            this.groupBox16.Controls.Add(this.label37);
            this.groupBox16.Controls.Add(this.txtMqttServicePwd);
            this.groupBox16.Controls.Add(this.btnMqttServiceSet);
            this.groupBox16.Controls.Add(this.btnMqttServiceQuery);
            this.groupBox16.Controls.Add(this.rbMqttModeClose);
            this.groupBox16.Controls.Add(this.rbMqttModeOpen);
            this.groupBox16.Controls.Add(this.txtMqttServiceUser);
            this.groupBox16.Controls.Add(this.label34);
            this.groupBox16.Controls.Add(this.label35);
            this.groupBox16.Location = new System.Drawing.Point(272, 279);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(208, 181);
            this.groupBox16.TabIndex = 24;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "MQTT服务器：";
            // 
            // numMqttServicePort
            // 
            this.numMqttServicePort.Location = new System.Drawing.Point(58, 69);
            this.numMqttServicePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numMqttServicePort.Name = "numMqttServicePort";
            this.numMqttServicePort.Size = new System.Drawing.Size(141, 21);
            this.numMqttServicePort.TabIndex = 22;
            // 
            // txtMqttServiceIP
            // 
            this.txtMqttServiceIP.Location = new System.Drawing.Point(58, 42);
            this.txtMqttServiceIP.Name = "txtMqttServiceIP";
            this.txtMqttServiceIP.Size = new System.Drawing.Size(141, 21);
            this.txtMqttServiceIP.TabIndex = 21;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(11, 71);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(41, 12);
            this.label36.TabIndex = 19;
            this.label36.Text = "端口：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(11, 45);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(29, 12);
            this.label37.TabIndex = 20;
            this.label37.Text = "IP：";
            // 
            // txtMqttServicePwd
            // 
            this.txtMqttServicePwd.Location = new System.Drawing.Point(58, 123);
            this.txtMqttServicePwd.Name = "txtMqttServicePwd";
            this.txtMqttServicePwd.Size = new System.Drawing.Size(141, 21);
            this.txtMqttServicePwd.TabIndex = 18;
            // 
            // btnMqttServiceSet
            // 
            this.btnMqttServiceSet.Location = new System.Drawing.Point(124, 150);
            this.btnMqttServiceSet.Name = "btnMqttServiceSet";
            this.btnMqttServiceSet.Size = new System.Drawing.Size(75, 23);
            this.btnMqttServiceSet.TabIndex = 17;
            this.btnMqttServiceSet.Text = "配置";
            this.btnMqttServiceSet.UseVisualStyleBackColor = true;
            this.btnMqttServiceSet.Click += new System.EventHandler(this.btnMqttServiceSet_Click);
            // 
            // btnMqttServiceQuery
            // 
            this.btnMqttServiceQuery.Location = new System.Drawing.Point(42, 150);
            this.btnMqttServiceQuery.Name = "btnMqttServiceQuery";
            this.btnMqttServiceQuery.Size = new System.Drawing.Size(75, 23);
            this.btnMqttServiceQuery.TabIndex = 16;
            this.btnMqttServiceQuery.Text = "查询";
            this.btnMqttServiceQuery.UseVisualStyleBackColor = true;
            this.btnMqttServiceQuery.Click += new System.EventHandler(this.btnMqttServiceQuery_Click);
            // 
            // rbMqttModeClose
            // 
            this.rbMqttModeClose.AutoSize = true;
            this.rbMqttModeClose.Location = new System.Drawing.Point(66, 20);
            this.rbMqttModeClose.Name = "rbMqttModeClose";
            this.rbMqttModeClose.Size = new System.Drawing.Size(47, 16);
            this.rbMqttModeClose.TabIndex = 3;
            this.rbMqttModeClose.TabStop = true;
            this.rbMqttModeClose.Text = "关闭";
            this.rbMqttModeClose.UseVisualStyleBackColor = true;
            // 
            // rbMqttModeOpen
            // 
            this.rbMqttModeOpen.AutoSize = true;
            this.rbMqttModeOpen.Location = new System.Drawing.Point(13, 20);
            this.rbMqttModeOpen.Name = "rbMqttModeOpen";
            this.rbMqttModeOpen.Size = new System.Drawing.Size(47, 16);
            this.rbMqttModeOpen.TabIndex = 3;
            this.rbMqttModeOpen.TabStop = true;
            this.rbMqttModeOpen.Text = "开启";
            this.rbMqttModeOpen.UseVisualStyleBackColor = true;
            // 
            // txtMqttServiceUser
            // 
            this.txtMqttServiceUser.Location = new System.Drawing.Point(58, 96);
            this.txtMqttServiceUser.Name = "txtMqttServiceUser";
            this.txtMqttServiceUser.Size = new System.Drawing.Size(141, 21);
            this.txtMqttServiceUser.TabIndex = 1;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(11, 125);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(41, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "密码：";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(11, 99);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(53, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "用户名：";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cbAlarmType);
            this.groupBox15.Controls.Add(this.label33);
            this.groupBox15.Controls.Add(this.btnAlarmTypeSet);
            this.groupBox15.Controls.Add(this.btnAlarmTypeQuery);
            this.groupBox15.Location = new System.Drawing.Point(15, 154);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(251, 76);
            this.groupBox15.TabIndex = 23;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "报警场景设置";
            // 
            // cbAlarmType
            // 
            this.cbAlarmType.DisplayMember = "Disable";
            this.cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAlarmType.FormattingEnabled = true;
            this.cbAlarmType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbAlarmType.Items.AddRange(new object[] {
            "离线",
            "在线"});
            this.cbAlarmType.Location = new System.Drawing.Point(118, 17);
            this.cbAlarmType.Name = "cbAlarmType";
            this.cbAlarmType.Size = new System.Drawing.Size(93, 20);
            this.cbAlarmType.TabIndex = 20;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(41, 20);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 19;
            this.label33.Text = "状态：";
            // 
            // btnAlarmTypeSet
            // 
            this.btnAlarmTypeSet.Location = new System.Drawing.Point(137, 44);
            this.btnAlarmTypeSet.Name = "btnAlarmTypeSet";
            this.btnAlarmTypeSet.Size = new System.Drawing.Size(75, 23);
            this.btnAlarmTypeSet.TabIndex = 5;
            this.btnAlarmTypeSet.Text = "设置";
            this.btnAlarmTypeSet.UseVisualStyleBackColor = true;
            this.btnAlarmTypeSet.Click += new System.EventHandler(this.btnAlarmTypeSet_Click);
            // 
            // btnAlarmTypeQuery
            // 
            this.btnAlarmTypeQuery.Location = new System.Drawing.Point(36, 44);
            this.btnAlarmTypeQuery.Name = "btnAlarmTypeQuery";
            this.btnAlarmTypeQuery.Size = new System.Drawing.Size(75, 23);
            this.btnAlarmTypeQuery.TabIndex = 5;
            this.btnAlarmTypeQuery.Text = "查询";
            this.btnAlarmTypeQuery.UseVisualStyleBackColor = true;
            this.btnAlarmTypeQuery.Click += new System.EventHandler(this.btnAlarmTypeQuery_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.btnDeviceidSet);
            this.groupBox14.Controls.Add(this.btnDeviceidQuery);
            this.groupBox14.Controls.Add(this.txtDevicdID);
            this.groupBox14.Controls.Add(this.label32);
            this.groupBox14.Location = new System.Drawing.Point(711, 377);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(219, 89);
            this.groupBox14.TabIndex = 22;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "设备ID";
            // 
            // btnDeviceidSet
            // 
            this.btnDeviceidSet.Location = new System.Drawing.Point(132, 49);
            this.btnDeviceidSet.Name = "btnDeviceidSet";
            this.btnDeviceidSet.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceidSet.TabIndex = 6;
            this.btnDeviceidSet.Text = "配置";
            this.btnDeviceidSet.UseVisualStyleBackColor = true;
            this.btnDeviceidSet.Click += new System.EventHandler(this.btnDeviceidSet_Click);
            // 
            // btnDeviceidQuery
            // 
            this.btnDeviceidQuery.Location = new System.Drawing.Point(22, 49);
            this.btnDeviceidQuery.Name = "btnDeviceidQuery";
            this.btnDeviceidQuery.Size = new System.Drawing.Size(75, 23);
            this.btnDeviceidQuery.TabIndex = 7;
            this.btnDeviceidQuery.Text = "查询";
            this.btnDeviceidQuery.UseVisualStyleBackColor = true;
            this.btnDeviceidQuery.Click += new System.EventHandler(this.btnDeviceidQuery_Click);
            // 
            // txtDevicdID
            // 
            this.txtDevicdID.Location = new System.Drawing.Point(81, 22);
            this.txtDevicdID.Name = "txtDevicdID";
            this.txtDevicdID.Size = new System.Drawing.Size(102, 21);
            this.txtDevicdID.TabIndex = 4;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 27);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(65, 12);
            this.label32.TabIndex = 3;
            this.label32.Text = "设备编号：";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.cmbRFLinkProfile);
            this.groupBox13.Controls.Add(this.label31);
            this.groupBox13.Controls.Add(this.btnSetRFLink);
            this.groupBox13.Controls.Add(this.btnGetRFLink);
            this.groupBox13.Location = new System.Drawing.Point(486, 163);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(219, 76);
            this.groupBox13.TabIndex = 19;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "射频通信速率设置";
            // 
            // cmbRFLinkProfile
            // 
            this.cmbRFLinkProfile.DisplayMember = "Disable";
            this.cmbRFLinkProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRFLinkProfile.FormattingEnabled = true;
            this.cmbRFLinkProfile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbRFLinkProfile.Items.AddRange(new object[] {
            "Tari 25uS，FM0 40KHz",
            "Tari 25uS，Miller 4 250KHz",
            "Tari 25uS，Miller 4 300KHz",
            "Tari 6.25uS，FM0 400KHz"});
            this.cmbRFLinkProfile.Location = new System.Drawing.Point(62, 21);
            this.cmbRFLinkProfile.Name = "cmbRFLinkProfile";
            this.cmbRFLinkProfile.Size = new System.Drawing.Size(149, 20);
            this.cmbRFLinkProfile.TabIndex = 20;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 19;
            this.label31.Text = "射频速率：";
            // 
            // btnSetRFLink
            // 
            this.btnSetRFLink.Location = new System.Drawing.Point(137, 48);
            this.btnSetRFLink.Name = "btnSetRFLink";
            this.btnSetRFLink.Size = new System.Drawing.Size(75, 23);
            this.btnSetRFLink.TabIndex = 5;
            this.btnSetRFLink.Text = "设置";
            this.btnSetRFLink.UseVisualStyleBackColor = true;
            this.btnSetRFLink.Click += new System.EventHandler(this.btnSetRFLink_Click);
            // 
            // btnGetRFLink
            // 
            this.btnGetRFLink.Location = new System.Drawing.Point(36, 48);
            this.btnGetRFLink.Name = "btnGetRFLink";
            this.btnGetRFLink.Size = new System.Drawing.Size(75, 23);
            this.btnGetRFLink.TabIndex = 5;
            this.btnGetRFLink.Text = "查询";
            this.btnGetRFLink.UseVisualStyleBackColor = true;
            this.btnGetRFLink.Click += new System.EventHandler(this.btnGetRFLink_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cbIREnable);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.btnIREnableSet);
            this.groupBox12.Controls.Add(this.btnIRENableQuery);
            this.groupBox12.Location = new System.Drawing.Point(711, 301);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(219, 76);
            this.groupBox12.TabIndex = 18;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "红外功能设置";
            // 
            // cbIREnable
            // 
            this.cbIREnable.DisplayMember = "Disable";
            this.cbIREnable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIREnable.FormattingEnabled = true;
            this.cbIREnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbIREnable.Items.AddRange(new object[] {
            "关闭",
            "打开"});
            this.cbIREnable.Location = new System.Drawing.Point(118, 21);
            this.cbIREnable.Name = "cbIREnable";
            this.cbIREnable.Size = new System.Drawing.Size(89, 20);
            this.cbIREnable.TabIndex = 20;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(41, 24);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(41, 12);
            this.label25.TabIndex = 19;
            this.label25.Text = "状态：";
            // 
            // btnIREnableSet
            // 
            this.btnIREnableSet.Location = new System.Drawing.Point(132, 48);
            this.btnIREnableSet.Name = "btnIREnableSet";
            this.btnIREnableSet.Size = new System.Drawing.Size(76, 23);
            this.btnIREnableSet.TabIndex = 5;
            this.btnIREnableSet.Text = "配置";
            this.btnIREnableSet.UseVisualStyleBackColor = true;
            this.btnIREnableSet.Click += new System.EventHandler(this.btnIREnableSet_Click);
            // 
            // btnIRENableQuery
            // 
            this.btnIRENableQuery.Location = new System.Drawing.Point(22, 48);
            this.btnIRENableQuery.Name = "btnIRENableQuery";
            this.btnIRENableQuery.Size = new System.Drawing.Size(75, 23);
            this.btnIRENableQuery.TabIndex = 5;
            this.btnIRENableQuery.Text = "查询";
            this.btnIRENableQuery.UseVisualStyleBackColor = true;
            this.btnIRENableQuery.Click += new System.EventHandler(this.btnIRENableQuery_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.comboBox1);
            this.groupBox11.Controls.Add(this.btnBufModeConfig);
            this.groupBox11.Controls.Add(this.btnBufModeQuery);
            this.groupBox11.Controls.Add(this.rbBufModeOpen);
            this.groupBox11.Controls.Add(this.rbBufModeClose);
            this.groupBox11.Controls.Add(this.numBuffModeCount);
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.label23);
            this.groupBox11.Location = new System.Drawing.Point(486, 240);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(219, 131);
            this.groupBox11.TabIndex = 16;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "缓存模式：";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "不清空",
            "清空"});
            this.comboBox1.Location = new System.Drawing.Point(95, 47);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(116, 20);
            this.comboBox1.TabIndex = 18;
            // 
            // btnBufModeConfig
            // 
            this.btnBufModeConfig.Location = new System.Drawing.Point(136, 100);
            this.btnBufModeConfig.Name = "btnBufModeConfig";
            this.btnBufModeConfig.Size = new System.Drawing.Size(75, 23);
            this.btnBufModeConfig.TabIndex = 17;
            this.btnBufModeConfig.Text = "配置";
            this.btnBufModeConfig.UseVisualStyleBackColor = true;
            this.btnBufModeConfig.Click += new System.EventHandler(this.btnBufModeConfig_Click);
            // 
            // btnBufModeQuery
            // 
            this.btnBufModeQuery.Location = new System.Drawing.Point(42, 100);
            this.btnBufModeQuery.Name = "btnBufModeQuery";
            this.btnBufModeQuery.Size = new System.Drawing.Size(75, 23);
            this.btnBufModeQuery.TabIndex = 16;
            this.btnBufModeQuery.Text = "查询";
            this.btnBufModeQuery.UseVisualStyleBackColor = true;
            this.btnBufModeQuery.Click += new System.EventHandler(this.btnBufModeQuery_Click);
            // 
            // rbBufModeOpen
            // 
            this.rbBufModeOpen.AutoSize = true;
            this.rbBufModeOpen.Location = new System.Drawing.Point(14, 20);
            this.rbBufModeOpen.Name = "rbBufModeOpen";
            this.rbBufModeOpen.Size = new System.Drawing.Size(47, 16);
            this.rbBufModeOpen.TabIndex = 3;
            this.rbBufModeOpen.TabStop = true;
            this.rbBufModeOpen.Text = "开启";
            this.rbBufModeOpen.UseVisualStyleBackColor = true;
            // 
            // rbBufModeClose
            // 
            this.rbBufModeClose.AutoSize = true;
            this.rbBufModeClose.Location = new System.Drawing.Point(67, 20);
            this.rbBufModeClose.Name = "rbBufModeClose";
            this.rbBufModeClose.Size = new System.Drawing.Size(47, 16);
            this.rbBufModeClose.TabIndex = 3;
            this.rbBufModeClose.TabStop = true;
            this.rbBufModeClose.Text = "关闭";
            this.rbBufModeClose.UseVisualStyleBackColor = true;
            // 
            // numBuffModeCount
            // 
            this.numBuffModeCount.Enabled = false;
            this.numBuffModeCount.Location = new System.Drawing.Point(95, 73);
            this.numBuffModeCount.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numBuffModeCount.Name = "numBuffModeCount";
            this.numBuffModeCount.Size = new System.Drawing.Size(116, 21);
            this.numBuffModeCount.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 0;
            this.label12.Text = "清空离线数据：";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 76);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 12);
            this.label23.TabIndex = 0;
            this.label23.Text = "离线数据量：";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.btnInventoryModeConfig);
            this.groupBox10.Controls.Add(this.numInventoryModeRepeat);
            this.groupBox10.Controls.Add(this.btnInventoryModeQuery);
            this.groupBox10.Controls.Add(this.cbInventoryModeFlag);
            this.groupBox10.Controls.Add(this.cbInventoryModeSession);
            this.groupBox10.Controls.Add(this.cbReader);
            this.groupBox10.Controls.Add(this.cbInventoryMode);
            this.groupBox10.Controls.Add(this.label20);
            this.groupBox10.Controls.Add(this.label19);
            this.groupBox10.Controls.Add(this.label16);
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.label17);
            this.groupBox10.Location = new System.Drawing.Point(486, 1);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(219, 161);
            this.groupBox10.TabIndex = 15;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "盘存模式：";
            // 
            // btnInventoryModeConfig
            // 
            this.btnInventoryModeConfig.Location = new System.Drawing.Point(136, 129);
            this.btnInventoryModeConfig.Name = "btnInventoryModeConfig";
            this.btnInventoryModeConfig.Size = new System.Drawing.Size(75, 23);
            this.btnInventoryModeConfig.TabIndex = 15;
            this.btnInventoryModeConfig.Text = "配置";
            this.btnInventoryModeConfig.UseVisualStyleBackColor = true;
            this.btnInventoryModeConfig.Click += new System.EventHandler(this.btnInventoryModeConfig_Click);
            // 
            // numInventoryModeRepeat
            // 
            this.numInventoryModeRepeat.Location = new System.Drawing.Point(81, 103);
            this.numInventoryModeRepeat.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numInventoryModeRepeat.Name = "numInventoryModeRepeat";
            this.numInventoryModeRepeat.Size = new System.Drawing.Size(130, 21);
            this.numInventoryModeRepeat.TabIndex = 2;
            // 
            // btnInventoryModeQuery
            // 
            this.btnInventoryModeQuery.Location = new System.Drawing.Point(43, 129);
            this.btnInventoryModeQuery.Name = "btnInventoryModeQuery";
            this.btnInventoryModeQuery.Size = new System.Drawing.Size(75, 23);
            this.btnInventoryModeQuery.TabIndex = 15;
            this.btnInventoryModeQuery.Text = "查询";
            this.btnInventoryModeQuery.UseVisualStyleBackColor = true;
            this.btnInventoryModeQuery.Click += new System.EventHandler(this.btnInventoryModeQuery_Click);
            // 
            // cbInventoryModeFlag
            // 
            this.cbInventoryModeFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInventoryModeFlag.FormattingEnabled = true;
            this.cbInventoryModeFlag.Items.AddRange(new object[] {
            "A",
            "B",
            "AB"});
            this.cbInventoryModeFlag.Location = new System.Drawing.Point(162, 77);
            this.cbInventoryModeFlag.Name = "cbInventoryModeFlag";
            this.cbInventoryModeFlag.Size = new System.Drawing.Size(49, 20);
            this.cbInventoryModeFlag.TabIndex = 1;
            // 
            // cbInventoryModeSession
            // 
            this.cbInventoryModeSession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInventoryModeSession.FormattingEnabled = true;
            this.cbInventoryModeSession.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cbInventoryModeSession.Location = new System.Drawing.Point(62, 77);
            this.cbInventoryModeSession.Name = "cbInventoryModeSession";
            this.cbInventoryModeSession.Size = new System.Drawing.Size(37, 20);
            this.cbInventoryModeSession.TabIndex = 1;
            // 
            // cbReader
            // 
            this.cbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReader.FormattingEnabled = true;
            this.cbReader.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbReader.Location = new System.Drawing.Point(81, 22);
            this.cbReader.Name = "cbReader";
            this.cbReader.Size = new System.Drawing.Size(130, 20);
            this.cbReader.TabIndex = 1;
            // 
            // cbInventoryMode
            // 
            this.cbInventoryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInventoryMode.FormattingEnabled = true;
            this.cbInventoryMode.Items.AddRange(new object[] {
            "快速切换天线盘存",
            "自定义通话盘存"});
            this.cbInventoryMode.Location = new System.Drawing.Point(81, 48);
            this.cbInventoryMode.Name = "cbInventoryMode";
            this.cbInventoryMode.Size = new System.Drawing.Size(130, 20);
            this.cbInventoryMode.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 105);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "盘存次数：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(105, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 0;
            this.label19.Text = "盘存标记：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(77, 12);
            this.label16.TabIndex = 0;
            this.label16.Text = "读写器模块：";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 80);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(59, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "Session：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 54);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 0;
            this.label17.Text = "盘存模式：";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ckbDiretion4);
            this.groupBox9.Controls.Add(this.btnIODirectionQuery);
            this.groupBox9.Controls.Add(this.ckbDiretion3);
            this.groupBox9.Controls.Add(this.btnIODirectionConfig);
            this.groupBox9.Controls.Add(this.ckbDiretion2);
            this.groupBox9.Controls.Add(this.cbDiretion4);
            this.groupBox9.Controls.Add(this.ckbDiretion1);
            this.groupBox9.Controls.Add(this.cbDiretion3);
            this.groupBox9.Controls.Add(this.cbDiretion2);
            this.groupBox9.Controls.Add(this.cbDiretion1);
            this.groupBox9.Location = new System.Drawing.Point(15, 402);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(251, 163);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "红外进出方向：";
            // 
            // ckbDiretion4
            // 
            this.ckbDiretion4.AutoSize = true;
            this.ckbDiretion4.Location = new System.Drawing.Point(12, 110);
            this.ckbDiretion4.Name = "ckbDiretion4";
            this.ckbDiretion4.Size = new System.Drawing.Size(78, 16);
            this.ckbDiretion4.TabIndex = 1;
            this.ckbDiretion4.Text = "4#:(预留)";
            this.ckbDiretion4.UseVisualStyleBackColor = true;
            // 
            // btnIODirectionQuery
            // 
            this.btnIODirectionQuery.Location = new System.Drawing.Point(43, 133);
            this.btnIODirectionQuery.Name = "btnIODirectionQuery";
            this.btnIODirectionQuery.Size = new System.Drawing.Size(75, 23);
            this.btnIODirectionQuery.TabIndex = 1;
            this.btnIODirectionQuery.Text = "查询";
            this.btnIODirectionQuery.UseVisualStyleBackColor = true;
            this.btnIODirectionQuery.Click += new System.EventHandler(this.btnIODirectionQuery_Click);
            // 
            // ckbDiretion3
            // 
            this.ckbDiretion3.AutoSize = true;
            this.ckbDiretion3.Location = new System.Drawing.Point(12, 81);
            this.ckbDiretion3.Name = "ckbDiretion3";
            this.ckbDiretion3.Size = new System.Drawing.Size(78, 16);
            this.ckbDiretion3.TabIndex = 1;
            this.ckbDiretion3.Text = "3#:(预留)";
            this.ckbDiretion3.UseVisualStyleBackColor = true;
            // 
            // btnIODirectionConfig
            // 
            this.btnIODirectionConfig.Location = new System.Drawing.Point(124, 133);
            this.btnIODirectionConfig.Name = "btnIODirectionConfig";
            this.btnIODirectionConfig.Size = new System.Drawing.Size(75, 23);
            this.btnIODirectionConfig.TabIndex = 1;
            this.btnIODirectionConfig.Text = "配置";
            this.btnIODirectionConfig.UseVisualStyleBackColor = true;
            this.btnIODirectionConfig.Click += new System.EventHandler(this.btnIODirectionConfig_Click);
            // 
            // ckbDiretion2
            // 
            this.ckbDiretion2.AutoSize = true;
            this.ckbDiretion2.Location = new System.Drawing.Point(12, 52);
            this.ckbDiretion2.Name = "ckbDiretion2";
            this.ckbDiretion2.Size = new System.Drawing.Size(78, 16);
            this.ckbDiretion2.TabIndex = 1;
            this.ckbDiretion2.Text = "2#:(副门)";
            this.ckbDiretion2.UseVisualStyleBackColor = true;
            // 
            // cbDiretion4
            // 
            this.cbDiretion4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiretion4.FormattingEnabled = true;
            this.cbDiretion4.Items.AddRange(new object[] {
            "正向",
            "逆向"});
            this.cbDiretion4.Location = new System.Drawing.Point(96, 107);
            this.cbDiretion4.Name = "cbDiretion4";
            this.cbDiretion4.Size = new System.Drawing.Size(103, 20);
            this.cbDiretion4.TabIndex = 2;
            // 
            // ckbDiretion1
            // 
            this.ckbDiretion1.AutoSize = true;
            this.ckbDiretion1.Location = new System.Drawing.Point(12, 23);
            this.ckbDiretion1.Name = "ckbDiretion1";
            this.ckbDiretion1.Size = new System.Drawing.Size(78, 16);
            this.ckbDiretion1.TabIndex = 1;
            this.ckbDiretion1.Text = "1#:(主门)";
            this.ckbDiretion1.UseVisualStyleBackColor = true;
            // 
            // cbDiretion3
            // 
            this.cbDiretion3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiretion3.FormattingEnabled = true;
            this.cbDiretion3.Items.AddRange(new object[] {
            "正向",
            "逆向"});
            this.cbDiretion3.Location = new System.Drawing.Point(96, 78);
            this.cbDiretion3.Name = "cbDiretion3";
            this.cbDiretion3.Size = new System.Drawing.Size(103, 20);
            this.cbDiretion3.TabIndex = 2;
            // 
            // cbDiretion2
            // 
            this.cbDiretion2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiretion2.FormattingEnabled = true;
            this.cbDiretion2.Items.AddRange(new object[] {
            "正向",
            "逆向"});
            this.cbDiretion2.Location = new System.Drawing.Point(96, 49);
            this.cbDiretion2.Name = "cbDiretion2";
            this.cbDiretion2.Size = new System.Drawing.Size(103, 20);
            this.cbDiretion2.TabIndex = 2;
            // 
            // cbDiretion1
            // 
            this.cbDiretion1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDiretion1.FormattingEnabled = true;
            this.cbDiretion1.Items.AddRange(new object[] {
            "正向",
            "逆向"});
            this.cbDiretion1.Location = new System.Drawing.Point(96, 20);
            this.cbDiretion1.Name = "cbDiretion1";
            this.cbDiretion1.Size = new System.Drawing.Size(103, 20);
            this.cbDiretion1.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Location = new System.Drawing.Point(711, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(219, 300);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "GPIO：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ckbGPO8);
            this.groupBox5.Controls.Add(this.ckbGPO7);
            this.groupBox5.Controls.Add(this.ckbGPO6);
            this.groupBox5.Controls.Add(this.ckbGPO5);
            this.groupBox5.Controls.Add(this.cbGPO8);
            this.groupBox5.Controls.Add(this.cbGPO7);
            this.groupBox5.Controls.Add(this.cbGPO6);
            this.groupBox5.Controls.Add(this.cbGPO5);
            this.groupBox5.Controls.Add(this.ckbGPO4);
            this.groupBox5.Controls.Add(this.ckbGPO3);
            this.groupBox5.Controls.Add(this.ckbGPO2);
            this.groupBox5.Controls.Add(this.ckbGPO1);
            this.groupBox5.Controls.Add(this.btnGpoConfig);
            this.groupBox5.Controls.Add(this.cbGPO4);
            this.groupBox5.Controls.Add(this.cbGPO3);
            this.groupBox5.Controls.Add(this.cbGPO2);
            this.groupBox5.Controls.Add(this.cbGPO1);
            this.groupBox5.Location = new System.Drawing.Point(109, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(100, 275);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "IO输出：";
            // 
            // ckbGPO8
            // 
            this.ckbGPO8.AutoSize = true;
            this.ckbGPO8.Location = new System.Drawing.Point(6, 230);
            this.ckbGPO8.Name = "ckbGPO8";
            this.ckbGPO8.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO8.TabIndex = 21;
            this.ckbGPO8.Text = "8#:";
            this.ckbGPO8.UseVisualStyleBackColor = true;
            // 
            // ckbGPO7
            // 
            this.ckbGPO7.AutoSize = true;
            this.ckbGPO7.Location = new System.Drawing.Point(6, 201);
            this.ckbGPO7.Name = "ckbGPO7";
            this.ckbGPO7.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO7.TabIndex = 22;
            this.ckbGPO7.Text = "7#:";
            this.ckbGPO7.UseVisualStyleBackColor = true;
            // 
            // ckbGPO6
            // 
            this.ckbGPO6.AutoSize = true;
            this.ckbGPO6.Location = new System.Drawing.Point(6, 172);
            this.ckbGPO6.Name = "ckbGPO6";
            this.ckbGPO6.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO6.TabIndex = 19;
            this.ckbGPO6.Text = "6#:";
            this.ckbGPO6.UseVisualStyleBackColor = true;
            // 
            // ckbGPO5
            // 
            this.ckbGPO5.AutoSize = true;
            this.ckbGPO5.Location = new System.Drawing.Point(6, 143);
            this.ckbGPO5.Name = "ckbGPO5";
            this.ckbGPO5.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO5.TabIndex = 20;
            this.ckbGPO5.Text = "5#:";
            this.ckbGPO5.UseVisualStyleBackColor = true;
            // 
            // cbGPO8
            // 
            this.cbGPO8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO8.FormattingEnabled = true;
            this.cbGPO8.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO8.Location = new System.Drawing.Point(48, 228);
            this.cbGPO8.Name = "cbGPO8";
            this.cbGPO8.Size = new System.Drawing.Size(50, 20);
            this.cbGPO8.TabIndex = 15;
            // 
            // cbGPO7
            // 
            this.cbGPO7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO7.FormattingEnabled = true;
            this.cbGPO7.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO7.Location = new System.Drawing.Point(48, 199);
            this.cbGPO7.Name = "cbGPO7";
            this.cbGPO7.Size = new System.Drawing.Size(50, 20);
            this.cbGPO7.TabIndex = 16;
            // 
            // cbGPO6
            // 
            this.cbGPO6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO6.FormattingEnabled = true;
            this.cbGPO6.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO6.Location = new System.Drawing.Point(48, 170);
            this.cbGPO6.Name = "cbGPO6";
            this.cbGPO6.Size = new System.Drawing.Size(50, 20);
            this.cbGPO6.TabIndex = 17;
            // 
            // cbGPO5
            // 
            this.cbGPO5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO5.FormattingEnabled = true;
            this.cbGPO5.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO5.Location = new System.Drawing.Point(48, 141);
            this.cbGPO5.Name = "cbGPO5";
            this.cbGPO5.Size = new System.Drawing.Size(50, 20);
            this.cbGPO5.TabIndex = 18;
            // 
            // ckbGPO4
            // 
            this.ckbGPO4.AutoSize = true;
            this.ckbGPO4.Location = new System.Drawing.Point(6, 113);
            this.ckbGPO4.Name = "ckbGPO4";
            this.ckbGPO4.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO4.TabIndex = 1;
            this.ckbGPO4.Text = "4#:";
            this.ckbGPO4.UseVisualStyleBackColor = true;
            // 
            // ckbGPO3
            // 
            this.ckbGPO3.AutoSize = true;
            this.ckbGPO3.Location = new System.Drawing.Point(6, 84);
            this.ckbGPO3.Name = "ckbGPO3";
            this.ckbGPO3.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO3.TabIndex = 1;
            this.ckbGPO3.Text = "3#:";
            this.ckbGPO3.UseVisualStyleBackColor = true;
            // 
            // ckbGPO2
            // 
            this.ckbGPO2.AutoSize = true;
            this.ckbGPO2.Location = new System.Drawing.Point(6, 55);
            this.ckbGPO2.Name = "ckbGPO2";
            this.ckbGPO2.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO2.TabIndex = 1;
            this.ckbGPO2.Text = "2#:";
            this.ckbGPO2.UseVisualStyleBackColor = true;
            // 
            // ckbGPO1
            // 
            this.ckbGPO1.AutoSize = true;
            this.ckbGPO1.Location = new System.Drawing.Point(6, 26);
            this.ckbGPO1.Name = "ckbGPO1";
            this.ckbGPO1.Size = new System.Drawing.Size(42, 16);
            this.ckbGPO1.TabIndex = 1;
            this.ckbGPO1.Text = "1#:";
            this.ckbGPO1.UseVisualStyleBackColor = true;
            // 
            // btnGpoConfig
            // 
            this.btnGpoConfig.Location = new System.Drawing.Point(19, 252);
            this.btnGpoConfig.Name = "btnGpoConfig";
            this.btnGpoConfig.Size = new System.Drawing.Size(75, 23);
            this.btnGpoConfig.TabIndex = 1;
            this.btnGpoConfig.Text = "配置";
            this.btnGpoConfig.UseVisualStyleBackColor = true;
            this.btnGpoConfig.Click += new System.EventHandler(this.btnGpoConfig_Click);
            // 
            // cbGPO4
            // 
            this.cbGPO4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO4.FormattingEnabled = true;
            this.cbGPO4.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO4.Location = new System.Drawing.Point(48, 111);
            this.cbGPO4.Name = "cbGPO4";
            this.cbGPO4.Size = new System.Drawing.Size(50, 20);
            this.cbGPO4.TabIndex = 2;
            // 
            // cbGPO3
            // 
            this.cbGPO3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO3.FormattingEnabled = true;
            this.cbGPO3.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO3.Location = new System.Drawing.Point(48, 82);
            this.cbGPO3.Name = "cbGPO3";
            this.cbGPO3.Size = new System.Drawing.Size(50, 20);
            this.cbGPO3.TabIndex = 2;
            // 
            // cbGPO2
            // 
            this.cbGPO2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO2.FormattingEnabled = true;
            this.cbGPO2.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO2.Location = new System.Drawing.Point(48, 53);
            this.cbGPO2.Name = "cbGPO2";
            this.cbGPO2.Size = new System.Drawing.Size(50, 20);
            this.cbGPO2.TabIndex = 2;
            // 
            // cbGPO1
            // 
            this.cbGPO1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPO1.FormattingEnabled = true;
            this.cbGPO1.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPO1.Location = new System.Drawing.Point(48, 24);
            this.cbGPO1.Name = "cbGPO1";
            this.cbGPO1.Size = new System.Drawing.Size(50, 20);
            this.cbGPO1.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbGPI8);
            this.groupBox6.Controls.Add(this.cbGPI7);
            this.groupBox6.Controls.Add(this.cbGPI6);
            this.groupBox6.Controls.Add(this.cbGPI5);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.btnGpiQuery);
            this.groupBox6.Controls.Add(this.cbGPI4);
            this.groupBox6.Controls.Add(this.cbGPI3);
            this.groupBox6.Controls.Add(this.cbGPI2);
            this.groupBox6.Controls.Add(this.cbGPI1);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Location = new System.Drawing.Point(6, 13);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(100, 275);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "IO输入：";
            // 
            // cbGPI8
            // 
            this.cbGPI8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI8.FormattingEnabled = true;
            this.cbGPI8.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI8.Location = new System.Drawing.Point(43, 228);
            this.cbGPI8.Name = "cbGPI8";
            this.cbGPI8.Size = new System.Drawing.Size(50, 20);
            this.cbGPI8.TabIndex = 15;
            // 
            // cbGPI7
            // 
            this.cbGPI7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI7.FormattingEnabled = true;
            this.cbGPI7.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI7.Location = new System.Drawing.Point(43, 199);
            this.cbGPI7.Name = "cbGPI7";
            this.cbGPI7.Size = new System.Drawing.Size(50, 20);
            this.cbGPI7.TabIndex = 16;
            // 
            // cbGPI6
            // 
            this.cbGPI6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI6.FormattingEnabled = true;
            this.cbGPI6.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI6.Location = new System.Drawing.Point(43, 170);
            this.cbGPI6.Name = "cbGPI6";
            this.cbGPI6.Size = new System.Drawing.Size(50, 20);
            this.cbGPI6.TabIndex = 17;
            // 
            // cbGPI5
            // 
            this.cbGPI5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI5.FormattingEnabled = true;
            this.cbGPI5.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI5.Location = new System.Drawing.Point(43, 141);
            this.cbGPI5.Name = "cbGPI5";
            this.cbGPI5.Size = new System.Drawing.Size(50, 20);
            this.cbGPI5.TabIndex = 18;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(14, 231);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(23, 12);
            this.label26.TabIndex = 12;
            this.label26.Text = "8#:";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(14, 202);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 12);
            this.label27.TabIndex = 11;
            this.label27.Text = "7#:";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(14, 173);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(23, 12);
            this.label28.TabIndex = 13;
            this.label28.Text = "6#:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(14, 144);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(23, 12);
            this.label30.TabIndex = 14;
            this.label30.Text = "5#:";
            // 
            // btnGpiQuery
            // 
            this.btnGpiQuery.Location = new System.Drawing.Point(16, 252);
            this.btnGpiQuery.Name = "btnGpiQuery";
            this.btnGpiQuery.Size = new System.Drawing.Size(75, 23);
            this.btnGpiQuery.TabIndex = 1;
            this.btnGpiQuery.Text = "查询";
            this.btnGpiQuery.UseVisualStyleBackColor = true;
            this.btnGpiQuery.Click += new System.EventHandler(this.btnGpiQuery_Click);
            // 
            // cbGPI4
            // 
            this.cbGPI4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI4.FormattingEnabled = true;
            this.cbGPI4.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI4.Location = new System.Drawing.Point(43, 111);
            this.cbGPI4.Name = "cbGPI4";
            this.cbGPI4.Size = new System.Drawing.Size(50, 20);
            this.cbGPI4.TabIndex = 2;
            // 
            // cbGPI3
            // 
            this.cbGPI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI3.FormattingEnabled = true;
            this.cbGPI3.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI3.Location = new System.Drawing.Point(43, 82);
            this.cbGPI3.Name = "cbGPI3";
            this.cbGPI3.Size = new System.Drawing.Size(50, 20);
            this.cbGPI3.TabIndex = 2;
            // 
            // cbGPI2
            // 
            this.cbGPI2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI2.FormattingEnabled = true;
            this.cbGPI2.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI2.Location = new System.Drawing.Point(43, 53);
            this.cbGPI2.Name = "cbGPI2";
            this.cbGPI2.Size = new System.Drawing.Size(50, 20);
            this.cbGPI2.TabIndex = 2;
            // 
            // cbGPI1
            // 
            this.cbGPI1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGPI1.FormattingEnabled = true;
            this.cbGPI1.Items.AddRange(new object[] {
            "低",
            "高"});
            this.cbGPI1.Location = new System.Drawing.Point(43, 24);
            this.cbGPI1.Name = "cbGPI1";
            this.cbGPI1.Size = new System.Drawing.Size(50, 20);
            this.cbGPI1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "4#:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(14, 85);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "3#:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 12);
            this.label10.TabIndex = 1;
            this.label10.Text = "2#:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(14, 27);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 1;
            this.label11.Text = "1#:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnClientNodeConfig);
            this.groupBox3.Controls.Add(this.btnClientNodeQuery);
            this.groupBox3.Controls.Add(this.rbClientModeClose);
            this.groupBox3.Controls.Add(this.rbClientModeEnable);
            this.groupBox3.Controls.Add(this.numClientModePort);
            this.groupBox3.Controls.Add(this.txtClientModeIP);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(272, 154);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(208, 122);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "读写器客户端模式：";
            // 
            // btnClientNodeConfig
            // 
            this.btnClientNodeConfig.Location = new System.Drawing.Point(124, 96);
            this.btnClientNodeConfig.Name = "btnClientNodeConfig";
            this.btnClientNodeConfig.Size = new System.Drawing.Size(75, 23);
            this.btnClientNodeConfig.TabIndex = 17;
            this.btnClientNodeConfig.Text = "配置";
            this.btnClientNodeConfig.UseVisualStyleBackColor = true;
            this.btnClientNodeConfig.Click += new System.EventHandler(this.btnClientNodeConfig_Click);
            // 
            // btnClientNodeQuery
            // 
            this.btnClientNodeQuery.Location = new System.Drawing.Point(42, 96);
            this.btnClientNodeQuery.Name = "btnClientNodeQuery";
            this.btnClientNodeQuery.Size = new System.Drawing.Size(75, 23);
            this.btnClientNodeQuery.TabIndex = 16;
            this.btnClientNodeQuery.Text = "查询";
            this.btnClientNodeQuery.UseVisualStyleBackColor = true;
            this.btnClientNodeQuery.Click += new System.EventHandler(this.btnClientNodeQuery_Click);
            // 
            // rbClientModeClose
            // 
            this.rbClientModeClose.AutoSize = true;
            this.rbClientModeClose.Location = new System.Drawing.Point(66, 20);
            this.rbClientModeClose.Name = "rbClientModeClose";
            this.rbClientModeClose.Size = new System.Drawing.Size(47, 16);
            this.rbClientModeClose.TabIndex = 3;
            this.rbClientModeClose.TabStop = true;
            this.rbClientModeClose.Text = "关闭";
            this.rbClientModeClose.UseVisualStyleBackColor = true;
            // 
            // rbClientModeEnable
            // 
            this.rbClientModeEnable.AutoSize = true;
            this.rbClientModeEnable.Location = new System.Drawing.Point(13, 20);
            this.rbClientModeEnable.Name = "rbClientModeEnable";
            this.rbClientModeEnable.Size = new System.Drawing.Size(47, 16);
            this.rbClientModeEnable.TabIndex = 3;
            this.rbClientModeEnable.TabStop = true;
            this.rbClientModeEnable.Text = "开启";
            this.rbClientModeEnable.UseVisualStyleBackColor = true;
            // 
            // numClientModePort
            // 
            this.numClientModePort.Location = new System.Drawing.Point(58, 69);
            this.numClientModePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numClientModePort.Name = "numClientModePort";
            this.numClientModePort.Size = new System.Drawing.Size(141, 21);
            this.numClientModePort.TabIndex = 2;
            // 
            // txtClientModeIP
            // 
            this.txtClientModeIP.Location = new System.Drawing.Point(58, 42);
            this.txtClientModeIP.Name = "txtClientModeIP";
            this.txtClientModeIP.Size = new System.Drawing.Size(141, 21);
            this.txtClientModeIP.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "端口：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "IP：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnPeopleConfig);
            this.groupBox2.Controls.Add(this.btnPeopleQuery);
            this.groupBox2.Controls.Add(this.ckbPeopleDisplay);
            this.groupBox2.Controls.Add(this.ckbPeopleOut);
            this.groupBox2.Controls.Add(this.cbPeopleDisplay);
            this.groupBox2.Controls.Add(this.ckbPeopleIn);
            this.groupBox2.Controls.Add(this.ckbPeopleInter);
            this.groupBox2.Controls.Add(this.numPeopleOut);
            this.groupBox2.Controls.Add(this.numPeopleIn);
            this.groupBox2.Controls.Add(this.numPeopleInter);
            this.groupBox2.Location = new System.Drawing.Point(15, 236);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(251, 158);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设置人数：";
            // 
            // btnPeopleConfig
            // 
            this.btnPeopleConfig.Location = new System.Drawing.Point(89, 127);
            this.btnPeopleConfig.Name = "btnPeopleConfig";
            this.btnPeopleConfig.Size = new System.Drawing.Size(75, 23);
            this.btnPeopleConfig.TabIndex = 15;
            this.btnPeopleConfig.Text = "配置";
            this.btnPeopleConfig.UseVisualStyleBackColor = true;
            this.btnPeopleConfig.Click += new System.EventHandler(this.btnPeopleConfig_Click);
            // 
            // btnPeopleQuery
            // 
            this.btnPeopleQuery.Location = new System.Drawing.Point(8, 126);
            this.btnPeopleQuery.Name = "btnPeopleQuery";
            this.btnPeopleQuery.Size = new System.Drawing.Size(75, 23);
            this.btnPeopleQuery.TabIndex = 15;
            this.btnPeopleQuery.Text = "查询";
            this.btnPeopleQuery.UseVisualStyleBackColor = true;
            this.btnPeopleQuery.Click += new System.EventHandler(this.btnPeopleQuery_Click);
            // 
            // ckbPeopleDisplay
            // 
            this.ckbPeopleDisplay.AutoSize = true;
            this.ckbPeopleDisplay.Location = new System.Drawing.Point(8, 102);
            this.ckbPeopleDisplay.Name = "ckbPeopleDisplay";
            this.ckbPeopleDisplay.Size = new System.Drawing.Size(72, 16);
            this.ckbPeopleDisplay.TabIndex = 14;
            this.ckbPeopleDisplay.Text = "显示模式";
            this.ckbPeopleDisplay.UseVisualStyleBackColor = true;
            // 
            // ckbPeopleOut
            // 
            this.ckbPeopleOut.AutoSize = true;
            this.ckbPeopleOut.Location = new System.Drawing.Point(8, 76);
            this.ckbPeopleOut.Name = "ckbPeopleOut";
            this.ckbPeopleOut.Size = new System.Drawing.Size(72, 16);
            this.ckbPeopleOut.TabIndex = 14;
            this.ckbPeopleOut.Text = "出馆人数";
            this.ckbPeopleOut.UseVisualStyleBackColor = true;
            // 
            // cbPeopleDisplay
            // 
            this.cbPeopleDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeopleDisplay.FormattingEnabled = true;
            this.cbPeopleDisplay.Items.AddRange(new object[] {
            "在馆人数",
            "进馆人数",
            "出馆人数",
            "在馆人数+进馆人数",
            "进馆人数+出馆人数"});
            this.cbPeopleDisplay.Location = new System.Drawing.Point(90, 101);
            this.cbPeopleDisplay.Name = "cbPeopleDisplay";
            this.cbPeopleDisplay.Size = new System.Drawing.Size(154, 20);
            this.cbPeopleDisplay.TabIndex = 1;
            // 
            // ckbPeopleIn
            // 
            this.ckbPeopleIn.AutoSize = true;
            this.ckbPeopleIn.Location = new System.Drawing.Point(8, 50);
            this.ckbPeopleIn.Name = "ckbPeopleIn";
            this.ckbPeopleIn.Size = new System.Drawing.Size(72, 16);
            this.ckbPeopleIn.TabIndex = 14;
            this.ckbPeopleIn.Text = "进馆人数";
            this.ckbPeopleIn.UseVisualStyleBackColor = true;
            // 
            // ckbPeopleInter
            // 
            this.ckbPeopleInter.AutoSize = true;
            this.ckbPeopleInter.Location = new System.Drawing.Point(8, 24);
            this.ckbPeopleInter.Name = "ckbPeopleInter";
            this.ckbPeopleInter.Size = new System.Drawing.Size(72, 16);
            this.ckbPeopleInter.TabIndex = 14;
            this.ckbPeopleInter.Text = "在馆人数";
            this.ckbPeopleInter.UseVisualStyleBackColor = true;
            // 
            // numPeopleOut
            // 
            this.numPeopleOut.Location = new System.Drawing.Point(90, 75);
            this.numPeopleOut.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numPeopleOut.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numPeopleOut.Name = "numPeopleOut";
            this.numPeopleOut.Size = new System.Drawing.Size(154, 21);
            this.numPeopleOut.TabIndex = 13;
            // 
            // numPeopleIn
            // 
            this.numPeopleIn.Location = new System.Drawing.Point(90, 49);
            this.numPeopleIn.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numPeopleIn.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numPeopleIn.Name = "numPeopleIn";
            this.numPeopleIn.Size = new System.Drawing.Size(154, 21);
            this.numPeopleIn.TabIndex = 13;
            // 
            // numPeopleInter
            // 
            this.numPeopleInter.Location = new System.Drawing.Point(90, 23);
            this.numPeopleInter.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numPeopleInter.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.numPeopleInter.Name = "numPeopleInter";
            this.numPeopleInter.Size = new System.Drawing.Size(154, 21);
            this.numPeopleInter.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numIrTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnIrConfig);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnIrQuery);
            this.groupBox1.Location = new System.Drawing.Point(486, 372);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(219, 88);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "延时关闭读卡（红外线）：";
            // 
            // numIrTime
            // 
            this.numIrTime.Location = new System.Drawing.Point(89, 20);
            this.numIrTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numIrTime.Name = "numIrTime";
            this.numIrTime.Size = new System.Drawing.Size(87, 21);
            this.numIrTime.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "秒";
            // 
            // btnIrConfig
            // 
            this.btnIrConfig.Location = new System.Drawing.Point(136, 55);
            this.btnIrConfig.Name = "btnIrConfig";
            this.btnIrConfig.Size = new System.Drawing.Size(75, 23);
            this.btnIrConfig.TabIndex = 5;
            this.btnIrConfig.Text = "配置";
            this.btnIrConfig.UseVisualStyleBackColor = true;
            this.btnIrConfig.Click += new System.EventHandler(this.btnIrConfig_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "延时时长：";
            // 
            // btnIrQuery
            // 
            this.btnIrQuery.Location = new System.Drawing.Point(43, 54);
            this.btnIrQuery.Name = "btnIrQuery";
            this.btnIrQuery.Size = new System.Drawing.Size(75, 23);
            this.btnIrQuery.TabIndex = 5;
            this.btnIrQuery.Text = "查询";
            this.btnIrQuery.UseVisualStyleBackColor = true;
            this.btnIrQuery.Click += new System.EventHandler(this.btnIrQuery_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.ckbEas);
            this.groupBox7.Controls.Add(this.lstEas);
            this.groupBox7.Controls.Add(this.btnEasModify);
            this.groupBox7.Controls.Add(this.label29);
            this.groupBox7.Controls.Add(this.cbEasMode);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.label22);
            this.groupBox7.Controls.Add(this.lblLen);
            this.groupBox7.Controls.Add(this.label24);
            this.groupBox7.Controls.Add(this.numEasTime);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.label21);
            this.groupBox7.Controls.Add(this.label8);
            this.groupBox7.Controls.Add(this.btnBin);
            this.groupBox7.Controls.Add(this.btnEasConfig);
            this.groupBox7.Controls.Add(this.btnEasQuery);
            this.groupBox7.Controls.Add(this.txtEasMask);
            this.groupBox7.Controls.Add(this.txtEasData);
            this.groupBox7.Controls.Add(this.label7);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Location = new System.Drawing.Point(15, 1);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(465, 153);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "EAS：";
            // 
            // ckbEas
            // 
            this.ckbEas.AutoSize = true;
            this.ckbEas.Location = new System.Drawing.Point(145, 20);
            this.ckbEas.Name = "ckbEas";
            this.ckbEas.Size = new System.Drawing.Size(48, 16);
            this.ckbEas.TabIndex = 14;
            this.ckbEas.Text = "启用";
            this.ckbEas.UseVisualStyleBackColor = true;
            // 
            // lstEas
            // 
            this.lstEas.FormattingEnabled = true;
            this.lstEas.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.lstEas.Location = new System.Drawing.Point(270, 45);
            this.lstEas.Name = "lstEas";
            this.lstEas.Size = new System.Drawing.Size(189, 100);
            this.lstEas.TabIndex = 13;
            this.lstEas.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstEas_ItemCheck);
            this.lstEas.SelectedIndexChanged += new System.EventHandler(this.lstEas_SelectedIndexChanged);
            // 
            // btnEasModify
            // 
            this.btnEasModify.Location = new System.Drawing.Point(384, 18);
            this.btnEasModify.Name = "btnEasModify";
            this.btnEasModify.Size = new System.Drawing.Size(75, 23);
            this.btnEasModify.TabIndex = 11;
            this.btnEasModify.Text = "修改";
            this.btnEasModify.UseVisualStyleBackColor = true;
            this.btnEasModify.Click += new System.EventHandler(this.btnEasModify_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(269, 23);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(65, 12);
            this.label29.TabIndex = 9;
            this.label29.Text = "鉴权匹配组";
            // 
            // cbEasMode
            // 
            this.cbEasMode.FormattingEnabled = true;
            this.cbEasMode.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbEasMode.Location = new System.Drawing.Point(56, 18);
            this.cbEasMode.Name = "cbEasMode";
            this.cbEasMode.Size = new System.Drawing.Size(61, 20);
            this.cbEasMode.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(231, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "(Hex)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(231, 74);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "(Hex)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(246, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 12);
            this.label22.TabIndex = 7;
            this.label22.Text = "(Bit)";
            this.label22.Visible = false;
            // 
            // lblLen
            // 
            this.lblLen.AutoSize = true;
            this.lblLen.Location = new System.Drawing.Point(246, 48);
            this.lblLen.Name = "lblLen";
            this.lblLen.Size = new System.Drawing.Size(0, 12);
            this.lblLen.TabIndex = 7;
            this.lblLen.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(9, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(41, 12);
            this.label24.TabIndex = 7;
            this.label24.Text = "模式：";
            // 
            // numEasTime
            // 
            this.numEasTime.Location = new System.Drawing.Point(78, 43);
            this.numEasTime.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numEasTime.Name = "numEasTime";
            this.numEasTime.Size = new System.Drawing.Size(67, 21);
            this.numEasTime.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(199, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "长度：";
            this.label13.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(164, 47);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 12);
            this.label21.TabIndex = 3;
            this.label21.Text = "(秒)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 3;
            this.label8.Text = "报警时间：";
            // 
            // btnBin
            // 
            this.btnBin.Location = new System.Drawing.Point(170, 122);
            this.btnBin.Name = "btnBin";
            this.btnBin.Size = new System.Drawing.Size(75, 23);
            this.btnBin.TabIndex = 6;
            this.btnBin.Text = "二进制";
            this.btnBin.UseVisualStyleBackColor = true;
            this.btnBin.Click += new System.EventHandler(this.btnBin_Click);
            // 
            // btnEasConfig
            // 
            this.btnEasConfig.Location = new System.Drawing.Point(90, 122);
            this.btnEasConfig.Name = "btnEasConfig";
            this.btnEasConfig.Size = new System.Drawing.Size(75, 23);
            this.btnEasConfig.TabIndex = 5;
            this.btnEasConfig.Text = "配置";
            this.btnEasConfig.UseVisualStyleBackColor = true;
            this.btnEasConfig.Click += new System.EventHandler(this.btnEasConfig_Click);
            // 
            // btnEasQuery
            // 
            this.btnEasQuery.Location = new System.Drawing.Point(9, 122);
            this.btnEasQuery.Name = "btnEasQuery";
            this.btnEasQuery.Size = new System.Drawing.Size(75, 23);
            this.btnEasQuery.TabIndex = 5;
            this.btnEasQuery.Text = "查询";
            this.btnEasQuery.UseVisualStyleBackColor = true;
            this.btnEasQuery.Click += new System.EventHandler(this.btnEasQuery_Click);
            // 
            // txtEasMask
            // 
            this.txtEasMask.Location = new System.Drawing.Point(78, 96);
            this.txtEasMask.MaxLength = 60;
            this.txtEasMask.Name = "txtEasMask";
            this.txtEasMask.Size = new System.Drawing.Size(150, 21);
            this.txtEasMask.TabIndex = 2;
            this.txtEasMask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.txtEasMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // txtEasData
            // 
            this.txtEasData.Location = new System.Drawing.Point(78, 69);
            this.txtEasData.MaxLength = 60;
            this.txtEasData.Name = "txtEasData";
            this.txtEasData.Size = new System.Drawing.Size(150, 21);
            this.txtEasData.TabIndex = 2;
            this.txtEasData.TextChanged += new System.EventHandler(this.txtEasData_TextChanged);
            this.txtEasData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.txtEasData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "掩码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "匹配：";
            // 
            // FormGateBusiness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(193, 235, 253);
            this.ClientSize = new System.Drawing.Size(960, 610);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGateBusiness";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "门禁业务";
            this.panel1.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMqttServicePort)).EndInit();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBuffModeCount)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInventoryModeRepeat)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numClientModePort)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleIn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPeopleInter)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIrTime)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numEasTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnEasConfig;
        private System.Windows.Forms.Button btnEasQuery;
        private System.Windows.Forms.NumericUpDown numEasTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEasMask;
        private System.Windows.Forms.TextBox txtEasData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnClientNodeConfig;
        private System.Windows.Forms.Button btnClientNodeQuery;
        private System.Windows.Forms.RadioButton rbClientModeClose;
        private System.Windows.Forms.RadioButton rbClientModeEnable;
        private System.Windows.Forms.NumericUpDown numClientModePort;
        private System.Windows.Forms.TextBox txtClientModeIP;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button btnInventoryModeConfig;
        private System.Windows.Forms.NumericUpDown numInventoryModeRepeat;
        private System.Windows.Forms.Button btnInventoryModeQuery;
        private System.Windows.Forms.ComboBox cbInventoryModeFlag;
        private System.Windows.Forms.ComboBox cbInventoryModeSession;
        private System.Windows.Forms.ComboBox cbInventoryMode;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Button btnBufModeConfig;
        private System.Windows.Forms.Button btnBufModeQuery;
        private System.Windows.Forms.RadioButton rbBufModeOpen;
        private System.Windows.Forms.RadioButton rbBufModeClose;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numBuffModeCount;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnBin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblLen;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbReader;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbEasMode;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btnEasModify;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckedListBox lstEas;
        private System.Windows.Forms.CheckBox ckbEas;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ComboBox cmbRFLinkProfile;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btnSetRFLink;
        private System.Windows.Forms.Button btnGetRFLink;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Button btnDeviceidSet;
        private System.Windows.Forms.Button btnDeviceidQuery;
        private System.Windows.Forms.TextBox txtDevicdID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.ComboBox cbAlarmType;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btnAlarmTypeSet;
        private System.Windows.Forms.Button btnAlarmTypeQuery;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.NumericUpDown numMqttServicePort;
        private System.Windows.Forms.TextBox txtMqttServiceIP;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtMqttServicePwd;
        private System.Windows.Forms.Button btnMqttServiceSet;
        private System.Windows.Forms.Button btnMqttServiceQuery;
        private System.Windows.Forms.RadioButton rbMqttModeClose;
        private System.Windows.Forms.RadioButton rbMqttModeOpen;
        private System.Windows.Forms.TextBox txtMqttServiceUser;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnHttpServiceConfig;
        private System.Windows.Forms.Button btnHttpServiceQuery;
        private System.Windows.Forms.RadioButton rbHttpModeClose;
        private System.Windows.Forms.RadioButton rbHttpModeOpen;
        private System.Windows.Forms.TextBox txtHttpModeUrl;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Button btnVolumeSet;
        private System.Windows.Forms.Button btnVolumeQuery;
        private System.Windows.Forms.TextBox txtVolume;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox cbIREnable;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btnIREnableSet;
        private System.Windows.Forms.Button btnIRENableQuery;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox ckbDiretion4;
        private System.Windows.Forms.Button btnIODirectionQuery;
        private System.Windows.Forms.CheckBox ckbDiretion3;
        private System.Windows.Forms.Button btnIODirectionConfig;
        private System.Windows.Forms.CheckBox ckbDiretion2;
        private System.Windows.Forms.ComboBox cbDiretion4;
        private System.Windows.Forms.CheckBox ckbDiretion1;
        private System.Windows.Forms.ComboBox cbDiretion3;
        private System.Windows.Forms.ComboBox cbDiretion2;
        private System.Windows.Forms.ComboBox cbDiretion1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox ckbGPO8;
        private System.Windows.Forms.CheckBox ckbGPO7;
        private System.Windows.Forms.CheckBox ckbGPO6;
        private System.Windows.Forms.CheckBox ckbGPO5;
        private System.Windows.Forms.ComboBox cbGPO8;
        private System.Windows.Forms.ComboBox cbGPO7;
        private System.Windows.Forms.ComboBox cbGPO6;
        private System.Windows.Forms.ComboBox cbGPO5;
        private System.Windows.Forms.CheckBox ckbGPO4;
        private System.Windows.Forms.CheckBox ckbGPO3;
        private System.Windows.Forms.CheckBox ckbGPO2;
        private System.Windows.Forms.CheckBox ckbGPO1;
        private System.Windows.Forms.Button btnGpoConfig;
        private System.Windows.Forms.ComboBox cbGPO4;
        private System.Windows.Forms.ComboBox cbGPO3;
        private System.Windows.Forms.ComboBox cbGPO2;
        private System.Windows.Forms.ComboBox cbGPO1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ComboBox cbGPI8;
        private System.Windows.Forms.ComboBox cbGPI7;
        private System.Windows.Forms.ComboBox cbGPI6;
        private System.Windows.Forms.ComboBox cbGPI5;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button btnGpiQuery;
        private System.Windows.Forms.ComboBox cbGPI4;
        private System.Windows.Forms.ComboBox cbGPI3;
        private System.Windows.Forms.ComboBox cbGPI2;
        private System.Windows.Forms.ComboBox cbGPI1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnPeopleConfig;
        private System.Windows.Forms.Button btnPeopleQuery;
        private System.Windows.Forms.CheckBox ckbPeopleDisplay;
        private System.Windows.Forms.CheckBox ckbPeopleOut;
        private System.Windows.Forms.ComboBox cbPeopleDisplay;
        private System.Windows.Forms.CheckBox ckbPeopleIn;
        private System.Windows.Forms.CheckBox ckbPeopleInter;
        private System.Windows.Forms.NumericUpDown numPeopleOut;
        private System.Windows.Forms.NumericUpDown numPeopleIn;
        private System.Windows.Forms.NumericUpDown numPeopleInter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numIrTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnIrConfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnIrQuery;
    }
}
