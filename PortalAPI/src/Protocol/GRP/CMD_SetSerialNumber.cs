/*
 * Encodes a serial number string as a length byte followed by its bytes, and reads the device's
 * one-byte result from the decoded reply.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	/// <summary>
	/// 设置设备序列号
	/// </summary>
    class CMD_SetSerialNumber : BaseMessage
    {
        /// <summary>
        /// 设置设备序列号
        /// </summary>
		/// <param name="sn">4-16字节</param>
        public CMD_SetSerialNumber(string sn)
        {
			// Only a minimum of four characters is checked here.
			if (sn == null || sn.Length < 4)
				throw new ArgumentException("Invalid argument");

			// The body is sized from the character count, so "ABCD" gives five bytes: 0x04
			// followed by the four encoded bytes.
			msgBody = new byte[sn.Length +1];
			msgBody[0] = (byte)(sn.Length);

			byte[] bytes = System.Text.Encoding.Default.GetBytes(sn);
			Array.Copy(bytes, 0, msgBody, 1, sn.Length);
        }

		public ReceivedInfo ReceivedMessage
		{
			get
			{
				byte[] rev = Decode.getRxMessageData(rxData);
				if (rev == null)
					return null;
				else
					return new ReceivedInfo(rev);
			}
		}

		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			public ReceivedInfo(byte[] buff)
				: base(buff)
			{ }

			public byte ConfigResult
			{
				get
				{
					byte ret = 0;
					if (buff.Length >= 1)
						ret = buff[0];
					return ret;
				}
			}
		}
    }
}
