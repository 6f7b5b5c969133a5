/*
 * Remote server link: address, port, connection, forwarding and heartbeat flags, a device id and
 * the heartbeat interval.
 */
namespace PortalAPI.EntityClass
{
    public class RemoteServerParam
    {
        public string ip;
        public ushort port;
        public bool islongconnect;//是否为长连接
        public bool copy2server;//是否转发数据
        public bool sendheartbeat;//是否需要发送心跳包
        public int deviceid;
        public int interval;//心跳发送时间间隔ms
    }
}
