using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 标签过滤参数
    /// </summary>
    public class TagFilterParameter
    {
       /// <summary>
        /// 构造函数
       /// </summary>
        public TagFilterParameter()
        {
            
        }
       /// <summary>
       ///  过滤存储区
       /// </summary>
        public MemoryBank MB;
        /// <summary>
        /// 过滤参数存储区起始地址
        /// </summary>
        public ushort Ptr;
        /// <summary>
        /// 过滤参数长度
        /// </summary>
        public ushort Length;
       /// <summary>
       /// 过滤参数数据
       /// </summary>
        public byte[] FilterData;
    }
}
