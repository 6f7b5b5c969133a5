/*
 * Read settings with antenna 1 and EPC memory by default, plus a start address and a length.
 * MemoryBankLen is a byte, so the length cannot exceed 255.
 */
namespace PortalAPI.EntityClass
{
    public class ReadTagParameter
    {
        /// <summary>
        /// 访问密码，4个字节
        /// </summary>
        public byte[] AccessPassword;
        /// <summary>
        /// 读取起始地址
        /// </summary>
        public ushort MemoryBankPtr;
        /// <summary>
        /// 指定操作该射频通道的标签，1表示对应天线端口1
        /// </summary>
        public byte Antenna = 1;
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;
        public byte MemoryBankLen;
        public byte[] SelectTagParameter;
    }
}
