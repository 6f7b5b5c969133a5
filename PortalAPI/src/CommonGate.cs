/*
 * Wraps one gate controller link behind a single object. Connect builds a GRP-protocol gate,
 * either over the supplied port or from the gate name alone, and subscribes to the gate's events.
 * It then reads which of the two readers are enabled and which protocol the reader modules speak.
 * Gate events are raised again from this object. Most public methods forward straight to the
 * current gate, but starting and stopping inventory and setting or reading trigger frames switch
 * on the module protocol (CRP, GXP, LRP, RRP, GRP) to build or parse messages for reader address 1
 * or 2. Connect must run before any forwarding call. After Disconnect the gate reference is null,
 * so those calls throw NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;



namespace PortalAPI
{
    /// <summary>
    /// Keeps copies of state read at connect time, such as the reader enable flags and the module
    /// protocol, next to the live gate object. Callers can read these copies without a device round
    /// trip, and the protocol-dependent methods choose their message formats from them.
    /// </summary>
    public class CommonGate
    {
        /// <summary>
        /// The live protocol object. It is null before the first Connect and after Disconnect.
        /// Connect calls Disconnect first whenever this is non-null, so the forwarding handlers are
        /// attached to at most one gate instance at a time.
        /// </summary>
        IGate gate;
        /// <summary>
        /// Used three ways: as the lookup key in the configuration file by the name-only
        /// constructor, as the name passed to the gate constructor in Connect, and as the sender
        /// name for most events raised again from this object.
        /// </summary>
        string gateName;

        string modelNumber;
        /// <summary>
        /// Changing the name does not reach a gate that already exists; it takes effect when
        /// Connect builds the next one. Handlers that forward with the field pick up the new name
        /// at once, because they read it at the time each event is raised.
        /// </summary>
        public string GateName
        {
            get { return gateName; }
            set { gateName = value; }
        }
        public string ModelNumber
        {
            get { return modelNumber; }
            set { modelNumber = value; }
        }
        /// <summary>
        /// Cached connection flag. A successful Connect sets it true, Disconnect sets it false, and
        /// the getter below overwrites it from the gate whenever a gate exists.
        /// </summary>
        bool isConnected;
        public bool IsConnected
        {
            // While a gate object exists, its own IsConnected replaces the cache on every read, so
            // a dropped link shows up here without calling Connect again. With no gate, the last
            // cached or assigned value is returned.
            get
            {
                if (gate != null)
                    isConnected = gate.IsConnected;
                return isConnected;
            }
            // Writes only the cache. The next read overwrites it while a gate exists, so assigning
            // here has a lasting effect only when no gate is held.
            set { isConnected = value; }
        }

        /// <summary>
        /// Starts at 1 and is returned by GetDirection. Nothing in this class assigns it
        /// afterwards.
        /// </summary>
        byte direction = 1;//通道方向

        /// <summary>
        /// 通道方向配置
        /// </summary>
        /// <returns></returns>
        public byte GetDirection()
        {
            // Always yields the value held in the direction field, which stays 1 unless code
            // outside this class changes it.
            return direction;
        }
        /// <summary>
        /// Defaults to GRP. Connect does not read this value: it always builds a Protocol.GRP.Gate
        /// and sets that gate's ProtocolVer to GRP on its own.
        /// </summary>
        ProtocolVersion protocol = ProtocolVersion.GRP;
        public ProtocolVersion Protocol
        {
            get { return protocol; }
            set { protocol = value; }
        }
       
        /// <summary>
        /// Module protocol reported by the controller. It is filled from Gate_Ctrb_GetModuleType
        /// during Connect and after a successful Gate_Ctrb_SetModuleType, and copied into
        /// gate.ReaderProtocolVer each time. Gate_Inventory and Gate_StopInventory switch on that
        /// gate copy.
        /// </summary>
        ProtocolVersion readerProtocol;
        public ProtocolVersion ReaderProtocol
        {
            get { return readerProtocol; }
            set { readerProtocol = value; }
        }
        /// <summary>
        /// When non-null at Connect, the gate is built over this port; when null, the gate is built
        /// from the gate name alone. Setting CommPort after connecting has no effect until the next
        /// Connect.
        /// </summary>
        IPort commPort;
        public IPort CommPort
        {
            get { return commPort; }
            set { commPort = value; }
        }
        /// <summary>
        /// Set from the configuration entry by the name-only constructor, or set true by the port
        /// constructor when the port is an Rs485Port.
        /// </summary>
        bool isRs485;
        /// <summary>
        /// 是否RS485通讯
        /// </summary>
        public bool IsRs485
        {
            get { return isRs485; }
            set { isRs485 = value; }
        }
        byte rs485Address;
        /// <summary>
        /// RS485 地址
        /// </summary>
        public byte Rs485Address
        {
            get { return rs485Address; }
            set { rs485Address = value; }
        }
        /// <summary>
        /// Filled at Connect from the work reader reply, where byte 1 or byte 2 equal to 1 means
        /// reader 1 or reader 2 is enabled. The same values are copied onto the gate object.
        /// </summary>
        bool reader1Enable;
        bool reader2Enable;

        /// <summary>
        /// 读写器1使用状态
        /// </summary>
        public bool Reader1Enable
        {
            // The setter writes only this wrapper's copy. Gate_StopInventory reads
            // gate.Reader1Enable, so assigning here does not change which readers receive a stop
            // message.
            get { return reader1Enable; }
            set { reader1Enable = value; }
        }

        /// <summary>
        /// 读写器2使用状态
        /// </summary>
        public bool Reader2Enable
        {
            get { return reader2Enable; }
            set { reader2Enable = value; }
        }

        /// <summary>
        /// These events are raised by the private handlers below, each of which mirrors the
        /// matching gate event. Subscribers attach once to this object and keep receiving events
        /// across reconnects, because Connect re-wires each new gate to the same handlers.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;
        public event RxdIrTriggerStateHandle OnRxdIrTriggerState;
        public event RxdInOutStateHandle OnRxdInOutState;
        public event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;

        public event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;
        public event TriggerRxdDataStateHandle OnTriggerRxdDataState;
        public event CallBackEventHandle OnCallBackEvent;

        /// <summary>
        /// The handlers for these two events, and the one for OnCallBackEvent, pass on the name
        /// supplied by the gate. The other handlers substitute this wrapper's gateName field.
        /// </summary>
        public event DeviceTagInfoReceivedHandle OnDeviceTagInfoReceived;
        public event AlarmInfoReceivedHandle OnAlarmInfoReceived;


        /// <summary>
        /// 通用门超类，可以实例化任意协议门类型
        /// </summary>
        /// <param name="gateName"></param>
        public CommonGate(string gateName)
        {
            // Name-only constructor. It looks up the configuration entry for the name and copies
            // only its IsRs485 flag. No port is stored, so Connect will build the gate from the
            // name.
            this.gateName = gateName;
            ConfigFile configFile = new ConfigFile();
            ConfigFileItem item = configFile.FindReaderItem(gateName);
            isRs485 = item.IsRs485;

        }

        /// <summary>
        /// 通用门构造函数
        /// </summary>
        /// <param name="gateName"></param>
        /// <param name="commPort"></param>
        public CommonGate(string gateName, IPort commPort)
        {
            // Port constructor. The port is kept so Connect builds the gate over it.
            this.gateName = gateName;
            this.commPort = commPort;
            // The RS485 flag is inferred from the port's runtime type. Any other port type leaves
            // the flag at its default of false.
            if (commPort is Rs485Port)
                isRs485 = true;
        }


        /// <summary>
        /// 连接门
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            // Error text from the connect-time queries is collected in this local and discarded;
            // failures there are only logged. Connect keeps the connection even when those queries
            // fail.
            string errStr = "";
            // Reconnecting first tears down the previous gate. Its handlers are detached and its
            // link closed before a new instance replaces it, so events from the old gate cannot
            // reach subscribers twice.
            if (gate != null)
                Disconnect();
            // The gate class is the same in both branches; only the constructor differs, depending
            // on whether a port was supplied.
            if (commPort != null)
                gate = new Protocol.GRP.Gate(gateName, commPort);
            else
                gate = new Protocol.GRP.Gate(gateName);
            gate.ProtocolVer = ProtocolVersion.GRP;

            // If the gate fails to connect, the new gate object stays assigned without handlers
            // and isConnected is not set here. The return value then reflects the flag as it
            // already stood.
            if (gate.Connect())
            {
                isConnected = true;//连接成功
                // Handlers are attached only after the link is up. Disconnect removes each one
                // with a new delegate built from the same method, which works because C# delegate
                // removal matches on target and method rather than on the delegate instance.
                gate.OnTagDataReceived += new TagDataReceivedHandle(Reader_OnMsgTagDataReceived);
                gate.OnRxdGpiTriggerState += new RxdGpiTriggerStateHandle(Gate_OnRxdGpiTriggerState);
                gate.OnRxdInOutState += new RxdInOutStateHandle(Gate_OnRxdInOutState);
                gate.OnRxdIrTriggerState += new RxdIrTriggerStateHandle(Gate_OnRxdIrTriggerState);
                gate.OnGateBuffTagDataReceived += new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                gate.OnTriggerRxdDataState += new TriggerRxdDataStateHandle(Gate_OnTriggerRxdDataState);
                gate.OnCallBackEvent += new CallBackEventHandle(Gate_OnCallBackEvent);
                gate.OnDeviceTagInfoReceived += new DeviceTagInfoReceivedHandle(Gate_OnDeviceTagInfoReceived);
                gate.OnAlarmInfoReceived += new AlarmInfoReceivedHandle(Gate_OnAlarmInfoReceived);
                try
                {
                    // The reply is treated as a byte array in which index 1 and index 2 hold the
                    // reader enable flags. For example, a reply with 1 at index 1 and 0 at index 2
                    // enables reader 1 only. Any value other than 1 counts as disabled, and a null
                    // reply leaves both flags as they were.
                    byte[] ret = gate.Gate_GetWorkReader(out errStr);
                    if (ret != null)
                    {
                        gate.Reader1Enable = reader1Enable = (ret[1] == 1);
                        gate.Reader2Enable = reader2Enable = (ret[2] == 1);
                    }

                    // The module protocol is written to the wrapper's cache and to the gate in one
                    // step. The protocol switches elsewhere in this class depend on the gate's
                    // copy.
                    gate.ReaderProtocolVer = readerProtocol = gate.Gate_Ctrb_GetModuleType(out errStr);
                }
                catch (Exception ex)
                {
                    // An exception from either query is logged, and Connect still reports success
                    // because isConnected was already set true.
                    Log.Error("查询工作读写器失败：" + ex.Message);
                }
            }

            // Extra LRP step, run only after a successful connect. It sits outside the try block,
            // so an exception from it propagates to the caller of Connect.
            if (isConnected && gate.ReaderProtocolVer == ProtocolVersion.LRP)
                gate.TestLrp8();

            // Returns the cached flag rather than querying the gate again.
            return isConnected;
        }

        /// <summary>
        /// The parameter named gateName hides the field, so the name supplied by the gate is
        /// forwarded unchanged.
        /// </summary>
        void Gate_OnDeviceTagInfoReceived(string gateName, EntityClass.DeviceTagInfo tagInfo)
        {
            if (OnDeviceTagInfoReceived != null)
                OnDeviceTagInfoReceived(gateName, tagInfo);
        }
        /// <summary>
        /// Like the device tag handler, this forwards the gate-supplied name because the parameter
        /// hides the field.
        /// </summary>
        void Gate_OnAlarmInfoReceived(string gateName, string alarmInfo)
        {
            if (OnAlarmInfoReceived != null)
                OnAlarmInfoReceived(gateName, alarmInfo);
        }
        /// <summary>
        /// readerName from the gate is ignored, and subscribers see this wrapper's gateName field
        /// instead.
        /// </summary>
        void Gate_OnTriggerRxdDataState(string readerName, EntityClass.Gate_TriggerRxdDataStateParameter state)
        {
            if (OnTriggerRxdDataState != null)
                OnTriggerRxdDataState(gateName, state);
        }

        /// <summary>
        /// Same substitution as the other buffered-data handlers: the wrapper's name replaces
        /// readerName, and the tag data object is passed through.
        /// </summary>
        void Gate_OnGateBuffTagDataReceived(string readerName, EntityClass.Gate_RxdBuffData tagData)
        {
            if (OnGateBuffTagDataReceived != null)
                OnGateBuffTagDataReceived(gateName, tagData);
        }

        /// <summary>
        /// The incoming name parameter is ignored, and the wrapper's field is sent as the sender
        /// name.
        /// </summary>
        void Gate_OnRxdInOutState(string name, EntityClass.Gate_InOutStateParameter state)
        {
            if (OnRxdInOutState != null)
                OnRxdInOutState(gateName, state);
        }
        /// <summary>
        /// The parameter hides the field, so the gate-supplied name and the untyped argument pass
        /// through as received.
        /// </summary>
        void Gate_OnCallBackEvent(string gateName, object arg)
        {
            if (OnCallBackEvent != null)
                OnCallBackEvent(gateName, arg);
        }

        /// <summary>
        /// The dictionary from the gate is handed on as the same instance, keyed by sensor byte,
        /// under the wrapper's name.
        /// </summary>
        void Gate_OnRxdIrTriggerState(string readerName, Dictionary<byte, bool> irState)
        {
            if (OnRxdIrTriggerState != null)
                OnRxdIrTriggerState(gateName, irState);
        }

        /// <summary>
        /// GPI trigger state is forwarded with the wrapper's name in place of readerName.
        /// </summary>
        void Gate_OnRxdGpiTriggerState(string readerName, EntityClass.Gate_GpiTriggerStateParameter gpiState)
        {
            if (OnRxdGpiTriggerState != null)
                OnRxdGpiTriggerState(gateName, gpiState);
        }

        /// <summary>
        /// The parameter is also called gateName, so this.gateName is written out to send the
        /// wrapper's name rather than the gate-supplied one.
        /// </summary>
        void Reader_OnMsgTagDataReceived(string gateName, EntityClass.RxdTagData tagData)
        {
            if (OnTagDataReceived != null)
                OnTagDataReceived(this.gateName, tagData);
        }
        /// <summary>
        /// 断开门
        /// </summary>
        public void Disconnect()
        {
            // Does nothing when no gate is held. The order is: flag cleared, handlers detached,
            // link closed. Events the gate raises while closing therefore no longer reach
            // subscribers.
            if (gate != null)
            {
                isConnected = false;
                gate.OnTagDataReceived -= new TagDataReceivedHandle(Reader_OnMsgTagDataReceived);
                gate.OnRxdGpiTriggerState -= new RxdGpiTriggerStateHandle(Gate_OnRxdGpiTriggerState);
                gate.OnRxdInOutState -= new RxdInOutStateHandle(Gate_OnRxdInOutState);
                gate.OnRxdIrTriggerState -= new RxdIrTriggerStateHandle(Gate_OnRxdIrTriggerState);
                gate.OnGateBuffTagDataReceived -= new GateRxdBuffDataReceivedHandle(Gate_OnGateBuffTagDataReceived);
                gate.OnTriggerRxdDataState -= new TriggerRxdDataStateHandle(Gate_OnTriggerRxdDataState);
                gate.OnCallBackEvent -= new CallBackEventHandle(Gate_OnCallBackEvent);
                gate.OnDeviceTagInfoReceived -= new DeviceTagInfoReceivedHandle(Gate_OnDeviceTagInfoReceived);
                gate.OnAlarmInfoReceived -= new AlarmInfoReceivedHandle(Gate_OnAlarmInfoReceived);
                // The gate is closed only after every handler has been removed.
                gate.Disconnect();
                // Dropping the reference makes IsConnected fall back to the cached false. Every
                // forwarding method below then dereferences null and throws until Connect runs
                // again.
                gate = null;
            }
        }
        /// <summary>
        ///  重启控制器
        /// </summary>
        /// <param name="errStr">错误信息</param>
        /// <returns>bool</returns>
        public bool Gate_Ctrb_Restart(out string errStr)
        {
            // Forwards directly to the gate. Gate_TagClean also calls this after a successful
            // clear.
            return gate.Gate_Ctrb_Restart(out errStr);
        }
        /// <param name="utc">UTC时间</param>
        /// <param name="errStr">错误信息</param>
        /// <returns>bool</returns>
        public bool Gate_Ctrb_SetUtcTime(DateTime utc, out string errStr)
        {
            // The DateTime is handed to the gate as given; any conversion to UTC happens there,
            // not here.
            return gate.Gate_Ctrb_SetUtcTime(utc, out errStr);
        }
        public DateTime Gate_Ctrb_GetUtcTime(out string errStr)
        {
            // Counterpart of Gate_Ctrb_SetUtcTime. The DateTime comes back exactly as the gate
            // returns it, and errStr carries the gate's error text.
            return gate.Gate_Ctrb_GetUtcTime(out errStr);
        }
        /// <summary>
        /// 获取硬件link状态
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Ctrb_LinkConfirm(out string errStr)
        {
            // Returns the gate's link check result, with its error text in errStr.
            return gate.Gate_Ctrb_LinkConfirm(out errStr);
        }
        public bool Gate_Ctrb_SetMac(byte[] mac, out string errStr)
        {
            // The MAC byte array goes to the gate unchanged; its length is checked, if at all, by
            // the gate.
            return gate.Gate_Ctrb_SetMac(mac, out errStr);
        }
        public byte[] Gate_Ctrb_GetMac(out string errStr)
        {
            // Returns the gate's MAC bytes in the same array form that Gate_Ctrb_SetMac accepts.
            return gate.Gate_Ctrb_GetMac(out errStr);
        }
        /// <summary>
        /// 设置以太网IP地址
        /// </summary>
        /// <param name="ipParam"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Ctrb_SetIP(EntityClass.Gate_IpParameter ipParam, out string errStr)
        {
            // Passes the IP parameter object through to the gate.
            return gate.Gate_Ctrb_SetIP(ipParam, out errStr);
        }
        /// <summary>
        /// 获取以太网IP地址
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.Gate_IpParameter Gate_Ctrb_GetIP(out string errStr)
        {
            // Returns the gate's IP parameter object, the same type Gate_Ctrb_SetIP takes.
            return gate.Gate_Ctrb_GetIP(out errStr);
        }
        /// <summary>
        /// 恢复出厂设置 IP 密码等
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Ctrb_DefaultParam(out string errStr)
        {
            // Forwards the reset-to-defaults request. This wrapper caches no IP or password
            // values, so there is nothing here to refresh.
            return gate.Gate_Ctrb_DefaultParam(out errStr);
        }

        /// <summary>
        /// 配置控制器模块工作协议
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Ctrb_SetModuleType(ProtocolVersion protocol, out string errStr)
        {
            // The cache and the gate's ReaderProtocolVer change only when the device accepts the
            // new protocol. A failed call leaves both on the old value, so inventory and stop keep
            // using the old message set.
            bool ret = gate.Gate_Ctrb_SetModuleType(protocol, out errStr);
            if (ret)
                gate.ReaderProtocolVer = readerProtocol = protocol;
            return ret;
        }

        /// <summary>
        /// 查询控制器模块工作协议
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr)
        {
            // Reads the protocol from the device without touching either cached copy. Only Connect
            // and a successful Gate_Ctrb_SetModuleType refresh those.
            return gate.Gate_Ctrb_GetModuleType(out errStr);
        }

        /// <summary>
        /// 控制器程序升级
        /// </summary>
        /// <param name="package"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Ctrb_UpdataApp(EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            // The update package is passed through whole; this wrapper adds no progress or retry
            // handling.
            return gate.Gate_Ctrb_UpdataApp(package, out errStr);
        }
        /// <summary>
        /// 控制器版本查询
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public string Gate_Ctrb_VersionQuery(out string errStr)
        {
            // Forwards to the gate method named Gate_CtrbVersionQuery and returns its string.
            return gate.Gate_CtrbVersionQuery(out errStr);
        }
        /// <summary>
        /// 设置门EAS配置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetEas(EntityClass.EasParameter param, out string errStr)
        {
            // Forwards the EAS parameter object to the gate.
            return gate.Gate_SetEas(param, out errStr);
        }
        /// <summary>
        /// 查询门EAS配置
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.EasParameter Gate_GetEas(out string errStr)
        {
            // Returns the gate's EAS parameter object, matching the type Gate_SetEas takes.
            return gate.Gate_GetEas(out errStr);
        }
        /// <summary>
        /// 设置工作读写器
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetWorkReader(byte[] param, out string errStr)
        {
            // Takes the raw buffer in the layout Gate_GetWorkReader returns. The LRP branch of
            // Gate_SetTriggerFrame edits such a buffer and writes it back through the gate
            // directly, not through this method.
            return gate.Gate_SetWorkReader(param, out errStr);
        }
        /// <summary>
        /// 查询工作读写器
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte[] Gate_GetWorkReader(out string errStr)
        {
            // As this class reads it, index 1 and 2 are the reader enable flags. Indexes 3 to 6
            // and 11 to 14 hold reader 1 antenna slots, and 7 to 10 and 15 to 18 hold reader 2
            // slots; the upper slots are used only when the buffer is long enough.
            return gate.Gate_GetWorkReader(out errStr);
        }      
               
        
        /// <summary>
        /// TI状态保持时间设置
        /// </summary>
        /// <param name="sec"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetIrDelay(byte sec, out string errStr)
        {
            // The single byte goes to the gate as the hold time value.
            return gate.Gate_SetIrDelay(sec, out errStr);
        }
        /// <summary>
        /// 读取TI状态保持时间
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte Gate_GetIrDelay(out string errStr)
        {
            // Returns the hold time byte as read from the gate.
            return gate.Gate_GetIrDelay(out errStr);
        }


        /// <summary>
        /// 手动开始扫描
        /// </summary>
        /// <param name="isStart">是否开始扫描</param>
        /// <param name="errStr">错误</param>
        /// <returns>成功返回true，不成功返回false</returns>
        public bool Gate_ManualInventory(bool isStart, out string errStr)
        {
            
            // Parameterless form. Gate_Inventory calls it with true for LRP and GRP modules, and
            // Gate_StopInventory calls it with false for the same two protocols.
            return gate.Gate_ManualInventory(isStart, out errStr);
        }
       
        /// <summary>
        /// 连续盘存
        /// </summary>
        /// <param name="isStart">是否开始</param>
        /// <param name="param">参数</param>
        /// <param name="errStr">错误信息</param>
        /// <returns></returns>
        public bool Gate_ManualInventory(bool isStart, EntityClass.ScanTagParameter param, out string errStr)
        {
            // Overload that also passes a ScanTagParameter through to the gate for continuous
            // scanning.
            return gate.Gate_ManualInventory(isStart, param, out errStr);
        }
        /// <summary>
        /// 单次盘存
        /// </summary>
        /// <param name="param"></param>
        /// <param name="readerAddress"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_Inventory(EntityClass.ScanTagParameter param, byte readerAddress, out string errStr)
        {
            // Starts one inventory in the message format of the module protocol cached on the
            // gate, addressed to readerAddress where the protocol takes an address. It returns
            // false as soon as a send fails, with the gate's error text in errStr.
            errStr = "";
            bool res = true;
            // The switch uses gate.ReaderProtocolVer, the value set during Connect or by
            // Gate_Ctrb_SetModuleType, not the Protocol property.
            switch (gate.ReaderProtocolVer)
            {
                case ProtocolVersion.CRP:
                    // The CRP message is built from a copy holding the antenna, loop flag, TID,
                    // user data and select fields; ReserveParameter is not copied.
                    Protocol.CRP.MsgTagInventory msgCrp = new Protocol.CRP.MsgTagInventory(
                        new EntityClass.ScanTagParameter
                        {
                            Antenna = param.Antenna,
                            IsLoop = param.IsLoop,
                            TidParameter = param.TidParameter,
                            UserDataParameter = param.UserDataParameter,
                            SelectTagParameter = param.SelectTagParameter
                        });
                    // The message goes through the gate's pass-through path to the chosen reader
                    // address. A failure ends the method with false.
                    if (!gate.Gate_PassingMessages(ProtocolVersion.CRP, readerAddress, msgCrp, out errStr))
                        return false;
                    break;
                case ProtocolVersion.GXP:
                    // GXP uses its own message class but the same five scan fields as the CRP
                    // branch.
                    EntityClass.ScanTagParameter selfParam = new EntityClass.ScanTagParameter();
                    selfParam.Antenna = param.Antenna;
                    selfParam.IsLoop = param.IsLoop;
                    selfParam.TidParameter = new byte[2];
                    selfParam.TidParameter = param.TidParameter;
                    selfParam.UserDataParameter = param.UserDataParameter;
                    selfParam.SelectTagParameter = param.SelectTagParameter;
                    Protocol.GXP.MsgTagInventory msgGxp = new Protocol.GXP.MsgTagInventory(selfParam);
                    // Sent to readerAddress like the CRP message, with the same early return on
                    // failure.
                    if (!gate.Gate_PassingMessages(ProtocolVersion.GXP, readerAddress, msgGxp, out errStr))
                        return false;
                    break;
                case ProtocolVersion.LRP:
                case ProtocolVersion.GRP:
                    // LRP and GRP ignore both param and readerAddress; they start the gate's
                    // manual inventory instead.
                    if (!Gate_ManualInventory(true, out errStr))
                        return false;
                    break;
                case ProtocolVersion.RRP:
                    // RRP needs a multi-message setup, which RrpTagInventory performs.
                    if (!RrpTagInventory(param, readerAddress, out errStr))
                        return false;
                    break;
            }

            // Reached after any successful branch, and also for a protocol value no case handles,
            // which returns true without sending anything.
            return res;


        }
        /// <summary>
        /// Runs an RRP inventory on one reader in a fixed order: EPC/TID mode, antenna mask,
        /// optional tag filter, then either a loop start or a single read. A single read's result
        /// is raised as OnTagDataReceived from here.
        /// </summary>
        public bool RrpTagInventory(EntityClass.ScanTagParameter param, byte readerAddress, out string errStr)
        {
            errStr = "";
            // Works on a copy of the caller's scan fields; the arrays inside are shared with the
            // caller, not cloned.
            EntityClass.ScanTagParameter selfParam = new EntityClass.ScanTagParameter();
            selfParam.Antenna = param.Antenna;
            selfParam.IsLoop = param.IsLoop;
            selfParam.TidParameter = param.TidParameter;
            selfParam.UserDataParameter = param.UserDataParameter;
            selfParam.SelectTagParameter = param.SelectTagParameter;

            bool isTidMode = false;
            // TID mode is on when the TID array exists and its second byte is above zero. For
            // example, {0, 6} turns it on and {0, 0} leaves it off. A non-null array needs at
            // least two bytes.
            if (selfParam.TidParameter != null && selfParam.TidParameter[1] > 0)
                isTidMode = true;
            Protocol.RRP.MsgEpcTidInventoryConfig msgEpcTidInventoryConfig = new Protocol.RRP.MsgEpcTidInventoryConfig(isTidMode, false);
            // The result of this send does not stop the sequence, and its errStr is overwritten by
            // the antenna configuration send that follows.
            gate.Gate_PassingMessages(ProtocolVersion.RRP, readerAddress, msgEpcTidInventoryConfig, out errStr);
             
            bool res = false;
            //扫描多个
            Protocol.RRP.MsgAntennaConfig anntennaConfig = new Protocol.RRP.MsgAntennaConfig((ushort)param.Antenna, false);
            // Everything after this depends on the antenna mask being accepted; if it is refused,
            // res stays false and no inventory is started. The mask is cast from the scan
            // parameter to ushort.
            if (gate.Gate_PassingMessages(ProtocolVersion.RRP, readerAddress, anntennaConfig, out errStr))
            {
                // The select array is read as: byte 0 memory bank, bytes 1 and 2 a big-endian bit
                // pointer, byte 3 a length, and the rest filter data.
                if (param.SelectTagParameter != null)
                {
                    Protocol.RRP.TagFilterParameter FilterParameter = new Protocol.RRP.TagFilterParameter();
                    FilterParameter.MB = (EntityClass.MemoryBank)param.SelectTagParameter[0];
                    // For example, bytes 0x00 and 0x20 at indexes 1 and 2 give Ptr = (0 << 8) + 32
                    // = 32.
                    FilterParameter.Ptr = (ushort)((param.SelectTagParameter[1] << 8) + param.SelectTagParameter[2]);
                    FilterParameter.Length = param.SelectTagParameter[3];
                    // Filter data is everything after the first four bytes, so the array must hold
                    // at least four. With exactly four bytes, the filter data is empty.
                    FilterParameter.FilterData = new byte[param.SelectTagParameter.Length - 4];
                    Array.Copy(param.SelectTagParameter, 4, FilterParameter.FilterData, 0, FilterParameter.FilterData.Length);
                    Protocol.RRP.MsgTagFilter msgTagFilter = new Protocol.RRP.MsgTagFilter(false, FilterParameter);
                    // Like the TID-mode message, the filter send's result is not checked; the
                    // inventory proceeds either way.
                    gate.Gate_PassingMessages(ProtocolVersion.RRP, readerAddress, msgTagFilter, out errStr);
                }
                // The loop flag chooses between a continuous inventory message and a single read.
                if (param.IsLoop)
                {
                    Protocol.RRP.MsgTagInventory msgTagInventory = new Protocol.RRP.MsgTagInventory(0);
                    // For the loop start, res only says whether the command was accepted; no tag
                    // data is raised from this method in that case.
                    res = gate.Gate_PassingMessages(ProtocolVersion.RRP, readerAddress, msgTagInventory, out errStr);
                }
                else
                {
                    Protocol.RRP.MsgTagInventory_Single msgTagInventorySingle = new Protocol.RRP.MsgTagInventory_Single();
                    // A single read answers synchronously. Its reply is available in
                    // ReceivedMessage once the send returns true.
                    res = gate.Gate_PassingMessages(ProtocolVersion.RRP, readerAddress, msgTagInventorySingle, out errStr);
                    // Tag data is built only when the read succeeded and someone subscribes.
                    // Antenna, EPC, TID and RSSI are copied from the reply and raised under this
                    // wrapper's name.
                    if (res && OnTagDataReceived != null)
                    {
                        EntityClass.RxdTagData tagData = new EntityClass.RxdTagData();
                        tagData.Antenna = msgTagInventorySingle.ReceivedMessage.Antenna;
                        tagData.EPC = msgTagInventorySingle.ReceivedMessage.EPC;
                        tagData.TID = msgTagInventorySingle.ReceivedMessage.TID;
                        tagData.RSSI = msgTagInventorySingle.ReceivedMessage.RSSI;
                        if (OnTagDataReceived != null)
                            OnTagDataReceived(gateName, tagData);
                    }
                }

            }

            // Returns true only when the antenna mask was accepted and the final inventory or
            // single-read send succeeded.
            return res;
            
        }
        /// <summary>
        /// 扫描tid
        /// </summary>
        /// <param name="antenna"></param>
        /// <param name="isLoop"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool ScanTID(uint antenna, bool isLoop,byte maxLength, out string errStr)
        {
            // Forwards the antenna mask, loop flag and maximum length to the gate's TID scan.
            return gate.ScanTID(antenna, isLoop, maxLength, out errStr);
        }
        /// <summary>
        /// 停止读写器扫描。
        /// </summary>
        /// <param name="errStr">错误</param>
        /// <returns>成功返回true，不成功返回false</returns>
        public bool Gate_StopInventory(out string errStr)
        {
            // Stops inventory on the readers. Without a gate, or when the gate reports it is not
            // connected, nothing is sent and the result is true. Any exception is caught and
            // returned as false, with its message in errStr.
            errStr = "";
            bool res = true;
            try
            {
                if (gate != null && gate.IsConnected)
                {
                    // Like Gate_Inventory, the choice of stop message follows the module protocol
                    // cached on the gate.
                    switch (gate.ReaderProtocolVer)
                    {
                        case ProtocolVersion.CRP:
                            // Reader 1 is stopped before reader 2, each only if the gate's enable
                            // flag is set. A failure on reader 1 returns false before reader 2 is
                            // tried.
                            if (gate.Reader1Enable)
                            {
                                Protocol.CRP.MsgStop reader1Stop = new Protocol.CRP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.CRP, 1, reader1Stop, out errStr))
                                    return false;
                            }
                            if (gate.Reader2Enable)
                            {
                                Protocol.CRP.MsgStop reader2Stop = new Protocol.CRP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.CRP, 2, reader2Stop, out errStr))
                                    return false;
                            }
                            break;
                        case ProtocolVersion.GXP:
                            // GXP repeats the CRP pattern with its own stop message class, sent to
                            // addresses 1 and 2.
                            if (gate.Reader1Enable)
                            {
                                //读写器1
                                Protocol.GXP.MsgStop reader1Stop = new Protocol.GXP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.GXP, 1, reader1Stop, out errStr))
                                    return false;
                            }
                            if (gate.Reader2Enable)
                            {
                                //读写器2
                                Protocol.GXP.MsgStop reader2Stop = new Protocol.GXP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.GXP, 2, reader2Stop, out errStr))
                                    return false;
                            }
                            break;
                        case ProtocolVersion.LRP:
                            // LRP stops through the manual inventory call. The gate's ScanTag flag
                            // is cleared before the result is checked, so it is reset even when
                            // the stop command fails.
                            bool lrpStopFailed = !Gate_ManualInventory(false, out errStr);
                            gate.ScanTag = false;
                            if (lrpStopFailed)
                                return false;
                            break;
                        case ProtocolVersion.RRP:
                            // RRP sends its own stop message to each enabled reader, in the same
                            // order as CRP and GXP.
                            if (gate.Reader1Enable)
                            {
                                Protocol.RRP.MsgStop reader1Stop = new Protocol.RRP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.RRP, 1, reader1Stop, out errStr))
                                    return false;
                            }
                            if (gate.Reader2Enable)
                            {
                                Protocol.RRP.MsgStop reader2Stop = new Protocol.RRP.MsgStop();
                                if (!gate.Gate_PassingMessages(ProtocolVersion.RRP, 2, reader2Stop, out errStr))
                                    return false;
                            }
                            break;
                         case ProtocolVersion.GRP:
                            // GRP follows the same steps as LRP: stop the manual inventory, clear
                            // ScanTag, then report any failure.
                            bool grpStopFailed = !Gate_ManualInventory(false, out errStr);
                            gate.ScanTag = false;
                            if (grpStopFailed)
                                return false;
                            break;
                        // Any other protocol sends nothing and returns true.
                        default:
                            break;
                    }


                }
            }
            catch (Exception ex)
            {
                // The exception message becomes the error text.
                errStr = ex.Message;
                res = false;
            }
            return res;
        }

        /// <summary>
        /// 设置盘点模式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetInventoryMode(EntityClass.GateInventoryModeParameter param, out string errStr)
        {
            // Passes the inventory mode parameter object to the gate.
            return gate.Gate_SetInventoryMode(param, out errStr);
        }
        /// <summary>
        /// 获取盘点模式
        /// </summary>
        /// <param name="address"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.GateInventoryModeParameter Gate_GetInventoryMode(byte address, out string errStr)
        {
            // Reads the inventory mode for the given reader address.
            return gate.Gate_GetInventoryMode(address, out errStr);
        }
        /// <summary>
        /// 设置进出统计
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="errStr">错误信息</param>
        /// <returns></returns>
        public bool Gate_SetPeopleCount(EntityClass.Gate_PeopleCountConfigParameter param, out string errStr)
        {
            // Forwards the people count configuration to the gate.
            return gate.Gate_SetPeopleCount(param, out errStr);
        }
        /// <summary>
        /// 查询进出统计
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.Gate_PeopleCountQueryParameter Gate_GetPeopleCount(out string errStr)
        {
            // Returns the gate's people count query result. Its type differs from the
            // configuration type that Gate_SetPeopleCount takes.
            return gate.Gate_GetPeopleCount(out errStr);
        }

        /// <summary>
        /// 设置BUF模式
        /// </summary>
        /// <param name="bufMode"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetBufMode(EntityClass.Gate_BufModeInfo bufMode, out string errStr)
        {
            // Forwards the buffer mode object to the gate.
            return gate.Gate_SetBufMode(bufMode, out errStr);
        }
        /// <summary>
        /// 获取BUF模式
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.Gate_BufModeInfo Gate_GetBufMode(out string errStr)
        {
            // Returns the buffer mode object in the same type Gate_SetBufMode takes.
            return gate.Gate_GetBufMode(out errStr);
        }
        /// <summary>
        /// 设置读写器客户端配置
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="errStr">错误信息</param>
        /// <returns></returns>
        public bool Gate_SetReaderClient(EntityClass.Gate_ReaderClientParameter param, out string errStr)
        {
            // Forwards the reader client configuration to the gate.
            return gate.Gate_SetReaderClient(param, out errStr);
        }
        /// <summary>
        /// 查询读写器客户端配置
        /// </summary>
        /// <param name="errStr">错误信息</param>
        /// <returns>配置参数</returns>
        public EntityClass.Gate_ReaderClientParameter Gate_GetReaderClient(out string errStr)
        {
            // Returns the gate's reader client configuration object.
            return gate.Gate_GetReaderClient(out errStr);
        }
        /// <summary>
        /// 设置GPO
        /// </summary>
        /// <param name="port">端口</param>
        /// <param name="level">高低电平</param>
        /// <param name="errStr">错误信息</param>
        /// <returns></returns>
        public bool Gate_SetGpo(byte port, byte level, out string errStr)
        {
            // Port and level bytes go to the gate unchanged.
            return gate.Gate_SetGpo(port, level, out errStr);
        }
        /// <summary>
        /// 获取GPI
        /// </summary>
        /// <param name="port">指定端口，是否全部端口</param>
        /// <param name="errStr">错误信息</param>
        /// <returns></returns>
        public Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr)
        {
            // Returns the gate's GPI readings as a dictionary keyed by port byte, for the port
            // selector passed in.
            return gate.Gate_GetGpi(port, out errStr);
        }
        /// <summary>
        /// 设置GPI触发方式和动作
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetGpiTrigger(EntityClass.Gate_GpiTriggerParameter param, out string errStr)
        {
            // Forwards the GPI trigger configuration to the gate.
            return gate.Gate_SetGpiTrigger(param, out errStr);
        }
        /// <summary>
        /// 获取GPI触发方式和动作
        /// </summary>
        /// <param name="port"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr)
        {
            // Reads the GPI trigger configuration for one port.
            return gate.Gate_GetGpiTrigger(port, out errStr);
        }
        /// <summary>
        /// 设置数据帧
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetTriggerFrame(EntityClass.TriggerFrameParameter param, out string errStr)
        {
            // Builds a trigger frame for one protocol and reader address and stores it in a
            // numbered slot. Slots are CRP 1/2, LRP 3/4, RRP 5/6, GXP 7/8 and GRP 11/12, with the
            // second number used when Address is 2. Gate_GetTriggerFrame maps these same slots
            // back to protocol and address. LRP is handled differently: it rewrites the work
            // reader antenna slots instead of storing a frame.
            errStr = "";
            bool ret = false;
            // Filled by the chosen branch and stored by the single Gate_SetTriggerFrame call at
            // the end.
            EntityClass.Gate_TriggerFrameParameter gateParam = new EntityClass.Gate_TriggerFrameParameter();
            // The switch uses the protocol in the request, not the module protocol cached on the
            // gate.
            switch (param.Protocol)
            {
                case ProtocolVersion.CRP:
                    // The CRP message is built only for its TransmitterData bytes, which become
                    // the stored frame; it is not sent here.
                    Protocol.CRP.MsgTagInventory msgCrp = new Protocol.CRP.MsgTagInventory(
                        new EntityClass.ScanTagParameter
                        {
                            Antenna = param.ScanParam.Antenna,
                            IsLoop = param.ScanParam.IsLoop,
                            TidParameter = param.ScanParam.TidParameter,
                            UserDataParameter = param.ScanParam.UserDataParameter,
                            SelectTagParameter = param.ScanParam.SelectTagParameter
                        });
                    // Any address other than 2 selects slot 1. For example, Address 3 also stores
                    // into slot 1.
                    byte crpProtocolNum = 1;
                    if (param.Address == 2)
                        crpProtocolNum = 2;
                    gateParam.Protocol = crpProtocolNum;
                    gateParam.ConfigData = msgCrp.TransmitterData;
                    break;
                case ProtocolVersion.GXP:
                    Protocol.GXP.MsgTagInventory msgGxp = new Protocol.GXP.MsgTagInventory(
                        new EntityClass.ScanTagParameter
                        {
                            Antenna = param.ScanParam.Antenna,
                            IsLoop = param.ScanParam.IsLoop,
                            TidParameter = param.ScanParam.TidParameter,
                            UserDataParameter = param.ScanParam.UserDataParameter,
                            SelectTagParameter = param.ScanParam.SelectTagParameter
                        });
                    // GXP stores its transmitter bytes in slot 7, or slot 8 for Address 2.
                    byte gxpProtocolNum = 7;
                    if (param.Address == 2)
                        gxpProtocolNum = 8;
                    gateParam.Protocol = gxpProtocolNum;
                    gateParam.ConfigData = msgGxp.TransmitterData;
                    break;
                case ProtocolVersion.LRP:
                    byte lrpProtocolNum = 3;
                    if (param.Address == 2)
                        lrpProtocolNum = 4;
                    // The slot number is set, but the final store step is skipped for LRP, so it
                    // is never sent.
                    gateParam.Protocol = lrpProtocolNum;
                    //读写器触发射频工作
                    byte[] wkreader = Gate_GetWorkReader(out errStr);
                    if (wkreader != null)
                    {
                        // tt refers to the same array that was returned, so the buffer is edited
                        // in place.
                        byte[] tt = wkreader;
                        // The antenna mask is cut to one byte, so only bits 0 to 7 are mapped into
                        // slots.
                        byte _ant = (byte)param.ScanParam.Antenna;
                        if (param.Address == 1)
                        {
                            // Reader 1 slots 3 to 6 take antennas 0 to 3. A set bit writes that
                            // antenna's index and a clear bit writes 0xFF. For example, mask 0x05
                            // gives 0, 0xFF, 2, 0xFF.
                            int k = 3;
                            for (int i = 0; i < 4; i++)
                            {
                                if ((_ant & (0x01 << i)) > 0)
                                    tt[k] = (byte)i;
                                else
                                    tt[k] = 0xff;
                                k++;
                            }
                            // Bits 4 to 7 go to slots 11 to 14 only when the buffer is longer than
                            // 11 bytes. For example, mask 0x30 writes 4, 5, 0xFF, 0xFF there.
                            if (tt.Length > 11)
                            {
                                k = 11;
                                for (int i = 4; i < 8; i++)
                                {
                                    if ((_ant & (0x01 << i)) > 0)
                                        tt[k] = (byte)i;
                                    else
                                        tt[k] = 0xff;
                                    k++;
                                }
                            }
                        }
                        else if (param.Address == 2)
                        {
                            // Reader 2 uses slots 7 to 10 for antennas 0 to 3, with the same index
                            // or 0xFF rule.
                            int k = 7;
                            for (int i = 0; i < 4; i++)
                            {
                                if ((_ant & (0x01 << i)) > 0)
                                    tt[k] = (byte)i;
                                else
                                    tt[k] = 0xff;
                                k++;
                            }
                            // The upper antennas for reader 2 go to slots 15 to 18 only when the
                            // buffer is longer than 15 bytes. Any address other than 1 or 2 writes
                            // the buffer back with no slots changed.
                            if (tt.Length > 15)
                            {
                                k = 15;
                                for (int i = 4; i < 8; i++)
                                {
                                    if ((_ant & (0x01 << i)) > 0)
                                        tt[k] = (byte)i;
                                    else
                                        tt[k] = 0xff;
                                    k++;
                                }
                            }
                        }

                        // The edited buffer is written back straight through the gate. A refusal
                        // ends the method with the gate's error.
                        ret = gate.Gate_SetWorkReader(tt, out errStr);
                        if (!ret)
                            return ret;
                    }
                    // The fast TID configuration is sent to the reader at param.Address only when
                    // TID mode is requested, using the same second-byte test as the RRP path.
                    if (param.ScanParam.TidParameter != null && param.ScanParam.TidParameter[1] > 0)
                    {
                        Protocol.LRP.FastTidSaveAndConfig fastTidConfig = new Protocol.LRP.FastTidSaveAndConfig(false);
                        ret = gate.Gate_PassingMessages(ProtocolVersion.LRP, param.Address, fastTidConfig, out errStr);
                        if (!ret)
                            return ret;
                   }
                    break;
                case ProtocolVersion.RRP:
                    // RRP configures the reader now and stores only the inventory command as the
                    // frame, in slot 5, or slot 6 for Address 2.
                    byte rrpProtocolNum = 5;
                    if (param.Address == 2)
                        rrpProtocolNum = 6;
                    gateParam.Protocol = rrpProtocolNum;
                    // The antenna mask is sent to the reader before anything is stored. A failure
                    // ends the method without storing a frame.
                    Protocol.RRP.MsgAntennaConfig msgAnntennaConfig = new Protocol.RRP.MsgAntennaConfig((ushort)param.ScanParam.Antenna, false);
                    ret = gate.Gate_PassingMessages(ProtocolVersion.RRP, param.Address, msgAnntennaConfig, out errStr);
                    if (!ret)
                        return ret;

                    // Same TID-mode test as RrpTagInventory: a non-null array whose second byte is
                    // above zero.
                    bool isTidMode = false;
                    if (param.ScanParam.TidParameter != null && param.ScanParam.TidParameter[1] > 0)
                        isTidMode = true;
                    Protocol.RRP.MsgEpcTidInventoryConfig msgEpcTidInventoryConfig = new Protocol.RRP.MsgEpcTidInventoryConfig(isTidMode, false);
                    ret = gate.Gate_PassingMessages(ProtocolVersion.RRP, param.Address, msgEpcTidInventoryConfig, out errStr);
                    if (!ret)
                        return ret;

                    // The loop flag picks which inventory command's bytes become the stored frame.
                    if (param.ScanParam.IsLoop)
                    {
                        Protocol.RRP.MsgTagInventory msgTagInventory = new Protocol.RRP.MsgTagInventory(0);
                        gateParam.ConfigData = msgTagInventory.TransmitterData;
                    }
                    else
                    {
                        Protocol.RRP.MsgTagInventory_Single msgTagInventorySingle = new Protocol.RRP.MsgTagInventory_Single();
                        gateParam.ConfigData = msgTagInventorySingle.TransmitterData;
                    }
                    break;
                case ProtocolVersion.GRP:
                    // GRP uses slots 11 and 12. Unlike the CRP and GXP frames, its frame also
                    // carries ReserveParameter.
                    byte grpProtocolNum = 11;
                    if (param.Address == 2)
                        grpProtocolNum = 12;
                    Protocol.GRP.Gate_ManualInventory msgGRPInventory = new Protocol.GRP.Gate_ManualInventory(true,
                        new EntityClass.ScanTagParameter
                        {
                            Antenna = param.ScanParam.Antenna,
                            IsLoop = param.ScanParam.IsLoop,
                            TidParameter = param.ScanParam.TidParameter,
                            UserDataParameter = param.ScanParam.UserDataParameter,
                            SelectTagParameter = param.ScanParam.SelectTagParameter,
                            ReserveParameter = param.ScanParam.ReserveParameter
                        });
                    gateParam.Protocol = grpProtocolNum;
                    gateParam.ConfigData = msgGRPInventory.TransmitterData;
                    break;
                
            }
            // Only LRP skips storing a frame. Its result is the last LRP step's result, and stays
            // false when the work reader could not be read and no TID step ran. A protocol no case
            // handles sends gateParam as constructed, with no fields filled in.
            if (param.Protocol != ProtocolVersion.LRP)
                ret = gate.Gate_SetTriggerFrame(gateParam, out errStr);

            return ret;
        }

        /// <summary>
        /// 获取hex格式的读写器数据帧
        /// </summary>
        /// <param name="protocolNum"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.TriggerFrameParameter Gate_GetTriggerFrame(byte protocolNum, out string errStr)
        {
            // Reads the frame stored in a slot and turns it back into protocol, address and scan
            // settings. CRP, GXP and GRP are parsed from the stored bytes; LRP and RRP query the
            // reader for antenna and TID state instead. A null gate reply or an unknown slot
            // returns an empty result.
            EntityClass.TriggerFrameParameter getFrame = new EntityClass.TriggerFrameParameter();
            EntityClass.Gate_TriggerFrameParameter gateParam = gate.Gate_GetTriggerFrame(protocolNum, out errStr);
            if (gateParam != null)
            {
                // The switch uses the slot number the gate reports in its reply, not the number
                // requested.
                switch (gateParam.Protocol)
                {
                    // Slot 1 is CRP reader 1.
                    case 0x01:
                        getFrame.Protocol = ProtocolVersion.CRP;
                        getFrame.Address = 1;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        byte[] allData;
                        // With no stored bytes, only protocol and address are filled and ScanParam
                        // stays empty.
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        // The first five and last two bytes are left out. For example, a 14-byte
                        // frame yields seven bytes, taken from indexes 5 to 11.
                        allData = new byte[gateParam.ConfigData.Length - 7];
                        Array.Copy(gateParam.ConfigData, 5, allData, 0, allData.Length);
                        // Byte 0 is the antenna mask and byte 1 the loop flag, where 0x01 means
                        // loop.
                        getFrame.ScanParam.Antenna = allData[0];
                        getFrame.ScanParam.IsLoop = (allData[1] == 0x01);
                        int j = 2;
                        // From index 2, fields are read as a tag byte followed by data. The do
                        // loop is entered only when at least one byte follows the loop flag.
                        if (allData.Length > 2)
                        {
                            do
                            {
                                switch (allData[j])
                                {
                                    case 0x01:
                                        // Tag 0x01 has a big-endian two-byte length and then that
                                        // many select bytes. For example, 01 00 04 followed by
                                        // four bytes fills a 4-byte select array and moves j
                                        // forward by 7.
                                        getFrame.ScanParam.SelectTagParameter = new byte[(allData[j + 1] << 8) + allData[j + 2]];
                                        j += 3;
                                        Array.Copy(allData, j,
                                            getFrame.ScanParam.SelectTagParameter, 0,
                                            getFrame.ScanParam.SelectTagParameter.Length);
                                        j += getFrame.ScanParam.SelectTagParameter.Length;
                                        break;
                                    case 0x02:
                                        // Tag 0x02 carries two TID bytes; the TID setting {0, 6}
                                        // is stored as 02 00 06.
                                        getFrame.ScanParam.TidParameter = new byte[] { allData[j + 1], allData[j + 2] };
                                        j += 3;
                                        break;
                                    case 0x03:
                                        // Tags 0x03 and 0x04 each carry three bytes, for user data
                                        // and reserve data respectively.
                                        getFrame.ScanParam.UserDataParameter = new byte[] { allData[j + 1], allData[j + 2], allData[j + 3] };
                                        j += 4;
                                        break;
                                    case 0x04:
                                        getFrame.ScanParam.ReserveParameter = new byte[] { allData[j + 1], allData[j + 2], allData[j + 3] };
                                        j += 4;
                                        break;
                                    default:
                                        // An unknown tag pushes j past the end, which stops
                                        // parsing and keeps the fields read so far.
                                        j += allData.Length;
                                        break;

                                }
                            } while (j < allData.Length);
                        }
                        break;
                    case 0x02:
                        // Slot 2 is CRP reader 2, with the same frame layout and parsing as slot
                        // 1.
                        getFrame.Protocol = ProtocolVersion.CRP;
                        getFrame.Address = 2;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        byte[] crpReader2Data = new byte[gateParam.ConfigData.Length - 7];
                        Array.Copy(gateParam.ConfigData, 5, crpReader2Data, 0, crpReader2Data.Length);
                        getFrame.ScanParam.Antenna = crpReader2Data[0];
                        getFrame.ScanParam.IsLoop = (crpReader2Data[1] == 0x01);
                        if (crpReader2Data.Length > 2)
                        {
                            // j is the variable declared in the slot 1 section. The whole switch
                            // block shares one scope, so it is assigned afresh here before use.
                            j = 2;
                            do
                            {
                                switch (crpReader2Data[j])
                                {
                                    case 0x01:
                                        getFrame.ScanParam.SelectTagParameter = new byte[(crpReader2Data[j + 1] << 8) + crpReader2Data[j + 2]];
                                        j += 3;
                                        Array.Copy(crpReader2Data, j,
                                            getFrame.ScanParam.SelectTagParameter, 0,
                                            getFrame.ScanParam.SelectTagParameter.Length);
                                        j += getFrame.ScanParam.SelectTagParameter.Length;
                                        break;
                                    case 0x02:
                                        getFrame.ScanParam.TidParameter = new byte[] { crpReader2Data[j + 1], crpReader2Data[j + 2] };
                                        j += 3;
                                        break;
                                    case 0x03:
                                        getFrame.ScanParam.UserDataParameter = new byte[] { crpReader2Data[j + 1], crpReader2Data[j + 2], crpReader2Data[j + 3] };
                                        j += 4;
                                        break;
                                    case 0x04:
                                        getFrame.ScanParam.ReserveParameter = new byte[] { crpReader2Data[j + 1], crpReader2Data[j + 2], crpReader2Data[j + 3] };
                                        j += 4;
                                        break;
                                    default:
                                        j += crpReader2Data.Length;
                                        break;

                                }
                            } while (j < crpReader2Data.Length);
                        }
                        break;
                    case 0x03:
                        // Slot 3 is LRP reader 1. No frame bytes are parsed; the antenna mask is
                        // rebuilt from the work reader slots.
                        getFrame.Protocol = ProtocolVersion.LRP;
                        getFrame.Address = 1;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        getFrame.ScanParam.Antenna = 0;
                        // If the work reader cannot be read, the mask stays 0.
                        byte[] hex = Gate_GetWorkReader(out errStr);
                        if (hex != null)
                        {
                            byte[] workReader = hex;
                            // Address was set to 1 just above, so the reader 1 slots are the ones
                            // read.
                            if (getFrame.Address == 1)
                            {
                                // A slot value below 8 is an antenna index, and 0xFF is skipped.
                                // For example, slots 0, 0xFF, 2, 0xFF give 1 + 4 = 5. Because bits
                                // are added, two slots naming the same antenna add its bit twice:
                                // two zeros give 2.
                                for (int i = 3; i <= 6; i++)
                                {
                                    if (workReader[i] < 8)
                                        getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                }
                                // Slots 11 to 14 are read only when the buffer is longer than 11
                                // bytes, mirroring how Gate_SetTriggerFrame writes them.
                                if (workReader.Length > 11)
                                {
                                    for (int i = 11; i <= 14; i++)
                                    {
                                        if (workReader[i] < 8)
                                            getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                    }
                                }
                            }
                            else if (getFrame.Address == 2)
                            {
                                for (int i = 7; i <= 10; i++)
                                {
                                    if (workReader[i] < 8)
                                        getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                }
                                if (workReader.Length > 15)
                                {
                                    for (int i = 15; i <= 18; i++)
                                    {
                                        if (workReader[i] < 8)
                                            getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                    }
                                }
                            }

                        }
                        // If the reader reports fast TID as open, TidParameter becomes {0, 6}, the
                        // shape Gate_SetTriggerFrame treats as TID mode on.
                        Protocol.LRP.FastTidQuery msgFastTidQuery = new Protocol.LRP.FastTidQuery();
                        if (gate.Gate_PassingMessages(ProtocolVersion.LRP, getFrame.Address, msgFastTidQuery, out errStr))
                        {
                            if (msgFastTidQuery.ReceivedMessage.IsOpen)
                            {
                                getFrame.ScanParam.TidParameter = new byte[] { 0, 6 };
                            }
                        }
                        Protocol.GRP.Gate_ManualInventory inventoryType = new Protocol.GRP.Gate_ManualInventory(true);
                        gateParam.ConfigData = inventoryType.TransmitterData;

                        break;
                    case 0x04:
                        // Slot 4 is LRP reader 2. Address is set to 2 here, so the reader 2 branch
                        // below runs.
                        getFrame.Protocol = ProtocolVersion.LRP;
                        getFrame.Address = 2;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        getFrame.ScanParam.Antenna = 0;
                        byte[] reader2Hex = Gate_GetWorkReader(out errStr);
                        if (reader2Hex != null)
                        {
                            byte[] workReader = reader2Hex;

                            if (getFrame.Address == 1)
                            {
                                for (int i = 3; i <= 6; i++)
                                {
                                    if (workReader[i] < 8)
                                        getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                }
                                if (workReader.Length > 11)
                                {
                                    for (int i = 11; i <= 14; i++)
                                    {
                                        if (workReader[i] < 8)
                                            getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                    }
                                }
                            }
                            else if (getFrame.Address == 2)
                            {
                                // Reader 2 antenna indexes come from slots 7 to 10, plus 15 to 18
                                // when the buffer is longer than 15 bytes.
                                for (int i = 7; i <= 10; i++)
                                {
                                    if (workReader[i] < 8)
                                        getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                }
                                if (workReader.Length > 15)
                                {
                                    for (int i = 15; i <= 18; i++)
                                    {
                                        if (workReader[i] < 8)
                                            getFrame.ScanParam.Antenna += (byte)(0x01 << workReader[i]);
                                    }
                                }
                            }

                        }
                        // The fast TID query goes to reader 2, with the same {0, 6} result when
                        // TID is open.
                        Protocol.LRP.FastTidQuery reader2FastTidQuery = new Protocol.LRP.FastTidQuery();
                        if (gate.Gate_PassingMessages(ProtocolVersion.LRP, getFrame.Address, reader2FastTidQuery, out errStr))
                        {
                            if (reader2FastTidQuery.ReceivedMessage.IsOpen)
                            {
                                getFrame.ScanParam.TidParameter = new byte[] { 0, 6 };
                            }
                        }
                        Protocol.GRP.Gate_ManualInventory reader2InventoryType = new Protocol.GRP.Gate_ManualInventory(true);
                        gateParam.ConfigData = reader2InventoryType.TransmitterData;
                        break;
                    case 0x05:
                        // Slot 5 is RRP reader 1. The frame bytes are used only for the loop flag,
                        // which is true when the byte at index 4 equals 0x82. This requires a
                        // stored frame of at least five bytes.
                        getFrame.Protocol = ProtocolVersion.RRP;
                        getFrame.Address = 1;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        getFrame.ScanParam.IsLoop = (gateParam.ConfigData[4] == 0x82);

                        Protocol.RRP.MsgAntennaQuery msgAntennaQuery = new Protocol.RRP.MsgAntennaQuery();
                        Log.Debug("查询天线");
                        // The antenna mask comes from the reader itself; only its low eight bits
                        // are kept. If the query fails, the antenna stays 0.
                        if (gate.Gate_PassingMessages(ProtocolVersion.RRP, getFrame.Address, msgAntennaQuery, out errStr))
                        {
                            getFrame.ScanParam.Antenna = (byte)(msgAntennaQuery.ReceivedMessage.Antenna & 0xff);
                            Log.Debug("天线号：" + getFrame.ScanParam.Antenna.ToString("X2"));
                        }

                        Protocol.RRP.MsgEpcTidInventoryQuery msgEpcTidInventoryQuery = new Protocol.RRP.MsgEpcTidInventoryQuery();
                        // An enabled EPC/TID mode on the reader is reported as TidParameter {0,
                        // 6}.
                        if (gate.Gate_PassingMessages(ProtocolVersion.RRP, getFrame.Address, msgEpcTidInventoryQuery, out errStr))
                        {
                            if (msgEpcTidInventoryQuery.ReceivedMessage.IsEnable)
                            {
                                getFrame.ScanParam.TidParameter = new byte[] { 0, 6 };
                            }
                        }
                        break;
                    case 0x06:
                        // Slot 6 is RRP reader 2, handled the same way as slot 5 but with queries
                        // sent to address 2.
                        getFrame.Protocol = ProtocolVersion.RRP;
                        getFrame.Address = 2;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        getFrame.ScanParam.IsLoop = (gateParam.ConfigData[4] == 0x82);
                        Protocol.RRP.MsgAntennaQuery reader2AntennaQuery = new Protocol.RRP.MsgAntennaQuery();
                        Log.Debug("查询天线");
                        if (gate.Gate_PassingMessages(ProtocolVersion.RRP, getFrame.Address, reader2AntennaQuery, out errStr))
                        {
                            getFrame.ScanParam.Antenna = (byte)(reader2AntennaQuery.ReceivedMessage.Antenna & 0xff);
                            Log.Debug("天线号：" + getFrame.ScanParam.Antenna.ToString("X2"));
                        }

                        Protocol.RRP.MsgEpcTidInventoryQuery reader2EpcTidQuery = new Protocol.RRP.MsgEpcTidInventoryQuery();
                        if (gate.Gate_PassingMessages(ProtocolVersion.RRP, getFrame.Address, reader2EpcTidQuery, out errStr))
                        {
                            if (reader2EpcTidQuery.ReceivedMessage.IsEnable)
                            {
                                getFrame.ScanParam.TidParameter = new byte[] { 0, 6 };
                            }
                        }
                        break;

                    case 0x07:
                        // Slot 7 is GXP reader 1.
                        getFrame.Protocol = ProtocolVersion.GXP;
                        getFrame.Address = 1;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        // The first seven and last two bytes are left out. For example, a 20-byte
                        // frame yields 11 bytes. In what remains, byte 3 is the antenna, byte 4
                        // the loop flag, and tagged fields start at index 5.
                        byte[] gxpReader1Data = new byte[gateParam.ConfigData.Length - 9];
                        Array.Copy(gateParam.ConfigData, 7, gxpReader1Data, 0, gxpReader1Data.Length);
                        getFrame.ScanParam.Antenna = gxpReader1Data[3];
                        getFrame.ScanParam.IsLoop = (gxpReader1Data[4] == 0x01);
                        // Tagged fields use the same tag scheme as the CRP parser.
                        if (gxpReader1Data.Length > 5)
                        {
                            j = 5;
                            do
                            {
                                switch (gxpReader1Data[j])
                                {
                                    case 0x01:
                                        getFrame.ScanParam.SelectTagParameter = new byte[(gxpReader1Data[j + 1] << 8) + gxpReader1Data[j + 2]];
                                        j += 3;

                                        Array.Copy(gxpReader1Data, j,
                                            getFrame.ScanParam.SelectTagParameter, 0,
                                            getFrame.ScanParam.SelectTagParameter.Length);
                                        j += getFrame.ScanParam.SelectTagParameter.Length;
                                        break;
                                    case 0x02:
                                        getFrame.ScanParam.TidParameter = new byte[] { gxpReader1Data[j + 1], gxpReader1Data[j + 2] };
                                        j += 3;
                                        break;
                                    case 0x03:
                                        getFrame.ScanParam.UserDataParameter = new byte[] { gxpReader1Data[j + 1], gxpReader1Data[j + 2], gxpReader1Data[j + 3] };
                                        j += 4;
                                        break;
                                    case 0x04:
                                        getFrame.ScanParam.ReserveParameter = new byte[] { gxpReader1Data[j + 1], gxpReader1Data[j + 2], gxpReader1Data[j + 3] };
                                        j += 4;
                                        break;
                                    default:
                                        j += gxpReader1Data.Length;
                                        break;
                                }
                            } while (j < gxpReader1Data.Length);
                        }
                        break;
                    case 0x08:
                        // Slot 8 is GXP reader 2, with the same layout as slot 7.
                        getFrame.Protocol = ProtocolVersion.GXP;
                        getFrame.Address = 2;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        byte[] gxpReader2Data = new byte[gateParam.ConfigData.Length - 9];
                        Array.Copy(gateParam.ConfigData, 7, gxpReader2Data, 0, gxpReader2Data.Length);
                        getFrame.ScanParam.Antenna = gxpReader2Data[3];
                        getFrame.ScanParam.IsLoop = gxpReader2Data[4] == 0x01;
                        if (gxpReader2Data.Length > 5)
                        {
                            j = 5;
                            do
                            {
                                switch (gxpReader2Data[j])
                                {
                                    case 0x01:
                                        getFrame.ScanParam.SelectTagParameter = new byte[(gxpReader2Data[j + 1] << 8) + gxpReader2Data[j + 2]];
                                        j += 3;
                                        Array.Copy(gxpReader2Data, j,
                                            getFrame.ScanParam.SelectTagParameter, 0,
                                            getFrame.ScanParam.SelectTagParameter.Length);
                                        j += getFrame.ScanParam.SelectTagParameter.Length;
                                        break;
                                    case 0x02:
                                        getFrame.ScanParam.TidParameter = new byte[] { gxpReader2Data[j + 1], gxpReader2Data[j + 2] };
                                        j += 3;
                                        break;
                                    case 0x03:
                                        getFrame.ScanParam.UserDataParameter = new byte[] { gxpReader2Data[j + 1], gxpReader2Data[j + 2], gxpReader2Data[j + 3] };
                                        j += 4;
                                        break;
                                    case 0x04:
                                        getFrame.ScanParam.ReserveParameter = new byte[] { gxpReader2Data[j + 1], gxpReader2Data[j + 2], gxpReader2Data[j + 3] };
                                        j += 4;
                                        break;
                                    default:
                                        j += gxpReader2Data.Length;
                                        break;
                                }
                            } while (j < gxpReader2Data.Length);
                        }
                        break;
                    case 0x0b:
                        // Slot 0x0B is GRP reader 1.
                        getFrame.Protocol = ProtocolVersion.GRP;
                        getFrame.Address = 1;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        // The first five bytes and the last byte are left out. Byte 4 is the
                        // antenna, byte 5 the loop flag, and tagged fields follow from index 6.
                        byte[] grpReader1Data = new byte[gateParam.ConfigData.Length - 6];
                        Array.Copy(gateParam.ConfigData, 5, grpReader1Data, 0, grpReader1Data.Length);
                        // With fewer than six bytes remaining, only protocol and address are
                        // filled.
                        if (grpReader1Data.Length >= 6)
                        {
                            getFrame.ScanParam.Antenna = grpReader1Data[4];
                            getFrame.ScanParam.IsLoop = (grpReader1Data[5] == 0x01);
                            // Tagged fields are parsed only when more than six bytes remain, using
                            // the same tag scheme as the CRP parser.
                            if (grpReader1Data.Length != 6)
                            {
                                j = 6;
                                do
                                {
                                    switch (grpReader1Data[j])
                                    {
                                        case 0x01:
                                            getFrame.ScanParam.SelectTagParameter = new byte[(grpReader1Data[j + 1] << 8) + grpReader1Data[j + 2]];
                                            j += 3;

                                            Array.Copy(grpReader1Data, j,
                                                getFrame.ScanParam.SelectTagParameter, 0,
                                                getFrame.ScanParam.SelectTagParameter.Length);
                                            j += getFrame.ScanParam.SelectTagParameter.Length;
                                            break;
                                        case 0x02:
                                            getFrame.ScanParam.TidParameter = new byte[] { grpReader1Data[j + 1], grpReader1Data[j + 2] };
                                            j += 3;
                                            break;
                                        case 0x03:
                                            getFrame.ScanParam.UserDataParameter = new byte[] { grpReader1Data[j + 1], grpReader1Data[j + 2], grpReader1Data[j + 3] };
                                            j += 4;
                                            break;
                                        case 0x04:
                                            getFrame.ScanParam.ReserveParameter = new byte[] { grpReader1Data[j + 1], grpReader1Data[j + 2], grpReader1Data[j + 3] };
                                            j += 4;
                                            break;
                                        default:
                                            j += grpReader1Data.Length;
                                            break;
                                    }
                                } while (j < grpReader1Data.Length);

                            }
                        }
                        break;
                    case 0x0c:
                        // Slot 0x0C is GRP reader 2, parsed like slot 0x0B.
                        getFrame.Protocol = ProtocolVersion.GRP;
                        getFrame.Address = 2;
                        getFrame.ScanParam = new EntityClass.ScanTagParameter();
                        if (gateParam.ConfigData == null)
                        {
                            Log.Info("p.ConfigData=null");
                            break;
                        }
                        else
                            Log.Info("p.ConfigData.Length=" + gateParam.ConfigData.Length.ToString());
                        byte[] grpReader2Data = new byte[gateParam.ConfigData.Length - 6];
                        Array.Copy(gateParam.ConfigData, 5, grpReader2Data, 0, grpReader2Data.Length);
                        if (grpReader2Data.Length >= 6)
                        {
                            getFrame.ScanParam.Antenna = grpReader2Data[4];
                            getFrame.ScanParam.IsLoop = (grpReader2Data[5] == 0x01);
                            if (grpReader2Data.Length > 6)
                            {
                                j = 6;
                                do
                                {
                                    switch (grpReader2Data[j])
                                    {
                                        case 0x01:
                                            getFrame.ScanParam.SelectTagParameter = new byte[(grpReader2Data[j + 1] << 8) + grpReader2Data[j + 2]];
                                            j += 3;
                                            Array.Copy(grpReader2Data, j,
                                                getFrame.ScanParam.SelectTagParameter, 0,
                                                getFrame.ScanParam.SelectTagParameter.Length);
                                            j += getFrame.ScanParam.SelectTagParameter.Length;
                                            break;
                                        case 0x02:
                                            getFrame.ScanParam.TidParameter = new byte[] { grpReader2Data[j + 1], grpReader2Data[j + 2] };
                                            j += 3;
                                            break;
                                        case 0x03:
                                            getFrame.ScanParam.UserDataParameter = new byte[] { grpReader2Data[j + 1], grpReader2Data[j + 2], grpReader2Data[j + 3] };
                                            j += 4;
                                            break;
                                        case 0x04:
                                            getFrame.ScanParam.ReserveParameter = new byte[] { grpReader2Data[j + 1], grpReader2Data[j + 2], grpReader2Data[j + 3] };
                                            j += 4;
                                            break;
                                        default:
                                            j += grpReader2Data.Length;
                                            break;
                                    }
                                } while (j < grpReader2Data.Length);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // When the gate returned nothing, this is a new, empty frame object.
            return getFrame;
        }

        /// <summary>
        /// 设置IO方向
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetTriggerInOut(EntityClass.IODirectionParameter[] param, out string errStr)
        {
            // Passes the IO direction array to the gate as given.
            return gate.Gate_SetTriggerInOut(param, out errStr);
        }
        /// <summary>
        /// 获取IO方向
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.IODirectionParameter[] Gate_GetTriggerInOut(out string errStr)
        {
            // Returns the gate's IO direction array.
            return gate.Gate_GetTriggerInOut(out errStr);
        }
        /// <summary>
        /// 获取字节格式的读写器数据帧
        /// </summary>
        /// <param name="protocol"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte[] Gate_GetTriggerFrameBuff(byte protocol, out string errStr)
        {
            // Returns the stored frame bytes for a slot unparsed, using the same slot numbers as
            // Gate_SetTriggerFrame. The result is null when the gate returns no frame.
            byte[] buff = null;
            EntityClass.Gate_TriggerFrameParameter gateParam = gate.Gate_GetTriggerFrame(protocol, out errStr);
            if (gateParam != null)
            {
                buff = gateParam.ConfigData;

            }
            return buff;
        }
       
        /// <summary>
        /// 设置EAS掩码匹配
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetEasMaskMatch(EntityClass.EasMatchParameter param, out string errStr)
        {
            // Forwards the EAS mask match parameter to the gate.
            return gate.Gate_SetEasMaskMatch(param, out errStr);
        }
        /// <summary>
        /// 查询EAS掩码匹配
        /// </summary>
        /// <param name="index"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.EasMatchParameter Gate_GetEasMaskMatch(byte index, out string errStr)
        {
            // Reads the EAS mask match entry at the given index.
            return gate.Gate_GetEasMaskMatch(index, out errStr);
        }
        /// <summary>
        /// Forwards the port number and loop count to the gate's container inventory.
        /// </summary>
        public bool SmartContainer_Inventory(ushort portNum, byte loopCount, out string errStr)
        {
            return gate.SmartContainer_Inventory(portNum, loopCount, out errStr);
        }
        /// <summary>
        /// 停止智能文档柜盘点
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SmartContainer_StopInventory(out string errStr)
        {
            // Stops the container inventory on the gate. Unlike Gate_StopInventory, it does not
            // check the connection first.
            return gate.SmartContainer_StopInventory(out errStr);
        }
        /// <summary>
        /// 设置智能文档柜间隔盘点配置
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SmartContainer_SetInventoryPorts(EntityClass.InventoryPortsParameter param, out string errStr)
        {
            // Forwards the interval inventory port configuration to the gate.
            return gate.SmartContainer_SetInventoryPorts(param, out errStr);
        }
        /// <summary>
        /// 获取智能文档柜间隔盘点配置
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns>盘点端口配置</returns>
        public EntityClass.InventoryPortsParameter SmartContainer_GetInventoryPorts(out string errStr)
        {
            // Returns the gate's inventory port configuration object.
            return gate.SmartContainer_GetInventoryPorts(out errStr);
        }

        /// <summary>
        /// 获取功率列表
        /// </summary>
        /// <param name="errStr">返回错误信息</param>
        /// <returns></returns>
        public Dictionary<byte, Dictionary<byte, byte>> Gate_GetPowerList(out string errStr)
        {
            // Forwards to the gate's GetPowerList and returns its nested byte-keyed dictionary.
            return gate.GetPowerList(out errStr);
        }
        /// <summary>
        /// 设置功率列表
        /// </summary>
        /// <param name="powerList"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_SetPowerList(Dictionary<byte, Dictionary<byte, byte>> powerList, out string errStr)
        {
            // Takes a dictionary of the same nested shape that Gate_GetPowerList returns and
            // passes it to the gate's SetPowerList.
            return gate.SetPowerList(powerList, out errStr);
        }

        /// <summary>
        /// 开启关闭红外
        /// </summary>
        /// <param name="enable">true开启，false关闭</param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Set_IR_Enable(bool enable, out string errStr)
        {
            // The enable flag goes to the gate unchanged.
            return gate.Set_IR_Enable(enable, out errStr);
        }
        /// <summary>
        /// 获取红外开启状态
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns>true开启，false关闭</returns>
        public byte Get_IR_Enable(out string errStr)
        {
            // Returns the gate's IR enable state as a byte, exactly as the gate reports it.
            return gate.Get_IR_Enable(out errStr);
        }

        /// <summary>
        /// 设置红外传感器参数
        /// </summary>
        /// <param name="irMode"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Set_IR_Parameter(EntityClass.IrModeParameter irMode, out string errStr)
        {
            // Forwards the IR mode parameter object to the gate.
            return gate.Set_IR_Parameter(irMode, out errStr);
        }

        /// <summary>
        /// 获取红外传感器参数
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.IrModeParameter Get_IR_Parameter(out string errStr)
        {
            // Returns the gate's IR mode parameter object.
            return gate.Get_IR_Parameter(out errStr);
        }
        /// <summary>
        /// 开启计人头功能
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Set_HeadCount_Enable(bool enable, out string errStr)
        {
            // Forwards the head count enable flag to the gate.
            return gate.Set_HeadCount_Enable(enable, out errStr);
        }
        /// <summary>
        /// 获取开启计人头功能状态
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Get_HeadCount_Enable(out string errStr)
        {
            // Returns the gate's head count enable state.
            return gate.Get_HeadCount_Enable(out errStr);
        }
        /// <summary>
        /// 读取标签
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.RxdTagData ReadTag(EntityClass.ReadTagParameter param, out string errStr)
        {
            // The read result comes back from the gate directly; it is not raised as an event
            // here.
            return gate.ReadTag(param, out errStr);
        }
        /// <summary>
        /// 设置射频链路配置ID
        /// </summary>
        /// <param name="profileid"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetRFLinkProfile(byte address, byte profileid, out string errStr)
        {
            // The reader address and profile ID bytes go to the gate unchanged.
            return gate.SetRFLinkProfile(address, profileid, out errStr);
        }
        /// <summary>
        /// 获取射频链路配置ID
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte GetRFLinkProfile(byte address, out string errStr)
        {
            // Reads the profile ID for one reader address.
            return gate.GetRFLinkProfile(address, out errStr);
        }
        /// <summary>
        /// 设置频率配置
        /// </summary>
        /// <param name="freqParam"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetFrequency(byte address, EntityClass.FrequencyParameter freqParam, out string errStr)
        {
            // Sets the frequency configuration for one reader address.
            return gate.SetFrequency(address, freqParam, out errStr);
        }
        /// <summary>
        /// 获取频率配置
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.FrequencyParameter GetFrequency(byte address, out string errStr)
        {
            // Reads the frequency configuration for one reader address.
            return gate.GetFrequency(address, out errStr);
        }

        /// <summary>
        /// 读写器基带升级
        /// </summary>
        /// <param name="package"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool GateBasebandUpgrade(byte module, EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            // The module byte selects which reader module receives the package.
            return gate.GateBasebandUpgrade(module, package, out errStr);
        }
        /// <summary>
        /// 读写器模块复位
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool ModuleReset(byte module, out string errStr)
        {
            // Resets the reader module selected by the byte.
            return gate.ModuleReset(module, out errStr);
        }
        /// <summary>
        /// 添加标签到黑白名单
        /// </summary>
        /// <param name="epc"></param>
        /// <param name="status">0黑名单，1白名单</param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_TagAdd(byte[] epc, byte status, out string errStr)
        {
            // Adds an EPC to the list selected by status; the documented values are 0 and 1.
            return gate.TagAdd(epc, status, out errStr);
        }
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="epc"></param>
        /// <param name="flag">0黑白名单FLASH，1蓝名单</param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_TagDelete(byte[] epc, byte flag, out string errStr)
        {
            // Deletes an EPC from the store selected by flag.
            return gate.TagDelete(epc, flag, out errStr);
        }
        /// <summary>
        /// 修改标签属性
        /// </summary>
        /// <param name="epc"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_TagUpdate(byte[] epc, byte flag, byte status, out string errStr)
        {
            // Updates the flag and status bytes for an EPC.
            return gate.TagUpdate(epc, flag, status, out errStr);
        }
        /// <summary>
        /// 清空标签
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool Gate_TagClean(out string errStr)
        {
            // The controller restarts only after the clear succeeds. When the restart runs, errStr
            // and the result come from it. When the clear fails, false is returned with the
            // clear's error text.
            if (gate.TagClean( out errStr))
            {
                return gate.Gate_Ctrb_Restart(out errStr);
            }
            return false;
        }
        /// <summary>
        /// 设置设备ID
        /// </summary>
        /// <param name="deviceid"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetDeviceID(byte[] deviceid, out string errStr)
        {
            // The device ID bytes go to the gate unchanged.
            return gate.SetDeviceID(deviceid, out errStr);
        }
        /// <summary>
        /// 获取设备ID
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte[] GetDeviceID(out string errStr)
        {
            // Returns the gate's device ID bytes.
            return gate.GetDeviceID(out errStr);
        }
        /// <summary>
        /// 设置板卡硬件版本
        /// </summary>
        /// <param name="version"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetHWversion(byte[] version, out string errStr)
        {
            // Forwards the hardware version bytes to the gate.
            return gate.SetHWversion(version, out errStr);
        }
        /// <summary>
        /// 获取板卡硬件版本
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte[] GetHWversion(out string errStr)
        {
            // Returns the gate's hardware version bytes.
            return gate.GetHWversion(out errStr);
        }
        /// <summary>
        /// 切换angle
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SwitchAngle(byte angle, out string errStr)
        {
            // The angle byte is passed to the gate unchanged.
            return gate.SwitchAngle(angle, out errStr);
        }
        /// <summary>
        /// 设置入出方向
        /// </summary>
        /// <param name="inout"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetAngleDirection(byte inout, out string errStr)
        {
            // Forwards the in/out direction byte to the gate. This does not change the value
            // GetDirection returns.
            return gate.SetAngleDirection(inout, out errStr);
        }
        /// <summary>
        /// 查询入出方向
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte GetAngleDirection(out string errStr)
        {
            // Reads the in/out direction byte from the device, independent of the direction field
            // in this class.
            return gate.GetAngleDirection(out errStr);
        }
        /// <summary>
        /// 设置蜂鸣器音量
        /// </summary>
        /// <param name="level"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetBeepLevel(byte level, out string errStr)
        {
            // Forwards the buzzer level byte to the gate.
            return gate.SetBeepLevel(level, out errStr);
        }
        /// <summary>
        /// 查询蜂鸣器音量
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte GetBeepLevel(out string errStr)
        {
            // Returns the buzzer level byte as the gate reports it.
            return gate.GetBeepLevel(out errStr);
        }
        /// <summary>
        /// 设置远程服务器参数
        /// </summary>
        /// <param name="serverParamter"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetUrlAddress(EntityClass.RemoteServerParameter serverParamter, out string errStr)
        {
            // Forwards the remote server parameters to the gate's URL setting.
            return gate.SetUrlAddress(serverParamter, out errStr);
        }
        /// <summary>
        /// 获取远程服务器参数
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.RemoteServerParameter GetUrlAddress(out string errStr)
        {
            // Returns the remote server parameters, the same type SetUrlAddress takes.
            return gate.GetUrlAddress(out errStr);
        }
        /// <summary>
        /// 设置Mqtt服务器
        /// </summary>
        /// <param name="serverParamter"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetMqttServerParameter(EntityClass.RemoteServerParameter serverParamter, out string errStr)
        {
            // Uses the same parameter type as SetUrlAddress but forwards to the gate's MQTT
            // setting.
            return  gate.SetMqttServerParameter(serverParamter, out errStr);
        }
        /// <summary>
        /// 获取Mqtt服务器
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.RemoteServerParameter GetMqttServerParameter(out string errStr)
        {
            // Returns the MQTT server parameters from the gate.
            return gate.GetMqttServerParameter(out errStr);
        }

        /// <summary>
        /// 设置设备编码
        /// </summary>
        /// <param name="devicecode"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetDeviceCode(string devicecode, out string errStr)
        {
            // The device code string goes to the gate unchanged.
            return gate.SetDeviceCode(devicecode, out errStr);
        }
        /// <summary>
        /// 查询设备编码
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public string GetDeviceCode(out string errStr)
        {
            // Returns the device code string from the gate.
            return gate.GetDeviceCode(out errStr);
        }
        /// <summary>
        /// 设置级联模式
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetCascadeMode(byte mode, out string errStr)
        {
            // Forwards the cascade mode byte to the gate.
            return gate.SetCascadeMode(mode, out errStr);
        }
        /// <summary>
        /// 查询级联模式
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte GetCascadeMode(out string errStr)
        {
            // Returns the cascade mode byte.
            return gate.GetCascadeMode(out errStr);
        }
        /// <summary>
        /// 设置设备信息
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetDeviceInfo(EntityClass.DeviceInfoParameter param, out string errStr)
        {
            // Forwards the device information object to the gate.
            return gate.SetDeviceInfo(param, out errStr);
        }
        /// <summary>
        /// 查询设备信息
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.DeviceInfoParameter GetDeviceInfo(out string errStr)
        {
            // Returns the device information object in the same type SetDeviceInfo takes.
            return gate.GetDeviceInfo(out errStr);
        }
        /// <summary>
        /// 设置灯工作状态
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetLightMode(EntityClass.LightMode mode, out string errStr)
        {
            // Forwards the light mode value to the gate.
            return gate.SetLightMode(mode, out errStr);
        }
        /// <summary>
        /// 查询灯工作状态
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.LightMode GetLightMode(out string errStr)
        {
            // Returns the gate's light mode value.
            return gate.GetLightMode(out errStr);
        }
        /// <summary>
        /// 设置已到时间
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetIrTriggerLevel(byte[] param, out string errStr)
        {
            // The byte array goes to the gate's IR trigger level setting as given.
            return gate.SetIrTriggerLevel(param, out errStr);
        }
        /// <summary>
        /// 查询已到时间
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public byte[] GetIrTriggerLevel(out string errStr)
        {
            // Returns the IR trigger level bytes from the gate.
            return gate.GetIrTriggerLevel(out errStr);
        }
        /// <summary>
        /// 设置动作参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetActionParameter(EntityClass.ActionParameter param, out string errStr)
        {
            // Forwards the action parameter object to the gate.
            return gate.SetActionParameter(param, out errStr);
        }
        /// <summary>
        /// 查询动作参数
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.ActionParameter GetActionParameter(out string errStr)
        {
            // Returns the action parameter object.
            return gate.GetActionParameter(out errStr);
        }
        /// <summary>
        /// 设置警报
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetAlarmInfo(EntityClass.AlarmInfoParameter param, out string errStr)
        {
            // Forwards the alarm configuration to the gate.
            return gate.SetAlarmInfo(param, out errStr);
        }
        /// <summary>
        /// 查询警报
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.AlarmInfoParameter GetAlarmInfo(out string errStr)
        {
            // Returns the alarm configuration. Alarms themselves arrive separately through
            // OnAlarmInfoReceived.
            return gate.GetAlarmInfo(out errStr);
        }
        /// <summary>
        /// 设置滤重时间
        /// </summary>
        /// <param name="filterParamter"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetFilterParameter(EntityClass.FilterParameter filterParamter, out string errStr)
        {
            // Forwards the repeat-filter timing parameters to the gate.
            return gate.SetFilterParameter(filterParamter, out errStr);
        }
        /// <summary>
        /// 查询滤重时间
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.FilterParameter GetFilterParameter(out string errStr)
        {
            // Returns the repeat-filter timing parameters.
            return gate.GetFilterParameter(out errStr);
        }
        /// <summary>
        /// 设置工作模式
        /// </summary>
        /// <param name="param"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetSystemMode(EntityClass.SystemModeParameter param, out string errStr)
        {
            // Forwards the work mode parameter object to the gate.
            return gate.SetSystemMode(param, out errStr);
        }
        /// <summary>
        /// 查询工作模式
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.SystemModeParameter GetSystemMode(out string errStr)
        {
            // Returns the work mode parameter object.
            return gate.GetSystemMode(out errStr);
        }
        /// <summary>
        /// Forwards the reader address, antenna number and frequency byte to the gate and returns
        /// its SWR result object.
        /// </summary>
        public EntityClass.SWRParameter GetSWRParameter(byte address,int ant, byte freq, out string errStr)
        {
            return gate.GetSWRParameter(address,ant,freq, out errStr);
        }
        /// <summary>
        /// 获取设备标签信息的数量
        /// </summary>
        /// <param name="type"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public int GetDeviceTagInfo(int type, out string errStr)
        {
            // Returns the gate's integer count for the requested type.
            return gate.GetDeviceTagInfo(type, out errStr);
        }
        /// <summary>
        /// 查询过门标签状态信息
        /// </summary>
        /// <param name="epc"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.DeviceTagInfo GetDeviceTagStatus(string epc, out string errStr)
        {
            // Looks up status information for one EPC string.
            return gate.GetDeviceTagStatus(epc, out errStr);
        }
        /// <summary>
        /// 设置设备序列号
        /// </summary>
        /// <param name="sn"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetSerialNumber(string sn, out string errStr)
        {
            // Forwards the serial number string to the gate.
            return gate.SetSerialNumber(sn, out errStr);
        }
        /// <summary>
        /// Returns the serial number string from the gate.
        /// </summary>
        public string GetSerialNumber(out string errStr)
        {
            return gate.GetSerialNumber(out errStr);
        }

        /// <summary>
        /// 设置读写器端口数
        /// </summary>
        /// <param name="portnum"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetReaderPortNum(byte portnum, out string errStr)
        {
            // Forwards the reader port count byte to the gate.
            return gate.SetReaderPortNum(portnum,out errStr);
        }
        /// <summary>
        /// 读写器硬件信息查询
        /// </summary>
        /// <param name="address"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public EntityClass.ReaderInfo ReaderInfoQuery(byte address, out string errStr)
        {
            // Reads hardware information for one reader address.
            return gate.ReaderInfoQuery(address, out errStr);
        }

        #region 标签操作函数


        /// <summary>
        /// EPC匹配
        /// </summary>
        /// <param name="epc"></param>
        /// <param name="mAddr"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool EpcMatch(byte[] epc,byte mAddr, out string errStr)
        {
            // Each tag operation here takes an mAddr byte and forwards it with the other arguments
            // to the gate's method of the same name.
            return gate.EpcMatch(epc,mAddr, out errStr);
        }
        /// <summary>
        /// 写标签
        /// </summary>
        /// <param name="param"></param>
        /// <param name="mAddr"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool WriteTag(EntityClass.WriteTagParameter param, byte mAddr, out string errStr)
        {
            // Passes the write parameters and mAddr to the gate.
            return gate.WriteTag(param, mAddr, out errStr);
        }
        /// <summary>
        /// 锁标签
        /// </summary>
        /// <param name="param"></param>
        /// <param name="mAddr"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool LockTag(EntityClass.LockTagParameter param, byte mAddr, out string errStr)
        {
            // Passes the lock parameters and mAddr to the gate.
            return gate.LockTag(param, mAddr, out errStr);
        }
        /// <summary>
        /// 销毁标签
        /// </summary>
        /// <param name="param"></param>
        /// <param name="mAddr"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool KillTag(EntityClass.KillTagParameter param, byte mAddr, out string errStr)
        {
            // Passes the kill parameters and mAddr to the gate.
            return gate.KillTag(param, mAddr, out errStr);
        }
        #endregion
    }
}
