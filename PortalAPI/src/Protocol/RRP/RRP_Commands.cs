/*
 * Builds the request bodies for an RFID reader's command set and decodes the bodies of its
 * replies. Each command class fills the inherited msgBody in its constructor and has a nested
 * ReceivedInfo that reads fields at fixed offsets from a byte buffer. Multi-byte numbers are
 * packed high byte first, except in the IP configuration, which stores ports low byte first and IP
 * octets in reverse order. ReceivedMessage wraps whatever msgBody holds when it is read. Classes
 * that override StatusCode report Timeout while rxData is null, and otherwise Success or Failed
 * from the reply's first byte.
 */
namespace PortalAPI.Protocol.RRP
{
	using System;
	using System.Collections.Generic;
	using System.Net;
	using PortalAPI.Core;
	using PortalAPI.EntityClass;
	
	
	/// <summary>
	/// 通用查询指令
	/// </summary>
	public class MsgGpioQuery : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			// A new wrapper is built on every read, so nothing is cached. It reads msgBody as it
			// stands at that moment and is null only while msgBody is null.
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		public MsgGpioQuery(byte[] gpioPorts)
		{
			// Byte 0 is a bitmask in which port n sets bit n-1, and byte 1 stays zero. Port
			// numbers outside 1 to 8 fall through the switch and are ignored. Example: ports {1,
			// 3} give 1 + 4 = 5.
			this.msgBody = new byte[2];
			for (int i = 0; (i < gpioPorts.Length); i = (i + 1)) {
				switch (gpioPorts[i]) {
					case 1:
						this.msgBody[0] += 1;
						break;
					case 2:
						this.msgBody[0] += 2;
						break;
					case 3:
						this.msgBody[0] += 4;
						break;
					case 4:
						this.msgBody[0] += 8;
						break;
					case 5:
						this.msgBody[0] += 16;
						break;
					case 6:
						this.msgBody[0] += 32;
						break;
					case 7:
						this.msgBody[0] += 64;
						break;
					case 8:
						this.msgBody[0] += 128;
						break;
				}
			}
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				// True only when the first reply byte equals 1; an empty buffer yields false. The
				// other ReceivedInfo classes here apply the same rule.
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 获取GPI的端口高低电平情况
			/// </summary>
			public Dictionary<byte, bool> GpioInfo {
				// Byte 1 selects which ports are reported, and byte 2 holds their levels at the
				// same bit positions. A port appears only when its bit is set in byte 1, and its
				// value is true when the matching bit in byte 2 is set. Example: byte 1 = 0x05 and
				// byte 2 = 0x04 give {1: false, 3: true}. Returns null for a null buffer or one
				// with at most one byte.
				get {
					Dictionary<byte, bool> gpioInfo = null;
					if (((this.buff != null) 
								&& (this.buff.Length > 1))) {
						gpioInfo = new Dictionary<byte, bool>();
						if (((this.buff[1] & 1) 
									> 0)) {
							gpioInfo.Add(1, ((this.buff[2] & 1) 
									> 0));
						}
						if (((this.buff[1] & 2) 
									> 0)) {
							gpioInfo.Add(2, ((this.buff[2] & 2) 
									> 0));
						}
						if (((this.buff[1] & 4) 
									> 0)) {
							gpioInfo.Add(3, ((this.buff[2] & 4) 
									> 0));
						}
						if (((this.buff[1] & 8) 
									> 0)) {
							gpioInfo.Add(4, ((this.buff[2] & 8) 
									> 0));
						}
						if (((this.buff[1] & 16) 
									> 0)) {
							gpioInfo.Add(5, ((this.buff[2] & 16) 
									> 0));
						}
						if (((this.buff[1] & 32) 
									> 0)) {
							gpioInfo.Add(6, ((this.buff[2] & 32) 
									> 0));
						}
						if (((this.buff[1] & 64) 
									> 0)) {
							gpioInfo.Add(7, ((this.buff[2] & 64) 
									> 0));
						}
						if (((this.buff[1] & 128) 
									> 0)) {
							gpioInfo.Add(8, ((this.buff[2] & 128) 
									> 0));
						}
					}
					return gpioInfo;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 硬件版本查询指令
	/// </summary>
	public class MsgHardwareVersionQuery : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 硬件版本查询指令
		/// </summary>
		public MsgHardwareVersionQuery()
		{
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 读卡器硬件版本
			/// </summary>
			public string Version {
				get {
					// Needs at least three bytes, otherwise the empty string is returned. Every
					// byte, not only the first three, is printed in decimal after a leading V with
					// a dot after each, so [1, 2, 10] builds "V1.2.10." before the trim.
					string version = "";
					if ((this.buff.Length >= 3)) {
						version = "V";
						for (int ix = 0; (ix < this.buff.Length); ix = (ix + 1)) {
							version = (version + (this.buff[ix].ToString() + "."));
						}
						// Removes the dot left after the last byte. Trim only strips the ends, so
						// the inner separators and the leading V stay.
						version = version.Trim(new char[] {
									'.'});
					}
					return version;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Ip参数配置指令
	/// </summary>
	public class MsgIpParamConfig : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			// A null rxData means no reply arrived and is reported as Timeout without touching
			// statusCode. Otherwise statusCode is overwritten from ReceivedMessage.Result on every
			// read, and the other StatusCode overrides here do the same.
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 读卡器IP地址配置指令
		/// </summary>
		/// <param name="remoteIpEndPoint"></param>
		/// <param name="readerIpEndPoint"></param>
		/// <param name="readerGateway"></param>
		/// <param name="mode"></param>
		public MsgIpParamConfig(IPEndPoint remoteIpEndPoint, IPEndPoint readerIpEndPoint, IPAddress readerGateway, NetWorkMode mode)
		{
			// Eighteen bytes are allocated and seventeen are written in order: remote IPv4 (4),
			// remote port (2), reader IPv4 (4), reader port (2), gateway (4), mode (1). The last
			// byte stays zero.
			this.msgBody = new byte[18];
			int index = 0;
			string[] remoteIp = remoteIpEndPoint.Address.ToString().Split('.');
			for (int ix = (remoteIp.Length - 1); (ix >= 0); ix = (ix - 1)) {
				this.msgBody[index] = byte.Parse(remoteIp[ix]);
				index = (index + 1);
			}
			// The port goes low byte first, the opposite of the other commands: 8080 (0x1F90)
			// becomes 90 1F.
			this.msgBody[index] = ((byte)(remoteIpEndPoint.Port & 255));
			index = (index + 1);
			this.msgBody[index] = ((byte)(((remoteIpEndPoint.Port >> 8) 
							& 255)));
			index = (index + 1);
			string[] readerIp = readerIpEndPoint.Address.ToString().Split('.');
			for (int ix = (readerIp.Length - 1); (ix >= 0); ix = (ix - 1)) {
				this.msgBody[index] = byte.Parse(readerIp[ix]);
				index = (index + 1);
			}
			this.msgBody[index] = ((byte)(readerIpEndPoint.Port & 255));
			index = (index + 1);
			this.msgBody[index] = ((byte)(((readerIpEndPoint.Port >> 8) 
							& 255)));
			index = (index + 1);
			string[] readerGate = readerGateway.ToString().Split('.');
			for (int ix = (readerGate.Length - 1); (ix >= 0); ix = (ix - 1)) {
				this.msgBody[index] = byte.Parse(readerGate[ix]);
				index = (index + 1);
			}
			// The mode enum value is cast down to a single byte and closes the body.
			this.msgBody[index] = ((byte)(mode));
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 杀标签指令
	/// </summary>
	public class MsgKillTag : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 杀标签指令
		/// </summary>
		/// <param name="param"></param>
		public MsgKillTag(KillTagParameter param)
		{
			// Four bytes for the kill password, five for the filter header (bank, 16-bit pointer,
			// 16-bit length), then any filter data. The size assumes a four-byte password, because
			// Array.Copy below copies KillPassword in full.
			int length = (4 + 5);
			if (((param.TagFilterParame != null) 
						&& (param.TagFilterParame.FilterData != null))) {
				length = (length + param.TagFilterParame.FilterData.Length);
			}
			int index = 0;
			this.msgBody = new byte[length];
			System.Array.Copy(param.KillPassword, 0, this.msgBody, index, param.KillPassword.Length);
			index = (index + param.KillPassword.Length);
			// Without a filter, the five header bytes stay zero and the body is complete.
			if ((param.TagFilterParame == null)) {
				index = (index + 5);
				return;
			}
			// The filter header is the memory bank byte, then the pointer and the length, each
			// high byte first. Example: pointer 0x0020 and length 96 give 00 20 00 60.
			this.msgBody[index] = ((byte)(param.TagFilterParame.MB));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr >> 8)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr & 255)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.TagFilterParame.Length >> 8)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.TagFilterParame.Length & 255)));
			index = (index + 1);
			// A filter with no data ends the body after its header, which matches the length
			// computed above.
			if ((param.TagFilterParame.FilterData == null)) {
				return;
			}
			System.Array.Copy(param.TagFilterParame.FilterData, 0, this.msgBody, index, param.TagFilterParame.FilterData.Length);
			index = (index + param.TagFilterParame.FilterData.Length);
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 错误标识
			/// </summary>
			public byte Errflag {
				// The second reply byte, read regardless of Result; 0 when the reply has fewer
				// than two bytes.
				get {
					byte flag = 0;
					if ((this.buff.Length >= 2)) {
						flag = this.buff[1];
					}
					return flag;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 锁标签指令
	/// </summary>
	public class MsgLockTag : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 锁标签指令构造方法
		/// </summary>
		/// <param name="param">锁标签参数</param>
		public MsgLockTag(LockTagParameter param)
		{
			// Password (4), filter header (5) and a three-byte lock payload, plus any filter data.
			int length = (4 + 8);
			if (((param.TagFilterParame != null) 
						&& (param.TagFilterParame.FilterData != null))) {
				length = (length + param.TagFilterParame.FilterData.Length);
			}
			int index = 0;
			this.msgBody = new byte[length];
			System.Array.Copy(param.AccessPassword, 0, this.msgBody, index, param.AccessPassword.Length);
			index = (index + param.AccessPassword.Length);
			if ((param.TagFilterParame != null)) {
				this.msgBody[index] = ((byte)(param.TagFilterParame.MB));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr >> 8)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr & 255)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Length >> 8)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Length & 255)));
				index = (index + 1);
				if ((param.TagFilterParame.FilterData != null)) {
					System.Array.Copy(param.TagFilterParame.FilterData, 0, this.msgBody, index, param.TagFilterParame.FilterData.Length);
					index = (index + param.TagFilterParame.FilterData.Length);
				}
			}
			else {
				// With no filter, five zero bytes are skipped, so the lock payload lands right
				// after the empty header.
				index = (index + 5);
			}
			int val = 0;
			byte lockType = 0;
			// Maps each lock type to a two-bit action code: 0 unlock, 2 lock, 1 permanent unlock,
			// 3 permanent lock. Any other value keeps 0.
			switch (param.LockType) {
				case LockType.UnLock:
					lockType = 0;
					break;
				case LockType.Lock:
					lockType = 2;
					break;
				case LockType.PermanentUnLock:
					lockType = 1;
					break;
				case LockType.PermanentLock:
					lockType = 3;
					break;
			}
			// Builds a 20-bit value. Each memory owns a two-bit mask in bits 10 to 19 and a
			// two-bit action field in the matching slot of bits 0 to 9: kill password uses bits
			// 18-19 and 8-9, user memory uses bits 10-11 and 0-1. Only one memory is set per
			// command. Example: EPC with Lock gives 49152 + (2 << 4) = 49184 = 0x00C020.
			switch (param.LockMemory) {
				case LockMemory.KillPassword:
					val = (val + 786432);
					val = (val + (lockType << 8));
					break;
				case LockMemory.AccessPassword:
					val = (val + 196608);
					val = (val + (lockType << 6));
					break;
				case LockMemory.EPC:
					val = (val + 49152);
					val = (val + (lockType << 4));
					break;
				case LockMemory.TID:
					val = (val + 12288);
					val = (val + (lockType << 2));
					break;
				case LockMemory.User:
					val = (val + 3072);
					val = (val + lockType);
					break;
			}
			// The value is sent as three bytes, high first, so 0x00C020 becomes 00 C0 20.
			this.msgBody[index] = ((byte)(((val >> 16) 
							& 255)));
			index = (index + 1);
			this.msgBody[index] = ((byte)(((val >> 8) 
							& 255)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((val & 255)));
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 错误标识
			/// </summary>
			public byte Errflag {
				get {
					byte flag = 0;
					if ((this.buff.Length >= 2)) {
						flag = this.buff[1];
					}
					return flag;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 射频练功率配置
	/// </summary>
	public class MsgPowerConfig : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		public MsgPowerConfig(bool isOpen, bool isSave, byte antennaNum, ushort readPower, ushort writePower)
		{
			this.msgBody = new byte[6];
			// Bit 0 is set when the RF output should be off, and bit 1 when the setting should be
			// kept. Both flags false give 0x01; isOpen with isSave gives 0x02.
			this.msgBody[0] += ((byte)(((isOpen 
							== false) ? 1 : 0)));
			this.msgBody[0] += ((byte)((isSave ? 2 : 0)));
			// Antenna number, then the read and write powers, each high byte first. Example:
			// readPower 3000 (0x0BB8) gives 0B B8.
			this.msgBody[1] = antennaNum;
			this.msgBody[2] = ((byte)((readPower >> 8)));
			this.msgBody[3] = ((byte)((readPower & 255)));
			this.msgBody[4] = ((byte)((writePower >> 8)));
			this.msgBody[5] = ((byte)((writePower & 255)));
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 射频练功率参数查询指令
	/// </summary>
	public class MsgPowerQuery : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 指令构造方法
		/// </summary>
		public MsgPowerQuery()
		{
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 射频输出状态
			/// </summary>
			public bool IsOpen {
				get {
					bool open = false;
					if (((this.buff != null) 
								&& (this.buff.Length >= 1))) {
						// The output counts as open when bit 0 is clear. This is the inverse of
						// the bit MsgPowerConfig sets for a closed output.
						open = (this.buff[0] & 1) <= 0;
					}
					return open;
				}
			}
			
			/// <summary>
			/// 是否断电记忆
			/// </summary>
			public bool IsSave {
				get {
					bool save = false;
					if (((this.buff != null) 
								&& (this.buff.Length >= 1))) {
						save = ((this.buff[0] & 2) > 0);
					}
					return save;
				}
			}
			
			/// <summary>
			/// 天线功率列表
			/// </summary>
			public Dictionary<byte, PowerInfo> PowerList {
				get {
					// After the flag byte come five-byte entries: antenna, read power high and
					// low, write power high and low. Each pass reads five bytes from ix, so the
					// length after the first byte is taken to be a multiple of five. Example: 00 |
					// 00 0B B8 0B B8 maps antennas 1 to 4 to read 3000 and write 3000.
					Dictionary<byte, PowerInfo> powerList = new Dictionary<byte, PowerInfo>();
					for (int ix = 1; (ix < this.buff.Length); ix = (ix + 5)) {
						PowerInfo power = new PowerInfo();
						power.ReadPower = ((ushort)(((this.buff[(ix + 1)] << 8) 
										+ this.buff[(ix + 2)])));
						power.WritePower = ((ushort)(((this.buff[(ix + 3)] << 8) 
										+ this.buff[(ix + 4)])));
						// Antenna 0 spreads its powers over antennas 1 to 4. Only keys not yet
						// present are filled, so an antenna keeps the first entry that named it,
						// and a specific entry after a 0 entry is dropped.
						if ((this.buff[ix] == 0)) {
							for (byte nx = 1; (nx <= 4); nx = ((byte)((nx + 1)))) {
								if ((powerList.ContainsKey(nx) == false)) {
									// All keys filled by one 0 entry share the same PowerInfo
									// instance, so changing one changes all of them.
									powerList.Add(nx, power);
								}
							}
						}
						else {
							if ((powerList.ContainsKey(this.buff[ix]) == false)) {
								powerList.Add(this.buff[ix], power);
							}
						}
					}
					return powerList;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 读卡器复位指令
	/// </summary>
	public class MsgReaderReset : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 读卡器复位指令
		/// </summary>
		public MsgReaderReset()
		{
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 读标签指令
	/// </summary>
	public class MsgReadTag : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody, this.rmb);
				}
			}
		}
		
		/// <summary>
		/// The memory bank from the request is passed into each ReceivedInfo. The parameterless
		/// constructor leaves it as EPC memory.
		/// </summary>
		private MemoryBank rmb = MemoryBank.EPCMemory;
		
		/// <summary>
		/// 读标签指令构造方法
		/// </summary>
		public MsgReadTag()
		{
		}
		
		/// <summary>
		/// 读标签指令构造方法
		/// </summary>
		/// <param name="rtParam"></param>
		public MsgReadTag(ReadTagParameter rtParam)
		{
			this.rmb = rtParam.MemoryBank;
			byte[] addData = null;
			// Password (4), the select header widened to five bytes, and the five-byte read spec,
			// plus any select bytes past the first four.
			int length = (4 + (5 + 5));
			// SelectTagParameter holds a four-byte header followed by match data. Only the bytes
			// from index 4 on are counted as extra.
			if ((rtParam.SelectTagParameter != null)) {
				int addLength = (rtParam.SelectTagParameter.Length - 4);
				if ((addLength > 0)) {
					addData = new byte[addLength];
					System.Array.Copy(rtParam.SelectTagParameter, 4, addData, 0, addLength);
				}
			}
			if ((addData != null)) {
				length = (length + addData.Length);
			}
			int index = 0;
			this.msgBody = new byte[length];
			System.Array.Copy(rtParam.AccessPassword, 0, this.msgBody, index, rtParam.AccessPassword.Length);
			index = (index + rtParam.AccessPassword.Length);
			if ((rtParam.SelectTagParameter != null)) {
				// Header bytes 0, 1 and 2 are copied, then a zero byte is inserted, then byte 3.
				// This widens the header from four bytes to five.
				this.msgBody[index] = rtParam.SelectTagParameter[0];
				index = (index + 1);
				this.msgBody[index] = rtParam.SelectTagParameter[1];
				index = (index + 1);
				this.msgBody[index] = rtParam.SelectTagParameter[2];
				index = (index + 1);
				this.msgBody[index] = 0;
				index = (index + 1);
				this.msgBody[index] = rtParam.SelectTagParameter[3];
				index = (index + 1);
				if ((addData != null)) {
					System.Array.Copy(addData, 0, this.msgBody, index, addData.Length);
					index = (index + addData.Length);
				}
			}
			else {
				// Without a selection, the five header bytes stay zero.
				index = (index + 5);
			}
			// For EPC memory the requested pointer is moved forward by two before sending, so a
			// caller's pointer 0 goes out as 2. Other banks are sent as given.
			int ptr = rtParam.MemoryBankPtr;
			if ((rtParam.MemoryBank == MemoryBank.EPCMemory)) {
				ptr = (ptr + 2);
			}
			// The read spec is the bank, the pointer high and low, a zero byte and the length
			// byte, which completes the body.
			this.msgBody[index] = ((byte)(rtParam.MemoryBank));
			index = (index + 1);
			this.msgBody[index] = ((byte)((ptr >> 8)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((ptr & 255)));
			index = (index + 1);
			this.msgBody[index] = 0;
			index = (index + 1);
			this.msgBody[index] = rtParam.MemoryBankLen;
			index = (index + 1);
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 错误标识
			/// </summary>
			public byte Errflag {
				get {
					byte flag = 0;
					if ((this.buff.Length >= 2)) {
						flag = this.buff[1];
					}
					return flag;
				}
			}
			
			/// <summary>
			/// 数据内容
			/// </summary>
			public byte[] Data {
				get {
					byte[] data = null;
					// The reply payload starts at offset 4. Returns null when nothing follows the
					// first four bytes.
					if ((this.buff.Length > 4)) {
						data = new byte[(this.buff.Length - 4)];
						System.Array.Copy(this.buff, 4, data, 0, data.Length);
					}
					return data;
				}
			}
			
			private MemoryBank rmb = MemoryBank.EPCMemory;
			
			public ReceivedInfo(byte[] buff, MemoryBank rmb) : 
					base(buff)
			{
				this.rmb = rmb;
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 射频参数配置指令
	/// </summary>
	public class MsgRfParamConfig : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 射频参数配置指令构造方法
		/// </summary>
		/// <param name="param"></param>
		/// <param name="isSave"></param>
		public MsgRfParamConfig(byte param, bool isSave)
		{
			// The body is [save flag, 0, param]: byte 0 is 1 only when isSave is set, and byte 1
			// stays zero.
			this.msgBody = new byte[3];
			if (isSave) {
				this.msgBody[0] = 1;
			}
			this.msgBody[2] = param;
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 射频参数查询指令
	/// </summary>
	public class MsgRfParamQuery : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 指令构造方法
		/// </summary>
		public MsgRfParamQuery()
		{
			// The request body is two zero bytes.
			this.msgBody = new byte[2];
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 射频参数
			/// </summary>
			public byte RFParam {
				// The third reply byte; 0 when the buffer is null or shorter than three bytes.
				get {
					byte param = 0;
					if (((this.buff != null) 
								&& (this.buff.Length >= 3))) {
						param = this.buff[2];
					}
					return param;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 停止指令
	/// </summary>
	public class MsgStop : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 停止指令
		/// </summary>
		public MsgStop()
		{
			// Clears the inherited isReturn flag, as both MsgTagInventory constructors also do.
			this.isReturn = false;
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 标签过滤指令
	/// </summary>
	public class MsgTagFilter : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 标签过滤指令
		/// </summary>
		/// <param name="isSave"></param>
		/// <param name="param"></param>
		public MsgTagFilter(bool isSave, TagFilterParameter param)
		{
			// Six header bytes: save flag, bank, pointer high and low, length high and low. Filter
			// data follows from offset 6. Example: isSave with bank 1, pointer 32 and length 96
			// gives 01 01 00 20 00 60.
			int length = 6;
			if ((param.FilterData != null)) {
				length = (length + param.FilterData.Length);
			}
			this.msgBody = new byte[length];
			this.msgBody[0] = ((byte)((isSave == false) 
						? 0 : 1));
			this.msgBody[1] = ((byte)(param.MB));
			this.msgBody[2] = ((byte)((param.Ptr >> 8)));
			this.msgBody[3] = ((byte)((param.Ptr & 255)));
			this.msgBody[4] = ((byte)((param.Length >> 8)));
			this.msgBody[5] = ((byte)((param.Length & 255)));
			if ((param.FilterData != null)) {
				System.Array.Copy(param.FilterData, 0, this.msgBody, 6, param.FilterData.Length);
			}
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 盘存标签指令
	/// </summary>
	public class MsgTagInventory : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 盘存标签指令构造方法
		/// </summary>
		public MsgTagInventory()
		{
			// The default body is a count of 0, with both bytes zero.
			this.msgBody = new byte[2];
			this.msgBody[0] = 0;
			this.msgBody[1] = 0;
			this.isReturn = false;
		}
		
		/// <summary>
		/// 盘存标签指令构造方法
		/// </summary>
		/// <param name="inventoryCount"></param>
		public MsgTagInventory(ushort inventoryCount)
		{
			this.msgBody = new byte[2];
			// The count goes high byte first: 500 (0x01F4) gives 01 F4.
			this.msgBody[0] = ((byte)((inventoryCount >> 8)));
			this.msgBody[1] = ((byte)((inventoryCount & 255)));
			this.isReturn = false;
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// EPC length in bytes, set once by the constructor. It stays 0 when the buffer has
			/// fewer than two bytes.
			/// </summary>
			private int epcLen;
			
			/// <summary>
			/// EPC数据
			/// </summary>
			public byte[] EPC {
				// Copies epcLen bytes starting after the two leading bytes. If the buffer is too
				// short, the result is an all-zero array of length epcLen rather than null.
				get {
					byte[] data = new byte[this.epcLen];
					if ((this.buff.Length >= (2 + this.epcLen))) {
						System.Array.Copy(this.buff, 2, data, 0, this.epcLen);
					}
					return data;
				}
			}
			
			/// <summary>
			/// TID数据
			/// </summary>
			public byte[] TID {
				// Takes the bytes between the EPC and the last three (two RSSI bytes and the
				// antenna), starting at 2 + epcLen, with length Length - epcLen - 5. Example: 21
				// bytes with a 12-byte EPC give a 4-byte TID from offset 14. With 17 bytes nothing
				// is left over and null is returned.
				get {
					byte[] data = null;
					if (((this.epcLen + 5) 
								< this.buff.Length)) {
						data = new byte[((this.buff.Length - this.epcLen) - 5)];
						System.Array.Copy(this.buff, (2 + this.epcLen), data, 0, data.Length);
					}
					return data;
				}
			}
			
			/// <summary>
			/// 天线增益
			/// </summary>
			public double RSSI {
				// The two bytes before the antenna form a signed 16-bit value in tenths. The array
				// is built low byte first, so on a little-endian machine BitConverter reads
				// buff[Length-3] as the high byte. Example: FF 38 is -200, which gives -20.0.
				get {
					double val = 0;
					if ((this.buff.Length >= 3)) {
						short v = BitConverter.ToInt16(new byte[] {
									this.buff[(this.buff.Length - 2)],
									this.buff[(this.buff.Length - 3)]}, 0);
						val = (v / 10D);
					}
					return val;
				}
			}
			
			/// <summary>
			/// 天线号
			/// </summary>
			public byte Antenna {
				// The antenna number is the last reply byte.
				get {
					byte antenna = 0;
					if ((this.buff.Length >= 1)) {
						antenna = this.buff[(this.buff.Length - 1)];
					}
					return antenna;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
				if ((buff.Length >= 2)) {
					// The top five bits of the first byte give the EPC length in 16-bit words,
					// doubled into bytes. Example: 0x30 >> 3 = 6 words, which is 12 bytes.
					this.epcLen = ((buff[0] >> 3) * 2);
				}
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 单次盘存指令
	/// </summary>
	public class MsgTagInventory_Single : BaseMessage
	{
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 单次盘存指令构造方法
		/// </summary>
		public MsgTagInventory_Single()
		{
			// Equals what the timeout constructor builds for 1000, because 03 E8 is 0x03E8 high
			// byte first.
			this.msgBody = new byte[] {
					((byte)(3)),
					((byte)(232))};
		}
		
		/// <summary>
		/// 单次盘存指令构造方法
		/// </summary>
		/// <param name="timeout"></param>
		public MsgTagInventory_Single(ushort timeout)
		{
			this.msgBody = new byte[2];
			// The timeout goes high byte first, the same packing as the default body.
			this.msgBody[0] = ((byte)((timeout >> 8)));
			this.msgBody[1] = ((byte)((timeout & 255)));
		}
		
		#region Nested classes
		
		/// <summary>
		/// Reads the reply at the same offsets as MsgTagInventory.ReceivedInfo: length bits in byte
		/// 0, EPC from offset 2, then TID, RSSI and antenna at the end.
		/// </summary>
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			private int epcLen;
			
			/// <summary>
			/// EPC数据
			/// </summary>
			public byte[] EPC {
				get {
					byte[] data = new byte[this.epcLen];
					if ((this.buff.Length >= (2 + this.epcLen))) {
						System.Array.Copy(this.buff, 2, data, 0, this.epcLen);
					}
					return data;
				}
			}
			
			/// <summary>
			/// TID数据
			/// </summary>
			public byte[] TID {
				get {
					byte[] data = null;
					if (((this.epcLen + 5) 
								< this.buff.Length)) {
						data = new byte[((this.buff.Length - this.epcLen) - 5)];
						System.Array.Copy(this.buff, (2 + this.epcLen), data, 0, data.Length);
					}
					return data;
				}
			}
			
			/// <summary>
			/// 天线增益
			/// </summary>
			public double RSSI {
				get {
					double val = 0;
					if ((this.buff.Length >= 3)) {
						short v = BitConverter.ToInt16(new byte[] {
									this.buff[(this.buff.Length - 2)],
									this.buff[(this.buff.Length - 3)]}, 0);
						val = (v / 10D);
					}
					return val;
				}
			}
			
			/// <summary>
			/// 天线号
			/// </summary>
			public byte Antenna {
				get {
					byte antenna = 0;
					if ((this.buff.Length >= 1)) {
						antenna = this.buff[(this.buff.Length - 1)];
					}
					return antenna;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
				if ((buff.Length >= 2)) {
					this.epcLen = ((buff[0] >> 3) * 2);
				}
			}
		}
		#endregion
	}
	
	/// <summary>
	/// 写标签指令
	/// </summary>
	public class MsgWriteTag : BaseMessage
	{
		/// <summary>
		/// 返回应答码
		/// </summary>
		public override MsgStatusCode StatusCode {
			get {
				if ((this.rxData == null)) {
					return MsgStatusCode.Timeout;
				}
				else {
					if (this.ReceivedMessage.Result) {
						this.statusCode = MsgStatusCode.Success;
					}
					else {
						this.statusCode = MsgStatusCode.Failed;
					}
					return this.statusCode;
				}
			}
			set {
				this.statusCode = value;
			}
		}
		
		/// <summary>
		/// 收到的返回指令信息
		/// </summary>
		public ReceivedInfo ReceivedMessage {
			get {
				if ((this.msgBody == null)) {
					return null;
				}
				else {
					return new ReceivedInfo(this.msgBody);
				}
			}
		}
		
		/// <summary>
		/// 写标签指令构造方法
		/// </summary>
		public MsgWriteTag(WriteTagParameter param)
		{
			// Password (4), filter header (5) and five bytes of write spec (bank, 16-bit pointer,
			// 16-bit word count), plus filter data and write data. 4 + (4 + 6) is the fourteen
			// fixed bytes.
			int length = (4 + (4 + 6));
			if (((param.TagFilterParame != null) 
						&& (param.TagFilterParame.FilterData != null))) {
				length = (length + param.TagFilterParame.FilterData.Length);
			}
			if ((param.WriteData != null)) {
				length = (length + param.WriteData.Length);
			}
			int index = 0;
			this.msgBody = new byte[length];
			System.Array.Copy(param.AccessPassword, 0, this.msgBody, index, param.AccessPassword.Length);
			index = (index + param.AccessPassword.Length);
			if ((param.TagFilterParame != null)) {
				this.msgBody[index] = ((byte)(param.TagFilterParame.MB));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr >> 8)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Ptr & 255)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Length >> 8)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((param.TagFilterParame.Length & 255)));
				index = (index + 1);
				if ((param.TagFilterParame.FilterData != null)) {
					System.Array.Copy(param.TagFilterParame.FilterData, 0, this.msgBody, index, param.TagFilterParame.FilterData.Length);
					index = (index + param.TagFilterParame.FilterData.Length);
				}
			}
			else {
				// Without a filter, the header is left zero.
				index = (index + 5);
			}
			// Unlike MsgReadTag, the pointer is sent as given, with no shift for EPC memory.
			this.msgBody[index] = ((byte)(param.MemoryBank));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.MemoryBankPtr >> 8)));
			index = (index + 1);
			this.msgBody[index] = ((byte)((param.MemoryBankPtr & 255)));
			index = (index + 1);
			if ((param.WriteData != null)) {
				// The word count is the byte count divided by two, rounded down. Example: 12 bytes
				// give 6 words, sent as 00 06, followed by all 12 data bytes.
				int wLen = (param.WriteData.Length / 2);
				this.msgBody[index] = ((byte)((wLen >> 8)));
				index = (index + 1);
				this.msgBody[index] = ((byte)((wLen & 255)));
				index = (index + 1);
				System.Array.Copy(param.WriteData, 0, this.msgBody, index, param.WriteData.Length);
			}
			else {
				// With no write data, a zero word count is sent and the body ends there.
				this.msgBody[index] = 0;
				index = (index + 1);
				this.msgBody[index] = 0;
				index = (index + 1);
			}
		}
		
		#region Nested classes
		
		public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
		{
			/// <summary>
			/// 返回状态
			/// </summary>
			public bool Result {
				get {
					bool result = false;
					if ((this.buff.Length >= 1)) {
						result = (this.buff[0] == 1);
					}
					return result;
				}
			}
			
			/// <summary>
			/// 错误标识
			/// </summary>
			public byte Errflag {
				get {
					byte flag = 0;
					if ((this.buff.Length >= 2)) {
						flag = this.buff[1];
					}
					return flag;
				}
			}
			
			public ReceivedInfo(byte[] buff) : 
					base(buff)
			{
			}
		}
		#endregion
	}
	
	/// <summary>
	/// Read and write power for one antenna, as filled by MsgPowerQuery.ReceivedInfo.PowerList. One
	/// instance may be shared by antennas 1 to 4 when the reply uses antenna 0.
	/// </summary>
	public class PowerInfo
	{
		/// <summary>
		/// 读功率
		/// </summary>
		public ushort ReadPower;
		
		/// <summary>
		/// 写功率
		/// </summary>
		public ushort WritePower;
	}
}
