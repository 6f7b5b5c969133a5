using System.Collections.Generic;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	/// <summary>
	/// Sends a frequency query, with or without a module address byte, and interprets the reply.
	/// Byte 1 of the decoded reply selects the frequency type and byte 2 the band. Each nested
	/// property reads its fields only when those selector bytes match its layout, and otherwise
	/// returns a fixed default. StatusCode reports Success for any reply and Timeout when none
	/// arrived.
	/// </summary>
	class Gate_FrequencyQuery : BaseMessage
	{
		/// <summary>
		/// 查询频段
		/// </summary>
		public Gate_FrequencyQuery()
		{}

		public Gate_FrequencyQuery(byte address)
		{
			msgBody = new byte[1] { address };
		}


		public override MsgStatusCode StatusCode
		{
			get
			{
				if (rxData == null)
					return MsgStatusCode.Timeout;

				statusCode = MsgStatusCode.Success;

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
			/// 频点设置类型0x00：点频 0x01：用户频 0x02：跳频; 0xff:自定义
			/// </summary>
			public byte FrequencyType
			{
				get
				{
					byte ret = 0;

					if (buff != null && buff.Length > 1)
						ret = buff[1];

					return ret;
				}
			}

			//频段类型0x00：保留 0x01：中国 0x02：美国 0x04：欧洲
			public byte FrequencyBand
			{
				//预设频段 0x00 保留，0x01 中国，0x02 美国，0x04 欧洲
				get
				{
					// Defaults to 0x04 when the reply is too short.
					byte ret = 0x04;
					if (buff != null && buff.Length > 2)
						ret = buff[2];

					return ret;
				}
			}

			//是否自动配置频点(1自动0手动)
			public bool isAuto
			{
				get
				{
					bool ret = true;
					// Read only for type 0x01 with a byte 3 of 0 or 1; otherwise true is returned.
					if ((buff != null && buff.Length > 3 && buff[1] == 0x01) && (buff[3] <= 1))
						ret = buff[3] == 0x00 ? false : true;
					return ret;
				}
			}

			//频点个数
			public int FreqCount
			{
				get
				{
					int ret = 0;
					if (buff != null && buff.Length > 5 && buff[1] == 0x01 && (buff[3] <= 1))
						ret = buff[5];
					return ret;
				}
			}

			//频点列表
			public List<byte> FreqList
			{
				get
				{
					List<byte> ret = new List<byte>();
					// Needs type 0x01 and a byte 3 of 0 or 1. The count at byte 5 and the list
					// from byte 6 are used only when the buffer holds them all, e.g. a count of 3
					// needs at least 9 bytes, reading indexes 6 to 8.
					if (buff != null && buff.Length > 6 && buff[1] == 0x01 && (buff[3] <= 1))
					{
						int Count = buff[5];
						if (buff.Length > 5 + Count)
						{
							for (int i = 0; i < Count; i++)
								ret.Add(buff[6 + i]);
						}
					}
					return ret;
				}
			}

			/// <summary>
			/// 起始频点编号
			/// </summary>
			public byte StartFreqIndex
			{
				get
				{
					byte ret = 0xff;
					// Read only for type 0x02 with a band other than 0x04; otherwise 0xff is
					// returned.
					if (buff != null && buff.Length >= 5 && buff[2] != 0x04 && buff[1] == 0x02)
						ret = buff[3];

					return ret;
				}
			}

			/// <summary>
			/// 结束频点编号
			/// </summary>
			public int EndFreqIndex
			{
				get
				{
					byte ret = 0xff;
					if (buff != null && buff.Length >= 5 && buff[2] != 0x04 && buff[1] == 0x02)
						ret = buff[4];

					return ret;
				}

			}


			//频点间隔 仅点频
			public byte FreqSpace
			{
				get
				{
					byte ret = 0;

					if (buff != null && buff.Length > 5)
					{
						// Two layouts carry this field at byte 3: type 0x02 with band 0x04, and
						// type 0x01 with band 0xff when byte 3 exceeds 0x08.
						if (buff[2] == 0x04 && buff[1] == 0x02)
						{
							ret = buff[3];
						}
						else if (buff[1] == 0x01 && buff[2] == 0xff && buff[3]>0x08)
						{
							ret = buff[3];
						}
					}

					return ret;
				}
			}

			//频点数量 仅点频
			public byte FreqQuantity
			{
				get
				{
					byte ret = 0;

					if (buff != null && buff.Length > 6)
					{
						if (buff[2] == 0x04 && buff[1] == 0x02)
						{
							ret = buff[4];
						}
						else if (buff[1] == 0x01 && buff[2] == 0xff && buff[3] > 0x08)
						{
							ret = buff[4];
						}
					}

					return ret;
				}
			}

			//起始频点 仅点频
			public int StartFreq
			{
				get
				{
					int ret = 0;
					if (buff != null && buff.Length >= 8)
					{
						if (buff[2] == 0x04 && buff[1] == 0x02)
						{
							// Big-endian 24-bit value, e.g. bytes 0x0E, 0x0A, 0x3D give 920125.
							ret = (buff[5] << 16) + (buff[6] << 8) + buff[7];
						}
						else if (buff[1] == 0x01 && buff[2] == 0xff && buff[3] > 0x08)
						{
							ret = (buff[5] << 16) + (buff[6] << 8) + buff[7];
						}
					}
					return ret;
				}
			}
		}
	}
}
