/*
 * Holds the CRP message catalogue as two static lookup tables. The static constructor fills a
 * name-to-code table once, then builds the code-to-name table by inverting every entry. Both
 * tables are complete before any member of the class is first used. Because the reverse table is
 * derived rather than written out by hand, both always hold the same pairs.
 */
using System;
using System.Collections.Generic;

namespace PortalAPI.Protocol.CRP
{
    public class MessageType
    {
        /// <summary>
        /// Maps a message class name to its 16-bit command code; for example "MsgStop" gives
        /// 0x02FF. The field reference is readonly, but the dictionary itself can still be changed
        /// by callers.
        /// </summary>
        public static readonly Dictionary<string, ushort> msgClass = null;
        /// <summary>
        /// Reverse lookup from a command code back to its message name; for example 0x0112 gives
        /// "MsgKeepAlive".
        /// </summary>
        public static readonly Dictionary<ushort, string> msgType = null;

        static MessageType()
        {
            msgClass = new Dictionary<string, ushort>();

            
            msgClass.Add("MsgReaderInfoQuery", 0x0100);//读写器信息查询

            
            msgClass.Add("MsgComParamConfig", 0x0102);//串口参数配置
            msgClass.Add("MsgComParamQuery", 0x0103);//串口参数查询
            msgClass.Add("MsgRS485ParamConfig", 0x0115);//RS485参数配置
            msgClass.Add("MsgRS485ParamQuery", 0x0116);//RS485参数查询
            msgClass.Add("MsgIpParamConfig", 0x0104);//局域网接口参数配置
            msgClass.Add("MsgIpParamQuery", 0x0105);//局域网接口参数查询

            
            msgClass.Add("MsgGpoConfig", 0x0109);//设置通用输出口电平
            msgClass.Add("MsgGpiQuery", 0x010A);//查询通用输入口电平
            msgClass.Add("MsgGpiTriggerConfig", 0x010B);//设置GPI口触发参数
            // The codes that have 0x1000 set are the Rxd names; 0x1112 differs from the keep-alive
            // request 0x0112 only in that bit.
            msgClass.Add("MsgRxdGpiTriggerStart", 0x1100);//开始询查
            msgClass.Add("MsgRxdGpiTriggerStop", 0x1101);//停止询查
            msgClass.Add("MsgGpiTriggerQuery", 0x010C);//查询GPI口触发参数
            msgClass.Add("MsgReaderReset", 0x010F);//读写器复位
            msgClass.Add("MsgKeepAlive", 0x0112);//保持连接
            msgClass.Add("MsgRxdKeepAlive", 0x1112);//保持连接通知（For Server）

            
            msgClass.Add("MsgRfidCapabilityQuery", 0x0200);//查询射频识别能力

            
            msgClass.Add("MsgPowerConfig", 0x0201);//设置发射功率
            msgClass.Add("MsgPowerQuery", 0x0202);//查询发射功率
            msgClass.Add("MsgFrequencyBandConfig", 0x0203);//设置通道组
            msgClass.Add("MsgFrequencyBandQuery", 0x0204);//查询通道组
            msgClass.Add("MsgFrequencyConfig", 0x0205);//设置发射频道
            msgClass.Add("MsgFrequencyQuery", 0x0206);//查询发射频道
            msgClass.Add("MsgAntennaConfig", 0x0207);//设置发射天线
            msgClass.Add("MsgTagReportConfig", 0x0209);//设置标签数据上报参数

            msgClass.Add("MsgTagInventory", 0x0210);//标签询查
            msgClass.Add("MsgWriteTag", 0x0211);//写标签
            msgClass.Add("MsgLockTag", 0x0212);//锁定标签
            msgClass.Add("MsgKillTag", 0x0213);//删除标签

            msgClass.Add("MsgEpcBasebandParameterConfig", 0x020B);//设置Gen2基带参数
            msgClass.Add("MsgEpcBasebandParameterQuery", 0x020C);//查询Gen2基带参数

            msgClass.Add("MsgStop", 0x02FF);//停止

            msgClass.Add("MsgRxdTagData", 0x1200);//接受标签数据
            
            
            msgClass.Add("MsgFirmwareUpgrade", 0x0400);//固件升级
            msgClass.Add("MsgBasebandUpgrade", 0x0401);//基带升级
        
            
            msgClass.Add("MsgCarrierWave", 0x0500);//载波输出
            msgClass.Add("MsgSWRQuery", 0x0505);//驻波输出

            // Dictionary.Add throws on a duplicate key. Two names sharing one code would therefore
            // make this static constructor throw, and the type would then fail to initialize.
            // Every code listed above is distinct, so each key added here is unique.
            msgType = new Dictionary<UInt16, string>();
            foreach (string msgstr in msgClass.Keys)
            {
                msgType.Add(msgClass[msgstr], msgstr);
            }
        }
    }
}
