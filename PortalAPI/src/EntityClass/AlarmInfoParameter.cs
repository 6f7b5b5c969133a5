/*
 * Holds a set of alarm and reading settings as plain values. Each public property reads and writes
 * one private field directly, with no range or consistency checks, so any value a caller sets,
 * including zero or negative numbers, is stored as given. A new instance starts from the field
 * initializers; fields without one start at 0 or false.
 */
namespace PortalAPI.EntityClass
{
    public class AlarmInfoParameter
    {
        /// <summary>
        /// No initializer, so CalculateType reads 0 until it is set.
        /// </summary>
        private int calculateType;

        private int readcount = 2;
        private bool midalarm;
        /// <summary>
        /// The hold, filter and spacing values start at 300, 5 and 3, and the setters accept any
        /// int.
        /// </summary>
        private int alarmholdtime = 300;
        private int alarmfiltertimes = 5;
        private int alarmspacetimes = 3;
        private bool autofilteralarm;
        private bool autostart;
        private bool isfixedphase;

        /// <summary>
        /// Starts at 3 and keeps its value whether or not isfixedphase is true; nothing in this
        /// class links the two.
        /// </summary>
        private int fixedphase = 3;

        private bool starttimerenable;
        /// <summary>
        /// Defaults of 8 and 21 are stored separately, and no check keeps start_timer below
        /// stop_timer.
        /// </summary>
        private int start_timer = 8;
        private int stop_timer = 21;
       

       
        /// <summary>
        /// Unlike reporttime, which starts at 60, updatetime has no initializer and starts at 0.
        /// </summary>
        private int updatetime;
        private int reporttime = 60;

        private bool misreadenable;
        /// <summary>
        /// misreadtime holds 20 even while misreadenable is false.
        /// </summary>
        private int misreadtime = 20;


        public int CalculateType
        {
            get { return calculateType; }
            set { calculateType = value; }
        }

        public int ReadCount
        {
            get { return readcount; }
            set { readcount = value; }
        }
        public bool MidAlarm
        {
            get { return midalarm; }
            set { midalarm = value; }
        }

        public int AlarmHoldTime
        {
            get { return alarmholdtime; }
            set { alarmholdtime = value; }
        }

        public int AlarmFilterTimes
        {
            get { return alarmfiltertimes; }
            set { alarmfiltertimes = value; }
        }

        public int AlarmSpaceTimes
        {
            get { return alarmspacetimes; }
            set { alarmspacetimes = value; }
        }
        public bool AutoFilterAlarm
        {
            get { return autofilteralarm; }
            set { autofilteralarm = value; }
        }
        public bool AutoStart
        {
            get { return autostart; }
            set { autostart = value; }
        }

        public bool IsFixedPhase
        {
            get { return isfixedphase; }
            set { isfixedphase = value; }
        }
        public int FixedPhase
        {
            get { return fixedphase; }
            set { fixedphase = value; }
        }

        public bool StartTimerEnable
        {
            get { return starttimerenable; }
            set { starttimerenable = value; }
        }
        public int StartTimer
        {
            get { return start_timer; }
            set { start_timer = value; }
        }
        public int StopTimer
        {
            get { return stop_timer; }
            set { stop_timer = value; }
        }

        public int UpdateTime
        {
            get { return updatetime; }
            set { updatetime = value; }
        }

        public int ReportTime
        {
            get { return reporttime; }
            set { reporttime = value; }
        }


        public bool MisReadEnable
        {
            get { return misreadenable; }
            set { misreadenable = value; }
        }

        public int MisReadTime
        {
            get { return misreadtime; }
            set { misreadtime = value; }
        }
    }
}
