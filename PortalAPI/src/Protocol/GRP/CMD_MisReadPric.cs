/*
 * Builds a two-byte configuration command holding an on/off flag and a timeout, and reads the
 * device's one-byte result from the first byte of the decoded reply.
 */
using PortalAPI.Core;




namespace PortalAPI.Protocol.GRP
{
	public class CMD_MisReadPric : BaseMessage
	{
		/// <summary>
		/// 防误读功能配置命令
		/// </summary>
		/// <param name="enable">开关</param>
		/// <param name="time">超时时间，单位100ms 设置100(0x64)为10秒。</param>
		public CMD_MisReadPric(bool enable, byte time)
		{
			msgBody = new byte[2];
			msgBody[0] = (byte)(enable == true ? 0x01 : 0x00);
			msgBody[1] = time;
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
					// An empty reply yields 0, the same value a device result of 0 would give.
					if (buff.Length >= 1)
						ret = buff[0];
					return ret;
				}
			}
		}
	}
}
