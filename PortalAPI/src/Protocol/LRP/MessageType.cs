/*
 * Holds the table that maps each command name to its numeric message code, and builds the reverse
 * table from code to name once, when the class is first used. Most codes fit in one byte, but
 * 0x8900 and 0x8904 sit beside the one-byte 0x89 under their own names. Both tables are shared
 * static state for the whole program.
 */
using System.Collections.Generic;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 消息类型，UInt32类型，4字节
    /// </summary>
    public class MessageType
    {

        /// <summary>
        /// 消息字符串
        /// </summary>
        public static readonly Dictionary<string, uint> msgClass = new Dictionary<string, uint>() { 
            //网络配置
            {"IPConfig",0x5C},{"IPQuery",0x5D},
            //GPIO配置
            {"GpoConfig", 0x61},{"GpiQuery",0x60},
            //射频链路配置
            {"RfLinkProfileConfig" ,0x69 },{"RfLinkProfileQuery" ,0x6A },
            //系统配置
            {"ResetReader",  0x70 },{"ComBaudrateConfig",0x71 },{"ReaderAddressConfig",0x73 },
            //工作天线配置
            {"WorkAntennaConfig" ,0x74 },{"WorkAntennaQuery" ,0x75 },
            //功率配置    
            {"PowerConfig" ,  0x76},{"PowerQuery" ,0x77 },{"PowerQuery8Ant",0x97},
            //频率配置    
            {"FrequencyConfig" ,  0x78},{"FrequencyQuery" ,0x79 },
            //获取端口驻波
            {"GetPortReturnLoss", 0x7E},
            //盘点
            {"RealTimeInventory", 0x89 },{"RxdRealTimeInventory",0x8900 },{"RxdRealTimeInventoryError",0x8904 },
            //单标签读写锁灭
            { "ReadTag", 0x81},{"WriteTag" ,0x82 },{"LockTag" ,0x83},{ "KillTag",0x84},
            //通配符设置
            {"EpcMatchConfig" ,  0x85},{"EpcMatchQuery" ,  0x86},
            //自定义会话
            {"CustomizedSessionTargetInventory",  0x8B},          
            /////FastTid
             {"FastTidConfig" ,  0x8C},{"FastTidSaveAndConfig" ,  0x8D},{"FastTidQuery" ,  0x8E}, 
            //对多块数据进行写操作
            {"WriteTagBlock",0x94},
            //升级
            {"SwitchUpgradeMode",0xEF},{"UpdateStartByNet",0xF0},{"UpdateStartByCom",0xF1},{"UpdateComData",0xF2},{"UpdateGetCtrlBoardVer",0xF3}                
        };

        /// <summary>
        /// 通过消息类型，返回消息字符串
        /// </summary>
        public static readonly Dictionary<uint, string> msgType = new Dictionary<uint, string>();




        /// <summary>
        /// The static constructor copies every pair into msgType with Add, so each code must be
        /// unique: a second name with an existing code would throw here and leave the class
        /// unusable. Pairs added to msgClass after this point do not appear in msgType.
        /// </summary>
        static MessageType()
        {
            foreach (string i in msgClass.Keys)
                msgType.Add(msgClass[i], i);
        }



    }


}
