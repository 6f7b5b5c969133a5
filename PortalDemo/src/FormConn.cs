/*
 * The reader-connection dialog opened from the main window's Connection menu. It shows the current
 * reader's entry of PortalConfigFile.xml (port type, connection string "IP:port" or
 * "portName,rate", RS485 address) and lets it be changed. Connect writes the entry back and closes
 * with StrConnType "Conn", Disconnect closes with "Disconn"; the main window then runs its toolbar
 * handler. A changed entry is used when the gate next connects, since each connect builds the gate
 * anew from the file.
 */
using System;
using System.Windows.Forms;
using PortalAPI;

namespace PortalDemo
{
    public partial class FormConn : CCWin.CCSkinMain
    {
        /// <summary>
        /// The current reader's entry as FindReaderItem returned it; Connect writes it back.
        /// </summary>
        private ConfigFileItem item;
        private string strConnType = "";

        /// <summary>
        /// "Conn" after Connect, "Disconn" after Disconnect, "" when the dialog was closed
        /// otherwise.
        /// </summary>
        public string StrConnType
        {
            get { return strConnType; }
        }

        public FormConn(FormMain owner)
        {
            InitializeComponent();
            this.Owner = owner;
        }

        /// <summary>
        /// Fills the boxes from the current reader's entry. Common.DemoConfig is used rather than
        /// a new ConfigFile, so its loaded document stays the one that is saved.
        /// </summary>
        private void FormConn_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            txtReaderName.Text = Common.DemoConfig.CurrentReaderName;
            item = Common.DemoConfig.FindReaderItem(Common.DemoConfig.CurrentReaderName);
            cbPortType.Text = item.PortType;
            txtConnStr.Text = item.ConnStr;
            ckbRs485.Checked = item.IsRs485;
            if (item.IsRs485)
            {
                numAddress.Value = byte.Parse(item.Address);
            }
            // In single-reader mode only the button that changes the gate's state is offered, as
            // the toolbar does; Connect on a connected gate would hook its events twice.
            if (Common.IsSingleReader)
            {
                btnConn.Enabled = !Common.Gate.IsConnected;
                btnDisconn.Enabled = Common.Gate.IsConnected;
            }
        }

        private void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("MI_ReaderConn");
            labelReaderName.Text = ResourceManagerProvider.ResourceManager.GetString("FormConn_ReaderName");
            labelPortType.Text = ResourceManagerProvider.ResourceManager.GetString("FormConn_PortType");
            labelConnStr.Text = ResourceManagerProvider.ResourceManager.GetString("FormConn_ConnStr");
            labelAddress.Text = ResourceManagerProvider.ResourceManager.GetString("FormConn_Address");
            btnConn.Text = ResourceManagerProvider.ResourceManager.GetString("tBtnConn");
            btnDisconn.Text = ResourceManagerProvider.ResourceManager.GetString("tBtnDisconn");
            btnClose.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbbtnClose");
        }

        /// <summary>
        /// Shows the form of the connection string that the chosen port type expects.
        /// </summary>
        private void cbPortType_SelectedIndexChanged(object sender, EventArgs e)
        {
            labelFormat.Text = cbPortType.Text == "RS232" ? "COM1,115200" : "IP:Port";
            ckbRs485.Enabled = cbPortType.Text == "RS232";
        }

        private void ckbRs485_CheckedChanged(object sender, EventArgs e)
        {
            numAddress.Enabled = ckbRs485.Checked;
        }

        /// <summary>
        /// Saves the entry (ModifyReaderItem saves the file at once) and asks for a connect.
        /// </summary>
        private void btnConn_Click(object sender, EventArgs e)
        {
            item.PortType = cbPortType.Text;
            item.ConnStr = txtConnStr.Text.Trim();
            item.IsRs485 = ckbRs485.Enabled && ckbRs485.Checked;
            item.Address = numAddress.Value.ToString();
            Common.DemoConfig.ModifyReaderItem(Common.DemoConfig.CurrentReaderName, item);
            strConnType = "Conn";
            Close();
        }

        private void btnDisconn_Click(object sender, EventArgs e)
        {
            strConnType = "Disconn";
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
