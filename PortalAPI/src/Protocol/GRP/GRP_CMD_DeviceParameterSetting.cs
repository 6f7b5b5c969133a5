/*
 * Builds request bodies and decodes replies for reader settings: alarm behaviour, EPC filtering,
 * light mode, infrared trigger level, action delay, headcount enable, system mode, tag lookups, RF
 * power and frequency band. Each command's constructor writes a fixed byte layout into msgBody.
 * Its ReceivedMessage property passes rxData through Decode.getRxMessageData and wraps the result
 * in a nested ReceivedInfo, or returns null when nothing is extracted. Replies to Config commands
 * carry a result in byte 0, while query replies place their fields from byte 1 on, usually
 * mirroring the Config layout, so a layout change must be made on both sides. CMD_DeviceTaginfo
 * derives from BaseMessageNotification and reads its fields from byte 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// Sends the alarm and reading behaviour settings as a fixed 18-byte body, which
    /// CMD_AlarmInfoQuery decodes back field by field in the same order.
    /// </summary>
    public class CMD_AlarmInfoConfig : BaseMessage
    {
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty reply reads as 0, the documented error value.
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        /// <summary>
        /// Every field takes exactly one byte except AlarmHoldTime, which is split into two bytes.
        /// Numeric fields are cast to byte and keep only their low 8 bits; flags become 1 or 0. For
        /// an AlarmHoldTime of 300 (0x012C), the bytes are 0x2C then 0x01.
        /// </summary>
        public CMD_AlarmInfoConfig(PortalAPI.EntityClass.AlarmInfoParameter param)
        {
            int pos = 0;
            List<byte> list = new List<byte>();
            list.Add((byte)param.CalculateType);
            list.Add((byte)param.ReadCount);
            list.Add((byte)(param.MidAlarm ? 1 : 0));
            // Low byte first; the decoder rebuilds the value as first + (second << 8).
            list.Add((byte)(param.AlarmHoldTime));
            list.Add((byte)(param.AlarmHoldTime >> 8));
            list.Add((byte)param.AlarmFilterTimes);
            list.Add((byte)param.AlarmSpaceTimes);
            list.Add((byte)(param.AutoFilterAlarm ? 1 : 0));
            list.Add((byte)(param.AutoStart ? 1 : 0));
            list.Add((byte)(param.IsFixedPhase ? 1 : 0));
            list.Add((byte)param.FixedPhase);
            list.Add((byte)(param.StartTimerEnable ? 1 : 0));
            list.Add((byte)param.StartTimer);
            list.Add((byte)param.StopTimer);
            list.Add((byte)param.UpdateTime);
            list.Add((byte)param.ReportTime);
            list.Add((byte)(param.MisReadEnable ? 1 : 0));
            list.Add((byte)param.MisReadTime);
            msgBody = list.ToArray();
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_AlarmInfoConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                // Each access extracts from rxData again and creates a new ReceivedInfo.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_AlarmInfoConfig.ReceivedInfo(buff);
            }
        }

    }



    /// <summary>
    /// Queries the alarm settings; AlarmInfo decodes the reply using the layout CMD_AlarmInfoConfig
    /// writes, shifted by one byte.
    /// </summary>
    public class CMD_AlarmInfoQuery : BaseMessage
    {
        /// <summary>
        /// 查询报警信息
        /// </summary>
        public CMD_AlarmInfoQuery()
        {
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 返回报警信息
            /// </summary>
            /// <returns></returns>
            public PortalAPI.EntityClass.AlarmInfoParameter AlarmInfo()
            {
                PortalAPI.EntityClass.AlarmInfoParameter param = new PortalAPI.EntityClass.AlarmInfoParameter();
                int len = buff.Length;
                // Field offsets start at 1, one above the config body, because byte 0 of the reply
                // is not a field.
                int pos = 1;
                // Each guard checks that the byte about to be read exists. A short reply therefore
                // fills the leading fields and leaves the later ones at their defaults; for
                // example, a 4-byte reply sets only CalculateType, ReadCount and MidAlarm.
                if (len > 1)
                    param.CalculateType = buff[pos++];
                if (len > 2)
                    param.ReadCount = buff[pos++];
                if (len > 3)
                    param.MidAlarm = buff[pos++] == 1;
                // The two-byte hold time needs indexes 4 and 5, hence len > 5. Operands are
                // evaluated left to right, so the first byte read is the low byte. A 5-byte reply
                // skips this field, and because len > 6 is then false, every later field is
                // skipped too.
                if (len > 5)
                    param.AlarmHoldTime = buff[pos++] + (buff[pos++] << 8);
                if (len > 6)
                    param.AlarmFilterTimes = buff[pos++];
                if (len > 7)
                    param.AlarmSpaceTimes = buff[pos++];
                if (len > 8)
                    param.AutoFilterAlarm = (buff[pos++] == 1);
                if (len > 9)
                    param.AutoStart = (buff[pos++] == 1);
                if (len > 10)
                    param.IsFixedPhase = buff[pos++] == 1;
                if (len > 11)
                    param.FixedPhase = buff[pos++];
                if (len > 12)
                    param.StartTimerEnable = buff[pos++] == 1;
                if (len > 13)
                    param.StartTimer = buff[pos++];
                if (len > 14)
                    param.StopTimer = buff[pos++];
                if (len > 15)
                    param.UpdateTime = buff[pos++];
                if (len > 16)
                    param.ReportTime = buff[pos++];
                if (len > 17)
                    param.MisReadEnable = buff[pos++] == 1;
                // MisReadTime sits at index 18, so only a reply of at least 19 bytes fills every
                // field.
                if (len > 18)
                    param.MisReadTime = buff[pos++];
                return param;
            }

        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_AlarmInfoQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_AlarmInfoQuery.ReceivedInfo(buff);
            }
        }
    }


    /// <summary>
    /// Writes an EPC filter: mode, text length, RSSI code and ASCII filter text.
    /// </summary>
    public class CMD_EPCFilterConfig : BaseMessage
    {
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        /// <summary>
        /// The layout is [mode, length, RSSI key, text bytes]: three header bytes plus one byte per
        /// character. filterStr must be non-null. The length byte is the character count, which
        /// equals the ASCII byte count.
        /// </summary>
        public CMD_EPCFilterConfig(PortalAPI.EntityClass.FilterParameter filterparam)
        {
            msgBody = new byte[filterparam.filterStr.Length + 3];
            msgBody[0] = (byte)filterparam.filterMode;
            msgBody[1] = (byte)filterparam.filterStr.Length;
            // Byte 2 becomes the first RSSIDictionary key, in enumeration order, whose value
            // equals filterparam.rssi. If no entry matches, it keeps the array's default of 0.
            foreach (byte by in PortalAPI.Protocol.LRP.RSSIDictionary.List.Keys)
            {
                if (PortalAPI.Protocol.LRP.RSSIDictionary.List[by] == filterparam.rssi)
                {
                    msgBody[2] = by;
                    break;
                }
            }
            // ASCII maps each char to one byte, so copying filterStr.Length bytes takes the whole
            // encoded text.
            System.Array.Copy(Encoding.ASCII.GetBytes(filterparam.filterStr), 0, msgBody, 3, filterparam.filterStr.Length);
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_EPCFilterConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_EPCFilterConfig.ReceivedInfo(buff);
            }
        }

    }

    /// <summary>
    /// Reads back the EPC filter set by CMD_EPCFilterConfig. Its fields appear from reply byte 1
    /// on: mode, text length, RSSI key, then the text.
    /// </summary>
    public class CMD_EPCFilterQuery : BaseMessage
    {
        /// <summary>
        /// EPC过滤查询
        /// </summary>
        public CMD_EPCFilterQuery()
        {
            msgBody = new byte[] { };
        }
        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_EPCFilterQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_EPCFilterQuery.ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 过滤模式
            /// </summary>
            public PortalAPI.EntityClass.FilterMode FilterMode
            {
                get
                {
                    // A reply without byte 1 maps to Mode_NULL instead of throwing.
                    if (buff != null && buff.Length > 1)
                        return (PortalAPI.EntityClass.FilterMode)(buff[1]);
                    else
                        return PortalAPI.EntityClass.FilterMode.Mode_NULL;
                }
            }

            /// <summary>
            /// 过滤参数
            /// </summary>
            public string FilterString
            {
                get
                {
                    try
                    {
                        if (buff != null && buff.Length > 2)
                        {
                            // Byte 2 gives the text length, and the text starts at byte 4, after
                            // the RSSI key in byte 3. A reply too short for the declared text
                            // makes Array.Copy throw, and the catch below turns that into a null
                            // result.
                            int epcLen = buff[2];
                            byte[] tempbuff = new byte[epcLen];
                            System.Array.Copy(buff, 4, tempbuff, 0, epcLen);
                            return Encoding.ASCII.GetString(tempbuff);
                        }
                    }
                    catch (Exception) { }
                    return null;
                } 
            }

            /// <summary>
            /// 过滤RSSI
            /// </summary>
            public int FilterRSSI
            {
                get
                {
                    // Only key bytes from 31 to 89 are looked up in RSSIDictionary; any other key,
                    // or a reply under 4 bytes, yields 0.
                    if (buff != null && buff.Length > 3 && buff[3] <= 89 && buff[3] >= 31)
                        return PortalAPI.Protocol.LRP.RSSIDictionary.List[buff[3]];
                    else return 0; /*无效数据*/
                }
            }
        }
    }


    /// <summary>
    /// Sets the light behaviour as a two-byte body holding the start mode and the flash mode.
    /// </summary>
    public class CMD_LightModeConfig : BaseMessage
    {
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        public CMD_LightModeConfig(PortalAPI.EntityClass.LightMode mode)
        {
            msgBody = new byte[2];
            msgBody[0] = mode.StartMode;
            msgBody[1] = mode.FlashMode;
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_LightModeConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_LightModeConfig.ReceivedInfo(buff);
            }
        }

    }


    /// <summary>
    /// Queries the light mode; the reply carries the start mode and flash mode in bytes 1 and 2.
    /// </summary>
    public class CMD_LightModeQuery : BaseMessage
    {
        public CMD_LightModeQuery()
        {
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            public PortalAPI.EntityClass.LightMode Mode
            {
                get
                {
                    PortalAPI.EntityClass.LightMode config = new PortalAPI.EntityClass.LightMode();
                    // With fewer than 3 bytes, a LightMode with default values is returned rather
                    // than null, so a short reply looks like one holding defaults.
                    if (buff.Length >= 3)
                    {
                        config.StartMode = buff[1];
                        config.FlashMode = buff[2];
                    }
                    return config;
                }
            }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_LightModeQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_LightModeQuery.ReceivedInfo(buff);
            }
        }

    }

    /// <summary>
    /// Sends the infrared trigger level bytes exactly as the caller supplies them; this class
    /// imposes no layout.
    /// </summary>
    public class CMD_IrTriggerLevelConfig : BaseMessage
    {
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        public CMD_IrTriggerLevelConfig(byte[] param)
        {
            // The array is stored by reference, not copied, so changing it afterwards changes the
            // body.
            msgBody = param;
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_IrTriggerLevelConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_IrTriggerLevelConfig.ReceivedInfo(buff);
            }
        }

    }

    /// <summary>
    /// Queries the infrared trigger levels, which come back as four bytes after byte 0.
    /// </summary>
    public class CMD_IrTriggerLevelQuery : BaseMessage
    {
        public CMD_IrTriggerLevelQuery()
        {
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 红外触发电平
            /// </summary>
            public byte[] IrIndLevel
            {
                get
                {
                    // Bytes 1 to 4 are copied into a new array; with fewer than 5 bytes the
                    // property is null.
                    if (buff.Length >= 5)
                    {
                        byte[] level = new byte[4];
                        Array.Copy(buff, 1, level, 0, 4);
                        return level;
                    }
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_IrTriggerLevelQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_IrTriggerLevelQuery.ReceivedInfo(buff);
            }
        }

    }

    /// <summary>
    /// Sets the action delay and the action mode, one byte each, in that order.
    /// </summary>
    public class CMD_ActionDelayConfig : BaseMessage
    {
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        public CMD_ActionDelayConfig(byte delay, byte mode)
        {
            msgBody = new byte[2];
            msgBody[0] = delay;
            msgBody[1] = mode;
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_ActionDelayConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_ActionDelayConfig.ReceivedInfo(buff);
            }
        }

    }

    /// <summary>
    /// Queries the action delay; reply bytes 1 and 2 hold the delay and the mode, matching the
    /// config body.
    /// </summary>
    public class CMD_ActionDelayQuery : BaseMessage
    {
        public CMD_ActionDelayQuery()
        {
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 时间间隔 单位秒
            /// </summary>
            public byte Delay
            {
                get
                {
                    byte b = 0;
                    // Both getters return 0 when their byte is missing, which cannot be told apart
                    // from a reply that holds 0.
                    if (buff.Length >= 2)
                        b = buff[1];
                    return b;
                }
            }

            /// <summary>
            /// 动作模式
            /// </summary>
            public byte Mode
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 3)
                        b = buff[2];
                    return b;
                }
            }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_ActionDelayQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_ActionDelayQuery.ReceivedInfo(buff);
            }
        }
    }

    /// <summary>
    /// Turns headcount on or off with a one-byte body.
    /// </summary>
    public class Gate_HeadcountEnableConfig : BaseMessage
    {
        /// <summary>
        /// 接收消息类
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        /// <summary>
        /// 人数统计使能设置
        /// </summary>
        /// <param name="enable">人数统计使能 0=禁用,1=使能 </param>
        public Gate_HeadcountEnableConfig(byte enable) { msgBody = new byte[] { enable }; }
        /// <summary>
        /// 获得消息对象
        /// </summary>
        public Gate_HeadcountEnableConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                else
                    return new Gate_HeadcountEnableConfig.ReceivedInfo(buff);
            }
        }
    }

    /// <summary>
    /// Queries whether headcount is enabled; the flag is byte 1 of the reply.
    /// </summary>
    public class Gate_HeadcountEnableQuery : BaseMessage
    {
        /// <summary>
        /// 人数统计使能查询回复
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 人数统计使能
            /// </summary>
            public bool Enable
            {
                get
                {
                    // Only the value 1 counts as enabled; any other value, or a reply shorter than
                    // 2 bytes, gives false.
                    if (buff.Length >= 2)
                        return buff[1] == 1 ? true : false;
                    return false;
                }
            }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public Gate_HeadcountEnableQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                else
                    return new Gate_HeadcountEnableQuery.ReceivedInfo(buff);
            }
        }
        public Gate_HeadcountEnableQuery() { }
    }

    /// <summary>
    /// 系统工作模式配置
    /// </summary>
    public class CMD_SystemModeConfig : BaseMessage
    {
        /// <summary>
        /// 接收消息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sysmodeparam"></param>
        public CMD_SystemModeConfig(PortalAPI.EntityClass.SystemModeParameter sysmodeparam)
        {
            // The body is [SystemMode, WorkMode, UseDB as 1 or 0]; the query reply returns the
            // same three bytes from byte 1.
            msgBody = new byte[3];
            msgBody[0] = sysmodeparam.SystemMode;
            msgBody[1] = sysmodeparam.WorkMode;
            msgBody[2] = (byte)(sysmodeparam.UseDB ? 1 : 0);
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_SystemModeConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_SystemModeConfig.ReceivedInfo(buff);
            }
        }

    }



    /// <summary>
    /// 系统工作模式设置查询
    /// </summary>
    public class CMD_SystemModeQuery : BaseMessage
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CMD_SystemModeQuery()
        {
            msgBody = new byte[] { };
        }
        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_SystemModeQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_SystemModeQuery.ReceivedInfo(buff);
            }
        }

        /// <summary>
        /// 系统工作模式设置查询消息接收类
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }
            /// <summary>
            /// 系统设置对象
            /// </summary>
            public PortalAPI.EntityClass.SystemModeParameter systemMode
            {
                get
                {
                    PortalAPI.EntityClass.SystemModeParameter parameter = new PortalAPI.EntityClass.SystemModeParameter();
                    // At least 4 bytes are needed for the three fields after byte 0, and UseDB is
                    // true only for the value 1. A shorter reply returns null, whereas
                    // LightModeQuery returns a default object.
                    if (buff != null && buff.Length > 3)
                    {
                        parameter.SystemMode = buff[1];
                        parameter.WorkMode = buff[2];
                        parameter.UseDB = buff[3] == 1;

                        return parameter;
                    }
                    else
                        return null;
                }
            }
        }
    }

    /// <summary>
    /// 读写器标签信息获取
    /// </summary>
    public class CMD_GetDeviceTaginfo : BaseMessage
    {
        /// <summary>
        /// 读取数量
        /// </summary>
        public CMD_GetDeviceTaginfo()
        {
            msgBody = new byte[] { };
        }
        /// <summary>
        /// 读取内存区数量
        /// </summary>
        public CMD_GetDeviceTaginfo(byte type)
        {
            // The body is a selector byte of 0 followed by type.
            msgBody = new byte[] { 0, type };
        }

        /// <summary>
        /// 定位EPC
        /// </summary>
        public CMD_GetDeviceTaginfo(string epc)
        {
            // The body is [1, length, ASCII EPC]; epc must be non-null. The length byte is the
            // character count, which matches the ASCII byte count.
            msgBody = new byte[epc.Length + 2];
            msgBody[0] = 1;
            msgBody[1] = (byte)epc.Length;
            byte[] temp = System.Text.Encoding.ASCII.GetBytes(epc);
            System.Array.Copy(temp, 0, msgBody, 2, temp.Length);
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_GetDeviceTaginfo.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_GetDeviceTaginfo.ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 读写器标签信息获取消息接收类
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 标签总数
            /// </summary>
            public int Count
            {
                get
                {
                    int c = 0;
                    // Count is decoded only when reply byte 1 is 0 and bytes 2 to 5 exist. Those
                    // bytes form a big-endian 32-bit value; for example, 00 00 01 2C gives 300. In
                    // every other case Count is 0.
                    if (buff != null && buff.Length > 5 && buff[1] == 0)
                        c = buff[2] << 24 | buff[3] << 16 | buff[4] << 8 | buff[5];
                    return c;
                }
            }

            /// <summary>
            /// 标签信息
            /// </summary>
            public PortalAPI.EntityClass.DeviceTagInfo TagInfo
            {
                get
                {
                    PortalAPI.EntityClass.DeviceTagInfo tag = null;
                    // TagInfo applies only when byte 1 is 1. Byte 2 is the status, byte 3 the EPC
                    // length, and the EPC text follows from byte 4. In every other case TagInfo is
                    // null.
                    if (buff != null && buff.Length > 3 && buff[1] == 1)
                    {
                        tag = new PortalAPI.EntityClass.DeviceTagInfo();
                        tag.status = buff[2];
                        int len = buff[3];
                        // epc is set only when the whole declared text is present; otherwise the
                        // tag keeps its status and epc stays unset.
                        if (buff.Length >= len + 4)
                            tag.epc = System.Text.Encoding.ASCII.GetString(buff, 4, len);
                    }
                    return tag;
                }
            }
        }
    }

    /// <summary>
    /// 报警标签信息
    /// </summary>
    public class CMD_DeviceTaginfo : BaseMessageNotification
    {
        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_DeviceTaginfo.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                else
                    return new CMD_DeviceTaginfo.ReceivedInfo(buff);
            }
        }

        public CMD_DeviceTaginfo()
        {
        }

        /// <summary>
        /// 报警标签信息消息接收类
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 报警标签信息
            /// </summary>
            public PortalAPI.EntityClass.DeviceTagInfo TagInfo
            {
                get
                {
                    PortalAPI.EntityClass.DeviceTagInfo tag = null;
                    // In this notification the fields start at byte 0: status, then EPC length,
                    // then the EPC text. An empty buffer still yields a DeviceTagInfo with nothing
                    // set; only a null buffer gives null.
                    if (buff != null)
                    {
                        int pos = 0;
                        tag = new PortalAPI.EntityClass.DeviceTagInfo();
                        if (buff.Length >= 1)
                            tag.status = buff[0];
                        if (buff.Length >= 2)
                        {
                            int len = buff[1];
                            // The check len + 1 < Length means bytes 2 to len + 1 all exist; for
                            // example, len 12 needs at least 14 bytes. A shorter buffer leaves epc
                            // unset.
                            if (buff.Length > len + 1)
                                tag.epc = System.Text.Encoding.ASCII.GetString(buff, 2, len);
                        }
                    }
                    return tag;
                }
            }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }
        }
    }

    /// <summary>
    /// Writes the RF power list, either alone or for one transmit port, with a count byte placed
    /// before the power bytes.
    /// </summary>
    class Gate_PowerListConfig : BaseMessage
    {
        /// <summary>
        /// 功率配置
        /// </summary>
        /// <param name="powerlist"></param>
        public Gate_PowerListConfig(byte[] powerlist)
        {
            // The layout is [count, powers...], where count is powerlist.Length cast to a byte;
            // for example, four powers give a 5-byte body.
            msgBody = new byte[powerlist.Length + 1];
            msgBody[0] = (byte)powerlist.Length;
            System.Array.Copy(powerlist, 0, msgBody, 1, powerlist.Length);
        }

        /// <summary>
        /// 功率配置，对应发射端口
        /// </summary>
        /// <param name="address">发射端口</param>
        /// <param name="powerlist">4路射频功率</param>
        public Gate_PowerListConfig(byte address, byte[] powerlist)
        {
            // The layout is [address, count, powers...], one byte longer than the single-argument
            // form.
            msgBody = new byte[powerlist.Length + 2];
            msgBody[0] = address;
            msgBody[1] = (byte)powerlist.Length;
            System.Array.Copy(powerlist, 0, msgBody, 2, powerlist.Length);
        }

        /// <summary>
        /// 获取状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // The status depends only on whether rxData is present: null gives Timeout and
                // anything else gives Success, without inspecting the reply's content.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    statusCode = MsgStatusCode.Success;
                    return statusCode;
                }
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public Gate_PowerListConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new Gate_PowerListConfig.ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }
            /// <summary>
            /// 射频功率数组
            /// </summary>
            public byte[] Power
            {
                get
                {
                    // Returns the extracted bytes as they are, including byte 0, without copying
                    // the array.
                    return buff;
                }
            }
        }
    }

    /// <summary>
    /// Queries the RF power list, optionally for one transmit port sent as a one-byte body.
    /// </summary>
    class Gate_PowerListQuery : BaseMessage
    {
        public Gate_PowerListQuery() { }

        public Gate_PowerListQuery(byte address) { msgBody = new byte[] { address }; }

        /// <summary>
        /// 获取状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else
                {
                    statusCode = MsgStatusCode.Success;

                    return statusCode;
                }
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public Gate_PowerListQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new Gate_PowerListQuery.ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }
            /// <summary>
            /// 射频功率
            /// </summary>
            public byte[] PowerList
            {
                get
                {
                    // Byte 0 is dropped and the rest is copied; a reply of 1 byte or less yields
                    // an empty array, never null.
                    if (buff.Length > 1)
                    {
                        byte[] ps = new byte[buff.Length - 1];
                        Array.Copy(buff, 1, ps, 0, ps.Length);
                        return ps;
                    }
                    else
                        return new byte[] { };
                }
            }
        }
    }

    /// <summary>
    /// Selects the frequency band in one of three ways: a region byte alone, a port plus a region,
    /// or a port plus a FrequencyParameter.
    /// </summary>
    class Gate_FrequencyBandConfig : BaseMessage
    {
        /// <summary>
        /// 设置读写器频段, 适用于老版本
        /// </summary>
        /// <param name="region">频段参数 ：
        /// FCC_US = 1,ETSI_EUROPE = 2,CHINA_FIRST = 3,CHINA_SECOND = 4,
        /// KOREA = 5,JAPAN = 6,OTHER = 7,OTHER_DOUBLE = 8,OTHER_THREE = 0x0B,
        /// CHINA_THIRD = 0x09, OTHER_FOUR = 0x0A,OTHER_FIVE = 0x13</param>
        public Gate_FrequencyBandConfig(byte region)
        {
            // A one-byte body holding only the region code.
            msgBody = new byte[1];
            msgBody[0] = region;
        }
        /// <summary>
        /// 设置读写器频段 适用于RP9010
        /// </summary>
        /// <param name="address">发射端口</param>
        /// <param name="region">频段参数 ：
        /// FCC_US = 1,ETSI_EUROPE = 2,CHINA_FIRST = 3,CHINA_SECOND = 4,
        /// KOREA = 5,JAPAN = 6,OTHER = 7,OTHER_DOUBLE = 8,OTHER_THREE = 0x0B,
        /// CHINA_THIRD = 0x09, OTHER_FOUR = 0x0A,OTHER_FIVE = 0x13</param>
        public Gate_FrequencyBandConfig(byte address, byte region)
        {
            // Two bytes, port then region, which is the same as the non-TEST layout of the
            // FrequencyParameter form.
            msgBody = new byte[2];
            msgBody[0] = address;
            msgBody[1] = region;
        }

        /// <summary>
        /// 频段配置
        /// </summary>
        public Gate_FrequencyBandConfig(byte address, PortalAPI.EntityClass.FrequencyParameter freqparam)
        {
            // Only the TEST band sends a 9-byte body: [address, band, 0, 0, spacing, count, then
            // the start frequency as three big-endian bytes]. Bytes 2 and 3 stay 0, and bits of
            // StartFreq above the lowest 24 are dropped. For a StartFreq of 920125 (0x0E0A3D),
            // bytes 6 to 8 are 0x0E, 0x0A, 0x3D. Other bands send just [address, band].
            if (freqparam.FrequencyBand == EntityClass.FrequencyArea.TEST)
            {
                msgBody = new byte[9];
                msgBody[0] = address;
                msgBody[1] = (byte)freqparam.FrequencyBand;
                msgBody[4] = (byte)freqparam.FreqSpace;
                msgBody[5] = (byte)freqparam.FreqCount;
                msgBody[6] = (byte)((freqparam.StartFreq >> 16) & 0xff);
                msgBody[7] = (byte)((freqparam.StartFreq >> 8) & 0xff);
                msgBody[8] = (byte)(freqparam.StartFreq & 0xff);
            }
            else
            {
                msgBody = new byte[2];
                msgBody[0] = address;
                msgBody[1] = (byte)freqparam.FrequencyBand;
            }
        }
        /// <summary>
        /// 获取状态码
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Unlike the other config replies here, a ConfigResult of 0 means success.
                // ReceivedMessage is read twice, extracting from rxData each time. A null
                // extraction or a nonzero result gives Failed, and the outcome is also stored in
                // statusCode.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                else if (ReceivedMessage != null && ReceivedMessage.ConfigResult == 0)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }
        /// <summary>
        /// 获得消息对象
        /// </summary>
        public Gate_FrequencyBandConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new Gate_FrequencyBandConfig.ReceivedInfo(buff);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,非零表示错误
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty buffer returns 0, which StatusCode treats as success.
                    byte b = 0;
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }

        }
    }
}
