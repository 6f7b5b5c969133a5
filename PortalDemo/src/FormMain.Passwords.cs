/*
 * Validates new access and kill passwords, writes them to the selected tag's reserved memory bank
 * through the gate, and shows or hides each operation panel as its check box changes. The password
 * handler checks the inputs first, then splits a single antenna number into a protected address
 * and an antenna within a group of eight. It packs the passwords into one write buffer, kill
 * first, and reports the gate's result or error text. Dispose releases designer components before
 * the base form.
 */
using CCWin;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
namespace PortalDemo
{
    public partial class FormMain : CCSkinMain
    {
        private void btnChangePwd_Click(object sender, EventArgs e)
        {
            // With both fields blank there is nothing to write, so the handler stops before
            // touching the gate.
            if (txtAccessPwd.Text.Trim() == "" && txtKillPwd_Change.Text.Trim() == "")
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox17"));
                return;
            }
            // Only the trimmed length is checked here; a blank field is allowed and means that
            // password is left unchanged.
            if (txtAccessPwd.Text.Trim().Length > 0 && txtAccessPwd.Text.Trim().Length != 8)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox18"));
                return;
            }
            if (txtKillPwd_Change.Text.Trim().Length > 0 && txtKillPwd_Change.Text.Trim().Length != 8)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox19"));
                return;
            }

            // A row must be selected, since getSelectTagParameter later builds the tag filter for
            // the write.
            if (this.dataGridView1.CurrentRow == null)
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox5"));
                return;
            }
            PortalAPI.EntityClass.WriteTagParameter writeTagParam = new PortalAPI.EntityClass.WriteTagParameter();
            uint antennaNumber = getWriteAntenna();
            // Antennas are numbered in groups of eight: antenna 10 gives protected address (9/8)+1
            // = 2 and antenna (9%8)+1 = 2, while antenna 8 gives address 1 and antenna 8.
            byte protectedAddress = (byte)((antennaNumber - 1) / 8 + 1);
            writeTagParam.Antenna = (antennaNumber - 1) % 8 + 1;
            writeTagParam.MemoryBank = PortalAPI.EntityClass.MemoryBank.RESERVED;
            // Without a kill password the buffer starts with the access password, so the pointer
            // is set to 2; otherwise the pointer keeps the value the new parameter object starts
            // with.
            if (txtKillPwd_Change.Text.Trim() == "")
            {
                writeTagParam.MemoryBankPtr = 2;
            }
            byte[] killPassword = new byte[0];
            byte[] accessPassword = new byte[0];
            if (txtKillPwd_Change.Text.Trim() != "")
            {
                killPassword = PortalAPI.Util.ConvertHexStringToByteArray(txtKillPwd_Change.Text.Trim());
            }
            if (txtAccessPwd.Text.Trim() != "")
            {
                accessPassword = PortalAPI.Util.ConvertHexStringToByteArray(txtAccessPwd.Text.Trim());
            }
            // Eight hex characters become four bytes, so the buffer holds 4 or 8 bytes, kill
            // password before access password, matching their order in the reserved bank.
            writeTagParam.WriteData = new byte[accessPassword.Length + killPassword.Length];
            int i = 0;
            System.Array.Copy(killPassword, 0, writeTagParam.WriteData, i, killPassword.Length);
            i += killPassword.Length;
            System.Array.Copy(accessPassword, 0, writeTagParam.WriteData, i, accessPassword.Length);
            writeTagParam.SelectTagParameter = getSelectTagParameter();
            // The tag's current access password from txtPwd authorizes the write; it is separate
            // from the new one being written.
            writeTagParam.AccessPassword = PortalAPI.Util.ConvertHexStringToByteArray(txtPwd.Text.Trim());
            string err = "";
            // On failure err carries the gate's message, which is appended to the shown error.
            if (Common.Gate.WriteTag(writeTagParam, protectedAddress, out err))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox20"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("MessageBox21") + err);
            }
        }

        /// <summary>
        /// 勾选需要执行的操作
        /// </summary>
        private void ckbWriteEpc_CheckedChanged(object sender, EventArgs e)
        {
            // Each check box handler mirrors its Checked state onto the matching group box's
            // visibility.
            gbWriteEPC.Visible = ckbWriteEpc.Checked;
        }

        private void ckbReadUserData_CheckedChanged(object sender, EventArgs e)
        {
            gbReadUserData.Visible = ckbReadUserData.Checked;
        }

        private void ckbWriteUserData_CheckedChanged(object sender, EventArgs e)
        {
            gbWriteUserData.Visible = ckbWriteUserData.Checked;
        }

        private void ckbLockTag_CheckedChanged(object sender, EventArgs e)
        {
            gbLockTag.Visible = ckbLockTag.Checked;
        }

        private void ckbChangePwd_CheckedChanged(object sender, EventArgs e)
        {
            gbChangePwd.Visible = ckbChangePwd.Checked;
        }

        private void ckbKillTag_CheckedChanged(object sender, EventArgs e)
        {
            gbKillTag.Visible = ckbKillTag.Checked;
        }

        /// <summary>
        /// 提取缓存数据
        /// </summary>
        private void MI_GetBuffData_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 射频信号质量分析测试
        /// </summary>
        private void MI_RFSignalTest_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 清理资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
