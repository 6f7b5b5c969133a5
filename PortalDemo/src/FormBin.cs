/*
 * Bit editor for the EAS match data and its mask, opened by the Bin button of the EAS settings in
 * FormGateBusiness and FormParametersConfig. HexData and HexMask come in as hex text and are shown
 * as bits, eight to a group. OK turns the bits back into contiguous upper-case hex, both padded
 * with 0 bits to the same whole number of bytes, since the EAS handlers refuse data and mask of
 * unequal length and send whole bytes; a 0 mask bit leaves its data bit unmatched.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PortalDemo
{
    public partial class FormBin : CCWin.CCSkinMain
    {
        private string hexData = "";
        private string hexMask = "";

        /// <summary>
        /// EAS match data as hex text; set before ShowDialog, read after OK.
        /// </summary>
        public string HexData
        {
            get { return hexData; }
            set { hexData = value; }
        }

        /// <summary>
        /// EAS mask as hex text; after OK it has the same length as HexData.
        /// </summary>
        public string HexMask
        {
            get { return hexMask; }
            set { hexMask = value; }
        }

        public FormBin()
        {
            InitializeComponent();
        }

        private void FormBin_Load(object sender, EventArgs e)
        {
            ShowTextForm();
            txtData.Text = HexToBin(hexData);
            txtMask.Text = HexToBin(hexMask);
        }

        private void ShowTextForm()
        {
            this.Text = ResourceManagerProvider.ResourceManager.GetString("ParametersConfigbtnBin");
            labelData.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel6");
            labelMask.Text = ResourceManagerProvider.ResourceManager.GetString("FormGateBusinesslabel7");
            btnOK.Text = ResourceManagerProvider.ResourceManager.GetString("确定");
            btnCancel.Text = ResourceManagerProvider.ResourceManager.GetString("取消");
        }

        /// <summary>
        /// Each hex digit gives four bits; characters that are not hex digits, such as the spaces
        /// the EAS boxes allow, are skipped. For example "E2" gives "11100010".
        /// </summary>
        private static string HexToBin(string hex)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in hex)
            {
                if (Uri.IsHexDigit(c))
                {
                    if (sb.Length > 0 && sb.Length % 9 == 8)
                    {
                        sb.Append(' ');
                    }
                    sb.Append(Convert.ToString(Convert.ToInt32(c.ToString(), 16), 2).PadLeft(4, '0'));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The bits of a box without spaces or line breaks.
        /// </summary>
        private static string GetBits(TextBox txt)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in txt.Text)
            {
                if (!char.IsWhiteSpace(c))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Four bits per hex digit; the length must be a multiple of 4.
        /// </summary>
        private static string BinToHex(string bits)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < bits.Length; i += 4)
            {
                sb.Append(Convert.ToInt32(bits.Substring(i, 4), 2).ToString("X"));
            }
            return sb.ToString();
        }

        private void txtData_TextChanged(object sender, EventArgs e)
        {
            labelDataLen.Text = GetBits(txtData).Length.ToString();
        }

        private void txtMask_TextChanged(object sender, EventArgs e)
        {
            labelMaskLen.Text = GetBits(txtMask).Length.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string data = GetBits(txtData);
            string mask = GetBits(txtMask);
            foreach (char c in data + mask)
            {
                if (c != '0' && c != '1')
                {
                    MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("FormBin_NotBin"));
                    return;
                }
            }
            // Rounded up to whole bytes: 12 data bits and 4 mask bits both become 16.
            int len = (Math.Max(data.Length, mask.Length) + 7) / 8 * 8;
            hexData = BinToHex(data.PadRight(len, '0'));
            hexMask = BinToHex(mask.PadRight(len, '0'));
            this.DialogResult = DialogResult.OK;
        }
    }
}
