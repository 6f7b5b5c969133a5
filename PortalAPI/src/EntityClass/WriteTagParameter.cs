/*
 * Write settings with antenna 1 and EPC memory by default, a start address, data, select bytes and
 * a block write byte that starts at 0. The password, data and select arrays start null until a
 * caller sets them.
 */
namespace PortalAPI.EntityClass
{
    public class WriteTagParameter
    {
        /// <summary>
        /// 访问密码，4个字节
        /// </summary>
        public byte[] AccessPassword;
        /// <summary>
        /// 写入起始地址
        /// </summary>
        public ushort MemoryBankPtr;
        /// <summary>
        /// 指定操作该射频通道的标签，1表示对应天线端口1
        /// </summary>
        public uint Antenna = 1;
        /// <summary>
        /// 写入数据
        /// </summary>
        public byte[] WriteData;
        /// <summary>
        /// 写入区域
        /// </summary>
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;
        public byte[] SelectTagParameter;
        /// <summary>
        /// 是否组写
        /// </summary>
        public byte BlockWriteParameter;
        

        
    }
}
