/*
 * Lock settings for one antenna, port 1 by default, with an access password, select bytes, a
 * target area and a lock type. Both arrays start null, and the area and type start at the zero
 * value of their enums.
 */
namespace PortalAPI.EntityClass
{
    public class LockTagParameter
    {
        /// <summary>
        /// 指定操作该射频通道的标签，1表示对应天线端口1
        /// </summary>
        public uint Antenna = 1;
        /// <summary>
        /// 访问密码，一般为4字节
        /// </summary>
        public byte[] AccessPassword;
        /// <summary>
        /// 指定锁定的标签范围
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 指定锁定的区域  1用户区 2标识码区 3EPC区 4密码区
        /// </summary>
        public LockMemory LockMemory;
        /// <summary>
        /// 锁定类型  0 解锁 1 不可操作 2永久不可操作 3可操作 4永久可操作
        /// </summary>
        public LockType LockType;
        
        
    }
}
