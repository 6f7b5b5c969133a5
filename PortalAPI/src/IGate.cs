/*
 * Declares the contract a gate client fulfils: connection control, the port and protocol settings
 * used to talk to the device, events that push unsolicited data, and a long set of
 * request-and-reply commands. Events carry data the device sends on its own, such as tags,
 * infrared and in/out triggers, GPI changes and alarms. Commands carry the caller's own reads and
 * writes. Every command reports its result as a bool or value and its failure reason through an
 * out errStr, so callers check both. Commands aimed at one reader module behind the gate take a
 * byte address or mAddr; gate-wide commands take none.
 */
using System;
using System.Collections.Generic;
using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI
{
    /// <summary>
    /// Lets callers drive any gate implementation through one surface. Most settings come as a
    /// getter and setter pair using the same parameter type (EasParameter, Gate_BufModeInfo,
    /// IrModeParameter and so on). To change one field, call the getter, edit the returned object
    /// and pass it back to the setter. Getters that take a port, index or address, such as
    /// Gate_GetGpiTrigger, Gate_GetEasMaskMatch and Gate_GetInventoryMode, read one entry rather
    /// than the whole table.
    /// </summary>
    public interface IGate
    {

        /// <summary>
        /// Has only a getter, so callers can't assign the connection state; it changes only through
        /// Connect and Disconnect. Check it before issuing commands, because the commands'
        /// signatures say nothing about the link state.
        /// </summary>
        bool IsConnected { get; }
        /// <summary>
        /// A settable label for the gate. The event delegates take a gate or reader name as their
        /// first argument, so one handler attached to several gates can use that argument to tell
        /// them apart.
        /// </summary>
        string GateName { get; set; }
        /// <summary>
        /// The transport behind every command and event. Because it is settable, the caller chooses
        /// the IPort implementation instead of the gate creating one. Set it before Connect, since
        /// Connect takes no port argument.
        /// </summary>
        IPort CommPort { get; set; }
        /// <summary>
        /// Kept separate from ReaderProtocolVer, so the gate's own frames and the reader modules'
        /// frames can follow different protocol versions. Gate_PassingMessages takes its own
        /// ProtocolVersion for each forwarded message. Gate_Ctrb_SetModuleType and
        /// Gate_Ctrb_GetModuleType write and read the same kind of value stored on the device.
        /// </summary>
        ProtocolVersion ProtocolVer { get; set; }
        /// <summary>
        /// The protocol version for the reader modules addressed by byte address or mAddr in
        /// commands such as ReaderInfoQuery, GetFrequency and WriteTag.
        /// </summary>
        ProtocolVersion ReaderProtocolVer { get; set; }
        /// <summary>
        /// 读写器1 是否工作
        /// </summary>
        bool Reader1Enable { get; set; }
        /// <summary>
        /// 读写器2 是否工作
        /// </summary>
        bool Reader2Enable { get; set; }
        /// <summary>
        /// A plain settable bool held by the client. Starting and stopping inventory on the device
        /// goes through Gate_ManualInventory, which returns whether the device accepted the
        /// request.
        /// </summary>
        bool ScanTag { get; set; }


        /// <summary>
        /// A C# event reaches only the handlers attached when it is raised. Attach before Connect
        /// or Gate_ManualInventory, or the first tag reports will never reach your handler.
        /// </summary>
        event TagDataReceivedHandle OnTagDataReceived;
        /// <summary>
        /// Infrared beam state changes. The IR feature is switched on and off by Set_IR_Enable and
        /// tuned by Set_IR_Parameter, SetIrTriggerLevel and Gate_SetIrDelay. These values change
        /// when, and how often, this event can fire.
        /// </summary>
        event RxdIrTriggerStateHandle OnRxdIrTriggerState;
        /// <summary>
        /// In/out direction reports. The rules behind them are set with Gate_SetTriggerInOut, which
        /// takes an array of IODirectionParameter, one entry per configured input. People counting
        /// is switched by Set_HeadCount_Enable and configured with Gate_SetPeopleCount.
        /// </summary>
        event RxdInOutStateHandle OnRxdInOutState;
        /// <summary>
        /// GPI state changes as the device reports them. Gate_SetGpiTrigger ties a GPI state to
        /// starting inventory. Gate_GetGpi instead polls levels on demand and returns them as a map
        /// from port to level.
        /// </summary>
        event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;
        /// <summary>
        /// Delivers Gate_RxdBuffData with the gate name when ANTBUF buffering is switched on with
        /// Gate_SetBufMode. Gate_GetBufMode reads back the current buffer setting.
        /// </summary>
        event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;
        /// <summary>
        /// Trigger data-state notifications. What a trigger makes the people-count reader upload is
        /// set with Gate_SetTriggerFrame, and read back for one protocol byte with
        /// Gate_GetTriggerFrame.
        /// </summary>
        event TriggerRxdDataStateHandle OnTriggerRxdDataState;
        /// <summary>
        /// A general-purpose channel whose payload is an untyped object. Handlers must test its
        /// runtime type before casting, because the delegate gives no type for it; the first
        /// argument names the reader.
        /// </summary>
        event CallBackEventHandle OnCallBackEvent;
        /// <summary>
        /// Pushes DeviceTagInfo entries. GetDeviceTagStatus returns the same type for a single EPC
        /// on request. The stored tag list behind these entries is changed by TagAdd, TagDelete,
        /// TagUpdate and TagClean.
        /// </summary>
        event DeviceTagInfoReceivedHandle OnDeviceTagInfoReceived;
        /// <summary>
        /// Alarm details arrive as a plain string, not a structured type, so handlers parse the
        /// text themselves. Whether and when alarms fire is governed by Gate_SetEas,
        /// Gate_SetEasMaskMatch and SetAlarmInfo.
        /// </summary>
        event AlarmInfoReceivedHandle OnAlarmInfoReceived;

        /// <summary>
        /// Unlike the commands, it returns only a bool and has no errStr, so a failed connect
        /// reports no reason through this call. Read IsConnected afterwards to confirm the state.
        /// </summary>
        bool Connect();
        /// <summary>
        /// Returns nothing, so callers can learn the outcome only by reading IsConnected
        /// afterwards.
        /// </summary>
        void Disconnect();
        /// <summary>
        /// 读写器直传模式
        /// </summary>
        /// <param name="msg">消息体</param>
        /// <param name="errStr">错误信息</param>
        /// <returns>是否成功</returns>
        bool Gate_PassingMessages(ProtocolVersion pVer, byte address, IMessage msg, out string errStr);
        /// <summary>
        /// 设置EAS参数
        /// </summary>
        bool Gate_SetEas(EasParameter param, out string errStr);
        /// <summary>
        /// 获取EAS参数
        /// </summary>
        EasParameter Gate_GetEas(out string errStr);
        /// <summary>
        /// 设置数据盘点读写器
        /// </summary>
        /// <param name="errStr">返回错误信息</param>
        /// <returns>是否设置成功</returns>
        bool Gate_SetWorkReader(byte[] param, out string errStr);
        /// <summary>
        /// 获取数据盘点读写器
        /// </summary>
        /// <param name="errStr">返回错误信息</param>
        /// <returns>读写</returns>
        byte[] Gate_GetWorkReader(out string errStr);
        /// <summary>
        /// 设置红外报警超时时间
        /// </summary>
        /// <param name="sec">时间 秒</param>
        /// <param name="errStr">错误信息</param>
        /// <returns>是否设置成功</returns>
        bool Gate_SetIrDelay(byte sec, out string errStr);
        /// <summary>
        /// 获取红外报警超时时间
        /// </summary>
        /// <param name="errStr">错误信息</param>
        /// <returns>超时时间 秒</returns>
        byte Gate_GetIrDelay(out string errStr);
        /// <summary>
        /// 读写器手动盘点
        /// </summary>
        /// <param name="isStart">是否启动</param>
        /// <param name="errStr">错误信息</param>
        /// <returns>是否成功</returns>
        bool Gate_ManualInventory(bool isStart, out string errStr);
        /// <summary>
        /// 读写器手动盘点
        /// </summary>
        /// <param name="isStart">是否启动</param>
        /// <param name="param">扫描参数</param>
        /// <param name="errStr">错误信息</param>
        bool Gate_ManualInventory(bool isStart, ScanTagParameter param, out string errStr);
        /// <summary>
        /// ScanTID
        /// </summary>
        bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr);
        /// <summary>
        /// 设置盘点模式
        /// </summary>
        bool Gate_SetInventoryMode(GateInventoryModeParameter param, out string errStr);
        /// <summary>
        /// 读取盘点模式
        /// </summary>
        GateInventoryModeParameter Gate_GetInventoryMode(byte address, out string errStr);

        /// <summary>
        /// 设置流量读头参数
        /// </summary>
        bool Gate_SetPeopleCount(Gate_PeopleCountConfigParameter param, out string errStr);
        /// <summary>
        /// 获取流量读头参数
        /// </summary>
        Gate_PeopleCountQueryParameter Gate_GetPeopleCount(out string errStr);
        /// <summary>
        /// 开启ANTBUF缓冲区
        /// </summary>
        bool Gate_SetBufMode(Gate_BufModeInfo bufMode, out string errStr);
        /// <summary>
        /// 获取ANTBUF缓冲区
        /// </summary>
        Gate_BufModeInfo Gate_GetBufMode(out string errStr);

        /// <summary>
        /// 设置网口客户端模式
        /// </summary>
        bool Gate_SetReaderClient(Gate_ReaderClientParameter param, out string errStr);
        /// <summary>
        /// 获取网口客户端模式
        /// </summary>
        Gate_ReaderClientParameter Gate_GetReaderClient(out string errStr);
        /// <summary>
        /// 设置单个GPO
        /// </summary>
        bool Gate_SetGpo(byte port, byte level, out string errStr);
        /// <summary>
        /// 获取单个GPI
        /// </summary>
        Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr);
        /// <summary>
        /// 设置GPI状态触发盘点
        /// </summary>
        bool Gate_SetGpiTrigger(Gate_GpiTriggerParameter param, out string errStr);
        /// <summary>
        /// 获取GPI状态触发盘点
        /// </summary>
        Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr);
        /// <summary>
        /// 触发流量读写器上传数据设置
        /// </summary>
        bool Gate_SetTriggerFrame(Gate_TriggerFrameParameter param, out string errStr);
        /// <summary>
        /// 触发流量读写器上传数据查询
        /// </summary>
        Gate_TriggerFrameParameter Gate_GetTriggerFrame(byte protocol, out string errStr);

        /// <summary>
        /// 设置出入触发模式
        /// </summary>
        bool Gate_SetTriggerInOut(IODirectionParameter[] param, out string errStr);
        /// <summary>
        /// 查询出入触发模式
        /// </summary>
        IODirectionParameter[] Gate_GetTriggerInOut(out string errStr);

        /// <summary>
        /// 设置EAS筛选范围
        /// </summary>
        bool Gate_SetEasMaskMatch(EasMatchParameter param, out string errStr);
        /// <summary>
        /// 查询EAS筛选范围
        /// </summary>
        EasMatchParameter Gate_GetEasMaskMatch(byte index, out string errStr);

        /// <summary>
        /// 重启
        /// </summary>
        bool Gate_Ctrb_Restart(out string errStr);
        /// <summary>
        /// 时钟设置
        /// </summary>
        bool Gate_Ctrb_SetUtcTime(DateTime utc, out string errStr);
        /// <summary>
        /// 时钟查询
        /// </summary>
        DateTime Gate_Ctrb_GetUtcTime(out string errStr);
        /// <summary>
        /// WDS链路确认
        /// </summary>
        bool Gate_Ctrb_LinkConfirm(out string errStr);
        /// <summary>
        /// MAC设置
        /// </summary>
        bool Gate_Ctrb_SetMac(byte[] mac, out string errStr);
        /// <summary>
        /// MAC查询
        /// </summary>
        byte[] Gate_Ctrb_GetMac(out string errStr);
        /// <summary>
        /// IP设置
        /// </summary>
        bool Gate_Ctrb_SetIP(Gate_IpParameter ipParam, out string errStr);
        /// <summary>
        /// IP查询
        /// </summary>
        Gate_IpParameter Gate_Ctrb_GetIP(out string errStr);
        /// <summary>
        /// 初始化MAC和IP
        /// </summary>
        bool Gate_Ctrb_DefaultParam(out string errStr);
        /// <summary>
        /// 模块类型设置
        /// </summary>
        bool Gate_Ctrb_SetModuleType(ProtocolVersion protocol, out string errStr);
        /// <summary>
        /// 模块类型查询
        /// </summary>
        ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr);
        /// <summary>
        /// 升级
        /// </summary>
        bool Gate_Ctrb_UpdataApp(Gate_CtrbUpdataAppPackage package, out string errStr);
        /// <summary>
        /// 版本号查询
        /// </summary>
        string Gate_CtrbVersionQuery(out string errStr);

        /// <summary>
        /// 箱柜进行按组批量盘点
        /// </summary>
        /// <param name="portNum">盘点组数</param>
        /// <param name="loopCount">循环次数,0为无限</param>
        bool SmartContainer_Inventory(UInt16 portNum, byte loopCount, out string errStr);
        /// <summary>
        /// 箱柜停止批量盘点
        /// </summary>
        bool SmartContainer_StopInventory(out string errStr);
        /// <summary>
        /// 设置箱柜批量盘点端口列表
        /// </summary>
        bool SmartContainer_SetInventoryPorts(InventoryPortsParameter param, out string errStr);
        /// <summary>
        /// 获取箱柜批量盘点端口列表
        /// </summary>
        InventoryPortsParameter SmartContainer_GetInventoryPorts(out string errStr);

        /// <summary>
        /// 获取RF输出功率
        /// </summary>
        /// <returns>功率表，参数1，天线号，参数2，功率</returns>
        Dictionary<byte, Dictionary<byte, byte>> GetPowerList(out string errStr);
        /// <summary>
        /// 设置RF输出功率
        /// </summary>
        bool SetPowerList(Dictionary<byte, Dictionary<byte, byte>> powerList, out string errStr);

        /// <summary>
        /// 设置红外触发开关
        /// </summary>
        bool Set_IR_Enable(bool enable, out string errStr);

        /// <summary>
        /// 读取红外触发状态
        /// </summary>
        /// <returns>红外触发开关状态，0：未开启，1：开启</returns>
        byte Get_IR_Enable(out string errStr);

        /// <summary>
        /// 配置红外触发模式
        /// </summary>
        bool Set_IR_Parameter(IrModeParameter irMode, out string errStr);

        /// <summary>
        /// 查询红外触发模式
        /// </summary>
        IrModeParameter Get_IR_Parameter(out string errStr);

        /// <summary>
        /// 设置激活计数功能
        /// </summary>
        bool Set_HeadCount_Enable(bool enable, out string errStr);
        /// <summary>
        /// 查询激活计数功能
        /// </summary>
        bool Get_HeadCount_Enable(out string errStr);

        /// <summary>
        /// 读取TAG的EPC,TID,USER数据
        /// </summary>
        RxdTagData ReadTag(ReadTagParameter param, out string errStr);
        /// <summary>
        /// 设置RF链路配置
        /// </summary>
        bool SetRFLinkProfile(byte address, byte profileid, out string errStr);
        /// <summary>
        /// 查询RF链路配置
        /// </summary>
        byte GetRFLinkProfile(byte address, out string errStr);
        /// <summary>
        /// 查询频点
        /// </summary>
        FrequencyParameter GetFrequency(byte address, out string errStr);

        /// <summary>
        /// 设置频点
        /// </summary>
        bool SetFrequency(byte address, FrequencyParameter freqParam, out string errStr);

        /// <summary>
        /// 读写器基带升级
        /// </summary>
        bool GateBasebandUpgrade(byte module, Gate_CtrbUpdataAppPackage package, out string errStr);

        /// <summary>
        /// 重启模块
        /// </summary>
        bool ModuleReset(byte module, out string errStr);

        /// <summary>
        /// TAG列表添加
        /// </summary>
        bool TagAdd(byte[] epc,byte status, out string errStr);

        /// <summary>
        /// TAG列表删除
        /// </summary>
        bool TagDelete(byte[] epc, byte flag, out string errStr);

        /// <summary>
        /// TAG列表更新
        /// </summary>
        bool TagUpdate(byte[] tid,byte flag, byte status, out string errStr);

        /// <summary>
        /// TAG列表清空
        /// </summary>
        bool TagClean(out string errStr);

        /// <summary>
        /// 设备ID设置
        /// </summary>
        bool SetDeviceID(byte[] deviceid, out string errStr);

        /// <summary>
        /// 设备ID查询
        /// </summary>
        byte[] GetDeviceID(out string errStr);

        /// <summary>
        /// 硬件版本设置
        /// </summary>
        bool SetHWversion(byte[] version, out string errStr);

        /// <summary>
        /// 硬件版本查询
        /// </summary>
        byte[] GetHWversion(out string errStr);

        /// <summary>
        /// 发方向翻转
        /// </summary>
        bool SwitchAngle(byte angle,out string errStr);

        /// <summary>
        /// 发方向设置
        /// </summary>
        bool SetAngleDirection(byte angle, out string errStr);

        /// <summary>
        /// 发方向查询
        /// </summary>
        byte GetAngleDirection(out string errStr);

        /// <summary>
        /// 蜂鸣器声音大小设置
        /// </summary>
        bool SetBeepLevel(byte angle, out string errStr);

        /// <summary>
        /// 蜂鸣器声音大小查询
        /// </summary>
        byte GetBeepLevel(out string errStr);

        /// <summary>
        /// HTTP服务参数设置
        /// </summary>
        bool SetUrlAddress(RemoteServerParameter serverparam, out string errStr);
               
        /// <summary>
        /// HTTP服务参数查询
        /// </summary>
        RemoteServerParameter GetUrlAddress(out string errStr);

        /// <summary>
        /// MQTT服务参数设置
        /// </summary>
        bool SetMqttServerParameter(RemoteServerParameter param, out string errStr);

        /// <summary>
        /// MQTT服务参数查询
        /// </summary>
        RemoteServerParameter GetMqttServerParameter(out string errStr);

        /// <summary>
        /// 设备号设置
        /// </summary>
        bool SetDeviceCode(string devicecode, out string errStr);
        /// <summary>
        /// 设备号查询
        /// </summary>
        string GetDeviceCode(out string errStr);

        /// <summary>
        /// 级联模式设置
        /// </summary>
        bool SetCascadeMode(byte mode, out string errStr);

        /// <summary>
        /// 级联模式查询
        /// </summary>
        byte GetCascadeMode(out string errStr);

        /// <summary>
        /// 设备描述信息设置
        /// </summary>
        bool SetDeviceInfo(DeviceInfoParameter param, out string errStr);

        /// <summary>
        /// 设备描述信息查询
        /// </summary>
        DeviceInfoParameter GetDeviceInfo(out string errStr);

        /// <summary>
        /// 亮灯模式设置
        /// </summary>
        bool SetLightMode(LightMode mode, out string errStr);
        
        /// <summary>
        /// 亮灯模式查询
        /// </summary>
        LightMode GetLightMode(out string errStr);

        /// <summary>
        /// 设置遮挡标签数目以及上传开关
        /// </summary>
        bool SetIrTriggerLevel(byte[] param, out string errStr);

        /// <summary>
        ///获取遮挡标签数目以及上传开关
        /// </summary>
        byte[] GetIrTriggerLevel(out string errStr);

        /// <summary>
        /// 动作参数设置
        /// </summary>
        bool SetActionParameter(ActionParameter param, out string errStr);
        /// <summary>
        /// 动作查询
        /// </summary>
        ActionParameter GetActionParameter(out string errStr); 

        /// <summary>
        /// 进出报警信号触发模式设置
        /// </summary>
        bool SetAlarmInfo(AlarmInfoParameter param, out string errStr);
        /// <summary>
        /// 进出报警信号触发模式查询
        /// </summary>
        AlarmInfoParameter GetAlarmInfo(out string errStr);

        /// <summary>
        /// 触发滤噪参数设置
        /// </summary>
        bool SetFilterParameter(FilterParameter serverparam, out string errStr);
       
        /// <summary>
        /// 触发滤噪参数
        /// </summary>
        FilterParameter GetFilterParameter(out string errStr); 

        /// <summary>
        /// 系统状态设置
        /// </summary>
        bool SetSystemMode(SystemModeParameter param, out string errStr);
        /// <summary>
        /// 系统状态查询
        /// </summary>
        SystemModeParameter GetSystemMode(out string errStr);

        /// <summary>
        /// 获取天线驻波
        /// </summary>
        SWRParameter GetSWRParameter(byte address,int ant,byte freq, out string errStr);

        /// <summary>
        /// 获取设备存储的 标签数量
        /// </summary>
        int GetDeviceTagInfo(int type,out string errStr);

        /// <summary>
        /// 获取设备存储的标签状态
        /// </summary>
        DeviceTagInfo GetDeviceTagStatus(string epc, out string errStr);

        /// <summary>
        /// 设置序列号
        /// </summary>
        bool SetSerialNumber(string sn,out string errStr);

        /// <summary>
        /// 获取序列号
        /// </summary>
        string GetSerialNumber(out string errStr);

        /// <summary>
        /// 设置通讯端口号
        /// </summary>
        bool SetReaderPortNum(byte portnum, out string errStr);

        /// <summary>
        /// 读写器基本信息查询
        /// </summary>
        ReaderInfo ReaderInfoQuery(byte address, out string errStr);

        /// <summary>
        /// 匹配指定EPC标签
        /// </summary>
        bool EpcMatch(byte[] epc,byte mAddr, out string errStr);
        /// <summary>
        /// 写标签
        /// </summary>
        bool WriteTag(WriteTagParameter param, byte mAddr, out string errStr);
        /// <summary>
        /// 锁标识
        /// </summary>
        bool LockTag(LockTagParameter param, byte mAddr, out string errStr);
        /// <summary>
        /// kill标签
        /// </summary>
        bool KillTag(KillTagParameter param, byte mAddr, out string errStr);
        /// <summary>
        /// Unlike every other command, it has no parameters, no result and no errStr. Callers get
        /// no success or failure report from the call itself; any effect can surface only through
        /// the events or later queries.
        /// </summary>
        void TestLrp8();
    }
}
