namespace PortalDemo
{
    partial class FormBin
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
            this.labelData = new System.Windows.Forms.Label();
            this.labelDataLen = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.labelMask = new System.Windows.Forms.Label();
            this.labelMaskLen = new System.Windows.Forms.Label();
            this.txtMask = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Location = new System.Drawing.Point(12, 14);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(41, 12);
            this.labelData.TabIndex = 0;
            this.labelData.Text = "匹配：";
            // 
            // labelDataLen
            // 
            this.labelDataLen.AutoSize = true;
            this.labelDataLen.Location = new System.Drawing.Point(120, 14);
            this.labelDataLen.Name = "labelDataLen";
            this.labelDataLen.Size = new System.Drawing.Size(11, 12);
            this.labelDataLen.TabIndex = 1;
            this.labelDataLen.Text = "0";
            // 
            // txtData
            // 
            this.txtData.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtData.Location = new System.Drawing.Point(12, 32);
            this.txtData.Multiline = true;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(456, 60);
            this.txtData.TabIndex = 2;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // labelMask
            // 
            this.labelMask.AutoSize = true;
            this.labelMask.Location = new System.Drawing.Point(12, 104);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(41, 12);
            this.labelMask.TabIndex = 3;
            this.labelMask.Text = "掩码：";
            // 
            // labelMaskLen
            // 
            this.labelMaskLen.AutoSize = true;
            this.labelMaskLen.Location = new System.Drawing.Point(120, 104);
            this.labelMaskLen.Name = "labelMaskLen";
            this.labelMaskLen.Size = new System.Drawing.Size(11, 12);
            this.labelMaskLen.TabIndex = 4;
            this.labelMaskLen.Text = "0";
            // 
            // txtMask
            // 
            this.txtMask.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtMask.Location = new System.Drawing.Point(12, 122);
            this.txtMask.Multiline = true;
            this.txtMask.Name = "txtMask";
            this.txtMask.Size = new System.Drawing.Size(456, 60);
            this.txtMask.TabIndex = 5;
            this.txtMask.TextChanged += new System.EventHandler(this.txtMask_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(300, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormBin
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 234);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtMask);
            this.Controls.Add(this.labelMaskLen);
            this.Controls.Add(this.labelMask);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.labelDataLen);
            this.Controls.Add(this.labelData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBin";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "二进制";
            this.Load += new System.EventHandler(this.FormBin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.Label labelDataLen;
        private System.Windows.Forms.TextBox txtData;
        private System.Windows.Forms.Label labelMask;
        private System.Windows.Forms.Label labelMaskLen;
        private System.Windows.Forms.TextBox txtMask;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
