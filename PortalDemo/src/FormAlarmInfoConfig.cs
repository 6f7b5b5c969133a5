/*
 * The gate's alarm output settings (AlarmInfoParameter), opened from the main window's Alarm Info
 * menu. Query reads them through Common.Gate.GetAlarmInfo, also on opening, and Set writes the
 * boxes back through SetAlarmInfo; results are reported as on the other settings forms. The
 * device keeps every value in one byte except the hold time, which takes two, and the spinners'
 * ranges match that.
 */
using System;
using System.Windows.Forms;
using PortalAPI.EntityClass;

namespace PortalDemo
{
    public partial class FormAlarmInfoConfig : CCWin.CCSkinMain
    {
        /// <summary>
        /// Takes the main window and makes it this dialog's owner right after the controls are
        /// built; nothing else is stored, and all device access goes through Common.Gate.
        /// </summary>
        public FormAlarmInfoConfig(FormMain owner)
        {
            InitializeComponent();
            this.Owner = owner;
        }

        private void FormAlarmInfoConfig_Load(object sender, EventArgs e)
        {
            // Texts are localized first, then the device is read, so on opening the boxes already
            // hold the gate's current values rather than the designer's zeros.
            ShowTextForm();
            query();
        }

        private void ShowTextForm()
        {
            // Every visible caption is looked up by key at runtime, so the Chinese texts set in
            // the designer only stand until this runs; the two buttons use their designer captions
            // themselves as keys.
            this.Text = ResourceManagerProvider.ResourceManager.GetString("MI_AlarmInfo");
            labelCalculateType.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_CalculateType");
            labelReadCount.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_ReadCount");
            labelHoldTime.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_HoldTime");
            labelFilterTimes.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_FilterTimes");
            labelSpaceTimes.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_SpaceTimes");
            labelUpdateTime.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_UpdateTime");
            labelReportTime.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_ReportTime");
            labelMisReadTime.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_MisReadTime");
            ckbMidAlarm.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_MidAlarm");
            ckbAutoFilterAlarm.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_AutoFilter");
            ckbAutoStart.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_AutoStart");
            ckbFixedPhase.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_FixedPhase");
            ckbStartTimer.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_TimerEnable");
            labelStartTimer.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_StartTimer");
            labelStopTimer.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_StopTimer");
            ckbMisRead.Text = ResourceManagerProvider.ResourceManager.GetString("AlarmInfo_MisRead");
            btnQuery.Text = ResourceManagerProvider.ResourceManager.GetString("查询");
            btnConfig.Text = ResourceManagerProvider.ResourceManager.GetString("设置");
        }

        /// <summary>
        /// A null result means the query failed, and only then is the error text shown.
        /// </summary>
        private void query()
        {
            // GetAlarmInfo fills errStr alongside its result; here it is read only when the result
            // is null.
            string errStr;
            AlarmInfoParameter param = Common.Gate.GetAlarmInfo(out errStr);
            if (param != null)
            {
                // Device values go straight into the spinners, and a NumericUpDown throws
                // ArgumentOutOfRangeException when Value falls outside its Minimum and Maximum.
                // With a Minimum of 0, a value of 300 here, or one above 65535 for the hold time,
                // stops the fill partway, and the boxes set before it keep their new values.
                numCalculateType.Value = param.CalculateType;
                numReadCount.Value = param.ReadCount;
                ckbMidAlarm.Checked = param.MidAlarm;
                numHoldTime.Value = param.AlarmHoldTime;
                numFilterTimes.Value = param.AlarmFilterTimes;
                numSpaceTimes.Value = param.AlarmSpaceTimes;
                ckbAutoFilterAlarm.Checked = param.AutoFilterAlarm;
                ckbAutoStart.Checked = param.AutoStart;
                ckbFixedPhase.Checked = param.IsFixedPhase;
                numFixedPhase.Value = param.FixedPhase;
                ckbStartTimer.Checked = param.StartTimerEnable;
                numStartTimer.Value = param.StartTimer;
                numStopTimer.Value = param.StopTimer;
                numUpdateTime.Value = param.UpdateTime;
                numReportTime.Value = param.ReportTime;
                ckbMisRead.Checked = param.MisReadEnable;
                numMisReadTime.Value = param.MisReadTime;
            }
            else
            {
                // The localized failure prefix is followed directly by the device's error text,
                // with no separator added.
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox8") + errStr);
            }
        }

        /// <summary>
        /// Re-reading overwrites whatever the user typed but has not yet sent with Set.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            query();
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            string errStr;
            // A fresh parameter object is built from every box, so Set always sends the complete
            // set of alarm values, including ones the user left unchanged.
            AlarmInfoParameter param = new AlarmInfoParameter();
            // The spinners hold whole numbers between 0 and 255, or up to 65535 for the hold time,
            // so the decimal-to-int cast neither truncates nor overflows; 12 in the box becomes 12
            // here.
            param.CalculateType = (int)numCalculateType.Value;
            param.ReadCount = (int)numReadCount.Value;
            param.MidAlarm = ckbMidAlarm.Checked;
            param.AlarmHoldTime = (int)numHoldTime.Value;
            param.AlarmFilterTimes = (int)numFilterTimes.Value;
            param.AlarmSpaceTimes = (int)numSpaceTimes.Value;
            param.AutoFilterAlarm = ckbAutoFilterAlarm.Checked;
            param.AutoStart = ckbAutoStart.Checked;
            param.IsFixedPhase = ckbFixedPhase.Checked;
            param.FixedPhase = (int)numFixedPhase.Value;
            param.StartTimerEnable = ckbStartTimer.Checked;
            param.StartTimer = (int)numStartTimer.Value;
            param.StopTimer = (int)numStopTimer.Value;
            param.UpdateTime = (int)numUpdateTime.Value;
            param.ReportTime = (int)numReportTime.Value;
            param.MisReadEnable = ckbMisRead.Checked;
            param.MisReadTime = (int)numMisReadTime.Value;
            // SetAlarmInfo reports success as its return value and fills errStr for the failure
            // message; the boxes are not re-read afterwards, so pressing Query shows what the
            // device actually kept.
            if (Common.Gate.SetAlarmInfo(param, out errStr))
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox5"));
            }
            else
            {
                MessageBox.Show(ResourceManagerProvider.ResourceManager.GetString("messagebox6") + errStr);
            }
        }
    }
}
