/*
 * Scan settings kept per reader in the config file's ScanParamer block, opened from the main
 * window's Scan Config button at the mouse position. It shows a reader's block through
 * Common.DemoConfig.GetScanParameterNode and saves it with SetScanParameterNode: the antenna mask
 * in hex, loop, Q, and the TID, user-data and select parameters, where an empty box means the
 * parameter is off. The multi-gate TID scan reads the antenna mask and loop flag of every
 * connected gate from here, so every configured reader can be chosen, the current one first.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PortalDemo
{
    public partial class FormScanConfig : CCWin.CCSkinMain
    {
        public FormScanConfig(FormMain owner)
        {
            InitializeComponent();
            this.Owner = owner;
        }

        private void FormScanConfig_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            for (int q = 0; q <= 15; q++)
            {
                cbQ.Items.Add(q.ToString());
            }
            foreach (string name in Common.DemoConfig.GetReadNames())
            {
                cbReader.Items.Add(name);
            }
            // Selecting the reader shows its block through cbReader_SelectedIndexChanged.
            cbReader.SelectedItem = Common.DemoConfig.CurrentReaderName;
        }

        private void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("tBtnScanConfig");
            labelReader.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_Reader");
            labelAntenna.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_Antenna");
            ckbLoop.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_Loop");
            labelTid.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_Tid");
            labelUserData.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_UserData");
            labelSelect.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_Select");
            labelEmptyOff.Text = ResourceManagerProvider.ResourceManager.GetString("FormScanConfig_EmptyOff");
            btnSave.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
            btnClose.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbbtnClose");
        }

        /// <summary>
        /// Shows the chosen reader's block; a reader without one shows the defaults of a scan
        /// (antenna 1, loop on, Q 4, no optional parameter).
        /// </summary>
        private void cbReader_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScanParameterNode sp = Common.DemoConfig.GetScanParameterNode(cbReader.Text);
            if (sp == null)
            {
                sp = new ScanParameterNode();
                sp.Antenna = "01";
                sp.IsLoop = "true";
                sp.Q = "4";
                sp.TidParam = "";
                sp.UserDataParam = "";
                sp.SelectParam = "";
            }
            txtAntenna.Text = sp.Antenna;
            ckbLoop.Checked = sp.IsLoop.ToLower() == "true";
            cbQ.SelectedItem = sp.Q;
            txtTid.Text = sp.TidParam;
            txtUserData.Text = sp.UserDataParam;
            txtSelect.Text = sp.SelectParam;
        }

        /// <summary>
        /// Saves the boxes as the chosen reader's block. The antenna text is parsed as the TID scan
        /// parses it, so a mask the scan cannot read is reported as a failure and not saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                byte antenna = Byte.Parse(txtAntenna.Text.Trim(), NumberStyles.HexNumber);
                ScanParameterNode sp = new ScanParameterNode();
                sp.Antenna = antenna.ToString("X2");
                sp.IsLoop = ckbLoop.Checked ? "true" : "false";
                sp.Q = cbQ.Text;
                sp.TidParam = txtTid.Text.Trim();
                sp.UserDataParam = txtUserData.Text.Trim();
                sp.SelectParam = txtSelect.Text.Trim();
                Common.DemoConfig.SetScanParameterNode(cbReader.Text, sp);
                txtAntenna.Text = sp.Antenna;
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
