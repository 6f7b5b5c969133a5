/*
 * Kill settings: a zero-filled 4-byte password, antenna 1 by default, and select bytes that start
 * null.
 */
namespace PortalAPI.EntityClass
{
    public class KillTagParameter
    {
        /// <summary>
        /// 销毁密码，EPCC2标签为4个字节
        /// </summary>
        public byte[] KillPassword = new byte[4];
        /// <summary>
        /// 指定操作该射频通道的标签，1表示对应天线端口1
        /// </summary>
        public uint Antenna = 1;
        public byte[] SelectTagParameter;
        
    }
}
