/*
 * Drives the gate control board through the shared Common.Gate object: each button handler makes
 * one synchronous call and shows the result in a text box or a message box. Each call also fills
 * an out string with the call's error text. The captions are built by the designer code and then
 * replaced with localized strings. Firmware upgrade splits the chosen file into 200-byte packets
 * numbered from 0 and sends them on a worker thread, which reaches the controls only through
 * Invoke. Baseband upgrade runs on the UI thread for the selected module and sends an opening
 * packet, length-prefixed data packets, a closing packet, then a module reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using PortalAPI;
using PortalAPI.EntityClass;
using System.Threading;
using CCWin; 

namespace PortalDemo
{
    public class FormGateCtrb : CCSkinMain
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupUTC;
        private System.Windows.Forms.TextBox txtUtcTime;
        private System.Windows.Forms.Button btnUtcConfig;
        private System.Windows.Forms.Button btnUtcQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupMAC;
        private System.Windows.Forms.TextBox txtMac;
        private System.Windows.Forms.Button btnMacQuery;
        private System.Windows.Forms.GroupBox groupNet;
        private System.Windows.Forms.TextBox txtIp;
        private System.Windows.Forms.Button btnIpConfig;
        private System.Windows.Forms.Button btnIpQuery;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.TextBox txtSubnet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelMask;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupFactorySet;
        private System.Windows.Forms.Button btnDefaultParam;
        private System.Windows.Forms.GroupBox groupModuleType;
        /// <summary>
        /// Drop-down list of protocol names; each item text must equal a PortalAPI.ProtocolVersion
        /// member name, because btnProtocolConfig_Click parses the selected text back into that
        /// enum.
        /// </summary>
        private System.Windows.Forms.ComboBox cbProtocol;
        private System.Windows.Forms.Button btnProtocolConfig;
        private System.Windows.Forms.Button btnProtocolQuery;
        private System.Windows.Forms.Label labelProtocol;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Port field limited to 0–65535 by the designer, so its value always fits the ushort cast
        /// made in btnIpConfig_Click.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numPort;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnFUp;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Firmware upgrade progress, counted in packets; fUp changes it only through Invoke
        /// because fUp runs on a worker thread.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnVerQuery;
        private System.Windows.Forms.TextBox txtVer;
        private System.Windows.Forms.Label labelSoftVersion;
        private System.Windows.Forms.GroupBox groupBaseBand;
        private System.Windows.Forms.Label labelBaseFile;
        /// <summary>
        /// Baseband upgrade progress, counted in data packets; bUp changes it directly because bUp
        /// runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.ProgressBar pbBasebandUp;
        private System.Windows.Forms.TextBox txtBasebandUp;
        private System.Windows.Forms.Button btnBasebandUp;
        private System.Windows.Forms.Button btnBasebandUpBrow;
        /// <summary>
        /// Module selector with items 1 and 2; every baseband call sends SelectedIndex + 1, so
        /// index 0 becomes module byte 1 and index 1 becomes 2.
        /// </summary>
        private System.Windows.Forms.ComboBox cbReader;
        private System.Windows.Forms.Label labelModule;
        private System.Windows.Forms.GroupBox groupHard;
        private System.Windows.Forms.TextBox txtGetHwversion;
        private System.Windows.Forms.Button btnGetHwversion;
        private System.Windows.Forms.Button btnBaseBandVer;
        private System.Windows.Forms.TextBox txtBaseBandVer;
        private System.Windows.Forms.Label labelBaseVersion;

        /// <summary>
        /// Builds the controls, applies the localized captions, selects module 1 and starts with
        /// the baseband browse and upgrade buttons disabled.
        /// </summary>
        public FormGateCtrb()
        {
            InitializeComponent();
            // Must come after InitializeComponent, since it writes the Text of controls that exist
            // only once the designer code has created them.
            ShowTextFormGateCtrb();
            // With SelectedIndex 0, the baseband upgrade and module version calls address module
            // byte 1 unless the user picks the other entry.
            cbReader.SelectedIndex = 0;
            btnBasebandUpBrow.Enabled = false;
            btnBasebandUp.Enabled = false;
            this.FormClosing += FormGateCtrb_FormClosing;
        }

        /// <summary>
        /// Keeps the form open while the firmware worker still reports through its controls.
        /// </summary>
        private void FormGateCtrb_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && !btnFUp.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces the designer's Chinese captions with strings from the shared ResourceManager,
        /// so the shown language follows that manager's resources. Several controls share a key:
        /// all six query buttons use FormGateBusinessQuery, both setting buttons use btnIpConfig,
        /// and label2 reuses the UTC group caption.
        /// </summary>
        void ShowTextFormGateCtrb()
        {
            this.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrb");

            groupFactorySet.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox4");
            btnDefaultParam.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnDefaultParam");
            groupUTC.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox1");
            label2.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox1");
            btnUtcQuery.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnMacQuery.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnIpQuery.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnProtocolQuery.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnVerQuery.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnGetHwversion.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateBusinessQuery");
            btnUtcConfig.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnUtcConfig");
            groupMAC.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox2");
            groupNet.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox3");
            label4.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrblabel4");
            label6.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrblabel6");
            labelMask.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("子网掩码");
            label3.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrblabel3");                
            btnIpConfig.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnIpConfig");
            btnProtocolConfig.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnIpConfig");        
            groupModuleType.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("模块协议");               
            labelProtocol.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("协议");               
            
            groupBox6.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox6");
            label7.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrblabel7");
            btnFUp.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnFUp");                      
            labelSoftVersion.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("当前版本");
            groupBaseBand.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox7");                                   
            labelModule.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("模块");
            labelBaseFile.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("文件");            
            btnBasebandUp.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("btnBasebandUp");
            groupHard.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbgroupBox8");
            labelBaseVersion.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("当前版本");
            btnClose.Text = PortalDemo.ResourceManagerProvider.ResourceManager.GetString("FormGateCtrbbtnClose");
        }

        //UTC时间查询
        private void btnUtcQuery_Click(object sender, EventArgs e)
        {
            String s;
            // The device clock is shown as yyyy-MM-dd HH:mm:ss, which is 19 characters;
            // txtUtcTime.MaxLength of 8 limits only typing, not this assignment, and the out text
            // is not displayed here.
            DateTime getTime = Common.Gate.Gate_Ctrb_GetUtcTime(out s);
            txtUtcTime.Text = getTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        //一键同步UTC时间
        private void btnUtcConfig_Click(object sender, EventArgs e)
        {
            String s;
            // Sends the PC's current UTC time rather than local time, so the value written is the
            // UtcNow reading taken at the click.
            DateTime dt = DateTime.UtcNow;
            if ( Common.Gate.Gate_Ctrb_SetUtcTime(dt, out s) )
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                // On failure the out string s carries the call's error text, which is appended to
                // the localized failure message; the IP, factory and protocol setting handlers
                // repeat this pattern.
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + s);
            }
        }
        //MAC地址查询
        private void btnMacQuery_Click(object sender, EventArgs e)
        {
            String s;
            byte[] mac = Common.Gate.Gate_Ctrb_GetMac(out s);
            String str = "";
            // A null array means the read failed, and only then is s shown.
            if (mac != null)
            {
                foreach (byte m in mac)
                {
                    // Each byte becomes two uppercase hex digits plus a colon; for example, {0x00,
                    // 0x1A, 0x2B} builds 00:1A:2B: before the trim.
                    str = str + m.ToString("X2")+":";                
                }
                // Trim strips the one trailing colon, giving 00:1A:2B; an empty array leaves the
                // box empty.
                txtMac.Text = str.Trim(new char[] { ':' });
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + s);
            }
        }
        //IP地址查询
        private void btnIpQuery_Click(object sender, EventArgs e)
        {
            string s;
            Gate_IpParameter p = Common.Gate.Gate_Ctrb_GetIP(out s);
            // A null parameter object marks a failed read; otherwise all four fields are
            // overwritten together.
            if (p != null)
            {
                txtIp.Text = p.IP;
                txtSubnet.Text = p.Subnet;
                txtGateway.Text = p.Gateway;
                numPort.Value = p.Port;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + s);
            }
        }
        //网口设置
        private void btnIpConfig_Click(object sender, EventArgs e)
        {
            // All three addresses are trimmed and checked with Util.IsIP before anything is sent;
            // one bad field rejects the whole setting with a single message and no call to the
            // board.
            if (PortalDemo.Util.IsIP(txtIp.Text.Trim()) && PortalDemo.Util.IsIP(txtSubnet.Text.Trim()) && PortalDemo.Util.IsIP(txtGateway.Text.Trim()))
            {
                string s;
                Gate_IpParameter p = new Gate_IpParameter();
                p.IP = txtIp.Text.Trim();
                p.Subnet = txtSubnet.Text.Trim();
                p.Gateway = txtGateway.Text.Trim();
                p.Port = (ushort)numPort.Value;
                if ( Common.Gate.Gate_Ctrb_SetIP(p, out s) )
                {
                    System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + s);
                }

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox22"));
            }
        }
        //恢复出厂设置
        private void btnDefaultParam_Click(object sender, EventArgs e)
        {
            string s;
            // Sends the factory-reset command with no confirmation step; the result is reported in
            // the same way as the other setting calls.
            if (Common.Gate.Gate_Ctrb_DefaultParam(out s))
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + s);
            }
        }
        //模块协议查询
        private void btnProtocolQuery_Click(object sender, EventArgs e)
        {
            string s;
            PortalAPI.ProtocolVersion p = Common.Gate.Gate_Ctrb_GetModuleType(out s);
            // Selects the item whose name parses to p (ToString may give an alias name, e.g.
            // AsyncProtocol for CRP); no item is selected when none matches.
            foreach (object item in cbProtocol.Items) if ((PortalAPI.ProtocolVersion)Enum.Parse(typeof(PortalAPI.ProtocolVersion), item.ToString()) == p) cbProtocol.SelectedItem = item;
        }
        //模块协议设置
        private void btnProtocolConfig_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 only while nothing has been picked, because the DropDownList
            // style allows no free text.
            if (cbProtocol.SelectedIndex == -1)
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox23"));
                return;
            }
            string s;
            // Enum.Parse is case-sensitive here and throws ArgumentException for a name that is
            // not a ProtocolVersion member, so the combo items and the enum names must stay in
            // step.
            PortalAPI.ProtocolVersion p = (PortalAPI.ProtocolVersion)Enum.Parse(typeof(PortalAPI.ProtocolVersion), cbProtocol.Items[cbProtocol.SelectedIndex].ToString());
            if (Common.Gate.Gate_Ctrb_SetModuleType(p, out s))
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + s);

            }
        }
        //浏览文件
        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = f.FileName;
            }
        }
        //固件升级
        private void btnFUp_Click(object sender, EventArgs e)
        {
            if (txtFileName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox24"));
                return;
            }
            // Disabled before the worker starts, so a second click cannot begin an overlapping
            // upgrade; fUp enables it again at its end.
            btnFUp.Enabled = false;
            // The transfer runs on its own thread so the window keeps painting while packets are
            // sent one by one.
            Thread t = new Thread(fUp);
            t.Start();
        }
        //固件升级（固件升级使用线程）
        private void fUp()
        {
            // Every control read or write in this worker method goes through Invoke, since Windows
            // Forms controls may only be touched from the thread that created them.
            string filename = "";
            this.Invoke(new MethodInvoker(() =>
            {
                filename = txtFileName.Text;
            }));
            // Reads the whole file into memory before anything is sent, so the packet count and
            // sizes are fixed up front.
            byte[] fileContent = GetFileContent(filename);
            if (fileContent == null)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    btnFUp.Enabled = true;
                }));
                return;
            }
            int fileLength = fileContent.Length;
            int startPos = 0;
            UInt32 sn = 0;
            int packageSize = 200;
            // Packet count is the ceiling of length / 200; for example, a 450-byte file gives 450
            // / 200 = 2 with remainder 50, so pCount becomes 3.
            int pCount = fileLength / packageSize;
            if (fileLength % packageSize != 0)
            {
                pCount++;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                progressBar1.Maximum = pCount;
                progressBar1.Value = 0;
            }));
            bool b = true;
            string s;
            do
            {
                byte[] package = null;
                // Full packets hold 200 bytes and the last packet holds the rest; for the 450-byte
                // file the sizes are 200, 200 and 50, with serial numbers 0, 1 and 2.
                if (fileLength - startPos > packageSize)
                {
                    package = new byte[packageSize];
                }
                else
                {
                    package = new byte[fileLength - startPos];
                }
                // Each slice is sent with its serial number, which rises by one for every accepted
                // packet.
                Array.Copy(fileContent, startPos, package, 0, package.Length);
                Gate_CtrbUpdataAppPackage updata = new Gate_CtrbUpdataAppPackage();
                updata.SerialNumber = sn;
                updata.UpdataPackage = package;
                // The first rejected packet stops the loop; no retry is made and the later packets
                // are never sent.
                if (!Common.Gate.Gate_Ctrb_UpdataApp(updata, out s))
                {
                    b = false;
                    break;
                }
                this.Invoke(new MethodInvoker(() =>
                {
                    if (progressBar1.Value < progressBar1.Maximum)
                    {
                        progressBar1.Value++;
                    }
                }));
                // startPos advances by the bytes just sent, so the loop ends exactly when all
                // fileLength bytes have gone out.
                startPos = startPos + package.Length;
                sn++;
            } while (startPos < fileLength);
            if (b)
            {
                Gate_CtrbUpdataAppPackage updata = new Gate_CtrbUpdataAppPackage();
                // Sent only after every data packet has succeeded: a packet with serial number
                // 0xFFFFFFFF and no payload assigned.
                updata.SerialNumber = 0xFFFFFFFF;
                if (!Common.Gate.Gate_Ctrb_UpdataApp(updata, out s))
                {
                    b = false;
                }
            }
            if (b)
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox25"));
            }
            else
            {
                // s holds the error text of whichever call failed, either a data packet or the
                // closing one.
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + s);
            }
            // Enabled again through Invoke on every path that reaches this point, success or
            // failure.
            this.Invoke(new MethodInvoker(() =>
            {
                btnFUp.Enabled = true;
            }));
        }

        /// <summary>
        /// Returns the file's entire contents in one array, or null when the path does not exist.
        /// </summary>
        private byte[] GetFileContent(String filename)
        {
            byte[] c = null;
            if (System.IO.File.Exists(filename))
            {
                using (System.IO.FileStream file = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    System.IO.BinaryReader binReader = new System.IO.BinaryReader(file);
                    // The int cast means one ReadBytes call reads the whole stream; the using
                    // block closes the file even if reading throws.
                    c = binReader.ReadBytes((int)file.Length);
                    binReader.Close();
                }
            }
            return c;
        }
        //固件版本查询
        private void btnVerQuery_Click(object sender, EventArgs e)
        {
            string s;
            // Shows the version string exactly as returned; s is not displayed.
            txtVer.Text = Common.Gate.Gate_Ctrb_VersionQuery(out s);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //浏览基带升级文件
        private void btnBasebandUpBrow_Click(object sender, EventArgs e)
        {
            OpenFileDialog f = new OpenFileDialog();
            if (f.ShowDialog() == DialogResult.OK)
            {
                txtBasebandUp.Text = f.FileName;
            }
        }
        //基带升级
        private void btnBasebandUp_Click(object sender, EventArgs e)
        {
            if (txtBasebandUp.Text==""){
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox26")); 
                return;
            }
            btnBasebandUp.Enabled = false;
            // The click handler is already on the UI thread, so Invoke runs bUp synchronously
            // there; the window takes no input until the whole upgrade and reset finish.
            this.Invoke(new MethodInvoker(() =>
            {
                bUp();
            }));
        }

        /// <summary>
        /// Baseband upgrade for the selected module, sent in this order: an opening packet,
        /// length-prefixed data packets, a closing packet, then a module reset. Every packet gets
        /// up to four retries.
        /// </summary>
        private void bUp()
        {
            string filename = "";
            filename = txtBasebandUp.Text;
            byte[] fileContent = GetFileContent(filename);
            if (fileContent == null)
            {
                btnBasebandUp.Enabled = true;
                return;
            }
            int fileLength = fileContent.Length;
            int startPos = 0;
            UInt32 sn = 0;
            int packageSize = 200;
            // Same ceiling division as in fUp: pCount is the number of data packets, and the
            // progress bar counts only those, not the opening or closing packets.
            int pCount = fileLength / packageSize;
            if (fileLength % packageSize != 0)
            {
                pCount++;
            }
            pbBasebandUp.Maximum = pCount;
            pbBasebandUp.Value = 0;
            bool b = true;
            string s = "";
            // Opening packet: serial number 0 with a two-byte payload of zeros, sent before any
            // file data.
            Gate_CtrbUpdataAppPackage updata = new Gate_CtrbUpdataAppPackage();
            updata.SerialNumber = sn;
            updata.UpdataPackage = new byte[2];//字节类型自带是0值
            b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
            // Retry rule used for every packet: after a failure, wait 100 ms and resend while
            // count is 0 to 3. That gives up to four retries, five attempts in all, before giving
            // up with b false.
            int count = 0;
            while (!b)
            {
                if (count > 3)
                {
                    b = false;
                    break;
                }
                Thread.Sleep(100);
                b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
                count++;
            }
            // A 100 ms pause separates the opening packet from the first data packet.
            Thread.Sleep(100);
            if (b)
            {
                // Data packets start at serial number 1, since 0 was used by the opening packet.
                sn++;
                do
                {
                    byte[] package = null;
                    // Each payload is a two-byte big-endian length followed by the data, so the
                    // array is length + 2. A 200-byte slice gets 0x00 0xC8, and a final 50-byte
                    // slice gets 0x00 0x32.
                    if (fileLength - startPos > packageSize)
                    {
                        package = new byte[packageSize + 2];
                        package[0] = (byte)(packageSize >> 8 & 0xFF);
                        package[1] = (byte)(packageSize & 0xFF);
                    }
                    else
                    {
                        int length = fileLength - startPos;
                        package = new byte[length + 2];
                        package[0] = (byte)(length >> 8 & 0xFF);
                        package[1] = (byte)(length & 0xFF);
                    }
                    // Data is copied in at offset 2, after the length prefix, and package.Length -
                    // 2 is exactly the slice size.
                    Array.Copy(fileContent, startPos, package, 2, package.Length - 2);
                    updata = new Gate_CtrbUpdataAppPackage();
                    updata.SerialNumber = sn;
                    updata.UpdataPackage = package;
                    b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
                    count = 0;
                    while (!b)
                    {
                        if (count > 3)
                        {
                            b = false;
                            break;
                        }
                        Thread.Sleep(100);
                        b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
                        count++;
                    }
                    // A packet that still fails after its retries ends the transfer, and the
                    // closing packet is then skipped.
                    if (!b)
                    {
                        break;
                    }
                    if (pbBasebandUp.Value < pbBasebandUp.Maximum)
                    {
                        pbBasebandUp.Value++;
                    }
                    // Subtracting the two prefix bytes advances startPos by file bytes only.
                    startPos = startPos + package.Length - 2;
                    sn++;
                    // 10 ms pause between consecutive data packets.
                    Thread.Sleep(10);
                } while (startPos < fileLength);
            }
            if (b)
            {
                updata = new Gate_CtrbUpdataAppPackage();
                // Closing packet: serial number 0xFFFFFFFF with the same two zero bytes as the
                // opening packet, retried by the same rule.
                updata.SerialNumber = 0xFFFFFFFF;
                updata.UpdataPackage = new byte[2];
                b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
                count = 0;
                while (!b)
                {
                    if (count > 3)
                    {
                        b = false;
                        break;
                    }
                    Thread.Sleep(100);
                    b = Common.Gate.GateBasebandUpgrade((byte)(cbReader.SelectedIndex + 1), updata, out s);
                    count++;
                }
            }
            if (b)
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox27"));
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox28") + s);
            }
            // The upgrade button is enabled again on every outcome.
            btnBasebandUp.Enabled = true;
            // The selected module is reset whether the upgrade succeeded or failed; the reset's
            // result in s is not shown.
            Common.Gate.ModuleReset((byte)(cbReader.SelectedIndex + 1),out s);
        }
        //硬件型号
        private void btnGetHwversion_Click(object sender, EventArgs e)
        {
            string s = "";
            try
            {
               // Any exception is caught and leaves the text box unchanged. This includes the
               // ArgumentNullException that Encoding.GetString raises for a null array.
               byte[] b= Common.Gate.GetHWversion(out s);
               // Each byte is decoded as ASCII, and bytes above 0x7F appear as '?'.
               txtGetHwversion.Text = Encoding.ASCII.GetString(b);
            }
            catch (System.Exception ex)
            {
            }
        }
        //读写模块的版本号
        private void btnBaseBandVer_Click(object sender, EventArgs e)
        {
            string s = "";
            // Cleared first so a failed or empty query does not leave the previous version on
            // screen.
            txtBaseBandVer.Text = "";
            if (cbReader.SelectedIndex==-1){
                System.Windows.Forms.MessageBox.Show("请选择查询的读写器模块");
                return;
            }
            // The module byte is SelectedIndex + 1, as in bUp; the version is shown only when both
            // the info object and its Version are non-null.
            ReaderInfo ri = Common.Gate.ReaderInfoQuery((byte)(cbReader.SelectedIndex + 1), out s);
            if (ri!=null)
            {
                if (ri.Version != null)
                {
                    txtBaseBandVer.Text = ri.Version;
                }
            }
        }

        /// <summary>
        /// Frees the designer container before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. Its Chinese captions stand only until
        /// ShowTextFormGateCtrb replaces them. It also fixes the item lists that other code
        /// indexes: cbReader holds 1 and 2, and cbProtocol holds the six protocol names.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupHard = new System.Windows.Forms.GroupBox();
            this.txtGetHwversion = new System.Windows.Forms.TextBox();
            this.btnGetHwversion = new System.Windows.Forms.Button();
            this.groupBaseBand = new System.Windows.Forms.GroupBox();
            this.btnBaseBandVer = new System.Windows.Forms.Button();
            this.txtBaseBandVer = new System.Windows.Forms.TextBox();
            this.labelBaseVersion = new System.Windows.Forms.Label();
            this.txtBasebandUp = new System.Windows.Forms.TextBox();
            this.cbReader = new System.Windows.Forms.ComboBox();
            this.labelModule = new System.Windows.Forms.Label();
            this.labelBaseFile = new System.Windows.Forms.Label();
            this.pbBasebandUp = new System.Windows.Forms.ProgressBar();
            this.btnBasebandUp = new System.Windows.Forms.Button();
            this.btnBasebandUpBrow = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnFUp = new System.Windows.Forms.Button();
            this.btnVerQuery = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.txtVer = new System.Windows.Forms.TextBox();
            this.labelSoftVersion = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupModuleType = new System.Windows.Forms.GroupBox();
            this.cbProtocol = new System.Windows.Forms.ComboBox();
            this.btnProtocolConfig = new System.Windows.Forms.Button();
            this.btnProtocolQuery = new System.Windows.Forms.Button();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.groupFactorySet = new System.Windows.Forms.GroupBox();
            this.btnDefaultParam = new System.Windows.Forms.Button();
            this.groupNet = new System.Windows.Forms.GroupBox();
            this.numPort = new System.Windows.Forms.NumericUpDown();
            this.txtIp = new System.Windows.Forms.TextBox();
            this.btnIpConfig = new System.Windows.Forms.Button();
            this.btnIpQuery = new System.Windows.Forms.Button();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.txtSubnet = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelMask = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupMAC = new System.Windows.Forms.GroupBox();
            this.txtMac = new System.Windows.Forms.TextBox();
            this.btnMacQuery = new System.Windows.Forms.Button();
            this.groupUTC = new System.Windows.Forms.GroupBox();
            this.txtUtcTime = new System.Windows.Forms.TextBox();
            this.btnUtcConfig = new System.Windows.Forms.Button();
            this.btnUtcQuery = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupHard.SuspendLayout();
            this.groupBaseBand.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupModuleType.SuspendLayout();
            this.groupFactorySet.SuspendLayout();
            this.groupNet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).BeginInit();
            this.groupMAC.SuspendLayout();
            this.groupUTC.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.groupHard);
            this.panel1.Controls.Add(this.groupBaseBand);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.groupModuleType);
            this.panel1.Controls.Add(this.groupFactorySet);
            this.panel1.Controls.Add(this.groupNet);
            this.panel1.Controls.Add(this.groupMAC);
            this.panel1.Controls.Add(this.groupUTC);
            this.panel1.Location = new System.Drawing.Point(6, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 534);
            this.panel1.TabIndex = 0;
            // 
            // groupHard
            // 
            this.groupHard.Controls.Add(this.txtGetHwversion);
            this.groupHard.Controls.Add(this.btnGetHwversion);
            this.groupHard.Location = new System.Drawing.Point(8, 476);
            this.groupHard.Name = "groupHard";
            this.groupHard.Size = new System.Drawing.Size(384, 51);
            this.groupHard.TabIndex = 9;
            this.groupHard.TabStop = false;
            this.groupHard.Text = "硬件版本：";
            // 
            // txtGetHwversion
            // 
            this.txtGetHwversion.Location = new System.Drawing.Point(13, 20);
            this.txtGetHwversion.MaxLength = 17;
            this.txtGetHwversion.Name = "txtGetHwversion";
            this.txtGetHwversion.ReadOnly = true;
            this.txtGetHwversion.Size = new System.Drawing.Size(284, 21);
            this.txtGetHwversion.TabIndex = 2;
            // 
            // btnGetHwversion
            // 
            this.btnGetHwversion.Location = new System.Drawing.Point(303, 18);
            this.btnGetHwversion.Name = "btnGetHwversion";
            this.btnGetHwversion.Size = new System.Drawing.Size(75, 23);
            this.btnGetHwversion.TabIndex = 0;
            this.btnGetHwversion.Text = "查询";
            this.btnGetHwversion.UseVisualStyleBackColor = true;
            this.btnGetHwversion.Click += new System.EventHandler(this.btnGetHwversion_Click);
            // 
            // groupBaseBand
            // 
            this.groupBaseBand.Controls.Add(this.btnBaseBandVer);
            this.groupBaseBand.Controls.Add(this.txtBaseBandVer);
            this.groupBaseBand.Controls.Add(this.labelBaseVersion);
            this.groupBaseBand.Controls.Add(this.txtBasebandUp);
            this.groupBaseBand.Controls.Add(this.cbReader);
            this.groupBaseBand.Controls.Add(this.labelModule);
            this.groupBaseBand.Controls.Add(this.labelBaseFile);
            this.groupBaseBand.Controls.Add(this.pbBasebandUp);
            this.groupBaseBand.Controls.Add(this.btnBasebandUp);
            this.groupBaseBand.Controls.Add(this.btnBasebandUpBrow);
            this.groupBaseBand.Location = new System.Drawing.Point(8, 363);
            this.groupBaseBand.Name = "groupBaseBand";
            this.groupBaseBand.Size = new System.Drawing.Size(384, 107);
            this.groupBaseBand.TabIndex = 7;
            this.groupBaseBand.TabStop = false;
            this.groupBaseBand.Text = "基带软件升级：";
            // 
            // btnBaseBandVer
            // 
            this.btnBaseBandVer.Location = new System.Drawing.Point(303, 76);
            this.btnBaseBandVer.Name = "btnBaseBandVer";
            this.btnBaseBandVer.Size = new System.Drawing.Size(75, 23);
            this.btnBaseBandVer.TabIndex = 12;
            this.btnBaseBandVer.Text = "查询";
            this.btnBaseBandVer.UseVisualStyleBackColor = true;
            this.btnBaseBandVer.Click += new System.EventHandler(this.btnBaseBandVer_Click);
            // 
            // txtBaseBandVer
            // 
            this.txtBaseBandVer.Location = new System.Drawing.Point(85, 76);
            this.txtBaseBandVer.Name = "txtBaseBandVer";
            this.txtBaseBandVer.ReadOnly = true;
            this.txtBaseBandVer.Size = new System.Drawing.Size(212, 21);
            this.txtBaseBandVer.TabIndex = 11;
            // 
            // labelBaseVersion
            // 
            this.labelBaseVersion.AutoSize = true;
            this.labelBaseVersion.Location = new System.Drawing.Point(12, 81);
            this.labelBaseVersion.Name = "labelBaseVersion";
            this.labelBaseVersion.Size = new System.Drawing.Size(65, 12);
            this.labelBaseVersion.TabIndex = 10;
            this.labelBaseVersion.Text = "当前版本：";
            // 
            // txtBasebandUp
            // 
            this.txtBasebandUp.Location = new System.Drawing.Point(179, 20);
            this.txtBasebandUp.Name = "txtBasebandUp";
            this.txtBasebandUp.ReadOnly = true;
            this.txtBasebandUp.Size = new System.Drawing.Size(167, 21);
            this.txtBasebandUp.TabIndex = 1;
            // 
            // cbReader
            // 
            this.cbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReader.FormattingEnabled = true;
            this.cbReader.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cbReader.Location = new System.Drawing.Point(57, 20);
            this.cbReader.Name = "cbReader";
            this.cbReader.Size = new System.Drawing.Size(54, 20);
            this.cbReader.TabIndex = 5;
            // 
            // labelModule
            // 
            this.labelModule.AutoSize = true;
            this.labelModule.Location = new System.Drawing.Point(12, 23);
            this.labelModule.Name = "labelModule";
            this.labelModule.Size = new System.Drawing.Size(41, 12);
            this.labelModule.TabIndex = 4;
            this.labelModule.Text = "模块：";
            // 
            // labelBaseFile
            // 
            this.labelBaseFile.AutoSize = true;
            this.labelBaseFile.Location = new System.Drawing.Point(117, 25);
            this.labelBaseFile.Name = "labelBaseFile";
            this.labelBaseFile.Size = new System.Drawing.Size(65, 12);
            this.labelBaseFile.TabIndex = 0;
            this.labelBaseFile.Text = "升级文件：";
            // 
            // pbBasebandUp
            // 
            this.pbBasebandUp.Location = new System.Drawing.Point(7, 47);
            this.pbBasebandUp.Name = "pbBasebandUp";
            this.pbBasebandUp.Size = new System.Drawing.Size(290, 23);
            this.pbBasebandUp.TabIndex = 3;
            // 
            // btnBasebandUp
            // 
            this.btnBasebandUp.Location = new System.Drawing.Point(303, 47);
            this.btnBasebandUp.Name = "btnBasebandUp";
            this.btnBasebandUp.Size = new System.Drawing.Size(75, 23);
            this.btnBasebandUp.TabIndex = 2;
            this.btnBasebandUp.Text = "基带升级";
            this.btnBasebandUp.UseVisualStyleBackColor = true;
            this.btnBasebandUp.Click += new System.EventHandler(this.btnBasebandUp_Click);
            // 
            // btnBasebandUpBrow
            // 
            this.btnBasebandUpBrow.Location = new System.Drawing.Point(351, 20);
            this.btnBasebandUpBrow.Name = "btnBasebandUpBrow";
            this.btnBasebandUpBrow.Size = new System.Drawing.Size(27, 23);
            this.btnBasebandUpBrow.TabIndex = 2;
            this.btnBasebandUpBrow.Text = "…";
            this.btnBasebandUpBrow.UseVisualStyleBackColor = true;
            this.btnBasebandUpBrow.Click += new System.EventHandler(this.btnBasebandUpBrow_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.progressBar1);
            this.groupBox6.Controls.Add(this.btnFUp);
            this.groupBox6.Controls.Add(this.btnVerQuery);
            this.groupBox6.Controls.Add(this.btnOpen);
            this.groupBox6.Controls.Add(this.txtVer);
            this.groupBox6.Controls.Add(this.labelSoftVersion);
            this.groupBox6.Controls.Add(this.txtFileName);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Location = new System.Drawing.Point(8, 251);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(384, 106);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "固件升级：";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(14, 47);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(283, 23);
            this.progressBar1.TabIndex = 7;
            // 
            // btnFUp
            // 
            this.btnFUp.Location = new System.Drawing.Point(303, 47);
            this.btnFUp.Name = "btnFUp";
            this.btnFUp.Size = new System.Drawing.Size(75, 23);
            this.btnFUp.TabIndex = 5;
            this.btnFUp.Text = "升级";
            this.btnFUp.UseVisualStyleBackColor = true;
            this.btnFUp.Click += new System.EventHandler(this.btnFUp_Click);
            // 
            // btnVerQuery
            // 
            this.btnVerQuery.Location = new System.Drawing.Point(303, 76);
            this.btnVerQuery.Name = "btnVerQuery";
            this.btnVerQuery.Size = new System.Drawing.Size(75, 23);
            this.btnVerQuery.TabIndex = 2;
            this.btnVerQuery.Text = "查询";
            this.btnVerQuery.UseVisualStyleBackColor = true;
            this.btnVerQuery.Click += new System.EventHandler(this.btnVerQuery_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(352, 18);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(26, 23);
            this.btnOpen.TabIndex = 2;
            this.btnOpen.Text = "…";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // txtVer
            // 
            this.txtVer.Location = new System.Drawing.Point(83, 78);
            this.txtVer.Name = "txtVer";
            this.txtVer.ReadOnly = true;
            this.txtVer.Size = new System.Drawing.Size(214, 21);
            this.txtVer.TabIndex = 1;
            // 
            // labelSoftVersion
            // 
            this.labelSoftVersion.AutoSize = true;
            this.labelSoftVersion.Location = new System.Drawing.Point(12, 81);
            this.labelSoftVersion.Name = "labelSoftVersion";
            this.labelSoftVersion.Size = new System.Drawing.Size(65, 12);
            this.labelSoftVersion.TabIndex = 0;
            this.labelSoftVersion.Text = "当前版本：";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(51, 20);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(295, 21);
            this.txtFileName.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 23);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "文件：";
            // 
            // groupModuleType
            // 
            this.groupModuleType.Controls.Add(this.cbProtocol);
            this.groupModuleType.Controls.Add(this.btnProtocolConfig);
            this.groupModuleType.Controls.Add(this.btnProtocolQuery);
            this.groupModuleType.Controls.Add(this.labelProtocol);
            this.groupModuleType.Location = new System.Drawing.Point(203, 170);
            this.groupModuleType.Name = "groupModuleType";
            this.groupModuleType.Size = new System.Drawing.Size(189, 75);
            this.groupModuleType.TabIndex = 5;
            this.groupModuleType.TabStop = false;
            this.groupModuleType.Text = "门禁模块协议：";
            // 
            // cbProtocol
            // 
            this.cbProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProtocol.FormattingEnabled = true;
            this.cbProtocol.Items.AddRange(new object[] {
            "CRP",
            "LRP",
            "RRP",
            "GXP",
            "YRP",
            "GRP"});
            this.cbProtocol.Location = new System.Drawing.Point(77, 20);
            this.cbProtocol.Name = "cbProtocol";
            this.cbProtocol.Size = new System.Drawing.Size(106, 20);
            this.cbProtocol.TabIndex = 1;
            // 
            // btnProtocolConfig
            // 
            this.btnProtocolConfig.Location = new System.Drawing.Point(108, 46);
            this.btnProtocolConfig.Name = "btnProtocolConfig";
            this.btnProtocolConfig.Size = new System.Drawing.Size(75, 23);
            this.btnProtocolConfig.TabIndex = 0;
            this.btnProtocolConfig.Text = "设置";
            this.btnProtocolConfig.UseVisualStyleBackColor = true;
            this.btnProtocolConfig.Click += new System.EventHandler(this.btnProtocolConfig_Click);
            // 
            // btnProtocolQuery
            // 
            this.btnProtocolQuery.Location = new System.Drawing.Point(27, 46);
            this.btnProtocolQuery.Name = "btnProtocolQuery";
            this.btnProtocolQuery.Size = new System.Drawing.Size(75, 23);
            this.btnProtocolQuery.TabIndex = 0;
            this.btnProtocolQuery.Text = "查询";
            this.btnProtocolQuery.UseVisualStyleBackColor = true;
            this.btnProtocolQuery.Click += new System.EventHandler(this.btnProtocolQuery_Click);
            // 
            // labelProtocol
            // 
            this.labelProtocol.AutoSize = true;
            this.labelProtocol.Location = new System.Drawing.Point(6, 23);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Size = new System.Drawing.Size(65, 12);
            this.labelProtocol.TabIndex = 0;
            this.labelProtocol.Text = "选择协议：";
            // 
            // groupFactorySet
            // 
            this.groupFactorySet.Controls.Add(this.btnDefaultParam);
            this.groupFactorySet.Location = new System.Drawing.Point(8, 8);
            this.groupFactorySet.Name = "groupFactorySet";
            this.groupFactorySet.Size = new System.Drawing.Size(189, 69);
            this.groupFactorySet.TabIndex = 4;
            this.groupFactorySet.TabStop = false;
            this.groupFactorySet.Text = "恢复出厂设置：";
            // 
            // btnDefaultParam
            // 
            this.btnDefaultParam.Location = new System.Drawing.Point(6, 20);
            this.btnDefaultParam.Name = "btnDefaultParam";
            this.btnDefaultParam.Size = new System.Drawing.Size(177, 43);
            this.btnDefaultParam.TabIndex = 5;
            this.btnDefaultParam.Text = "恢复";
            this.btnDefaultParam.UseVisualStyleBackColor = true;
            this.btnDefaultParam.Click += new System.EventHandler(this.btnDefaultParam_Click);
            // 
            // groupNet
            // 
            this.groupNet.Controls.Add(this.numPort);
            this.groupNet.Controls.Add(this.txtIp);
            this.groupNet.Controls.Add(this.btnIpConfig);
            this.groupNet.Controls.Add(this.btnIpQuery);
            this.groupNet.Controls.Add(this.txtGateway);
            this.groupNet.Controls.Add(this.txtSubnet);
            this.groupNet.Controls.Add(this.label3);
            this.groupNet.Controls.Add(this.labelMask);
            this.groupNet.Controls.Add(this.label6);
            this.groupNet.Controls.Add(this.label4);
            this.groupNet.Location = new System.Drawing.Point(203, 8);
            this.groupNet.Name = "groupNet";
            this.groupNet.Size = new System.Drawing.Size(189, 156);
            this.groupNet.TabIndex = 3;
            this.groupNet.TabStop = false;
            this.groupNet.Text = "网口设置：";
            // 
            // numPort
            // 
            this.numPort.Location = new System.Drawing.Point(77, 47);
            this.numPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numPort.Name = "numPort";
            this.numPort.Size = new System.Drawing.Size(106, 21);
            this.numPort.TabIndex = 2;
            // 
            // txtIp
            // 
            this.txtIp.Location = new System.Drawing.Point(77, 20);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(106, 21);
            this.txtIp.TabIndex = 1;
            // 
            // btnIpConfig
            // 
            this.btnIpConfig.Location = new System.Drawing.Point(108, 128);
            this.btnIpConfig.Name = "btnIpConfig";
            this.btnIpConfig.Size = new System.Drawing.Size(75, 23);
            this.btnIpConfig.TabIndex = 0;
            this.btnIpConfig.Text = "设置";
            this.btnIpConfig.UseVisualStyleBackColor = true;
            this.btnIpConfig.Click += new System.EventHandler(this.btnIpConfig_Click);
            // 
            // btnIpQuery
            // 
            this.btnIpQuery.Location = new System.Drawing.Point(27, 128);
            this.btnIpQuery.Name = "btnIpQuery";
            this.btnIpQuery.Size = new System.Drawing.Size(75, 23);
            this.btnIpQuery.TabIndex = 0;
            this.btnIpQuery.Text = "查询";
            this.btnIpQuery.UseVisualStyleBackColor = true;
            this.btnIpQuery.Click += new System.EventHandler(this.btnIpQuery_Click);
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(77, 101);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(106, 21);
            this.txtGateway.TabIndex = 1;
            // 
            // txtSubnet
            // 
            this.txtSubnet.Location = new System.Drawing.Point(77, 74);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(106, 21);
            this.txtSubnet.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "网关：";
            // 
            // labelMask
            // 
            this.labelMask.AutoSize = true;
            this.labelMask.Location = new System.Drawing.Point(6, 77);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(65, 12);
            this.labelMask.TabIndex = 0;
            this.labelMask.Text = "子网掩码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 52);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "端口：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "IP地址：";
            // 
            // groupMAC
            // 
            this.groupMAC.Controls.Add(this.txtMac);
            this.groupMAC.Controls.Add(this.btnMacQuery);
            this.groupMAC.Location = new System.Drawing.Point(8, 167);
            this.groupMAC.Name = "groupMAC";
            this.groupMAC.Size = new System.Drawing.Size(189, 78);
            this.groupMAC.TabIndex = 2;
            this.groupMAC.TabStop = false;
            this.groupMAC.Text = "MAC地址：";
            // 
            // txtMac
            // 
            this.txtMac.Location = new System.Drawing.Point(14, 20);
            this.txtMac.MaxLength = 17;
            this.txtMac.Name = "txtMac";
            this.txtMac.ReadOnly = true;
            this.txtMac.Size = new System.Drawing.Size(169, 21);
            this.txtMac.TabIndex = 2;
            // 
            // btnMacQuery
            // 
            this.btnMacQuery.Location = new System.Drawing.Point(108, 47);
            this.btnMacQuery.Name = "btnMacQuery";
            this.btnMacQuery.Size = new System.Drawing.Size(75, 23);
            this.btnMacQuery.TabIndex = 0;
            this.btnMacQuery.Text = "查询";
            this.btnMacQuery.UseVisualStyleBackColor = true;
            this.btnMacQuery.Click += new System.EventHandler(this.btnMacQuery_Click);
            // 
            // groupUTC
            // 
            this.groupUTC.Controls.Add(this.txtUtcTime);
            this.groupUTC.Controls.Add(this.btnUtcConfig);
            this.groupUTC.Controls.Add(this.btnUtcQuery);
            this.groupUTC.Controls.Add(this.label2);
            this.groupUTC.Location = new System.Drawing.Point(8, 83);
            this.groupUTC.Name = "groupUTC";
            this.groupUTC.Size = new System.Drawing.Size(189, 78);
            this.groupUTC.TabIndex = 1;
            this.groupUTC.TabStop = false;
            this.groupUTC.Text = "UTC时间：";
            // 
            // txtUtcTime
            // 
            this.txtUtcTime.Location = new System.Drawing.Point(57, 20);
            this.txtUtcTime.MaxLength = 8;
            this.txtUtcTime.Name = "txtUtcTime";
            this.txtUtcTime.ReadOnly = true;
            this.txtUtcTime.Size = new System.Drawing.Size(126, 21);
            this.txtUtcTime.TabIndex = 2;
            // 
            // btnUtcConfig
            // 
            this.btnUtcConfig.Location = new System.Drawing.Point(108, 47);
            this.btnUtcConfig.Name = "btnUtcConfig";
            this.btnUtcConfig.Size = new System.Drawing.Size(75, 23);
            this.btnUtcConfig.TabIndex = 0;
            this.btnUtcConfig.Text = "同步时间";
            this.btnUtcConfig.UseVisualStyleBackColor = true;
            this.btnUtcConfig.Click += new System.EventHandler(this.btnUtcConfig_Click);
            // 
            // btnUtcQuery
            // 
            this.btnUtcQuery.Location = new System.Drawing.Point(27, 47);
            this.btnUtcQuery.Name = "btnUtcQuery";
            this.btnUtcQuery.Size = new System.Drawing.Size(75, 23);
            this.btnUtcQuery.TabIndex = 0;
            this.btnUtcQuery.Text = "查询";
            this.btnUtcQuery.UseVisualStyleBackColor = true;
            this.btnUtcQuery.Click += new System.EventHandler(this.btnUtcQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "UTC时间：";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(317, 572);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormGateCtrb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(235)))), ((int)(((byte)(253)))));
            this.ClientSize = new System.Drawing.Size(413, 603);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGateCtrb";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "门禁控制板";
            this.panel1.ResumeLayout(false);
            this.groupHard.ResumeLayout(false);
            this.groupHard.PerformLayout();
            this.groupBaseBand.ResumeLayout(false);
            this.groupBaseBand.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupModuleType.ResumeLayout(false);
            this.groupModuleType.PerformLayout();
            this.groupFactorySet.ResumeLayout(false);
            this.groupNet.ResumeLayout(false);
            this.groupNet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPort)).EndInit();
            this.groupMAC.ResumeLayout(false);
            this.groupMAC.PerformLayout();
            this.groupUTC.ResumeLayout(false);
            this.groupUTC.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
