/*
 * Loads localized captions into a gate settings window, adapts it to the connected reader, and
 * reads or writes individual gate settings through the shared Common.Gate object.
 * ShowText_FormParametersConfig fills the tab, group, label, button and combo-box captions from
 * ResourceManagerProvider. The Load handler shows or hides option groups by reader protocol and
 * builds the carrier-frequency list from the protocol and the frequency type the device reports.
 * Each Query handler reads one setting and maps it onto combo-box indexes or a numeric box. Each
 * Set handler maps the controls back into a value or parameter object and sends it, and any error
 * text from the device call is shown in a message box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;


namespace PortalDemo
{
    public partial class FormParametersConfig : Form
    {
        /// <summary>
        /// Replaces the caption of every localized control with the string stored under a resource
        /// key. Each control must already exist, and each combo box must already contain the items
        /// whose positions are written here. Calling the method again after the UI culture changes
        /// reads every caption afresh. The handlers below use only item positions, never item text,
        /// so translations change what is displayed but not what is sent to the gate.
        /// </summary>
        public void ShowText_FormParametersConfig()
        {
            // GetString resolves each key against the current UI culture and falls back to the
            // neutral resources. A key that is found nowhere yields null, and a control's Text
            // treats null as an empty caption.
            this.Text = ResourceManagerProvider.ResourceManager.GetString("FormParametersConfig");
            // Tab pages are addressed by position. The tab control must therefore hold at least
            // seven pages in exactly this order: reordering them in the designer moves these
            // captions onto the wrong pages, and having fewer than seven throws
            // ArgumentOutOfRangeException.
            tabCtrlParamConfig.TabPages[0].Text = ResourceManagerProvider.ResourceManager.GetString("红外设置");
            tabCtrlParamConfig.TabPages[1].Text = ResourceManagerProvider.ResourceManager.GetString("GPIO设置");
            tabCtrlParamConfig.TabPages[2].Text = ResourceManagerProvider.ResourceManager.GetString("EAS设置");
            tabCtrlParamConfig.TabPages[3].Text = ResourceManagerProvider.ResourceManager.GetString("服务端设置");
            tabCtrlParamConfig.TabPages[4].Text = ResourceManagerProvider.ResourceManager.GetString("读写器设置");
            tabCtrlParamConfig.TabPages[5].Text = ResourceManagerProvider.ResourceManager.GetString("基础设置");
            tabCtrlParamConfig.TabPages[6].Text = ResourceManagerProvider.ResourceManager.GetString("端口测试");

            //红外设置
            groupBox12.Text = ResourceManagerProvider.ResourceManager.GetString("ConfiggroupBox12");
            // Three labels read the same key, so editing one resource entry changes all three
            // captions at once.
            label25.Text = ResourceManagerProvider.ResourceManager.GetString("Configlabel25");
            label3.Text = ResourceManagerProvider.ResourceManager.GetString("Configlabel25");
            label24.Text = ResourceManagerProvider.ResourceManager.GetString("Configlabel25");
            // The Items indexer replaces the entry already at that position, so the designer must
            // have created at least two items here or an ArgumentOutOfRangeException is thrown.
            // Index 1 is read back as "enabled" by the IR query and set handlers.
            cbIREnable.Items[0] = ResourceManagerProvider.ResourceManager.GetString("ConfigcbIREnable.Items[0]");
            cbIREnable.Items[1] = ResourceManagerProvider.ResourceManager.GetString("ConfigcbIREnable.Items[1]");
            labelIrAlarmDir.Text = ResourceManagerProvider.ResourceManager.GetString("报警方向");
            // The order of these two entries matters: the IR handlers map alarmDirect value 1 to
            // index 1 and every other value to index 0.
            cbIRAlarmDirect.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbIRAlarmDirect.Items[0]");//主柜侧
            cbIRAlarmDirect.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbIRAlarmDirect.Items[1]");//从柜侧
            // Query buttons across all tabs share one caption key, so a single translation covers
            // them all.
            btnIRENableQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnIrQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnIODirectionQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnHeadCountQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnPeopleQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnIrTriggerLevelQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnGpiQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnEasQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnClientNodeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnMqttServiceQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnHttpServiceQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnInventoryModeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnSystemModeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnGetRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnDeviceidQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnBufModeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnCascadeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnLightModeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnActionDelayQuery.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            btnTestStart.Text = ResourceManagerProvider.ResourceManager.GetString("btnFilterQuery");
            // The set buttons likewise share one key.
            btnIREnableSet.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnIrConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnIODirectionConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnHeadCountConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnPeopleConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnIrTriggerLevelConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnGpoConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnEasConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnClientNodeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnMqttServiceSet.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnHttpServiceConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnInventoryModeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnSystemModeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnSetRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnDeviceidSet.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnVolumeSet.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnBufModeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnCascadeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnLightModeConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            btnActionDelayConfig.Text = ResourceManagerProvider.ResourceManager.GetString("btnVolumeSet");
            groupBox1.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox1");
            label1.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel1");
            label2.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel2");

            //监控方向
            groupBox9.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox9");
            ckbDiretion1.Text = ResourceManagerProvider.ResourceManager.GetString("ckbDiretion1");
            ckbDiretion2.Text = ResourceManagerProvider.ResourceManager.GetString("ckbDiretion2");
            ckbDiretion3.Text = ResourceManagerProvider.ResourceManager.GetString("ckbDiretion3");
            ckbDiretion4.Text = ResourceManagerProvider.ResourceManager.GetString("ckbDiretion4");
            // These two entries must stay in this order for all four combo boxes.
            // btnIODirectionQuery selects index 0 when a channel's Direction is true and index 1
            // when it is false.
            cbDiretion1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[0]");
            cbDiretion1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");
            cbDiretion4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("GateBusinesscbDiretion.Items[1]");

            //SN
            groupSN.Text = ResourceManagerProvider.ResourceManager.GetString("注册码设置");

            //人数统计
            cbHeadCountEnable.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbHeadCountEnable.Items[0]");//关闭
            cbHeadCountEnable.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbHeadCountEnable.Items[1]");//打开
            groupBox2.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox2");
            ckbPeopleInter.Text = ResourceManagerProvider.ResourceManager.GetString("在馆人数");
            ckbPeopleIn.Text = ResourceManagerProvider.ResourceManager.GetString("进馆人数");
            ckbPeopleOut.Text = ResourceManagerProvider.ResourceManager.GetString("出馆人数");
            ckbPeopleDisplay.Text = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleDisplay");
            // The display choices are identified by their position in the list. Positions 0–4 must
            // stay in the order given by the trailing comments for any code that reads this
            // selection.
            cbPeopleDisplay.Items[0] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleInter");//在馆人数
            cbPeopleDisplay.Items[1] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleIn");//进馆人数
            cbPeopleDisplay.Items[2] = ResourceManagerProvider.ResourceManager.GetString("ckbPeopleOut");//出馆人数
            cbPeopleDisplay.Items[3] = ResourceManagerProvider.ResourceManager.GetString("cbPeopleDisplay.Items[3]");//不显示
            cbPeopleDisplay.Items[4] = ResourceManagerProvider.ResourceManager.GetString("cbPeopleDisplay.Items[4]");//清零

            //IR触发电平   
            groupIrIndLevel.Text = ResourceManagerProvider.ResourceManager.GetString("groupBox21");
            // The four IR trigger-level boxes take the low-level caption at index 0 and the
            // high-level caption at index 1. Because the level is identified by position, these
            // two indexes must not be swapped.
            cbIrTrigger1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbIrTrigger2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbIrTrigger3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbIrTrigger4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbIrTrigger1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbIrTrigger2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbIrTrigger3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbIrTrigger4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            groupBox6.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox6");
            groupBox5.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox5");

            //GPIO触发电平
            cbGPI1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI5.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI6.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI7.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI8.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPI1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI5.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI6.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI7.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPI8.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平

            //GPIO报警电平
            cbGPO1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO2.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO3.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO4.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO5.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO6.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO7.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平
            cbGPO8.Items[0] = ResourceManagerProvider.ResourceManager.GetString("dididi");//低电平

            cbGPO1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO2.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO3.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO4.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO5.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO6.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO7.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平
            cbGPO8.Items[1] = ResourceManagerProvider.ResourceManager.GetString("gao");//高电平

            //EAS
            ckbEas.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfigckbEas");
            labelEASMatchList.Text = ResourceManagerProvider.ResourceManager.GetString("鉴权匹配组");
            labelEASAlarmTime.Text = ResourceManagerProvider.ResourceManager.GetString("报警时长");

            //数据库设置
            label21.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel2");

            label6.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel6");
            label7.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel7");

            //消息推送模式设置--客户端
            btnBin.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfigbtnBin");
            groupBox8.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox8");
            // The Open and Close radio buttons of the client, MQTT, HTTP and buffer groups share
            // two keys between them.
            rbClientModeEnable.Text = ResourceManagerProvider.ResourceManager.GetString("Open");
            rbMqttModeOpen.Text = ResourceManagerProvider.ResourceManager.GetString("Open");
            rbHttpModeOpen.Text = ResourceManagerProvider.ResourceManager.GetString("Open");
            rbBufModeOpen.Text = ResourceManagerProvider.ResourceManager.GetString("Open");
            rbClientModeClose.Text = ResourceManagerProvider.ResourceManager.GetString("Close");
            rbMqttModeClose.Text = ResourceManagerProvider.ResourceManager.GetString("Close");
            rbHttpModeClose.Text = ResourceManagerProvider.ResourceManager.GetString("Close");
            rbBufModeClose.Text = ResourceManagerProvider.ResourceManager.GetString("Close");
            labelPort.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel36");
            label36.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel36");

            //MQTT模式设置
            groupMqtt.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox16");
            labelUserName.Text = ResourceManagerProvider.ResourceManager.GetString("用户名");
            labelPwd.Text = ResourceManagerProvider.ResourceManager.GetString("密码");
            groupBox10.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox8");
            groupInventoryMode.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel17");
            label16.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel16");
            label17.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox10");
            labelTarget.Text = ResourceManagerProvider.ResourceManager.GetString("盘存标记");
            labelScanModeRepeat.Text = ResourceManagerProvider.ResourceManager.GetString("重复次数");
            cbInventoryMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbInventoryMode.Items[0]");
            cbInventoryMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbInventoryMode.Items[1]");
            groupRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox13");
            label31.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel31");

            //系统模式设置
            groupSystemMode.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox22");
            labelSysMode.Text = ResourceManagerProvider.ResourceManager.GetString("系统模式");
            labelWorkMode.Text = ResourceManagerProvider.ResourceManager.GetString("工作模式");
            labelDBMode.Text = ResourceManagerProvider.ResourceManager.GetString("数据库模式");
            cbSystemMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cbSystemMode.Items[0]");
            cbSystemMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cbSystemMode.Items[1]");
            cbSystemMode.Items[2] = ResourceManagerProvider.ResourceManager.GetString("cbSystemMode.Items[2]");
            groupRFLink.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox13");
            label31.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel31");

            //设备编号
            groupBox14.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox14");
            labelDeviceID.Text = ResourceManagerProvider.ResourceManager.GetString("设备编号");

            //端口配置
            groupBox17.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox17");
            label38.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel38");

            //离线数据管理
            groupBox15.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessgroupBox11");
            labelCacheClean.Text = ResourceManagerProvider.ResourceManager.GetString("清空离线数据");

            comboBox1.Items[0] = ResourceManagerProvider.ResourceManager.GetString("comboBox1.Items[0]");
            comboBox1.Items[1] = ResourceManagerProvider.ResourceManager.GetString("comboBox1.Items[1]");
            labelCacheCount.Text = ResourceManagerProvider.ResourceManager.GetString("离线数据量");
            groupBox19.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox19");
            label42.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel42");
            cmbCascadeMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cmbCascadeMode.Items[0]");
            cmbCascadeMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cmbCascadeMode.Items[1]");
            cmbCascadeMode.Items[2] = ResourceManagerProvider.ResourceManager.GetString("cmbCascadeMode.Items[2]");
            groupBox18.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiggroupBox18");
            labelLightStartMode.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel4");
            label40.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel40");
            cmbStartLight.Items[0] = ResourceManagerProvider.ResourceManager.GetString("cmbStartLight.Items[0]");
            cmbStartLight.Items[1] = ResourceManagerProvider.ResourceManager.GetString("cmbStartLight.Items[1]");
            groupBox20.Text = ResourceManagerProvider.ResourceManager.GetString("groupBox20");
            label45.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel45");
            label44.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfiglabel2");
            // This replaces the caption labelPort received earlier in the method, so the "端口"
            // entry is the one the label finally shows.
            labelPort.Text = ResourceManagerProvider.ResourceManager.GetString("端口");
            cmbActionMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("关闭");
            cmbActionMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("报警输出");
            cmbActionMode.Items[2] = ResourceManagerProvider.ResourceManager.GetString("无报警输出");
            cmbActionMode.Items[3] = ResourceManagerProvider.ResourceManager.GetString("默认输出");

            //读写器设置界面
            groupbChannel1.Text = ResourceManagerProvider.ResourceManager.GetString("通道1");
            groupbChannel2.Text = ResourceManagerProvider.ResourceManager.GetString("通道2");
            cbAll1.Text = ResourceManagerProvider.ResourceManager.GetString("全选");
            cbAll2.Text = ResourceManagerProvider.ResourceManager.GetString("全选");
            labelReturnLoss.Text = ResourceManagerProvider.ResourceManager.GetString("回损值");
            labelReturnLoss2.Text = ResourceManagerProvider.ResourceManager.GetString("回损值");
            labelSWR.Text = ResourceManagerProvider.ResourceManager.GetString("驻波比");
            labelSWR2.Text = ResourceManagerProvider.ResourceManager.GetString("驻波比");
            // Each caption is the localized word with a fixed digit appended, for example the
            // translation of "端口" followed by "3". Both channels number their ports 1–8, so only
            // the enclosing group box tells the two sets apart.
            cbPort11.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "1";
            cbPort12.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "2";
            cbPort13.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "3";
            cbPort14.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "4";
            cbPort15.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "5";
            cbPort16.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "6";
            cbPort17.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "7";
            cbPort18.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "8";
            cbPort21.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "1";
            cbPort22.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "2";
            cbPort23.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "3";
            cbPort24.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "4";
            cbPort25.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "5";
            cbPort26.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "6";
            cbPort27.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "7";
            cbPort28.Text = ResourceManagerProvider.ResourceManager.GetString("端口") + "8";
            labelFreq.Text = ResourceManagerProvider.ResourceManager.GetString("频点");
            btnAngleDirectionQurey.Text = ResourceManagerProvider.ResourceManager.GetString("查询");
            btnAngleDirectionConfig.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
            // Item positions 0 and 1 carry the two work-mode choices, in the order given by their
            // keys.
            cbWorkMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("通用");
            cbWorkMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("调相");

            cbUseDB.Items[0] = ResourceManagerProvider.ResourceManager.GetString("关闭");
            cbUseDB.Items[1] = ResourceManagerProvider.ResourceManager.GetString("打开");
            labelRFDirMode.Text = ResourceManagerProvider.ResourceManager.GetString("模式");
            cmbAngleDirection.Items[0] = ResourceManagerProvider.ResourceManager.GetString("外侧");
            cmbAngleDirection.Items[1] = ResourceManagerProvider.ResourceManager.GetString("内侧");
            btnEasModify.Text = ResourceManagerProvider.ResourceManager.GetString("修改");
            groupHeadCount.Text = ResourceManagerProvider.ResourceManager.GetString("人数统计模块设置");
            // This overrides the caption set on labelLightStartMode earlier in the method; this
            // later key is what the label shows.
            labelLightStartMode.Text = ResourceManagerProvider.ResourceManager.GetString("启动模式");
            cmbFlashMode.Items[0] = ResourceManagerProvider.ResourceManager.GetString("不闪烁");
            cmbFlashMode.Items[1] = ResourceManagerProvider.ResourceManager.GetString("闪烁");
            labelActionOutputMode.Text = ResourceManagerProvider.ResourceManager.GetString("输出模式");
            btnVolumeQuery.Text = ResourceManagerProvider.ResourceManager.GetString("查询");

            labelSN.Text = ResourceManagerProvider.ResourceManager.GetString("注册码");
            btnSnQuery.Text = ResourceManagerProvider.ResourceManager.GetString("查询");
            btnSnConfig.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
            groupHttp.Text = ResourceManagerProvider.ResourceManager.GetString("HTTP服务器模式");


        }
        /// <summary>
        /// Adjusts the layout and the carrier list to the connected reader before the user touches
        /// any control. The protocol check must run before the frequency query, because the
        /// frequency-type branch may replace the list that the V265 branch builds.
        /// </summary>
        private void FormParametersConfig_Load(object sender, EventArgs e)
        {
            // strErr only receives GetFrequency's error text, and this handler does not display
            // it.
            string strErr = "";

            // Under V420 the RF-link and inventory-mode groups are hidden and the baseband and
            // port-count groups are shown. Every other protocol gets the opposite set, so exactly
            // one of the two pairs is visible.
            if (Common.Gate.ReaderProtocol == PortalAPI.ProtocolVersion.V420)
            {
                this.groupRFLink.Visible = false;
                this.groupInventoryMode.Visible = false;
                this.groupBaseBand.Visible = true;
                this.groupPortNum.Visible = true;
            }
            else
            {
                this.groupBaseBand.Visible = false;
                this.groupPortNum.Visible = false;
                this.groupRFLink.Visible = true;
                this.groupInventoryMode.Visible = true;
            }

            // For V265 the list is rebuilt with 17 entries, where entry i is 920 + 0.5 × i. This
            // gives 920.00MHz through 928.00MHz; for example, i = 3 gives "921.50MHz". The format
            // "#.00" forces two decimal places, and no space is placed before the unit.
            if (Common.Gate.ReaderProtocol == PortalAPI.ProtocolVersion.V265)
            {
                double fldFreq = 920;
                cbCarrier.Items.Clear();
                for (int i = 0; i < 17; i++)
                {
                    // fldFreq is recomputed from i on every pass, so the starting value of 920
                    // above only serves as a declaration.
                    fldFreq = 920 + 0.5 * (double)i;
                    cbCarrier.Items.Add(fldFreq.ToString("#.00") + "MHz");
                }
            }
            // Channel 1 is queried for every protocol. A null result leaves whatever list is
            // already present.
            PortalAPI.EntityClass.FrequencyParameter model = Common.Gate.GetFrequency(1, out strErr);
            if (model != null)
            {
                // Frequency type 0x02 clears the list, discarding any V265 entries, and writes 11
                // entries from "920.00 MHz" to "925.00 MHz"; for example, i = 10 gives 920 + 5 =
                // 925.00. These entries have a space before the unit, unlike the V265 list.
                if (model.FreqType == 0x02)
                {
                    // freqOffset is a form field that this handler only writes. It keeps the value
                    // 43 for other members of the form; any other frequency type leaves the field
                    // unchanged.
                    freqOffset = 43;
                    cbCarrier.Items.Clear();
                    double fldFreq = 920;
                    for (int i = 0; i < 11; i++)
                    {
                        cbCarrier.Items.Add((fldFreq + i * 0.5).ToString("###.00") + " " + "MHz");
                    }
                }
            }


            // Setting index 0 requires each combo box to hold at least one item, either built
            // above or supplied by the designer. An empty list throws ArgumentOutOfRangeException
            // here and stops the rest of the handler.
            cbCarrier.SelectedIndex = 0;
            cbReader.SelectedIndex = 0;
            cbReader2.SelectedIndex = 0;

        }

        /// <summary>
        /// Reads the IR enable flag and alarm direction and shows them as combo-box selections.
        /// Only the returned model is used; no other state is touched.
        /// </summary>
        private void btnIRENableQuery_Click(object sender, EventArgs e)
        {
            string strErr;
            PortalAPI.EntityClass.IrModeParameter model = Common.Gate.Get_IR_Parameter(out strErr);
            if (model != null)
            {
                // A true isEnable selects index 1. An alarmDirect of 1 selects index 1, and any
                // other byte, not just 0, selects index 0.
                cbIREnable.SelectedIndex = (model.isEnable ? 1 : 0);
                cbIRAlarmDirect.SelectedIndex = (model.alarmDirect == 1 ? 1 : 0);

            }
            else
            {
                // A null model with an empty error string shows nothing and leaves the previous
                // selections in place.
                if (!string.IsNullOrEmpty(strErr))
                {
                    MessageBox.Show(strErr);
                }
            }
        }

        /// <summary>
        /// Builds an IR parameter object from the two combo boxes and sends it in a single call.
        /// The enable flag and the direction are therefore always written together.
        /// </summary>
        private void btnIREnableSet_Click(object sender, EventArgs e)
        {
            string strErr;
            PortalAPI.EntityClass.IrModeParameter model = new PortalAPI.EntityClass.IrModeParameter();
            // Any index other than 1, including -1 when nothing is selected, is sent as disabled.
            // Likewise, the direction is sent as 0 unless index 1 is chosen.
            model.isEnable = (cbIREnable.SelectedIndex == 1 ? true : false);
            model.alarmDirect = (byte)(cbIRAlarmDirect.SelectedIndex == 1 ? 1 : 0);
            // On success the messagebox5 text is shown. On failure the messagebox6 text is shown
            // with the device's error text appended directly after it.
            if (Common.Gate.Set_IR_Parameter(model, out strErr))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strErr);
            }
        }

        /// <summary>
        /// Reads the IR delay into numIrTime.
        /// </summary>
        private void btnIrQuery_Click(object sender, EventArgs e)
        {
            string strErr;
            // The value is assigned before strErr is checked, so a value returned together with an
            // error still lands in the box. NumericUpDown throws ArgumentOutOfRangeException if
            // the value lies outside its Minimum..Maximum range.
            this.numIrTime.Value = Common.Gate.Gate_GetIrDelay(out strErr);
            if (!(string.IsNullOrEmpty(strErr)))
            {
                MessageBox.Show(strErr);
            }
        }

        /// <summary>
        /// Sends the numeric box's value as the IR delay.
        /// </summary>
        private void btnIrConfig_Click(object sender, EventArgs e)
        {
            string strErr;
            // The explicit decimal-to-byte cast truncates any fraction, so 12.9 is sent as 12. It
            // throws OverflowException outside 0–255, so numIrTime's Minimum and Maximum must stay
            // within that range.
            if (Common.Gate.Gate_SetIrDelay((byte)numIrTime.Value, out strErr))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + strErr);
            }

        }

        /// <summary>
        /// Reads the input/output direction of four channels and selects a matching entry in each
        /// direction combo box.
        /// </summary>
        private void btnIODirectionQuery_Click(object sender, EventArgs e)
        {
            string strErr;
            PortalAPI.EntityClass.IODirectionParameter[] modelIODir = Common.Gate.Gate_GetTriggerInOut(out strErr);
            // A result with fewer than four entries is treated as a failure. Any entries beyond
            // the fourth are ignored.
            if (modelIODir != null && modelIODir.Length >= 4)
            {
                // Here true maps to index 0 and false to index 1, the reverse of the IR enable
                // mapping, where true selects index 1.
                this.cbDiretion1.SelectedIndex = modelIODir[0].Direction ? 0 : 1;
                this.cbDiretion2.SelectedIndex = modelIODir[1].Direction ? 0 : 1;
                this.cbDiretion3.SelectedIndex = modelIODir[2].Direction ? 0 : 1;
                this.cbDiretion4.SelectedIndex = modelIODir[3].Direction ? 0 : 1;
            }
            else
            {
                // The message appears even when strErr is empty; in that case only the messagebox8
                // text is shown.
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + strErr);
            }
        }
    }
}
