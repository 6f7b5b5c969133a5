using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 写标签参数
    /// </summary>
    public class WriteTagParameter
    {
        public WriteTagParameter()
        { }
       /// <summary>
       /// 写存储区
       /// </summary>
        public MemoryBank MemoryBank = MemoryBank.EPCMemory;

        /// <summary>
        /// 写参数存储区起始地址
        /// </summary>
        public ushort MemoryBankPtr;

        /// <summary>
        /// 写数据内容
        /// </summary>
        public byte[] WriteData;

        /// <summary>
        /// 标签过滤参数
        /// </summary>
        public TagFilterParameter TagFilterParame;

        /// <summary>
        /// 访问密码
        /// </summary>
        public byte[] AccessPassword;        
    }
}
