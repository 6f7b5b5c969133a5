/*
 * Gate system settings: a system mode, a work mode and an offline-storage switch, each passed
 * through its property unchecked, so keeping the mode bytes to the documented values is up to the
 * caller.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 系统模式 
    /// </summary>
    public class SystemModeParameter
    {
        /// <summary>
        /// 1为gate1使用。2为7寸Gate2使用。3为Gate200使用
        /// </summary>
        private byte systemMode;

        public byte SystemMode
        {
            get { return systemMode; }
            set { systemMode = value; }
        }
        /// <summary>
        /// 仅用于2为7寸Gate2使用：1为passive，2为Gate2系列工作模式
        /// </summary>
        private byte workMode;

        public byte WorkMode
        {
            get { return workMode; }
            set { workMode = value; }
        }
        /// <summary>
        /// 存储开关，用于存储离线数据，仅用于gate1
        /// </summary>
        private bool useDB;

        /// <summary>
        /// Defaults to false, so offline storage stays off until it is set.
        /// </summary>
        public bool UseDB
        {
            get { return useDB; }
            set { useDB = value; }
        }
        
    }
}
