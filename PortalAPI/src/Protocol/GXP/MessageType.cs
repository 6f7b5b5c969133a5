using System;
using System.Collections.Generic;

namespace PortalAPI.Protocol.GXP
{
    public class MessageType
    {
        #region 静态属性
        public static readonly Dictionary<string, uint> msgClass = new Dictionary<string, uint>()  //1-Base ext
        {//1-Base ext
          {"MsgReaderInfoQuery",      0x0100},//0A-F 1-Base ext
          {"MsgComParamConfig",      0x0102},//0A-F 1-Base ext
          {"MsgComParamQuery",       0x0103},//0A-F 1-Base ext
          {"MsgIpParamConfig",      0x0104},//0A-F 1-Base ext
          {"MsgIpParamQuery",       0x0105},//0A-F 1-Base ext
          {"MsgGpoConfig",      0x0109},//0A-F 1-Base ext
          {"MsgGpiQuery",       0x010A},//0A-F 1-Base ext
          {"MsgGpiTriggerConfig",      0x010B},//0A-F 1-Base ext
          {"MsgGpiTriggerQuery",       0x010C},//0A-F 1-Base ext
          {"MsgWGParamConfig",      0x010D},//0A-F 1-Base ext
          {"MsgWGParamQuery",       0x010E},//0A-F 1-Base ext
          {"MsgReaderReset",      0x010F},//0A-F 1-Base ext
          {"MsgKeepAlive",      0x0112},//0A-F 1-Base ext
          {"MsgRS485ParamConfig",      0x0115},//0A-F 1-Base ext
          {"MsgRS485ParamQuery",      0x0116},//0A-F 1-Base ext

          {"MsgGpiTriggerStart",  0x1100},//0A-F 1-Base ext
          {"MsgGpiTriggerStop",  0x1101},//0A-F 1-Base ext
          {"MsgRxdKeepAlive",  0x1112},//0A-F 1-Base ext

          {"MsgRfidCapabilityQuery",  0x0200},//0A-F 2-RFID ext
          {"MsgPowerConfig",      0x0201},//0A-F 2-RFID ext
          {"MsgPowerQuery",       0x0202},//0A-F 2-RFID ext
          {"MsgFrequencyBandConfig",      0x0203},//0A-F 2-RFID ext
          {"MsgFrequencyBandQuery",       0x0204},//0A-F 2-RFID ext
          {"MsgFrequencyConfig",      0x0205},//0A-F 2-RFID ext
          {"MsgFrequencyQuery",       0x0206},//0A-F 2-RFID ext
          {"MsgAntennaConfig",      0x0207},//0A-F 2-RFID ext
          {"MsgTagReportParamConfig",      0x0209},//0A-F 2-RFID ext
          {"MsgTagReportParamQuery",       0x020A},//0A-F 2-RFID ext
          {"MsgTagInventory",       0x0210},//0A-F 2-RFID ext
          {"MsgWriteTag",       0x0211},//0A-F 2-RFID ext
           {"MsgLockTag",       0x0212},//0A-F 2-RFID ext
          {"MsgKillTag",       0x0213},//0A-F 2-RFID ext
          { "MsgEpcBasebandParameterConfig", 0x020B },
          { "MsgEpcBasebandParameterQuery", 0x020C },

          {"Msg6BTagInventory",    0x0240 },//0A-F 2-RFID ext

          {"MsgStop",         0x02FF },
            
          {"MsgRxdTagData", 0x1200 },
          {"MsgRxd6BTagData", 0x1220 },
          
          {"MsgFirmwareUpgrade", 0x0400 },
          {"MsgBasebandUpgrade", 0x0401 },

          {"MsgCarrierWave",    0x0500},
          {"MsgSWRQuery",    0x0505},
        };

        public static readonly Dictionary<UInt32, String> msgType = new Dictionary<UInt32, string>();
        #endregion 

        #region static ctor
        static MessageType()
        {
            foreach (string key in msgClass.Keys)
                msgType.Add(msgClass[key], key);
        }
        #endregion
    }
}
