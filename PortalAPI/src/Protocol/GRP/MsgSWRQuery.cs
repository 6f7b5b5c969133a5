/*
 * Builds a six-byte query carrying an antenna value and a frequency byte, and reads three one-byte
 * fields from the decoded reply.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	class MsgSWRQuery : BaseMessage
	{
		public MsgSWRQuery(uint ant, byte freq)
		{
			msgBody = new byte[6];
			// Without an address the first byte is fixed to 0x01, so both constructors produce the
			// same layout.
			msgBody[0] = 0x01;
			// The antenna value is sent big-endian, e.g. 5 becomes 0x00, 0x00, 0x00, 0x05.
			msgBody[1] = (byte)(ant >> 24);
			msgBody[2] = (byte)(ant >> 16);
			msgBody[3] = (byte)(ant >> 8);
			msgBody[4] = (byte)(ant);
			msgBody[5] = freq;
		}

		public MsgSWRQuery(byte address,uint ant, byte freq)
		{
			msgBody = new byte[6];
			msgBody[0] = address;
			msgBody[1] = (byte)(ant >> 24);
			msgBody[2] = (byte)(ant >> 16);
			msgBody[3] = (byte)(ant >> 8);
			msgBody[4] = (byte)(ant);
			msgBody[5] = freq;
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

			public ushort Forward
			{
				get
				{
					ushort rev = 0;
					// Each field is widened from a single byte and is 0 if the reply is too short.
					if (buff.Length>1)
						rev = (ushort)buff[1];

					return rev;
				}
			}

			public ushort BackWord
			{
				get
				{
					ushort rev = 0;
					if (buff.Length > 2)
						rev = (ushort)buff[2];

					return rev;
				}
			}

			public byte CalcType
			{
				get
				{
					byte rev = 0;
					if (buff.Length > 3)
						rev = buff[3];

					return rev;
				}
			}
		}
	}
}
