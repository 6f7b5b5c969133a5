/*
 * Declares the field half of the reader parameter form: the constructor builds the form, then sets
 * its display text, and every other member here is a control or state field that the form's
 * handlers share. The controls are grouped by setting, usually inputs plus a query button and a
 * set/config button, and spread across seven tab pages inside one tab control. Controls for
 * numbered lines, sensors and antenna ports repeat with an index in their name, so the same index
 * ties a check box to its combo box or text boxes.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace PortalDemo
{
    /// <summary>
    /// 参数配置窗体类
    /// </summary>
    public partial class FormParametersConfig : Form
    {
        /// <summary>
        /// Builds the form in two ordered steps; nothing else runs here, so every control field is
        /// unassigned until the first step finishes.
        /// </summary>
        public FormParametersConfig()
        {
            InitializeComponent();

            // Must stay after InitializeComponent: the control fields below are null until that
            // call assigns them, so setting their text any earlier would throw
            // NullReferenceException.
            ShowText_FormParametersConfig();
        }

        private int freqOffset = 0;

        /// <summary>
        /// Being a field, this flag starts false and keeps its value between separate method calls
        /// on the same form instance, unlike a local variable.
        /// </summary>
        private bool nonNumberEntered = false; //无效字符

        /// <summary>
        /// IContainer is the System.ComponentModel holder that disposes all the components added to
        /// it when it is itself disposed.
        /// </summary>
        private IContainer components;
        private GroupBox groupParamConfig;
        /// <summary>
        /// Its pages are declared out of order further down (tabPEAS, tabPServer, tabPReader,
        /// tabPBase, tabpPortTest), so search by type rather than by position when adding a tab.
        /// </summary>
        private TabControl tabCtrlParamConfig;
        private TabPage tabGPIO;
        private TabPage tabPIR;
        /// <summary>
        /// Each setting group follows one pattern: input controls, then a Button whose name
        /// contains Query and one whose name contains Set or Config.
        /// </summary>
        private GroupBox groupBox12;
        private ComboBox cbIREnable;
        private Label label25;
        private Button btnIREnableSet;
        private Button btnIRENableQuery;
        private GroupBox groupBox1;
        private NumericUpDown numIrTime;
        private Label label2;
        private Button btnIrConfig;
        private Label label1;
        private Button btnIrQuery;
        /// <summary>
        /// Direction settings for four I/O lines: the numeric suffix links ckbDiretion1 to
        /// cbDiretion1 and so on up to 4; keep that spelling when wiring new code to these fields.
        /// </summary>
        private GroupBox groupBox9;
        private CheckBox ckbDiretion4;
        private Button btnIODirectionQuery;
        private CheckBox ckbDiretion3;
        private Button btnIODirectionConfig;
        private CheckBox ckbDiretion2;
        private ComboBox cbDiretion4;
        private CheckBox ckbDiretion1;
        private ComboBox cbDiretion3;
        private ComboBox cbDiretion2;
        private ComboBox cbDiretion1;
        private GroupBox groupHeadCount;
        private ComboBox cbHeadCountEnable;
        private Label label3;
        private Button btnHeadCountConfig;
        private Button btnHeadCountQuery;
        /// <summary>
        /// People counting pairs three check boxes with NumericUpDown values (In, Out, Inter) and a
        /// fourth check box with a combo box for display, each check box sharing its suffix with
        /// its value control.
        /// </summary>
        private GroupBox groupBox2;
        private Button btnPeopleConfig;
        private Button btnPeopleQuery;
        private CheckBox ckbPeopleDisplay;
        private CheckBox ckbPeopleOut;
        private ComboBox cbPeopleDisplay;
        private CheckBox ckbPeopleIn;
        private CheckBox ckbPeopleInter;
        private NumericUpDown numPeopleOut;
        private NumericUpDown numPeopleIn;
        private NumericUpDown numPeopleInter;
        private GroupBox groupBox4;
        private GroupBox groupBox5;
        private CheckBox ckbGPO8;
        private CheckBox ckbGPO7;
        private CheckBox ckbGPO6;
        private CheckBox ckbGPO5;
        private ComboBox cbGPO8;
        private ComboBox cbGPO7;
        private ComboBox cbGPO6;
        private ComboBox cbGPO5;
        private CheckBox ckbGPO4;
        private CheckBox ckbGPO3;
        private CheckBox ckbGPO2;
        private CheckBox ckbGPO1;
        private Button btnGpoConfig;
        private ComboBox cbGPO4;
        private ComboBox cbGPO3;
        private ComboBox cbGPO2;
        private ComboBox cbGPO1;
        private GroupBox groupBox6;
        private ComboBox cbGPI8;
        private ComboBox cbGPI7;
        private ComboBox cbGPI6;
        private ComboBox cbGPI5;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label30;
        private Button btnGpiQuery;
        private ComboBox cbGPI4;
        private ComboBox cbGPI3;
        private ComboBox cbGPI2;
        private ComboBox cbGPI1;
        private Label label5;
        private Label label9;
        private Label label10;
        private Label label11;
        private TabPage tabPEAS;
        private TabPage tabPServer;
        private TabPage tabPReader;
        private TabPage tabPBase;
        /// <summary>
        /// The EAS group combines a checked list, a mode combo, a NumericUpDown for time and two
        /// free text boxes for data and mask; lblLen sits beside these text boxes.
        /// </summary>
        private GroupBox groupBox7;
        private CheckBox ckbEas;
        private CheckedListBox lstEas;
        private Button btnEasModify;
        private Label labelEASMatchList;
        private ComboBox cbEasMode;
        private Label label15;
        private Label label14;
        private Label lblLen;
        private Label label24;
        private NumericUpDown numEasTime;
        private Label label21;
        private Label labelEASAlarmTime;
        private Button btnBin;
        private Button btnEasConfig;
        private Button btnEasQuery;
        private TextBox txtEasMask;
        private TextBox txtEasData;
        private Label label7;
        private Label label6;
        private GroupBox groupBox8;
        private Button btnClientNodeConfig;
        private Button btnClientNodeQuery;
        private RadioButton rbClientModeClose;
        private RadioButton rbClientModeEnable;
        private NumericUpDown numClientModePort;
        private TextBox txtClientModeIP;
        private Label labelPort;
        private Label label12;
        private GroupBox groupMqtt;
        private NumericUpDown numMqttServicePort;
        private TextBox txtMqttServiceIP;
        private Label label36;
        private Label label37;
        private TextBox txtMqttServicePwd;
        private Button btnMqttServiceSet;
        private Button btnMqttServiceQuery;
        private RadioButton rbMqttModeClose;
        private RadioButton rbMqttModeOpen;
        private TextBox txtMqttServiceUser;
        private Label labelPwd;
        private Label labelUserName;
        /// <summary>
        /// HTTP settings use one URL text box with open and close radio buttons, mirroring the MQTT
        /// and client node groups above.
        /// </summary>
        private GroupBox groupHttp;
        private Button btnHttpServiceConfig;
        private Button btnHttpServiceQuery;
        private RadioButton rbHttpModeClose;
        private RadioButton rbHttpModeOpen;
        private TextBox txtHttpModeUrl;
        private Label label39;
        /// <summary>
        /// Inventory mode settings include cbReader for choosing the reader; a separate cbReader2
        /// appears later in the port number group.
        /// </summary>
        private GroupBox groupInventoryMode;
        private Button btnInventoryModeConfig;
        private NumericUpDown numInventoryModeRepeat;
        private Button btnInventoryModeQuery;
        private ComboBox cbInventoryModeFlag;
        private ComboBox cbInventoryModeSession;
        private ComboBox cbReader;
        private ComboBox cbInventoryMode;
        private Label labelScanModeRepeat;
        private Label labelTarget;
        private Label label16;
        private Label label18;
        private Label label17;
        private GroupBox groupRFLink;
        private ComboBox cmbRFLinkProfile;
        private Label label31;
        private Button btnSetRFLink;
        private Button btnGetRFLink;
        /// <summary>
        /// The text box name txtDevicdID is spelled this way in the code; references must match it
        /// exactly.
        /// </summary>
        private GroupBox groupBox14;
        private Button btnDeviceidSet;
        private Button btnDeviceidQuery;
        private TextBox txtDevicdID;
        private Label labelDeviceID;
        private GroupBox groupBox17;
        private Button btnVolumeSet;
        private Button btnVolumeQuery;
        /// <summary>
        /// Volume is entered through a TextBox rather than a NumericUpDown, so the control itself
        /// places no numeric range on what is typed.
        /// </summary>
        private TextBox txtVolume;
        private Label label38;
        /// <summary>
        /// Buffer settings combine open and close radio buttons, a NumericUpDown for count and a
        /// combo box named comboBox1.
        /// </summary>
        private GroupBox groupBox15;
        private ComboBox comboBox1;
        private Button btnBufModeConfig;
        private Button btnBufModeQuery;
        private RadioButton rbBufModeOpen;
        private RadioButton rbBufModeClose;
        private NumericUpDown numBuffModeCount;
        private Label labelCacheClean;
        private Label labelCacheCount;
        private GroupBox groupBox18;
        private ComboBox cmbFlashMode;
        private Label label40;
        private ComboBox cmbStartLight;
        private Label labelLightStartMode;
        private Button btnLightModeConfig;
        private Button btnLightModeQuery;
        private GroupBox groupBox19;
        private ComboBox cmbCascadeMode;
        private Label label42;
        private Button btnCascadeConfig;
        private Button btnCascadeQuery;
        private GroupBox groupBox20;
        private ComboBox cmbActionMode;
        private Label labelActionOutputMode;
        private Label label44;
        private NumericUpDown numActionDelay;
        private Label label45;
        private Button btnActionDelayConfig;
        private Button btnActionDelayQuery;
        private GroupBox groupIrIndLevel;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Button btnIrTriggerLevelQuery;
        private Button btnIrTriggerLevelConfig;
        private ComboBox cbIrTrigger4;
        private ComboBox cbIrTrigger3;
        private ComboBox cbIrTrigger2;
        private ComboBox cbIrTrigger1;
        /// <summary>
        /// System mode combines three combo boxes (system mode, work mode and database use) under
        /// one query and one config button.
        /// </summary>
        private GroupBox groupSystemMode;
        private ComboBox cbUseDB;
        private Label labelDBMode;
        private ComboBox cbWorkMode;
        private Label labelWorkMode;
        private ComboBox cbSystemMode;
        private Label labelSysMode;
        private Button btnSystemModeConfig;
        private Button btnSystemModeQuery;
        private ComboBox cbIRAlarmDirect;
        private Label labelIrAlarmDir;
        /// <summary>
        /// The port test tab holds two channel groups, each with eight antenna ports; names follow
        /// a channel digit then a port digit, so txtForwardPort21 and txtRLoss21 belong to channel
        /// 2, port 1.
        /// </summary>
        private TabPage tabpPortTest;
        private GroupBox groupbChannel2;
        /// <summary>
        /// cbAll2 sits with the per-port check boxes cbPort21 to cbPort28 of channel 2; the same
        /// layout repeats for channel 1 with cbAll1.
        /// </summary>
        private CheckBox cbAll2;
        private Label labelReturnLoss2;
        private TextBox txtForwardPort21;
        private TextBox txtRLoss28;
        private Label label76;
        private TextBox txtRLoss27;
        private CheckBox cbPort21;
        private Label labelSWR2;
        private TextBox txtForwardPort22;
        private CheckBox cbPort22;
        private Label label79;
        private TextBox txtForwardPort23;
        private TextBox txtRLoss26;
        private CheckBox cbPort23;
        private Label label81;
        private TextBox txtRLoss25;
        private TextBox txtRLoss21;
        private Label label82;
        private TextBox txtForwardPort24;
        private Label label84;
        private CheckBox cbPort24;
        private CheckBox cbPort28;
        private Label label85;
        private TextBox txtForwardPort28;
        private TextBox txtRLoss22;
        private TextBox txtForwardPort27;
        private TextBox txtForwardPort25;
        private CheckBox cbPort27;
        private CheckBox cbPort25;
        private TextBox txtRLoss24;
        private Label label87;
        private Label label88;
        private TextBox txtRLoss23;
        private CheckBox cbPort26;
        private TextBox txtForwardPort26;
        /// <summary>
        /// Channel 1 mirrors channel 2 field for field: cbPort11 to cbPort18, txtForwardPort11 to
        /// txtForwardPort18 and txtRLoss11 to txtRLoss18.
        /// </summary>
        private GroupBox groupbChannel1;
        private CheckBox cbAll1;
        private Label labelReturnLoss;
        private TextBox txtForwardPort11;
        private TextBox txtRLoss18;
        private Label label98;
        private TextBox txtRLoss17;
        private CheckBox cbPort11;
        private Label labelSWR;
        private TextBox txtForwardPort12;
        private CheckBox cbPort12;
        private Label label95;
        private TextBox txtForwardPort13;
        private TextBox txtRLoss16;
        private CheckBox cbPort13;
        private Label label92;
        private TextBox txtRLoss15;
        private TextBox txtRLoss11;
        private Label label77;
        private TextBox txtForwardPort14;
        private Label label80;
        private CheckBox cbPort14;
        private CheckBox cbPort18;
        private Label label89;
        private TextBox txtForwardPort18;
        private TextBox txtRLoss12;
        private TextBox txtForwardPort17;
        private TextBox txtForwardPort15;
        private CheckBox cbPort17;
        private CheckBox cbPort15;
        private TextBox txtRLoss14;
        private Label label86;
        private Label label83;
        private TextBox txtRLoss13;
        private CheckBox cbPort16;
        private TextBox txtForwardPort16;
        /// <summary>
        /// One start button and one carrier combo box are declared after both channel groups, so a
        /// test uses a single carrier choice for whichever ports are checked across the two
        /// channels.
        /// </summary>
        private Button btnTestStart;
        private ComboBox cbCarrier;
        private Label labelFreq;
        /// <summary>
        /// Base band settings mirror the inventory mode group above with session, flag and repeat
        /// controls, and add combo boxes for Q and speed.
        /// </summary>
        private GroupBox groupBaseBand;
        private ComboBox cmbInventoryMode;
        private Label label53;
        private NumericUpDown numRepeat;
        private Button btnEpcParamConfig;
        private Button btnEpcParamQuery;
        private ComboBox cbEpcParamFlag;
        private ComboBox cbEpcParamQ;
        private ComboBox cbEpcParamSession;
        private Label labelRepeat;
        private ComboBox cbEpcParamSpeed;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        /// <summary>
        /// Serial number settings use a single free text box with query and config buttons.
        /// </summary>
        private GroupBox groupSN;
        private Button btnSnConfig;
        private Button btnSnQuery;
        private TextBox txtSN;
        private Label labelSN;
        /// <summary>
        /// Port number settings declare a config button but no query button, together with
        /// cbReader2 for choosing the reader.
        /// </summary>
        private GroupBox groupPortNum;
        private Button btnConfigPortNum;
        private ComboBox cmbPortNum;
        private Label label59;
        private ComboBox cbReader2;
        private Label label60;
        /// <summary>
        /// The angle direction group is declared last; its query button name is spelled
        /// btnAngleDirectionQurey and must be referenced exactly so.
        /// </summary>
        private GroupBox groupBox10;
        private ComboBox cmbAngleDirection;
        private Label labelRFDirMode;
        private Button btnAngleDirectionConfig;
        private Button btnAngleDirectionQurey;
    }
}
