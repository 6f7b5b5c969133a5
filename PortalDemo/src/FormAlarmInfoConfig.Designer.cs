namespace PortalDemo
{
    partial class FormAlarmInfoConfig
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
            this.labelCalculateType = new System.Windows.Forms.Label();
            this.numCalculateType = new System.Windows.Forms.NumericUpDown();
            this.labelReadCount = new System.Windows.Forms.Label();
            this.numReadCount = new System.Windows.Forms.NumericUpDown();
            this.labelHoldTime = new System.Windows.Forms.Label();
            this.numHoldTime = new System.Windows.Forms.NumericUpDown();
            this.labelFilterTimes = new System.Windows.Forms.Label();
            this.numFilterTimes = new System.Windows.Forms.NumericUpDown();
            this.labelSpaceTimes = new System.Windows.Forms.Label();
            this.numSpaceTimes = new System.Windows.Forms.NumericUpDown();
            this.labelUpdateTime = new System.Windows.Forms.Label();
            this.numUpdateTime = new System.Windows.Forms.NumericUpDown();
            this.labelReportTime = new System.Windows.Forms.Label();
            this.numReportTime = new System.Windows.Forms.NumericUpDown();
            this.labelMisReadTime = new System.Windows.Forms.Label();
            this.numMisReadTime = new System.Windows.Forms.NumericUpDown();
            this.ckbMidAlarm = new System.Windows.Forms.CheckBox();
            this.ckbAutoFilterAlarm = new System.Windows.Forms.CheckBox();
            this.ckbAutoStart = new System.Windows.Forms.CheckBox();
            this.ckbFixedPhase = new System.Windows.Forms.CheckBox();
            this.ckbStartTimer = new System.Windows.Forms.CheckBox();
            this.numFixedPhase = new System.Windows.Forms.NumericUpDown();
            this.labelStartTimer = new System.Windows.Forms.Label();
            this.numStartTimer = new System.Windows.Forms.NumericUpDown();
            this.labelStopTimer = new System.Windows.Forms.Label();
            this.numStopTimer = new System.Windows.Forms.NumericUpDown();
            this.ckbMisRead = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCalculateType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHoldTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMisReadTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopTimer)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCalculateType
            // 
            this.labelCalculateType.AutoSize = true;
            this.labelCalculateType.Location = new System.Drawing.Point(12, 18);
            this.labelCalculateType.Name = "labelCalculateType";
            this.labelCalculateType.Size = new System.Drawing.Size(77, 12);
            this.labelCalculateType.TabIndex = 0;
            this.labelCalculateType.Text = "计算方式";
            // 
            // numCalculateType
            // 
            this.numCalculateType.Location = new System.Drawing.Point(140, 14);
            this.numCalculateType.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numCalculateType.Name = "numCalculateType";
            this.numCalculateType.Size = new System.Drawing.Size(80, 21);
            this.numCalculateType.TabIndex = 1;
            // 
            // labelReadCount
            // 
            this.labelReadCount.AutoSize = true;
            this.labelReadCount.Location = new System.Drawing.Point(12, 48);
            this.labelReadCount.Name = "labelReadCount";
            this.labelReadCount.Size = new System.Drawing.Size(77, 12);
            this.labelReadCount.TabIndex = 2;
            this.labelReadCount.Text = "读取次数";
            // 
            // numReadCount
            // 
            this.numReadCount.Location = new System.Drawing.Point(140, 44);
            this.numReadCount.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numReadCount.Name = "numReadCount";
            this.numReadCount.Size = new System.Drawing.Size(80, 21);
            this.numReadCount.TabIndex = 3;
            // 
            // labelHoldTime
            // 
            this.labelHoldTime.AutoSize = true;
            this.labelHoldTime.Location = new System.Drawing.Point(12, 78);
            this.labelHoldTime.Name = "labelHoldTime";
            this.labelHoldTime.Size = new System.Drawing.Size(77, 12);
            this.labelHoldTime.TabIndex = 4;
            this.labelHoldTime.Text = "报警保持时间";
            // 
            // numHoldTime
            // 
            this.numHoldTime.Location = new System.Drawing.Point(140, 74);
            this.numHoldTime.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numHoldTime.Name = "numHoldTime";
            this.numHoldTime.Size = new System.Drawing.Size(80, 21);
            this.numHoldTime.TabIndex = 5;
            // 
            // labelFilterTimes
            // 
            this.labelFilterTimes.AutoSize = true;
            this.labelFilterTimes.Location = new System.Drawing.Point(12, 108);
            this.labelFilterTimes.Name = "labelFilterTimes";
            this.labelFilterTimes.Size = new System.Drawing.Size(77, 12);
            this.labelFilterTimes.TabIndex = 6;
            this.labelFilterTimes.Text = "报警过滤次数";
            // 
            // numFilterTimes
            // 
            this.numFilterTimes.Location = new System.Drawing.Point(140, 104);
            this.numFilterTimes.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFilterTimes.Name = "numFilterTimes";
            this.numFilterTimes.Size = new System.Drawing.Size(80, 21);
            this.numFilterTimes.TabIndex = 7;
            // 
            // labelSpaceTimes
            // 
            this.labelSpaceTimes.AutoSize = true;
            this.labelSpaceTimes.Location = new System.Drawing.Point(12, 138);
            this.labelSpaceTimes.Name = "labelSpaceTimes";
            this.labelSpaceTimes.Size = new System.Drawing.Size(77, 12);
            this.labelSpaceTimes.TabIndex = 8;
            this.labelSpaceTimes.Text = "报警间隔";
            // 
            // numSpaceTimes
            // 
            this.numSpaceTimes.Location = new System.Drawing.Point(140, 134);
            this.numSpaceTimes.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numSpaceTimes.Name = "numSpaceTimes";
            this.numSpaceTimes.Size = new System.Drawing.Size(80, 21);
            this.numSpaceTimes.TabIndex = 9;
            // 
            // labelUpdateTime
            // 
            this.labelUpdateTime.AutoSize = true;
            this.labelUpdateTime.Location = new System.Drawing.Point(12, 168);
            this.labelUpdateTime.Name = "labelUpdateTime";
            this.labelUpdateTime.Size = new System.Drawing.Size(77, 12);
            this.labelUpdateTime.TabIndex = 10;
            this.labelUpdateTime.Text = "更新时间";
            // 
            // numUpdateTime
            // 
            this.numUpdateTime.Location = new System.Drawing.Point(140, 164);
            this.numUpdateTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numUpdateTime.Name = "numUpdateTime";
            this.numUpdateTime.Size = new System.Drawing.Size(80, 21);
            this.numUpdateTime.TabIndex = 11;
            // 
            // labelReportTime
            // 
            this.labelReportTime.AutoSize = true;
            this.labelReportTime.Location = new System.Drawing.Point(12, 198);
            this.labelReportTime.Name = "labelReportTime";
            this.labelReportTime.Size = new System.Drawing.Size(77, 12);
            this.labelReportTime.TabIndex = 12;
            this.labelReportTime.Text = "上报时间";
            // 
            // numReportTime
            // 
            this.numReportTime.Location = new System.Drawing.Point(140, 194);
            this.numReportTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numReportTime.Name = "numReportTime";
            this.numReportTime.Size = new System.Drawing.Size(80, 21);
            this.numReportTime.TabIndex = 13;
            // 
            // labelMisReadTime
            // 
            this.labelMisReadTime.AutoSize = true;
            this.labelMisReadTime.Location = new System.Drawing.Point(12, 228);
            this.labelMisReadTime.Name = "labelMisReadTime";
            this.labelMisReadTime.Size = new System.Drawing.Size(77, 12);
            this.labelMisReadTime.TabIndex = 14;
            this.labelMisReadTime.Text = "误报时间";
            // 
            // numMisReadTime
            // 
            this.numMisReadTime.Location = new System.Drawing.Point(140, 224);
            this.numMisReadTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numMisReadTime.Name = "numMisReadTime";
            this.numMisReadTime.Size = new System.Drawing.Size(80, 21);
            this.numMisReadTime.TabIndex = 15;
            // 
            // ckbMidAlarm
            // 
            this.ckbMidAlarm.AutoSize = true;
            this.ckbMidAlarm.Location = new System.Drawing.Point(260, 16);
            this.ckbMidAlarm.Name = "ckbMidAlarm";
            this.ckbMidAlarm.Size = new System.Drawing.Size(96, 16);
            this.ckbMidAlarm.TabIndex = 16;
            this.ckbMidAlarm.Text = "中间报警";
            this.ckbMidAlarm.UseVisualStyleBackColor = true;
            // 
            // ckbAutoFilterAlarm
            // 
            this.ckbAutoFilterAlarm.AutoSize = true;
            this.ckbAutoFilterAlarm.Location = new System.Drawing.Point(260, 46);
            this.ckbAutoFilterAlarm.Name = "ckbAutoFilterAlarm";
            this.ckbAutoFilterAlarm.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoFilterAlarm.TabIndex = 17;
            this.ckbAutoFilterAlarm.Text = "自动过滤报警";
            this.ckbAutoFilterAlarm.UseVisualStyleBackColor = true;
            // 
            // ckbAutoStart
            // 
            this.ckbAutoStart.AutoSize = true;
            this.ckbAutoStart.Location = new System.Drawing.Point(260, 76);
            this.ckbAutoStart.Name = "ckbAutoStart";
            this.ckbAutoStart.Size = new System.Drawing.Size(96, 16);
            this.ckbAutoStart.TabIndex = 18;
            this.ckbAutoStart.Text = "自动启动";
            this.ckbAutoStart.UseVisualStyleBackColor = true;
            // 
            // ckbFixedPhase
            // 
            this.ckbFixedPhase.AutoSize = true;
            this.ckbFixedPhase.Location = new System.Drawing.Point(260, 106);
            this.ckbFixedPhase.Name = "ckbFixedPhase";
            this.ckbFixedPhase.Size = new System.Drawing.Size(96, 16);
            this.ckbFixedPhase.TabIndex = 19;
            this.ckbFixedPhase.Text = "固定相位";
            this.ckbFixedPhase.UseVisualStyleBackColor = true;
            // 
            // ckbStartTimer
            // 
            this.ckbStartTimer.AutoSize = true;
            this.ckbStartTimer.Location = new System.Drawing.Point(260, 136);
            this.ckbStartTimer.Name = "ckbStartTimer";
            this.ckbStartTimer.Size = new System.Drawing.Size(96, 16);
            this.ckbStartTimer.TabIndex = 20;
            this.ckbStartTimer.Text = "定时启停";
            this.ckbStartTimer.UseVisualStyleBackColor = true;
            // 
            // numFixedPhase
            // 
            this.numFixedPhase.Location = new System.Drawing.Point(395, 104);
            this.numFixedPhase.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numFixedPhase.Name = "numFixedPhase";
            this.numFixedPhase.Size = new System.Drawing.Size(80, 21);
            this.numFixedPhase.TabIndex = 21;
            // 
            // labelStartTimer
            // 
            this.labelStartTimer.AutoSize = true;
            this.labelStartTimer.Location = new System.Drawing.Point(278, 168);
            this.labelStartTimer.Name = "labelStartTimer";
            this.labelStartTimer.Size = new System.Drawing.Size(77, 12);
            this.labelStartTimer.TabIndex = 22;
            this.labelStartTimer.Text = "启动时间";
            // 
            // numStartTimer
            // 
            this.numStartTimer.Location = new System.Drawing.Point(395, 164);
            this.numStartTimer.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numStartTimer.Name = "numStartTimer";
            this.numStartTimer.Size = new System.Drawing.Size(80, 21);
            this.numStartTimer.TabIndex = 23;
            // 
            // labelStopTimer
            // 
            this.labelStopTimer.AutoSize = true;
            this.labelStopTimer.Location = new System.Drawing.Point(278, 198);
            this.labelStopTimer.Name = "labelStopTimer";
            this.labelStopTimer.Size = new System.Drawing.Size(77, 12);
            this.labelStopTimer.TabIndex = 24;
            this.labelStopTimer.Text = "停止时间";
            // 
            // numStopTimer
            // 
            this.numStopTimer.Location = new System.Drawing.Point(395, 194);
            this.numStopTimer.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numStopTimer.Name = "numStopTimer";
            this.numStopTimer.Size = new System.Drawing.Size(80, 21);
            this.numStopTimer.TabIndex = 25;
            // 
            // ckbMisRead
            // 
            this.ckbMisRead.AutoSize = true;
            this.ckbMisRead.Location = new System.Drawing.Point(260, 226);
            this.ckbMisRead.Name = "ckbMisRead";
            this.ckbMisRead.Size = new System.Drawing.Size(96, 16);
            this.ckbMisRead.TabIndex = 26;
            this.ckbMisRead.Text = "误报处理";
            this.ckbMisRead.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(300, 262);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 25);
            this.btnQuery.TabIndex = 27;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(395, 262);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(75, 25);
            this.btnConfig.TabIndex = 28;
            this.btnConfig.Text = "设置";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // FormAlarmInfoConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 302);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.ckbMisRead);
            this.Controls.Add(this.numStopTimer);
            this.Controls.Add(this.labelStopTimer);
            this.Controls.Add(this.numStartTimer);
            this.Controls.Add(this.labelStartTimer);
            this.Controls.Add(this.numFixedPhase);
            this.Controls.Add(this.ckbStartTimer);
            this.Controls.Add(this.ckbFixedPhase);
            this.Controls.Add(this.ckbAutoStart);
            this.Controls.Add(this.ckbAutoFilterAlarm);
            this.Controls.Add(this.ckbMidAlarm);
            this.Controls.Add(this.numMisReadTime);
            this.Controls.Add(this.labelMisReadTime);
            this.Controls.Add(this.numReportTime);
            this.Controls.Add(this.labelReportTime);
            this.Controls.Add(this.numUpdateTime);
            this.Controls.Add(this.labelUpdateTime);
            this.Controls.Add(this.numSpaceTimes);
            this.Controls.Add(this.labelSpaceTimes);
            this.Controls.Add(this.numFilterTimes);
            this.Controls.Add(this.labelFilterTimes);
            this.Controls.Add(this.numHoldTime);
            this.Controls.Add(this.labelHoldTime);
            this.Controls.Add(this.numReadCount);
            this.Controls.Add(this.labelReadCount);
            this.Controls.Add(this.numCalculateType);
            this.Controls.Add(this.labelCalculateType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlarmInfoConfig";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "报警输出设置";
            this.Load += new System.EventHandler(this.FormAlarmInfoConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numCalculateType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReadCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHoldTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFilterTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpaceTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUpdateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReportTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMisReadTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFixedPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStartTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopTimer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelCalculateType;
        private System.Windows.Forms.NumericUpDown numCalculateType;
        private System.Windows.Forms.Label labelReadCount;
        private System.Windows.Forms.NumericUpDown numReadCount;
        private System.Windows.Forms.Label labelHoldTime;
        private System.Windows.Forms.NumericUpDown numHoldTime;
        private System.Windows.Forms.Label labelFilterTimes;
        private System.Windows.Forms.NumericUpDown numFilterTimes;
        private System.Windows.Forms.Label labelSpaceTimes;
        private System.Windows.Forms.NumericUpDown numSpaceTimes;
        private System.Windows.Forms.Label labelUpdateTime;
        private System.Windows.Forms.NumericUpDown numUpdateTime;
        private System.Windows.Forms.Label labelReportTime;
        private System.Windows.Forms.NumericUpDown numReportTime;
        private System.Windows.Forms.Label labelMisReadTime;
        private System.Windows.Forms.NumericUpDown numMisReadTime;
        private System.Windows.Forms.CheckBox ckbMidAlarm;
        private System.Windows.Forms.CheckBox ckbAutoFilterAlarm;
        private System.Windows.Forms.CheckBox ckbAutoStart;
        private System.Windows.Forms.CheckBox ckbFixedPhase;
        private System.Windows.Forms.CheckBox ckbStartTimer;
        private System.Windows.Forms.NumericUpDown numFixedPhase;
        private System.Windows.Forms.Label labelStartTimer;
        private System.Windows.Forms.NumericUpDown numStartTimer;
        private System.Windows.Forms.Label labelStopTimer;
        private System.Windows.Forms.NumericUpDown numStopTimer;
        private System.Windows.Forms.CheckBox ckbMisRead;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnConfig;
    }
}
