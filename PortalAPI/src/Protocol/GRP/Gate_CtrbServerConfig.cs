/*
 * Packs remote server settings from a RemoteServerParam into a fixed 17-byte command body, and
 * reads a one-byte result from the reply. The class has no access modifier, so it is internal to
 * its assembly. Each field is written in turn through a running index i, so the order of the
 * writes below is the wire layout.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Gate_CtrbServerConfig指令
    /// </summary>
    class Gate_CtrbServerConfig : BaseMessage
    {
        /// <summary>
        /// gate设置服务器参数指令
        /// </summary>
        /// <param name="param">服务器参数：RemoteServerParam类</param>
        public Gate_CtrbServerConfig(RemoteServerParam param)
        {

                // The 17 bytes are 1 heartbeat flag, 4 IP parts, 2 port bytes, 4 device ID bytes,
                // 4 interval bytes, 1 long-connection flag and 1 copy flag.
                this.msgBody = new byte[17];
                //第一个字节心跳开关-boolean
                int i = 0;
                this.msgBody[i++] = (byte)(param.sendheartbeat ? 1 : 0);
                //ip
                string[] ips = param.ip.Split('.');
                // Each dotted part of param.ip is parsed as a decimal byte into the next index. A
                // part that is not a number from 0 to 255 makes byte.Parse throw.
                foreach(string s in ips)
                    this.msgBody[i++] = byte.Parse(s);
                //端口
                this.msgBody[i++] = (byte)((param.port >> 8));
                this.msgBody[i++] = (byte)((param.port & 0x00ff));
                //读写器设备ID     
                this.msgBody[i++] = (byte)((param.deviceid >> 24));
                this.msgBody[i++] = (byte)((param.deviceid >> 16));
                this.msgBody[i++] = (byte)((param.deviceid >> 8));
                this.msgBody[i++] = (byte)((param.deviceid & 0x000000ff));
                //心跳时间 
                this.msgBody[i++] = (byte)((param.interval >> 24));
                this.msgBody[i++] = (byte)((param.interval >> 16));
                this.msgBody[i++] = (byte)((param.interval >> 8));
                this.msgBody[i++] = (byte)((param.interval & 0x000000ff));
                //长连接开关   
                this.msgBody[i++] = (byte)(param.islongconnect ? 1 : 0);
                //复制给用户服务器开关    
                this.msgBody[i++] = (byte)(param.copy2server ? 1 : 0);
        }
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(this.rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// Gate_CtrbServerConfig命令响应
        /// Gate返回RF_READER_RSP_CTRB_SERVER_CONFIG命令。
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    // An empty payload gives 0.
                    if (this.buff.Length >= 1)
                    {
                        result = this.buff[0];
                    }
                    return result;
                }
            }
        }
    }
}
