namespace PortalDemo
{
    partial class FormConn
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
            this.labelReaderName = new System.Windows.Forms.Label();
            this.txtReaderName = new System.Windows.Forms.TextBox();
            this.labelPortType = new System.Windows.Forms.Label();
            this.cbPortType = new System.Windows.Forms.ComboBox();
            this.labelConnStr = new System.Windows.Forms.Label();
            this.txtConnStr = new System.Windows.Forms.TextBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.ckbRs485 = new System.Windows.Forms.CheckBox();
            this.labelAddress = new System.Windows.Forms.Label();
            this.numAddress = new System.Windows.Forms.NumericUpDown();
            this.btnConn = new System.Windows.Forms.Button();
            this.btnDisconn = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // labelReaderName
            // 
            this.labelReaderName.AutoSize = true;
            this.labelReaderName.Location = new System.Drawing.Point(12, 16);
            this.labelReaderName.Name = "labelReaderName";
            this.labelReaderName.Size = new System.Drawing.Size(65, 12);
            this.labelReaderName.TabIndex = 0;
            this.labelReaderName.Text = "读写器名称：";
            // 
            // txtReaderName
            // 
            this.txtReaderName.Location = new System.Drawing.Point(120, 12);
            this.txtReaderName.Name = "txtReaderName";
            this.txtReaderName.ReadOnly = true;
            this.txtReaderName.Size = new System.Drawing.Size(180, 21);
            this.txtReaderName.TabIndex = 1;
            // 
            // labelPortType
            // 
            this.labelPortType.AutoSize = true;
            this.labelPortType.Location = new System.Drawing.Point(12, 46);
            this.labelPortType.Name = "labelPortType";
            this.labelPortType.Size = new System.Drawing.Size(53, 12);
            this.labelPortType.TabIndex = 2;
            this.labelPortType.Text = "端口类型：";
            // 
            // cbPortType
            // 
            this.cbPortType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortType.FormattingEnabled = true;
            this.cbPortType.Items.AddRange(new object[] {
            "TcpClient",
            "RS232"});
            this.cbPortType.Location = new System.Drawing.Point(120, 42);
            this.cbPortType.Name = "cbPortType";
            this.cbPortType.Size = new System.Drawing.Size(180, 20);
            this.cbPortType.TabIndex = 3;
            this.cbPortType.SelectedIndexChanged += new System.EventHandler(this.cbPortType_SelectedIndexChanged);
            // 
            // labelConnStr
            // 
            this.labelConnStr.AutoSize = true;
            this.labelConnStr.Location = new System.Drawing.Point(12, 76);
            this.labelConnStr.Name = "labelConnStr";
            this.labelConnStr.Size = new System.Drawing.Size(65, 12);
            this.labelConnStr.TabIndex = 4;
            this.labelConnStr.Text = "连接参数：";
            // 
            // txtConnStr
            // 
            this.txtConnStr.Location = new System.Drawing.Point(120, 72);
            this.txtConnStr.Name = "txtConnStr";
            this.txtConnStr.Size = new System.Drawing.Size(180, 21);
            this.txtConnStr.TabIndex = 5;
            // 
            // labelFormat
            // 
            this.labelFormat.AutoSize = true;
            this.labelFormat.ForeColor = System.Drawing.Color.Gray;
            this.labelFormat.Location = new System.Drawing.Point(120, 98);
            this.labelFormat.Name = "labelFormat";
            this.labelFormat.Size = new System.Drawing.Size(47, 12);
            this.labelFormat.TabIndex = 6;
            this.labelFormat.Text = "IP:Port";
            // 
            // ckbRs485
            // 
            this.ckbRs485.AutoSize = true;
            this.ckbRs485.Enabled = false;
            this.ckbRs485.Location = new System.Drawing.Point(120, 122);
            this.ckbRs485.Name = "ckbRs485";
            this.ckbRs485.Size = new System.Drawing.Size(54, 16);
            this.ckbRs485.TabIndex = 7;
            this.ckbRs485.Text = "RS485";
            this.ckbRs485.UseVisualStyleBackColor = true;
            this.ckbRs485.CheckedChanged += new System.EventHandler(this.ckbRs485_CheckedChanged);
            // 
            // labelAddress
            // 
            this.labelAddress.AutoSize = true;
            this.labelAddress.Location = new System.Drawing.Point(12, 150);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(59, 12);
            this.labelAddress.TabIndex = 8;
            this.labelAddress.Text = "地址：";
            // 
            // numAddress
            // 
            this.numAddress.Enabled = false;
            this.numAddress.Location = new System.Drawing.Point(120, 146);
            this.numAddress.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numAddress.Name = "numAddress";
            this.numAddress.Size = new System.Drawing.Size(80, 21);
            this.numAddress.TabIndex = 9;
            // 
            // btnConn
            // 
            this.btnConn.Location = new System.Drawing.Point(30, 186);
            this.btnConn.Name = "btnConn";
            this.btnConn.Size = new System.Drawing.Size(75, 25);
            this.btnConn.TabIndex = 10;
            this.btnConn.Text = "连接";
            this.btnConn.UseVisualStyleBackColor = true;
            this.btnConn.Click += new System.EventHandler(this.btnConn_Click);
            // 
            // btnDisconn
            // 
            this.btnDisconn.Location = new System.Drawing.Point(125, 186);
            this.btnDisconn.Name = "btnDisconn";
            this.btnDisconn.Size = new System.Drawing.Size(75, 25);
            this.btnDisconn.TabIndex = 11;
            this.btnDisconn.Text = "断开";
            this.btnDisconn.UseVisualStyleBackColor = true;
            this.btnDisconn.Click += new System.EventHandler(this.btnDisconn_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(220, 186);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormConn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 228);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDisconn);
            this.Controls.Add(this.btnConn);
            this.Controls.Add(this.numAddress);
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.ckbRs485);
            this.Controls.Add(this.labelFormat);
            this.Controls.Add(this.txtConnStr);
            this.Controls.Add(this.labelConnStr);
            this.Controls.Add(this.cbPortType);
            this.Controls.Add(this.labelPortType);
            this.Controls.Add(this.txtReaderName);
            this.Controls.Add(this.labelReaderName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConn";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "读写器连接";
            this.Load += new System.EventHandler(this.FormConn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelReaderName;
        private System.Windows.Forms.TextBox txtReaderName;
        private System.Windows.Forms.Label labelPortType;
        private System.Windows.Forms.ComboBox cbPortType;
        private System.Windows.Forms.Label labelConnStr;
        private System.Windows.Forms.TextBox txtConnStr;
        private System.Windows.Forms.Label labelFormat;
        private System.Windows.Forms.CheckBox ckbRs485;
        private System.Windows.Forms.Label labelAddress;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.Button btnConn;
        private System.Windows.Forms.Button btnDisconn;
        private System.Windows.Forms.Button btnClose;
    }
}
