using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 锁定标签参数配置
    /// </summary>
    public class LockTagParameter
    {
        public LockMemory LockMemory;
        public LockType LockType;
        /// <summary>
        /// 筛选标签参数
        /// </summary>
        public TagFilterParameter TagFilterParame = null;
        /// <summary>
        /// 访问密码，为4字节byte数组
        /// </summary>
        public byte[] AccessPassword;
    }
}
