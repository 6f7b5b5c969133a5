/*
 * Builds the body of a kill-tag request from a KillTagParameter and turns the reply body into a
 * status: no reply is Timeout, a first byte of zero is Success, and anything else is Failed.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	/// <summary>
	/// 标签销毁命令
	/// </summary>
	class MsgKillTag : BaseMessage
	{
		public MsgKillTag()
		{ }

		public MsgKillTag(KillTagParameter param)
		{
			// 9 = marker byte, 4 antenna bytes and 4 password bytes. A selection adds a 0x01 tag,
			// a 2-byte length and its own bytes, so a 12-byte selection gives 24.
			int length = 9;
			if (param.SelectTagParameter != null)
				length += 3 + param.SelectTagParameter.Length;

			int pos = 0;
			msgBody = new byte[length];
			msgBody[0] = 0x01;
			msgBody[1] = (byte)(param.Antenna >> 24);
			msgBody[2] = (byte)(param.Antenna >> 16);
			msgBody[3] = (byte)(param.Antenna >> 8);
			msgBody[4] = (byte)param.Antenna;
			// KillPassword must hold at least four bytes; only the first four are sent.
			msgBody[5] = param.KillPassword[0];
			msgBody[6] = param.KillPassword[1];
			msgBody[7] = param.KillPassword[2];
			msgBody[8] = param.KillPassword[3];
			pos = 9;
			if (param.SelectTagParameter != null)
			{
				msgBody[pos++] = 0x01;
				msgBody[pos++] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
				msgBody[pos++] = (byte)(param.SelectTagParameter.Length & 0xff);
				Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
			}
		}

		public override MsgStatusCode StatusCode
		{
			get
			{
				if (rxData == null)
					return MsgStatusCode.Timeout;

				if (ReceivedMessage != null && ReceivedMessage.KillResult == 0x00)
					statusCode = MsgStatusCode.Success;
				else
					statusCode = MsgStatusCode.Failed;

				return statusCode;
			}

			set
			{
				statusCode = value;
			}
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


			public byte KillResult
			{
				get
				{
					byte ret = 0;
					// An empty reply body reads as 0, which StatusCode counts as Success.
					if (buff.Length >= 1)
						ret = buff[0];
					return ret;
				}
			}
		}
	}
}
