/*
 * Keeps two lookup tables between GRP message class names and their command codes. msgClass is
 * written out by hand as name to code. msgType is its reverse, code to name, and stays empty until
 * the static constructor fills it from msgClass. A code may appear under more than one name, but a
 * dictionary key may not repeat. So the reverse table holds one name per code, and a lookup by
 * code cannot tell apart classes that share one.
 */
using System;
using System.Collections.Generic;

namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// GRP command codes (frame byte 4), class name &lt;-&gt; code.
    /// Stated by the class header comments: 0x80/0x81 InventoryPort, 0x86/0x87 IrEnable, 0x88/0x89 IrDelay,
    /// 0x8B ManualInventory and SmartContainerInventory, 0x8C PassingMessages, 0xB1 RxdIrTriggerState,
    /// 0xC1 RxdTagData, 0xC2 RxdGpiTriggerState. Every other code is assumed (config even, query = config + 1,
    /// notifications 0x71/0x73/0x90/0xB0-0xCF); 0xA1/0xA2 stay unused (Decode maps 0xA2 to 0xA1).
    /// </summary>
    public class MessageType
    {
        #region 静态属性
        /// <summary>
        /// Keys are class names compared exactly, case included, so a renamed class no longer
        /// matches its entry. Each key may appear only once: a repeated name makes this initializer
        /// throw while the type is first being set up, and every later use of MessageType then
        /// fails. Codes may repeat, as 0x8B does for two classes. Config and query entries mostly
        /// sit in pairs, e.g. Gate_CtrbIPConfig 0x16 and Gate_CtrbIPQuery 0x17.
        /// </summary>
        public static readonly Dictionary<string, uint> msgClass = new Dictionary<string, uint>()
        {
          {"Gate_CtrbLinkConfirm",          0x10},
          {"Gate_CtrbVersionQuery",         0x11},
          {"Gate_CtrbRestart",              0x12},
          {"Gate_CtrbDefaultParam",         0x13},
          {"Gate_CtrbComParamConfig",       0x14},
          {"Gate_CtrbComParamQuery",        0x15},
          {"Gate_CtrbIPConfig",             0x16},
          {"Gate_CtrbIPQuery",              0x17},
          {"Gate_CtrbMacConfig",            0x18},
          {"Gate_CtrbMacQuery",             0x19},
          {"Gate_CtrbModuleTypeConfig",     0x1A},
          {"Gate_CtrbModuleTypeQuery",      0x1B},
          {"Gate_CtrbUtcTimeConfig",        0x1C},
          {"Gate_CtrbUtcTimeQuery",         0x1D},
          {"Gate_CtrbServerConfig",         0x1E},
          {"Gate_CtrbUpdataApp",            0x1F},
          {"Gate_HWversionConfig",          0x20},
          {"Gate_HWversionQuery",           0x21},
          {"Gate_WorkReaderConfig",         0x22},
          {"Gate_WorkReaderQuery",          0x23},
          {"Gate_EasConfig",                0x24},
          {"Gate_EasQuery",                 0x25},
          {"Gate_EasMaskMatchConfig",       0x26},
          {"Gate_EasMaskMatchQuery",        0x27},
          {"Gate_GpoConfig",                0x28},
          {"Gate_GpiQuery",                 0x29},
          {"Gate_GpiTriggerConfig",         0x2A},
          {"Gate_GpiTriggerQuery",          0x2B},
          {"Gate_BufModeConfig",            0x2C},
          {"Gate_BufModeQuery",             0x2D},
          {"Gate_ReaderClientConfig",       0x2E},
          {"Gate_ReaderClientQuery",        0x2F},
          {"Gate_PeopleCountConfig",        0x30},
          {"Gate_PeopleCountQuery",         0x31},
          {"Gate_TriggerFrameConfig",       0x32},
          {"Gate_TriggerFrameQuery",        0x33},
          {"Gate_TriggerInOutConfig",       0x34},
          {"Gate_TriggerInOutQuery",        0x35},
          {"Gate_InventoryModeConfig",      0x36},
          {"Gate_InventoryModeQuery",       0x37},
          {"Gate_PowerListConfig",          0x38},
          {"Gate_PowerListQuery",           0x39},
          {"Gate_FrequencyConfig",          0x3A},
          {"Gate_FrequencyQuery",           0x3B},
          {"Gate_FrequencyBandConfig",      0x3C},
          {"Gate_GetBaseBandVersion",       0x3D},
          {"Gate_HeadcountEnableConfig",    0x3E},
          {"Gate_HeadcountEnableQuery",     0x3F},
          {"Gate_TagAdd",                   0x40},
          {"Gate_TagDelete",                0x41},
          {"Gate_TagUpdate",                0x42},
          {"Gate_TagClean",                 0x43},
          {"MsgWriteTag",                   0x44},
          {"MsgLockTag",                    0x45},
          {"MsgKillTag",                    0x46},
          {"MsgSWRQuery",                   0x47},
          {"MsgSetReaderPortNum",           0x48},
          {"CMD_ActionDelayConfig",         0x50},
          {"CMD_ActionDelayQuery",          0x51},
          {"CMD_AlarmInfoConfig",           0x52},
          {"CMD_AlarmInfoQuery",            0x53},
          {"CMD_CascadeConfig",             0x54},
          {"CMD_CascadeQuery",              0x55},
          {"CMD_DeviceCodeConfig",          0x56},
          {"CMD_DeviceCodeQuery",           0x57},
          {"CMD_DeviceInfoConfig",          0x58},
          {"CMD_DeviceInfoQuery",           0x59},
          {"CMD_EPCFilterConfig",           0x5A},
          {"CMD_EPCFilterQuery",            0x5B},
          {"CMD_HttpServerConfig",          0x5C},
          {"CMD_HttpServerQuery",           0x5D},
          {"CMD_IrTriggerLevelConfig",      0x5E},
          {"CMD_IrTriggerLevelQuery",       0x5F},
          {"CMD_LightModeConfig",           0x60},
          {"CMD_LightModeQuery",            0x61},
          {"CMD_MqttServerConfig",          0x62},
          {"CMD_MqttServerQuery",           0x63},
          {"CMD_SystemModeConfig",          0x64},
          {"CMD_SystemModeQuery",           0x65},
          {"CMD_SetAngleDirection",         0x66},
          {"CMD_GetAngleDirection",         0x67},
          {"CMD_SetBeepLevel",              0x68},
          {"CMD_GetBeepLevel",              0x69},
          {"CMD_SetDeviceID",               0x6A},
          {"CMD_GetDeviceID",               0x6B},
          {"CMD_SetSerialNumber",           0x6C},
          {"CMD_GetSerialNumber",           0x6D},
          {"CMD_MisReadPric",               0x6E},
          {"CMD_SwitchAngle",               0x70},
          {"CMD_SwitchAngleEnd",            0x71},
          {"CMD_GetDeviceTaginfo",          0x72},
          {"CMD_DeviceTaginfo",             0x73},
          {"Gate_InventoryPortConfig",      0x80},//header
          {"Gate_InventoryPortQuery",       0x81},//header
          {"Gate_IrEnableConfig",           0x86},//header
          {"Gate_IrEnableQuery",            0x87},//header
          {"Gate_IrDelayConfig",            0x88},//header
          {"Gate_IrDelayQuery",             0x89},//header
          {"Gate_ManualInventory",          0x8B},//header; msgType[0x8B] names this class
          {"Gate_SmartContainerInventory",  0x8B},//header
          {"Gate_PassingMessages",          0x8C},//header "CMD:8C" (its table shows 0x9C)
          {"Gate_RxdBufData",               0x90},
          {"Gate_RxdIrTriggerState",        0xB1},//header (its table shows 0xC1)
          {"Gate_RxdInOutResult",           0xB2},
          {"Gate_TriggerRxdDataState",      0xB3},
          {"Gate_RxdAlarmInfo",             0xB4},
          {"Gate_RxdTagData",               0xC1},//header
          {"Gate_RxdGpiTriggerState",       0xC2},//header (its table shows 0xC7)
          {"Gate_RxdClientTagData",         0xC3},
          {"Gate_RxdTagData_SmartContainer",0xC4},
        };

        /// <summary>
        /// Reverse of msgClass, code to name. The field is readonly, but any caller can still
        /// change the dictionary itself. It is complete only once the static constructor has run.
        /// </summary>
        public static readonly Dictionary<UInt32, String> msgType = new Dictionary<UInt32, string>();
        #endregion

        #region static ctor
        /// <summary>
        /// Runs once, before the first use of any static member. msgClass is already built when
        /// this body runs, because static field initializers run before the static constructor
        /// body; that is what lets msgType be filled from it.
        /// </summary>
        static MessageType()
        {
            // The ContainsKey test turns a second name for the same code into a skip rather than
            // an exception from Add. For 0x8B, whichever of Gate_ManualInventory and
            // Gate_SmartContainerInventory the enumeration yields first stays in msgType, and the
            // other is dropped.
            foreach (string key in msgClass.Keys)
                if (!msgType.ContainsKey(msgClass[key]))
                    msgType.Add(msgClass[key], key);
        }
        #endregion
    }
}
