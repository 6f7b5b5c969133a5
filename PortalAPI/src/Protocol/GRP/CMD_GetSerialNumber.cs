/*
 * Sends an empty-bodied serial number request and exposes the reply as a length-prefixed string,
 * decoded with the system default encoding.
 */
using System;
using PortalAPI.Core;
using System.Text;

namespace PortalAPI.Protocol.GRP
{
	class CMD_GetSerialNumber : BaseMessage
	{
		public CMD_GetSerialNumber()
		{
			msgBody = new byte[0];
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

			public string SN
			{
				get
				{
					byte[] temp = null;
					// Byte 1 is the string length and the text starts at byte 2, so a length of 8
					// needs at least 10 bytes.
					if (buff != null && buff.Length > 5 && buff.Length >= buff[1] + 2)
					{
						temp = new byte[buff[1]];
						Array.Copy(buff, 2, temp, 0, buff[1]);

						return System.Text.Encoding.Default.GetString(temp);
					}
					return null;
				}
			}
		}

	}
}
