/*
 * Builds frequency configuration commands in several body layouts: a start and end index range, a
 * start frequency with spacing and count, a user frequency list, and a variant built from a
 * parameter object. Each layout has an optional leading module address byte, which shifts every
 * field up one position. Replies are decoded into a one-byte result. StatusCode maps a missing
 * reply to Timeout, a zero result to Success and anything else to Failed.
 */
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.GRP
{
	class Gate_FrequencyConfig : BaseMessage
	{
		/// <summary>
		/// 跳频
		/// </summary>
		/// <param name="region">频段</param>
		/// <param name="startFreq">起始频点编号</param>
		/// <param name="endFreq">结束频点编号</param>
		public Gate_FrequencyConfig(byte region, byte startFreq, byte endFreq)
		{
			// Region goes at offset 0 and the start and end indexes at 3 and 4, while bytes 1 and
			// 2 stay zero.
			msgBody = new byte[5];
			msgBody[0] = region;
			msgBody[3] = startFreq;
			msgBody[4] = endFreq;
		}

		/// <summary>
		/// 跳频
		/// </summary>
		/// <param name="address">模块地址</param>
		/// <param name="region">频段</param>
		/// <param name="startFreq">起始频点编号</param>
		/// <param name="endFreq">结束频点编号</param>
		public Gate_FrequencyConfig(byte address, byte region, byte startFreq, byte endFreq)
		{
			// With the address first, every field moves up one: region at 1, and the indexes at 4
			// and 5.
			msgBody = new byte[6];
			msgBody[0] = address;
			msgBody[1] = region;
			msgBody[4] = startFreq;
			msgBody[5] = endFreq;
		}

		/// <summary>
		/// 点频
		/// </summary>
		/// <param name="startFreq">起始频点</param>
		/// <param name="FreqSpace">频点间隔</param>
		/// <param name="FreqQuantity">频点数量</param>
		public Gate_FrequencyConfig(int startFreq, byte FreqSpace, int FreqQuantity)
		{
			// Band code 0x04 marks this layout. The start frequency is written as three big-endian
			// bytes, so only its low 24 bits are sent; e.g. 920125 (0x0E0A3D) becomes 0x0E, 0x0A,
			// 0x3D.
			msgBody = new byte[8];
			msgBody[0] = 0x04;
			msgBody[3] = FreqSpace;
			msgBody[4] = (byte)FreqQuantity;
			msgBody[5] = (byte)(startFreq >> 16);
			msgBody[6] = (byte)((startFreq & 0xffff) >> 8);
			msgBody[7] = (byte)(startFreq & 0x00ff);
		}

		/// <summary>
		/// 点频
		/// </summary>
		/// <param name="address">模块地址</param>
		/// <param name="startFreq">起始频点</param>
		/// <param name="FreqSpace">频点间隔</param>
		/// <param name="FreqQuantity">频点数量</param>
		public Gate_FrequencyConfig(byte address, int startFreq, byte FreqSpace, int FreqQuantity)
		{
			// Same layout shifted up by the address byte, giving nine bytes.
			msgBody = new byte[9];
			msgBody[0] = address;
			msgBody[1] = 0x04;
			msgBody[4] = FreqSpace;
			msgBody[5] = (byte)FreqQuantity;
			msgBody[6] = (byte)(startFreq >> 16);
			msgBody[7] = (byte)((startFreq & 0xffff) >> 8);
			msgBody[8] = (byte)(startFreq & 0x00ff);
		}

		/// <summary>
		/// 用户频点
		/// </summary>
		/// <param name="region">频段</param>
		/// <param name="isAuto">是否自动配置频点</param>
		/// <param name="FreqList">频点列表</param>
		public Gate_FrequencyConfig(byte region, bool isAuto, byte[] FreqList)
		{
			// Four header bytes come before the list: region, auto flag, a zero byte and the list
			// count cast to a byte. The list is then copied from offset 4.
			msgBody = new byte[4 + FreqList.Length];
			msgBody[0] = region;
			msgBody[1] = (byte)(isAuto == true ? 1 : 0);
			msgBody[2] = 0x00;
			msgBody[3] = (byte)(FreqList.Length);
			for (int i = 0; i < FreqList.Length; i++)
				msgBody[4 + i] = FreqList[i];
		}

		/// <summary>
		/// 用户频点
		/// </summary>
		/// <param name="address">模块地址</param>
		/// <param name="region">频段</param>
		/// <param name="isAuto">是否自动配置频点</param>
		/// <param name="FreqList">频点列表</param>
		public Gate_FrequencyConfig(byte address, byte region, bool isAuto, byte[] FreqList)
		{
			// Same as the previous layout with the address in front, so the list starts at offset
			// 5.
			msgBody = new byte[5 + FreqList.Length];
			msgBody[0] = address;
			msgBody[1] = region;
			msgBody[2] = (byte)(isAuto == true ? 1 : 0);
			msgBody[3] = 0x00;
			msgBody[4] = (byte)(FreqList.Length);
			for (int i = 0; i < FreqList.Length; i++)
				msgBody[5 + i] = FreqList[i];
		}

		/// <summary>
		/// 跳频或者自定义频段
		/// </summary>
		/// <param name="address">模块地址</param>
		/// <param name="freqparam">频点参数</param>
		public Gate_FrequencyConfig(byte address, FrequencyParameter freqparam)
		{
			// Only the TEST band uses the three-byte start frequency layout, with the band value
			// cast to a byte at offset 1. Every other band sends the parameter's frequency list.
			if (freqparam.FrequencyBand == FrequencyArea.TEST)
			{
				msgBody = new byte[9];
				msgBody[0] = address;
				msgBody[1] = (byte)freqparam.FrequencyBand;
				msgBody[4] = (byte)freqparam.FreqSpace;
				msgBody[5] = (byte)freqparam.FreqCount;
				msgBody[6] = (byte)(freqparam.StartFreq >> 16);
				msgBody[7] = (byte)((freqparam.StartFreq & 0xffff) >> 8);
				msgBody[8] = (byte)(freqparam.StartFreq & 0x00ff);
			}
			else
			{
				msgBody = new byte[5 + freqparam.FrequencyList.Length];
				msgBody[0] = address;
				msgBody[1] = (byte)freqparam.FrequencyBand;
				msgBody[2] = (byte)(freqparam.IsAutoSet == true ? 1 : 0);
				msgBody[3] = 0x00;
				msgBody[4] = (byte)(freqparam.FrequencyList.Length);
				for (int i = 0; i < freqparam.FrequencyList.Length; i++)
					msgBody[5 + i] = freqparam.FrequencyList[i];

			}
		}

		/// <summary>
		/// The setter only stores the value. The getter recomputes it from the reply and overwrites
		/// it on every read.
		/// </summary>
		public override MsgStatusCode StatusCode
		{
			get
			{
				if (rxData == null)
					return MsgStatusCode.Timeout;

				// ReceivedMessage decodes rxData again on each access, so it runs twice here.
				if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0x00)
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

			public byte ConfigResult
			{
				get
				{
					byte ret = 0;
					// An empty but non-null reply yields 0, which StatusCode reads as Success.
					if (buff.Length >= 1)
						ret = buff[0];
					return ret;
				}
			}
		}
	}
}
