/*
 * Requests the baseband version, optionally addressed to one module, and reads the reply as ASCII
 * text starting after the first byte.
 */
using System;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	class Gate_GetBaseBandVersion : BaseMessage
	{
		public Gate_GetBaseBandVersion() { }

		public Gate_GetBaseBandVersion(byte address)
		{
			msgBody = new byte[1] { address };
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

			/// <summary>
			/// 读基带版本号
			/// </summary>
			public string Version
			{
				get
				{
					string str = "";

					// A reply of one byte or fewer gives an empty string, and byte 0 is always
					// skipped.
					if (buff.Length > 1)
						str = System.Text.Encoding.ASCII.GetString(buff, 1, buff.Length - 1);

					return str;
				}
			}
		}

	}
}
