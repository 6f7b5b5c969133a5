/*
 * Builds the body of a lock-tag request from a LockTagParameter. The first byte of the reply body
 * maps to Success when zero and Failed otherwise; Timeout is returned when nothing was received.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	/// <summary>
	/// 标签锁定命令
	/// </summary>
	class MsgLockTag : BaseMessage
	{
		public MsgLockTag()
		{ }

		public MsgLockTag(LockTagParameter param)
		{
			// 7 = marker, 4 antenna bytes, lock memory and lock type. A selection adds 3 plus its
			// length. A password adds 5: its 0x02 tag and four bytes, so AccessPassword must be
			// exactly four bytes to fill the buffer. Example: a password with no selection gives
			// 12 bytes.
			int length = 7;
			if (param.SelectTagParameter != null)
				length += 3 + param.SelectTagParameter.Length;
			if (param.AccessPassword != null)
				length += 5;

			int pos = 0;
			msgBody = new byte[length];
			msgBody[0] = 0x01;
			msgBody[1] = (byte)(param.Antenna >> 24);
			msgBody[2] = (byte)(param.Antenna >> 16);
			msgBody[3] = (byte)(param.Antenna >> 8);
			msgBody[4] = (byte)param.Antenna;
			// LockMemory and LockType are each cut to one byte.
			msgBody[5] = (byte)param.LockMemory;
			msgBody[6] = (byte)param.LockType;
			pos = 7;
			if (param.SelectTagParameter != null)
			{
				msgBody[pos++] = 0x01;
				msgBody[pos++] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
				msgBody[pos++] = (byte)(param.SelectTagParameter.Length & 0xff);
				Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
				pos += param.SelectTagParameter.Length;
			}

			// The password block comes after the selection block, so the fields always appear in
			// the order 0x01 then 0x02.
			if (param.AccessPassword != null)
			{
				msgBody[pos] = 0x02;
				pos++;
				Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
				pos += param.AccessPassword.Length;
			}
		}

		public override MsgStatusCode StatusCode
		{
			get
			{
				if (rxData == null)
					return MsgStatusCode.Timeout;

				if (ReceivedMessage != null && ReceivedMessage.LockResult == 0x00)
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


			public byte LockResult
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
