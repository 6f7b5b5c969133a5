namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 触发帧控制参数算法
    /// </summary>
    public class TriggerFrameParameter
    {
        /// <summary>
        /// 协议模式
        /// </summary>
        public ProtocolVersion Protocol;
        /// <summary>
        /// 质点带过滤参数
        /// </summary>
        public ScanTagParameter ScanParam;
        /// <summary>
        /// RS485设备地址，Gate不管485模式 设为0
        /// </summary>
        public byte Address;
        
    }
}
