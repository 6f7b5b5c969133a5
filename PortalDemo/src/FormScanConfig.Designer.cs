namespace PortalDemo
{
    partial class FormScanConfig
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
            this.labelReader = new System.Windows.Forms.Label();
            this.cbReader = new System.Windows.Forms.ComboBox();
            this.labelAntenna = new System.Windows.Forms.Label();
            this.txtAntenna = new System.Windows.Forms.TextBox();
            this.ckbLoop = new System.Windows.Forms.CheckBox();
            this.labelQ = new System.Windows.Forms.Label();
            this.cbQ = new System.Windows.Forms.ComboBox();
            this.labelTid = new System.Windows.Forms.Label();
            this.txtTid = new System.Windows.Forms.TextBox();
            this.labelUserData = new System.Windows.Forms.Label();
            this.txtUserData = new System.Windows.Forms.TextBox();
            this.labelSelect = new System.Windows.Forms.Label();
            this.txtSelect = new System.Windows.Forms.TextBox();
            this.labelEmptyOff = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelReader
            // 
            this.labelReader.AutoSize = true;
            this.labelReader.Location = new System.Drawing.Point(12, 16);
            this.labelReader.Name = "labelReader";
            this.labelReader.Size = new System.Drawing.Size(41, 12);
            this.labelReader.TabIndex = 0;
            this.labelReader.Text = "读写器：";
            // 
            // cbReader
            // 
            this.cbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReader.FormattingEnabled = true;
            this.cbReader.Location = new System.Drawing.Point(130, 12);
            this.cbReader.Name = "cbReader";
            this.cbReader.Size = new System.Drawing.Size(180, 20);
            this.cbReader.TabIndex = 1;
            this.cbReader.SelectedIndexChanged += new System.EventHandler(this.cbReader_SelectedIndexChanged);
            // 
            // labelAntenna
            // 
            this.labelAntenna.AutoSize = true;
            this.labelAntenna.Location = new System.Drawing.Point(12, 46);
            this.labelAntenna.Name = "labelAntenna";
            this.labelAntenna.Size = new System.Drawing.Size(89, 12);
            this.labelAntenna.TabIndex = 2;
            this.labelAntenna.Text = "天线(十六进制)";
            // 
            // txtAntenna
            // 
            this.txtAntenna.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAntenna.Location = new System.Drawing.Point(130, 42);
            this.txtAntenna.MaxLength = 2;
            this.txtAntenna.Name = "txtAntenna";
            this.txtAntenna.Size = new System.Drawing.Size(60, 21);
            this.txtAntenna.TabIndex = 3;
            // 
            // ckbLoop
            // 
            this.ckbLoop.AutoSize = true;
            this.ckbLoop.Location = new System.Drawing.Point(205, 44);
            this.ckbLoop.Name = "ckbLoop";
            this.ckbLoop.Size = new System.Drawing.Size(72, 16);
            this.ckbLoop.TabIndex = 4;
            this.ckbLoop.Text = "循环盘点";
            this.ckbLoop.UseVisualStyleBackColor = true;
            // 
            // labelQ
            // 
            this.labelQ.AutoSize = true;
            this.labelQ.Location = new System.Drawing.Point(12, 76);
            this.labelQ.Name = "labelQ";
            this.labelQ.Size = new System.Drawing.Size(11, 12);
            this.labelQ.TabIndex = 5;
            this.labelQ.Text = "Q";
            // 
            // cbQ
            // 
            this.cbQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQ.FormattingEnabled = true;
            this.cbQ.Location = new System.Drawing.Point(130, 72);
            this.cbQ.Name = "cbQ";
            this.cbQ.Size = new System.Drawing.Size(60, 20);
            this.cbQ.TabIndex = 6;
            // 
            // labelTid
            // 
            this.labelTid.AutoSize = true;
            this.labelTid.Location = new System.Drawing.Point(12, 106);
            this.labelTid.Name = "labelTid";
            this.labelTid.Size = new System.Drawing.Size(47, 12);
            this.labelTid.TabIndex = 7;
            this.labelTid.Text = "TID参数";
            // 
            // txtTid
            // 
            this.txtTid.Location = new System.Drawing.Point(130, 102);
            this.txtTid.Name = "txtTid";
            this.txtTid.Size = new System.Drawing.Size(180, 21);
            this.txtTid.TabIndex = 8;
            // 
            // labelUserData
            // 
            this.labelUserData.AutoSize = true;
            this.labelUserData.Location = new System.Drawing.Point(12, 136);
            this.labelUserData.Name = "labelUserData";
            this.labelUserData.Size = new System.Drawing.Size(77, 12);
            this.labelUserData.TabIndex = 9;
            this.labelUserData.Text = "用户数据参数";
            // 
            // txtUserData
            // 
            this.txtUserData.Location = new System.Drawing.Point(130, 132);
            this.txtUserData.Name = "txtUserData";
            this.txtUserData.Size = new System.Drawing.Size(180, 21);
            this.txtUserData.TabIndex = 10;
            // 
            // labelSelect
            // 
            this.labelSelect.AutoSize = true;
            this.labelSelect.Location = new System.Drawing.Point(12, 166);
            this.labelSelect.Name = "labelSelect";
            this.labelSelect.Size = new System.Drawing.Size(53, 12);
            this.labelSelect.TabIndex = 11;
            this.labelSelect.Text = "选择参数";
            // 
            // txtSelect
            // 
            this.txtSelect.Location = new System.Drawing.Point(130, 162);
            this.txtSelect.Name = "txtSelect";
            this.txtSelect.Size = new System.Drawing.Size(180, 21);
            this.txtSelect.TabIndex = 12;
            // 
            // labelEmptyOff
            // 
            this.labelEmptyOff.AutoSize = true;
            this.labelEmptyOff.ForeColor = System.Drawing.Color.Gray;
            this.labelEmptyOff.Location = new System.Drawing.Point(130, 188);
            this.labelEmptyOff.Name = "labelEmptyOff";
            this.labelEmptyOff.Size = new System.Drawing.Size(89, 12);
            this.labelEmptyOff.TabIndex = 13;
            this.labelEmptyOff.Text = "留空表示不启用";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 214);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "设置";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(235, 214);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormScanConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(328, 254);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.labelEmptyOff);
            this.Controls.Add(this.txtSelect);
            this.Controls.Add(this.labelSelect);
            this.Controls.Add(this.txtUserData);
            this.Controls.Add(this.labelUserData);
            this.Controls.Add(this.txtTid);
            this.Controls.Add(this.labelTid);
            this.Controls.Add(this.cbQ);
            this.Controls.Add(this.labelQ);
            this.Controls.Add(this.ckbLoop);
            this.Controls.Add(this.txtAntenna);
            this.Controls.Add(this.labelAntenna);
            this.Controls.Add(this.cbReader);
            this.Controls.Add(this.labelReader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanConfig";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "扫描配置";
            this.Load += new System.EventHandler(this.FormScanConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelReader;
        private System.Windows.Forms.ComboBox cbReader;
        private System.Windows.Forms.Label labelAntenna;
        private System.Windows.Forms.TextBox txtAntenna;
        private System.Windows.Forms.CheckBox ckbLoop;
        private System.Windows.Forms.Label labelQ;
        private System.Windows.Forms.ComboBox cbQ;
        private System.Windows.Forms.Label labelTid;
        private System.Windows.Forms.TextBox txtTid;
        private System.Windows.Forms.Label labelUserData;
        private System.Windows.Forms.TextBox txtUserData;
        private System.Windows.Forms.Label labelSelect;
        private System.Windows.Forms.TextBox txtSelect;
        private System.Windows.Forms.Label labelEmptyOff;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
