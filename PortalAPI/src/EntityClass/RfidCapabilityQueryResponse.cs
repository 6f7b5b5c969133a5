namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 能力查询参数
    /// </summary>
    public class RfidCapabilityQueryResponse
    {
        /// <summary>
        /// 射频最小输出功率，单位为dbm
        /// </summary>
        public byte MinPower;
        /// <summary>
        /// 射频最大输出功率，单位为dbm
        /// </summary>
        public byte MaxPower;
        /// <summary>
        /// 射频最大通道数
        /// </summary>
        public byte AntennaCount;
        /// <summary>
        /// 可用频率列表，以左到右，半字节为单位，每个频率占用5字节
        /// </summary>
        public byte[] FreqList;
        /// <summary>
        /// 目前设备支持的协议列表，每个字节的协议有如下含义：0：ISO18000-6B 1:GB or EPC C1 2：
        /// </summary>
        public byte[] RfidProtocolList;
    }
}
