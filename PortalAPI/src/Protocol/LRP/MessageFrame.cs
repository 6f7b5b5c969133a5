namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 收发通信消息帧的抽象类
    /// </summary>
    public abstract class MessageFrame : Core.MessageBase
    {

        /// <summary>
        /// 消息字节长度
        /// </summary>
        protected byte msgLength;

        /// <summary>
        ///消息码 
        /// </summary>
        protected uint msgType;

        /// <summary>
        /// 消息体字节数组
        /// </summary>
        protected byte[] msgBody;

        /// <summary>
        /// CRC校验码
        /// </summary>
        protected byte crc;

        /// <summary>
        /// 消息帧头，格式为1010 0000(A0)
        /// </summary>
        protected byte head = 0xA0;

        /// <summary>
        /// 通信设备地址, 规范中无此通信协议字段列表，地址为当前发送给设备的地址
        /// </summary>
        protected internal byte address = 0x01;

        /// <summary>
        /// 构造函数
        /// </summary>
        protected MessageFrame()
        { }

        /// <summary>
        /// 收到的整帧：取出地址
        /// </summary>
        protected override void receive(byte[] frame)
        {
            if (frame != null && frame.Length > 2)
                address = frame[2];
        }

    }




}
