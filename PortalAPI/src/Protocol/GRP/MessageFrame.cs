using System;
using System.Security;
using System.Security.Cryptography;
using PortalAPI.Core;
namespace PortalAPI.Protocol.GRP {
    public abstract class MessageFrame : Core.MessageBase {
        #region Properties
        #region Protected

        /// <summary>
        /// 消息长度，消息体的长度
        /// </summary>
        protected ushort msgLength;

        /// <summary>
        /// 消息类型对应唯一的响应消息，详见协议
        /// </summary>
        protected UInt32 msgType;

        /// <summary>
        /// 消息体
        /// </summary>
        protected byte[] msgBody;

        /// <summary>
        /// 传输校验值，以下数据CRC16校验+CCITT，
        /// 多项式为X16+X12+X5+X0，
        /// 初始值为0xFFFF
        /// 消息体域中的数据
        /// </summary>
        protected byte crc = 0;
        #endregion

        #region Internal
        /// <summary>
        /// 帧头标识
        /// 当消息为命令时，FrameHead=0xEA
        /// </summary>
        protected byte head = 0xEA;

        /// <summary>
        /// 地址域，设置为1
        /// </summary>
        protected internal byte address = 1;
        #endregion
        #endregion
    }
}
