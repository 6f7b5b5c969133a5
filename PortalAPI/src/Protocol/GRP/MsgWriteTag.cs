/*
 * Builds write-tag request bodies and reads the reply. The first constructor starts with a 0x01
 * marker and a 4-byte antenna. The second starts with a 1-byte antenna and ends with a fixed 0x03
 * block-write byte and a 0x04 two-byte exAnts field. In both, writes to EPC memory move the
 * pointer on by one word and put two extra bytes before the data. The first byte of the reply is
 * the result; a failed write may also carry the address that failed.
 */
using System;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	/// <summary>
	/// 标签写数据
	/// </summary>
	class MsgWriteTag : BaseMessage
	{
		public MsgWriteTag()
		{ }

		public MsgWriteTag(WriteTagParameter param)
		{
			// 10 = marker, 4 antenna bytes, bank, 2 pointer bytes and 2 count bytes. Example: 4
			// data bytes to EPC memory, with no selection or password, gives 10 + 4 + 2 = 16.
			int length = 10;
			if (param.WriteData != null)
				length += param.WriteData.Length;
			if (param.MemoryBank == MemoryBank.EPCMemory)
				length += 2;
			if (param.SelectTagParameter != null)
				length += param.SelectTagParameter.Length + 3;
			if (param.AccessPassword != null)
				length += 5;

			int pos = 5;
			msgBody = new byte[length];
			msgBody[0] = 0x01;
			msgBody[1] = (byte)(param.Antenna >> 24);
			msgBody[2] = (byte)(param.Antenna >> 16);
			msgBody[3] = (byte)(param.Antenna >> 8);
			msgBody[4] = (byte)param.Antenna;
			msgBody[pos++] = (byte)param.MemoryBank;
			msgBody[pos++] = (byte)(param.MemoryBankPtr >> 8);
			msgBody[pos++] = (byte)(param.MemoryBankPtr & 0xff);
			pos = 8;
			if (param.WriteData != null)
			{
				int blockNum = param.WriteData.Length;
				if (param.MemoryBank == MemoryBank.EPCMemory)
				{
					// Rewinds to overwrite the pointer just written. With MemoryBankPtr 1 and 4
					// data bytes: bytes 6-7 become 00 02 and bytes 8-9 hold the count 00 06. Byte
					// 10 is (4/2)<<3 = 0x10, byte 11 stays 0, and the data starts at 12.
					pos = 6;
					int wordptr = param.MemoryBankPtr + 1;
					msgBody[pos++] = (byte)(wordptr >> 8);
					msgBody[pos++] = (byte)(wordptr & 0xff);

					blockNum += 2;
					msgBody[pos++] = (byte)(blockNum >> 8);
					msgBody[pos++] = (byte)(blockNum & 0xff);
					msgBody[pos++] = (byte)((param.WriteData.Length / 2) << 3);
					pos++;
				}
				else
				{
					msgBody[pos++] = (byte)((param.WriteData.Length) >> 8);
					msgBody[pos++] = (byte)(param.WriteData.Length & 0xff);
				}
				Array.Copy(param.WriteData, 0, msgBody, pos, param.WriteData.Length);
				pos += param.WriteData.Length;
			}
			if (param.SelectTagParameter != null)
			{
				msgBody[pos] = 0x01;
				pos++;
				msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
				pos++;
				msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff);
				pos++;
				Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
				pos += param.SelectTagParameter.Length;
			}

			if (param.AccessPassword != null)
			{
				msgBody[pos] = 0x02;
				pos++;
				Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
				pos += param.AccessPassword.Length;
			}
		}

		/// <summary>
		/// The base 11 bytes (the 9 here plus the 2 added below) are the 4 header bytes, the 2
		/// count bytes and the 5-byte 0x03/0x04 trailer. The data, the EPC prefix and the optional
		/// 0x01 and 0x02 blocks add to that.
		/// </summary>
		public MsgWriteTag(WriteTagParameter param, ushort exAnts)
		{
			int length = 5 + 4;
			if (param.WriteData != null)
				length += param.WriteData.Length;
			if (param.MemoryBank == MemoryBank.EPCMemory)
				length += 2;
			if (param.SelectTagParameter != null)
				length += 3 + param.SelectTagParameter.Length;
			if (param.AccessPassword != null)
				length += 5;

			length += 2;
			int pos = 0;
			msgBody = new byte[length];
			msgBody[0] = (byte)param.Antenna;
			msgBody[1] = (byte)param.MemoryBank;
			msgBody[2] = (byte)(param.MemoryBankPtr >> 8);
			msgBody[3] = (byte)(param.MemoryBankPtr & 0xff);
			pos = 4;
			if (param.WriteData != null)
			{
				int blockNum = param.WriteData.Length;
				if (param.MemoryBank == MemoryBank.EPCMemory)
				{
					int wordptr = param.MemoryBankPtr + 1;
					msgBody[2] = (byte)(wordptr >> 8);
					msgBody[3] = (byte)(wordptr & 0xff);

					// The EPC prefix fills bytes 6-7, with byte 7 left zero. pos skips past it, so
					// the data starts at 8 instead of 6.
					msgBody[6] = (byte)((param.WriteData.Length / 2) << 3);
					pos += 2;
					blockNum += 2;
				}
				msgBody[4] = (byte)((blockNum) >> 8);
				pos++;
				msgBody[5] = (byte)(blockNum & 0xff);
				pos++;
				Array.Copy(param.WriteData, 0, msgBody, pos, param.WriteData.Length);
				pos += param.WriteData.Length;
			}

			if (param.SelectTagParameter != null)
			{
				msgBody[pos] = 0x01;
				pos++;
				msgBody[pos] = (byte)((param.SelectTagParameter.Length >> 8) & 0xff);
				pos++;
				msgBody[pos] = (byte)(param.SelectTagParameter.Length & 0xff);
				pos++;
				Array.Copy(param.SelectTagParameter, 0, msgBody, pos, param.SelectTagParameter.Length);
				pos += param.SelectTagParameter.Length;
			}

			if (param.AccessPassword != null)
			{
				msgBody[pos] = 0x02;
				pos++;
				Array.Copy(param.AccessPassword, 0, msgBody, pos, param.AccessPassword.Length);
				pos += param.AccessPassword.Length;
			}
			// Unlike the 0x01 and 0x02 blocks, the 0x03 and 0x04 fields are always written; exAnts
			// goes high byte first.
			msgBody[pos++] = 0x03;
			// tag write length type
			msgBody[pos] = param.BlockWriteParameter;
			pos++;

			msgBody[pos++] = 0x04;
			msgBody[pos++] = (byte)((exAnts >> 8) & 0xff);
			msgBody[pos] = (byte)(exAnts & 0xff);
		}


		public override MsgStatusCode StatusCode
		{
			get
			{
				if (rxData == null)
					return MsgStatusCode.Timeout;

				if (ReceivedMessage != null && ReceivedMessage.WriteResult == 0x00)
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

			/// <summary>
			/// 写入状态
			/// </summary>
			public byte WriteResult
			{
				get
				{
					byte ret = 0;
					if (buff.Length >= 1)
						ret = buff[0];
					return ret;
				}
			}
			//写失败地址
			public ushort WriteFailedAddress
			{
				get
				{
					ushort ret = 0;
					// Read only when the body has at least four bytes and byte 1 is 0x01. For
					// example, 01 01 00 20 gives result 1 and address 0x0020; a shorter body gives
					// 0.
					if (buff.Length >= 4 && buff[1] == 0x01)
						ret = (ushort)((buff[2] << 8) + buff[3]);

					return ret;
				}
			}

		}
	}
}
