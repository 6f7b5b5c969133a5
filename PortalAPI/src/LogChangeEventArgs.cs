/*
 * Carries one log entry to log-change event handlers: its content, time, thread id and flag. All
 * four values are set by the constructor and can be changed later through the properties.
 */
using System;

namespace PortalAPI
{
    /// <summary>
    /// 日志变化事件参数
    /// </summary>
    public class LogChangeEventArgs : EventArgs
    {
        /// <summary>
        /// All four values are kept as text, so the time and thread id are neither parsed nor
        /// checked here.
        /// </summary>
        private string logContent;
        private string logTime;
        private string logManagedThreadId;
        private string logFlag;

        /// <summary>
        /// 日志内容
        /// </summary>
        public string LogContent
        {
            get
            {
                return this.logContent;
            }
            set
            {
                this.logContent = value;
            }
        }

        /// <summary>
        /// 日志时间
        /// </summary>
        public string LogTime
        {
            get
            {
                return this.logTime;
            }
            set
            {
                this.logTime = value;
            }
        }

        /// <summary>
        /// 记录日志的线程ID
        /// </summary>
        public string LogManagedThreadId
        {
            get
            {
                return this.logManagedThreadId;
            }
            set
            {
                this.logManagedThreadId = value;
            }
        }

        /// <summary>
        /// 日志标志
        /// </summary>
        public string LogFlag
        {
            get
            {
                return this.logFlag;
            }
            set
            {
                this.logFlag = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="logContent">日志内容</param>
        /// <param name="logTime">日志时间</param>
        /// <param name="logManagedThreadId">线程ID</param>
        /// <param name="logFlag">日志标志</param>
        public LogChangeEventArgs(string logContent, string logTime, string logManagedThreadId, string logFlag)
        {
            // Values are stored as given, null included.
            this.logContent = logContent;
            this.logTime = logTime;
            this.logManagedThreadId = logManagedThreadId;
            this.logFlag = logFlag;
        }
    }
}
