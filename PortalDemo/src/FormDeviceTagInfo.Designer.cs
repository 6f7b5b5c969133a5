namespace PortalDemo
{
    partial class FormDeviceTagInfo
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelTagCount = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCleanData = new System.Windows.Forms.Button();
            this.btnAdd2WhiteList = new System.Windows.Forms.Button();
            this.btnAdd2Alarm = new System.Windows.Forms.Button();
            this.btnSearchFromDevice = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.txtEPC = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnGetWhiteTag = new System.Windows.Forms.Button();
            this.btnGetAlarmTag = new System.Windows.Forms.Button();
            this.btnGetAll = new System.Windows.Forms.Button();
            this.dataGdTagInfo = new System.Windows.Forms.DataGridView();
            this.EPC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGdTagInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelTagCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnCleanData);
            this.groupBox1.Controls.Add(this.btnAdd2WhiteList);
            this.groupBox1.Controls.Add(this.btnAdd2Alarm);
            this.groupBox1.Controls.Add(this.btnSearchFromDevice);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtStatus);
            this.groupBox1.Controls.Add(this.txtEPC);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnGetWhiteTag);
            this.groupBox1.Controls.Add(this.btnGetAlarmTag);
            this.groupBox1.Controls.Add(this.btnGetAll);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(860, 187);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelTagCount
            // 
            this.labelTagCount.AutoSize = true;
            this.labelTagCount.Location = new System.Drawing.Point(142, 167);
            this.labelTagCount.Name = "labelTagCount";
            this.labelTagCount.Size = new System.Drawing.Size(0, 12);
            this.labelTagCount.TabIndex = 101;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 167);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 101;
            this.label3.Text = "已完成数目：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(59, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "类型：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "EPC：";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(528, 92);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(106, 32);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "删除数据";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCleanData
            // 
            this.btnCleanData.Location = new System.Drawing.Point(528, 128);
            this.btnCleanData.Name = "btnCleanData";
            this.btnCleanData.Size = new System.Drawing.Size(106, 32);
            this.btnCleanData.TabIndex = 9;
            this.btnCleanData.Text = "清空数据";
            this.btnCleanData.UseVisualStyleBackColor = true;
            this.btnCleanData.Click += new System.EventHandler(this.btnCleanData_Click);
            // 
            // btnAdd2WhiteList
            // 
            this.btnAdd2WhiteList.Location = new System.Drawing.Point(401, 128);
            this.btnAdd2WhiteList.Name = "btnAdd2WhiteList";
            this.btnAdd2WhiteList.Size = new System.Drawing.Size(106, 32);
            this.btnAdd2WhiteList.TabIndex = 7;
            this.btnAdd2WhiteList.Text = "添加到白名单";
            this.btnAdd2WhiteList.UseVisualStyleBackColor = true;
            this.btnAdd2WhiteList.Click += new System.EventHandler(this.btnAdd2WhiteList_Click);
            // 
            // btnAdd2Alarm
            // 
            this.btnAdd2Alarm.Location = new System.Drawing.Point(401, 92);
            this.btnAdd2Alarm.Name = "btnAdd2Alarm";
            this.btnAdd2Alarm.Size = new System.Drawing.Size(106, 32);
            this.btnAdd2Alarm.TabIndex = 6;
            this.btnAdd2Alarm.Text = "添加到报警列表";
            this.btnAdd2Alarm.UseVisualStyleBackColor = true;
            this.btnAdd2Alarm.Click += new System.EventHandler(this.btnAdd2Alarm_Click);
            // 
            // btnSearchFromDevice
            // 
            this.btnSearchFromDevice.Location = new System.Drawing.Point(308, 128);
            this.btnSearchFromDevice.Name = "btnSearchFromDevice";
            this.btnSearchFromDevice.Size = new System.Drawing.Size(75, 32);
            this.btnSearchFromDevice.TabIndex = 5;
            this.btnSearchFromDevice.Text = "设备中查询";
            this.btnSearchFromDevice.UseVisualStyleBackColor = true;
            this.btnSearchFromDevice.Click += new System.EventHandler(this.btnSearchFromDevice_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(308, 92);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 32);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(106, 135);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(196, 21);
            this.txtStatus.TabIndex = 100;
            // 
            // txtEPC
            // 
            this.txtEPC.Location = new System.Drawing.Point(106, 99);
            this.txtEPC.Name = "txtEPC";
            this.txtEPC.Size = new System.Drawing.Size(196, 21);
            this.txtEPC.TabIndex = 3;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(677, 20);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(124, 53);
            this.btnImport.TabIndex = 2;
            this.btnImport.Text = "导入并添加到报警数据";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(543, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(91, 53);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnGetWhiteTag
            // 
            this.btnGetWhiteTag.Location = new System.Drawing.Point(378, 20);
            this.btnGetWhiteTag.Name = "btnGetWhiteTag";
            this.btnGetWhiteTag.Size = new System.Drawing.Size(124, 53);
            this.btnGetWhiteTag.TabIndex = 2;
            this.btnGetWhiteTag.Text = "获取白名单数据";
            this.btnGetWhiteTag.UseVisualStyleBackColor = true;
            this.btnGetWhiteTag.Click += new System.EventHandler(this.btnGetWhiteTag_Click);
            // 
            // btnGetAlarmTag
            // 
            this.btnGetAlarmTag.Location = new System.Drawing.Point(212, 20);
            this.btnGetAlarmTag.Name = "btnGetAlarmTag";
            this.btnGetAlarmTag.Size = new System.Drawing.Size(124, 53);
            this.btnGetAlarmTag.TabIndex = 1;
            this.btnGetAlarmTag.Text = "获取报警数据";
            this.btnGetAlarmTag.UseVisualStyleBackColor = true;
            this.btnGetAlarmTag.Click += new System.EventHandler(this.btnGetAlarmTag_Click);
            // 
            // btnGetAll
            // 
            this.btnGetAll.Location = new System.Drawing.Point(52, 20);
            this.btnGetAll.Name = "btnGetAll";
            this.btnGetAll.Size = new System.Drawing.Size(124, 53);
            this.btnGetAll.TabIndex = 0;
            this.btnGetAll.Text = "获取所有数据";
            this.btnGetAll.UseVisualStyleBackColor = true;
            this.btnGetAll.Click += new System.EventHandler(this.btnGetAll_Click);
            // 
            // dataGdTagInfo
            // 
            this.dataGdTagInfo.AllowUserToAddRows = false;
            this.dataGdTagInfo.AllowUserToDeleteRows = false;
            this.dataGdTagInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGdTagInfo.BackgroundColor = System.Drawing.Color.White;
            this.dataGdTagInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGdTagInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGdTagInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EPC,
            this.Status});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGdTagInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGdTagInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGdTagInfo.Location = new System.Drawing.Point(0, 187);
            this.dataGdTagInfo.Name = "dataGdTagInfo";
            this.dataGdTagInfo.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGdTagInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGdTagInfo.RowHeadersWidth = 50;
            this.dataGdTagInfo.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGdTagInfo.RowTemplate.Height = 23;
            this.dataGdTagInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGdTagInfo.Size = new System.Drawing.Size(860, 556);
            this.dataGdTagInfo.TabIndex = 1;
            this.dataGdTagInfo.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGdTagInfo_RowPostPaint);
            this.dataGdTagInfo.DoubleClick += new System.EventHandler(this.dataGdTagInfo_DoubleClick);
            // 
            // EPC
            // 
            this.EPC.DataPropertyName = "EPC";
            this.EPC.HeaderText = "EPC";
            this.EPC.Name = "EPC";
            this.EPC.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Type";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // FormDeviceTagInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 743);
            this.Controls.Add(this.dataGdTagInfo);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormDeviceTagInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备标签信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDeviceTagInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormDeviceTagInfo_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGdTagInfo)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnGetWhiteTag;
        private System.Windows.Forms.Button btnGetAlarmTag;
        private System.Windows.Forms.Button btnGetAll;
        public System.Windows.Forms.DataGridView dataGdTagInfo;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.TextBox txtEPC;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearchFromDevice;
        private System.Windows.Forms.Button btnAdd2WhiteList;
        private System.Windows.Forms.Button btnAdd2Alarm;
        private System.Windows.Forms.Button btnCleanData;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Label labelTagCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn EPC;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
    }
}
