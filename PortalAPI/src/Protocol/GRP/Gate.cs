/*
 * Drives a gate device and the reader modules behind it through BaseReader's Send. Each call
 * builds one request, sends it, and then either reads ReceivedMessage or copies ErrInfo into
 * errStr. Gate settings go out as Gate_ or CMD_ messages. Module work is either wrapped in
 * Gate_PassingMessages for address 1 or 2 or sent natively, as readerProtocolVer dictates.
 * Unsolicited frames arrive through the base notification event, hooked by the named constructors,
 * and become public events. ReaderProtocolVer must be set first; the work-reader calls fill the
 * module flags that the power calls read, scanTag runs the TID loop, and freqParam caches
 * frequencies.
 */
namespace PortalAPI.Protocol.GRP
{
    using PortalAPI;
    using PortalAPI.Core;
    using PortalAPI.EntityClass;
    using PortalAPI.Protocol.CRP;
    using PortalAPI.Protocol.GXP;
    using PortalAPI.Protocol.LRP;
    using PortalAPI.Protocol.RRP;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;

    /// <summary>
    /// Implements IGate partly through explicit interface members that forward to the inherited
    /// BaseReader members, so code holding an IGate and code holding a Gate reach the same
    /// connection, port and name.
    /// </summary>
    public class Gate : BaseReader, IGate
    {
        /// <summary>
        /// Sequence number for Gate_Ctrb_LinkConfirm. Each call adds one before sending and expects
        /// the reply to echo it, so starting from 0 the first request carries 1. As a uint it wraps
        /// to 0 after its maximum.
        /// </summary>
        private volatile uint serialNumber;
        /// <summary>
        /// Sub-protocol spoken by the attached reader modules. Only the ReaderProtocolVer setter
        /// assigns it. When it matches none of a method's branches, the protocol-dependent methods
        /// send nothing and return their initial or cached result: true for some setters, and
        /// false, null, a sentinel, the cached frequency or an empty collection elsewhere.
        /// </summary>
        private ProtocolVersion readerProtocolVer;
        /// <summary>
        /// Whether module address 1 is in use. Gate_SetWorkReader and Gate_GetWorkReader set it
        /// from byte 1 of the work-reader configuration, and only the value 1 enables the module.
        /// GetPowerList queries module 1 only when this is true, and TestLrp8 prefers address 1
        /// when it is set.
        /// </summary>
        private bool reader1Enable;
        /// <summary>
        /// Same flag for module address 2, taken from byte 2 of the work-reader configuration. With
        /// both flags false, GetPowerList returns an empty dictionary without sending anything.
        /// </summary>
        private bool reader2Enable;
        /// <summary>
        /// Run flag of the LRP TID loop in scanTid. ScanTID sets it to true before starting the
        /// thread and both Gate_ManualInventory overloads overwrite it, so
        /// Gate_ManualInventory(false, ...) ends the loop. The loop checks the flag before each
        /// pass, before each antenna and again before raising each tag event.
        /// </summary>
        private bool scanTag;
        /// <summary>
        /// Chooses between the eight-antenna and the four-antenna LRP power query in GetPowerList.
        /// Every constructor sets it to true, and TestLrp8 assigns it only the value true.
        /// </summary>
        private bool isLrp8;
        /// <summary>
        /// Last frequency setting built by GetFrequency, and null before any query. Failure paths
        /// return whatever it already held, so a failed query after a good one hands back the
        /// earlier result; errStr is then the only sign of the failure.
        /// </summary>
        private PortalAPI.EntityClass.FrequencyParameter freqParam;
        /// <summary>
        /// TID read length passed from ScanTID to the background scanTid loop, where it becomes
        /// MemoryBankLen of each TID read. It is shared, so a later ScanTID call changes the length
        /// used by a loop that is already running.
        /// </summary>
        private byte maxTidLength;
        /// <summary>
        /// Raised for real-time tag reads from several notification kinds and also from the scanTid
        /// worker thread. Subscribers can therefore be called on a thread other than the one that
        /// made the request.
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;
        /// <summary>
        /// Raised for buffered tag records. While it has a subscriber, the notification handler
        /// also sends the received buffer message back to the device after the event returns.
        /// </summary>
        public event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;
        public event TriggerRxdDataStateHandle OnTriggerRxdDataState;
        public event RxdIrTriggerStateHandle OnRxdIrTriggerState;
        public event RxdInOutStateHandle OnRxdInOutState;
        public event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;
        /// <summary>
        /// Raised with a null payload when a CMD_SwitchAngleEnd notification arrives; this is how
        /// the end of a SwitchAngle request reaches the caller.
        /// </summary>
        public event CallBackEventHandle OnCallBackEvent;
        /// <summary>
        /// Raised for CMD_DeviceTaginfo notifications with the reply's TagInfo. GetDeviceTagStatus
        /// fetches a record of the same type on request.
        /// </summary>
        public event DeviceTagInfoReceivedHandle OnDeviceTagInfoReceived;
        /// <summary>
        /// Raised for Gate_RxdAlarmInfo notifications. With no subscriber, those notifications are
        /// dropped without any other handling.
        /// </summary>
        public event AlarmInfoReceivedHandle OnAlarmInfoReceived;

        /// <summary>
        /// Explicit IGate members map onto the inherited BaseReader members. GateName is the
        /// interface's name for ReaderName, so setting either changes both.
        /// </summary>
        IPort IGate.CommPort
        {
            get
            {
                return this.CommPort;
            }
            set
            {
                this.CommPort = value;
            }
        }

        bool IGate.IsConnected
        {
            get
            {
                return this.IsConnected;
            }
        }

        /// <summary>
        /// Forwards to the base ProtocolVer, which is separate from ReaderProtocolVer. Only
        /// ReaderProtocolVer picks the message branches in this class.
        /// </summary>
        ProtocolVersion IGate.ProtocolVer
        {
            get
            {
                return this.ProtocolVer;
            }
            set
            {
                this.ProtocolVer = value;
            }
        }

        string IGate.GateName
        {
            get
            {
                return this.ReaderName;
            }
            set
            {
                this.ReaderName = value;
            }
        }

        /// <summary>
        /// Public access to readerProtocolVer. Set it to the modules' protocol before calling the
        /// methods that branch on it, because no method here reads it from the device.
        /// Gate_Ctrb_GetModuleType returns a value that can be assigned here.
        /// </summary>
        public ProtocolVersion ReaderProtocolVer
        {
            get
            {
                return this.readerProtocolVer;
            }
            set
            {
                this.readerProtocolVer = value;
            }
        }

        /// <summary>
        /// Lets the caller set the module flags directly instead of reading them with
        /// Gate_GetWorkReader. GetPowerList and TestLrp8 trust whatever value is stored.
        /// </summary>
        public bool Reader1Enable
        {
            get
            {
                return this.reader1Enable;
            }
            set
            {
                this.reader1Enable = value;
            }
        }

        public bool Reader2Enable
        {
            get
            {
                return this.reader2Enable;
            }
            set
            {
                this.reader2Enable = value;
            }
        }

        /// <summary>
        /// Setting this to false stops a running scanTid loop after its current step, without
        /// telling the device anything.
        /// </summary>
        public bool ScanTag
        {
            get
            {
                return this.scanTag;
            }
            set
            {
                this.scanTag = value;
            }
        }

        /// <summary>
        /// This constructor does not attach Reader_OnMessageNotificationReceived, so none of the
        /// notification-driven events fire for such an instance. Only the scanTid loop can raise
        /// OnTagDataReceived then.
        /// </summary>
        public Gate()
        {
            this.isLrp8 = true;
        }

        public Gate(string readerName) : base(readerName)
        {
            this.isLrp8 = true;
            // Hooks the base notification event so that unsolicited frames are turned into this
            // class's events; the finalizer removes the same handler again.
            base.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        public Gate(string gateName, IPort commPort) : base(gateName, commPort)
        {
            this.isLrp8 = true;
            base.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        /// <summary>
        /// Dispatches one unsolicited notification by its runtime type, using the first branch that
        /// matches, and raises the matching public event only when it has subscribers. The sender
        /// name comes from the reader argument rather than from this instance. Types outside these
        /// branches are ignored. So are Gate_PassingMessages whose decoded inner message is none of
        /// the four tag-report kinds handled below.
        /// </summary>
        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            // Trigger-state notifications pass only the TriggerState value on to subscribers; the
            // message object itself is not forwarded.
            if (msg is Gate_TriggerRxdDataState)
            {
                Gate_TriggerRxdDataState state = msg as Gate_TriggerRxdDataState;
                if (this.OnTriggerRxdDataState != null)
                {
                    this.OnTriggerRxdDataState(reader.ReaderName, state.ReceivedMessage.TriggerState);
                }
            }
            else if (msg is Gate_RxdTagData)
            {
                // Gate_RxdTagData and Gate_RxdClientTagData both report through OnTagDataReceived
                // with their TagData, so subscribers cannot tell the two sources apart.
                Gate_RxdTagData data = msg as Gate_RxdTagData;
                if (this.OnTagDataReceived != null)
                {
                    this.OnTagDataReceived(reader.ReaderName, data.ReceivedMessage.TagData);
                }
            }
            else if (msg is Gate_RxdClientTagData)
            {
                Gate_RxdClientTagData clientTagData = msg as Gate_RxdClientTagData;
                if (this.OnTagDataReceived != null)
                {
                    this.OnTagDataReceived(reader.ReaderName, clientTagData.ReceivedMessage.TagData);
                }
            }
            else if (msg is Gate_RxdBufData)
            {
                Gate_RxdBufData rxdBufData = msg as Gate_RxdBufData;
                // Copies the buffered record field by field into a new Gate_RxdBuffData, so
                // subscribers get an object separate from the notification's ReceivedMessage.
                Gate_RxdBuffData buffTagData = new Gate_RxdBuffData();
                buffTagData.Antenna = rxdBufData.ReceivedMessage.Antenna;
                buffTagData.EPC = rxdBufData.ReceivedMessage.EPC;
                buffTagData.RSSI = rxdBufData.ReceivedMessage.RSSI;
                buffTagData.Chanel = rxdBufData.ReceivedMessage.Chanel;
                buffTagData.PC = rxdBufData.ReceivedMessage.PC;
                buffTagData.TID = rxdBufData.ReceivedMessage.TID;
                buffTagData.Time = rxdBufData.ReceivedMessage.Time;
                buffTagData.InOutState = rxdBufData.ReceivedMessage.InOutState;
                buffTagData.TagNUM = rxdBufData.ReceivedMessage.TagNUM;
                if (this.OnGateBuffTagDataReceived != null)
                {
                    this.OnGateBuffTagDataReceived(reader.ReaderName, buffTagData);
                    // Sends the received buffer message itself back through Send after the
                    // subscribers have run. The call sits inside the subscriber check, so the
                    // device receives this reply only while OnGateBuffTagDataReceived has a
                    // handler.
                    this.Send(rxdBufData);
                }
            }
            else if (msg is Gate_RxdTagData_SmartContainer)
            {
                // Smart-container inventory results, started by SmartContainer_Inventory, are
                // reported on the same OnTagDataReceived event as ordinary reads.
                Gate_RxdTagData_SmartContainer container = msg as Gate_RxdTagData_SmartContainer;
                if (this.OnTagDataReceived != null)
                {
                    this.OnTagDataReceived(reader.ReaderName, container.ReceivedMessage.TagData);
                }
            }
            else if (msg is CMD_SwitchAngleEnd)
            {
                if (this.OnCallBackEvent != null)
                {
                    this.OnCallBackEvent(reader.ReaderName, null);
                }
            }
            else if (msg is Gate_RxdGpiTriggerState)
            {
                Gate_RxdGpiTriggerState gpiTriggerState = msg as Gate_RxdGpiTriggerState;
                if (this.OnRxdGpiTriggerState != null)
                {
                    // Passes the GPI state on exactly as reported. Trigger behaviour is configured
                    // separately through Gate_SetGpiTrigger.
                    this.OnRxdGpiTriggerState(reader.ReaderName, gpiTriggerState.ReceivedMessage.GpiState);
                }
            }
            else if (msg is Gate_RxdIrTriggerState)
            {
                Gate_RxdIrTriggerState irTriggerState = msg as Gate_RxdIrTriggerState;
                if (this.OnRxdIrTriggerState != null)
                {
                    // IR trigger state. Its delay and enable are set with Gate_SetIrDelay and
                    // Set_IR_Enable or Set_IR_Parameter.
                    this.OnRxdIrTriggerState(reader.ReaderName, irTriggerState.ReceivedMessage.IrState);
                }
            }
            else if (msg is Gate_RxdInOutResult)
            {
                Gate_RxdInOutResult result = msg as Gate_RxdInOutResult;
                if (this.OnRxdInOutState != null)
                {
                    this.OnRxdInOutState(reader.ReaderName, result.ReceivedMessage.State);
                }
            }
            else if (msg is Gate_PassingMessages)
            {
                Gate_PassingMessages passing = msg as Gate_PassingMessages;
                // A passing message carries a module frame inside.
                // Decode.ParseSubMessageNotification turns MessageFrame into a sub-protocol
                // notification using MType. Each supported tag-report kind is then copied into one
                // common RxdTagData, so subscribers see the same type whatever the module
                // protocol.
                IMessageNotification notification = Decode.ParseSubMessageNotification(passing.ReceivedMessage.MessageFrame, passing.ReceivedMessage.MType);
                if (notification is PortalAPI.Protocol.CRP.MsgRxdTagData)
                {
                    PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.CRP.MsgRxdTagData crpTagData = notification as PortalAPI.Protocol.CRP.MsgRxdTagData;
                    // CRP and GXP reports carry antenna, EPC, RSSI, TID and user data, and all
                    // five values are copied across.
                    tagData.Antenna = crpTagData.ReceivedMessage.Antenna;
                    tagData.EPC = crpTagData.ReceivedMessage.EPC;
                    tagData.RSSI = crpTagData.ReceivedMessage.RSSI;
                    tagData.TID = crpTagData.ReceivedMessage.TID;
                    tagData.UserData = crpTagData.ReceivedMessage.UserData;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, tagData);
                    }
                }
                else if (notification is PortalAPI.Protocol.GXP.MsgRxdTagData)
                {
                    PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.GXP.MsgRxdTagData gxpTagData = notification as PortalAPI.Protocol.GXP.MsgRxdTagData;
                    tagData.Antenna = gxpTagData.ReceivedMessage.Antenna;
                    tagData.EPC = gxpTagData.ReceivedMessage.EPC;
                    tagData.RSSI = gxpTagData.ReceivedMessage.RSSI;
                    tagData.TID = gxpTagData.ReceivedMessage.TID;
                    tagData.UserData = gxpTagData.ReceivedMessage.UserData;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, tagData);
                    }
                }
                else if (notification is PortalAPI.Protocol.LRP.RxdRealTimeInventory)
                {
                    PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.LRP.RxdRealTimeInventory inventory = notification as PortalAPI.Protocol.LRP.RxdRealTimeInventory;
                    // LRP antenna numbers are raised by one before reporting: antenna 0 becomes 1
                    // and antenna 3 becomes 4, while the other branches pass their antenna through
                    // unchanged. The byte cast wraps 255 to 0. This branch leaves TID and UserData
                    // unset.
                    tagData.Antenna = (byte) (inventory.ReceivedMessage.Antenna + 1);
                    tagData.EPC = inventory.ReceivedMessage.EPC;
                    tagData.RSSI = inventory.ReceivedMessage.RSSI;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, tagData);
                    }
                }
                else if ((notification is PortalAPI.Protocol.RRP.MsgTagInventory) && (notification.ReceivedData.Length > 8))
                {
                    PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.RRP.MsgTagInventory rrpInventory = notification as PortalAPI.Protocol.RRP.MsgTagInventory;
                    tagData.Antenna = rrpInventory.ReceivedMessage.Antenna;
                    tagData.EPC = rrpInventory.ReceivedMessage.EPC;
                    tagData.RSSI = rrpInventory.ReceivedMessage.RSSI;
                    tagData.TID = rrpInventory.ReceivedMessage.TID;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, tagData);
                    }
                }
            }
            else if (msg is Gate_CtrbLinkConfirm)
            {
                // The device's own link confirmation is answered only when its raw frame is
                // exactly 10 bytes long; frames of any other length are ignored.
                if (msg.ReceivedData.Length == 10)
                {
                    Gate_CtrbLinkConfirm confirm = msg as Gate_CtrbLinkConfirm;
                    // The answer echoes the device's SerialNumber and clears IsReturn, the same
                    // setting SmartContainer_StopInventory uses for its stop command.
                    Gate_CtrbLinkConfirm message = new Gate_CtrbLinkConfirm(confirm.ReceivedMessage.SerialNumber) {
                        IsReturn = false
                    };
                    this.Send(message);
                }
            }
            else if (msg is CMD_DeviceTaginfo)
            {
                if (this.OnDeviceTagInfoReceived != null)
                {
                    this.OnDeviceTagInfoReceived(reader.ReaderName, (msg as CMD_DeviceTaginfo).ReceivedMessage.TagInfo);
                }
            }
            else if ((msg is Gate_RxdAlarmInfo) && (this.OnAlarmInfoReceived != null))
            {
                // The subscriber check is part of the branch condition, so an alarm with no
                // subscriber matches no branch and is discarded.
                this.OnAlarmInfoReceived(reader.ReaderName, (msg as Gate_RxdAlarmInfo).ReceivedMessage.AlarmInfo);
            }
        }

        /// <summary>
        /// Unhooks the notification handler when the garbage collector finalizes the object. A new
        /// delegate for the same target and method compares equal to the one that was added, so
        /// this removal finds the original subscription.
        /// </summary>
        ~Gate()
        {
            base.OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        /// <summary>
        /// Sends any caller-built sub-protocol message to the module at address inside a
        /// Gate_PassingMessages wrapper. A transport failure returns false with the wrapper's
        /// ErrInfo. After a successful Send, a sub-message StatusCode above MsgStatusCode.Success
        /// also returns false; errStr then comes from the msg argument, not from the wrapper or the
        /// decoded reply.
        /// </summary>
        public bool Gate_PassingMessages(ProtocolVersion pVer, byte address, IMessage msg, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_PassingMessages message = new Gate_PassingMessages(pVer, address, msg);
            if (this.Send(message))
            {
                if (message.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                {
                    errStr = msg.ErrInfo;
                    flag = false;
                }
            }
            else
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Asks the gate controller to restart. As with most setters here, true only means Send
        /// succeeded; no field of the reply is checked.
        /// </summary>
        public bool Gate_Ctrb_Restart(out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbRestart message = new Gate_CtrbRestart();
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Writes the given DateTime to the controller clock. The value goes to
        /// Gate_CtrbUtcTimeConfig as passed, and this method does not convert it to UTC.
        /// </summary>
        public bool Gate_Ctrb_SetUtcTime(DateTime utc, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbUtcTimeConfig message = new Gate_CtrbUtcTimeConfig(utc);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public DateTime Gate_Ctrb_GetUtcTime(out string errStr)
        {
            errStr = "";
            // DateTime.MinValue is returned when Send fails, so compare against it or check errStr
            // before using the result.
            DateTime utc = DateTime.MinValue;
            Gate_CtrbUtcTimeQuery message = new Gate_CtrbUtcTimeQuery();
            if (this.Send(message))
            {
                utc = message.ReceivedMessage.UTC;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return utc;
        }

        /// <summary>
        /// Link check. It succeeds only when Send works and the reply echoes the number just sent.
        /// A reply with another number gives false while errStr stays empty, so an empty errStr
        /// does not mean success here.
        /// </summary>
        public bool Gate_Ctrb_LinkConfirm(out string errStr)
        {
            errStr = "";
            bool flag = false;
            // The increment comes first, so each request carries a number no earlier call used
            // until the uint wraps.
            this.serialNumber += 1;
            Gate_CtrbLinkConfirm message = new Gate_CtrbLinkConfirm(this.serialNumber);
            if (this.Send(message))
            {
                if (this.serialNumber == message.ReceivedMessage.SerialNumber)
                {
                    flag = true;
                }
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// The MAC bytes go to Gate_CtrbMacConfig unchanged. This method checks neither their
        /// length nor their value.
        /// </summary>
        public bool Gate_Ctrb_SetMac(byte[] mac, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbMacConfig message = new Gate_CtrbMacConfig(mac);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public byte[] Gate_Ctrb_GetMac(out string errStr)
        {
            errStr = "";
            // null signals failure; on success the reply's MAC array is returned as received.
            byte[] mac = null;
            Gate_CtrbMacQuery message = new Gate_CtrbMacQuery();
            if (this.Send(message))
            {
                mac = message.ReceivedMessage.MAC;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return mac;
        }

        /// <summary>
        /// The whole Gate_IpParameter goes out in one message. The reply content is not inspected,
        /// so true reflects only the Send result.
        /// </summary>
        public bool Gate_Ctrb_SetIP(Gate_IpParameter ipParam, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbIPConfig message = new Gate_CtrbIPConfig(ipParam);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public Gate_IpParameter Gate_Ctrb_GetIP(out string errStr)
        {
            errStr = "";
            // null signals failure, with errStr carrying the message's ErrInfo.
            Gate_IpParameter ipParam = null;
            Gate_CtrbIPQuery message = new Gate_CtrbIPQuery();
            if (this.Send(message))
            {
                ipParam = message.ReceivedMessage.IPParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return ipParam;
        }

        /// <summary>
        /// Asks the controller to restore its default parameters. As with the other setters, true
        /// reflects only whether Send succeeded.
        /// </summary>
        public bool Gate_Ctrb_DefaultParam(out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbDefaultParam message = new Gate_CtrbDefaultParam();
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Tells the controller which protocol its modules speak. This does not change
        /// readerProtocolVer, so also set ReaderProtocolVer for this class to build matching
        /// messages.
        /// </summary>
        public bool Gate_Ctrb_SetModuleType(ProtocolVersion protocol, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_CtrbModuleTypeConfig message = new Gate_CtrbModuleTypeConfig(protocol);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reads the module protocol stored in the controller. Any exception from building, sending
        /// or reading the reply is swallowed and yields ProtocolVersion.Unknown with errStr empty.
        /// A Send failure also yields Unknown, but fills errStr.
        /// </summary>
        public ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr)
        {
            errStr = "";
            ProtocolVersion protocol = ProtocolVersion.Unknown;
            try
            {
                Gate_CtrbModuleTypeQuery message = new Gate_CtrbModuleTypeQuery();
                if (this.Send(message))
                {
                    protocol = message.ReceivedMessage.Protocol;
                }
                else
                {
                    errStr = message.ErrInfo;
                }
            }
            catch (Exception)
            {
            }
            return protocol;
        }

        /// <summary>
        /// Sends one firmware package to the controller, with four outcomes. Success gives true. A
        /// failed Send gives false and the message's ErrInfo. A reply with IsSuccessded false gives
        /// false and the fixed text SerialNumber error. A reply that throws when read gives false
        /// with errStr empty.
        /// </summary>
        public bool Gate_Ctrb_UpdataApp(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "";
            bool flag = false;
            Gate_CtrbUpdataApp app = new Gate_CtrbUpdataApp(package);
            if (this.Send(app))
            {
                try
                {
                    if (app.ReceivedMessage.IsSuccessded)
                    {
                        flag = true;
                    }
                    else
                    {
                        errStr = "SerialNumber error.";
                    }
                    return flag;
                }
                catch (Exception)
                {
                    return flag;
                }
            }
            errStr = app.ErrInfo;
            return flag;
        }

        /// <summary>
        /// EAS settings go out as a single Gate_EasConfig; Gate_GetEas reads them back and returns
        /// null on failure.
        /// </summary>
        public bool Gate_SetEas(EasParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_EasConfig message = new Gate_EasConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns the controller version string. It returns an empty string when Send fails, when
        /// the reply is null or when anything throws; only the Send failure fills errStr.
        /// </summary>
        public string Gate_CtrbVersionQuery(out string errStr)
        {
            errStr = "";
            string version = "";
            try
            {
                Gate_CtrbVersionQuery query = new Gate_CtrbVersionQuery();
                if (this.Send(query))
                {
                    if (query.ReceivedMessage != null)
                    {
                        version = query.ReceivedMessage.Version;
                    }
                }
                else
                {
                    errStr = query.ErrInfo;
                }
            }
            catch (Exception)
            {
            }
            return version;
        }

        public EasParameter Gate_GetEas(out string errStr)
        {
            errStr = "";
            EasParameter easParam = null;
            Gate_EasQuery message = new Gate_EasQuery();
            if (this.Send(message))
            {
                easParam = message.ReceivedMessage.EasParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return easParam;
        }

        /// <summary>
        /// Chooses which modules are active. param must hold at least three bytes, because bytes 1
        /// and 2 are read after a successful Send. Only the value 1 enables a module, so {0, 1, 2}
        /// enables module 1 and disables module 2. The cached flags change only when Send succeeds,
        /// and byte 0 is sent but not interpreted here.
        /// </summary>
        public bool Gate_SetWorkReader(byte[] param, out string errStr)
        {
            errStr = "";
            Gate_WorkReaderConfig message = new Gate_WorkReaderConfig(param);
            bool flag = this.Send(message);
            if (flag)
            {
                this.reader1Enable = param[1] == 1;
                this.reader2Enable = param[2] == 1;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Reads the same configuration back and refreshes both module flags with the same rule, so
        /// a call after connecting makes GetPowerList query the right modules. A reply shorter than
        /// three bytes makes the indexing throw, and the exception is not caught.
        /// </summary>
        public byte[] Gate_GetWorkReader(out string errStr)
        {
            errStr = "";
            byte[] configParam = null;
            Gate_WorkReaderQuery message = new Gate_WorkReaderQuery();
            if (this.Send(message))
            {
                configParam = message.ReceivedMessage.ConfigParam;
                this.reader1Enable = configParam[1] == 1;
                this.reader2Enable = configParam[2] == 1;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return configParam;
        }

        /// <summary>
        /// The delay is a single byte, so only values 0 to 255 can be sent.
        /// </summary>
        public bool Gate_SetIrDelay(byte sec, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_IrDelayConfig message = new Gate_IrDelayConfig(sec);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public byte Gate_GetIrDelay(out string errStr)
        {
            errStr = "";
            // 0 is returned on failure, which can only be told apart from a real delay of 0 by
            // looking at errStr.
            byte time = 0;
            Gate_IrDelayQuery message = new Gate_IrDelayQuery();
            if (this.Send(message))
            {
                time = message.ReceivedMessage.Time;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return time;
        }

        /// <summary>
        /// Starts or stops inventory on the gate. scanTag is updated before the request is sent and
        /// stays updated even if Send fails, so a stop call always ends a local scanTid loop.
        /// </summary>
        public bool Gate_ManualInventory(bool isStart, out string errStr)
        {
            bool flag = true;
            errStr = "";
            this.scanTag = isStart;
            Gate_ManualInventory message = new Gate_ManualInventory(isStart);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as the overload above but passes scan settings to Gate_ManualInventory; scanTag is
        /// updated in the same way and at the same point.
        /// </summary>
        public bool Gate_ManualInventory(bool isStart, ScanTagParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            this.scanTag = isStart;
            Gate_ManualInventory message = new Gate_ManualInventory(isStart, param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Starts a TID scan whose form depends on readerProtocolVer. For LRP it starts the
        /// background scanTid loop and returns as soon as the thread has started. For CRP and GXP
        /// it sends one inventory request to module address 1. For any other protocol it sends
        /// nothing and returns true.
        /// </summary>
        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                // scanTag and maxTidLength are written before the thread starts, so the loop sees
                // them on its first pass. Calling this again while a loop runs starts a second
                // loop; both share the flag and stop together.
                this.scanTag = true;
                this.maxTidLength = maxLenght;
                try
                {
                    // The antenna mask reaches the thread boxed as a uint. scanTid converts it
                    // with Convert.ToByte, which throws OverflowException for values above 255 on
                    // the worker thread, outside this try block, so the mask must fit in one byte.
                    new Thread(new ParameterizedThreadStart(this.scanTid)).Start(antenna);
                    flag = true;
                }
                catch (Exception exception)
                {
                    Log.Error(exception.Message);
                    errStr = exception.Message;
                    flag = false;
                }
            }
            else
            {
                List<byte> antennas;
                if (this.readerProtocolVer == ProtocolVersion.CRP)
                {
                    antennas = new List<byte>();
                    if ((antenna & 1) > 0)
                    {
                        antennas.Add(0);
                    }
                    if ((antenna & 2) > 0)
                    {
                        antennas.Add(1);
                    }
                    if ((antenna & 4) > 0)
                    {
                        antennas.Add(2);
                    }
                    if ((antenna & 8) > 0)
                    {
                        antennas.Add(3);
                    }
                    if (flag)
                    {
                        // The CRP request carries three settings: the mask truncated to a byte
                        // (0x10F becomes 0x0F), the loop setting, and a two-byte TID parameter
                        // whose second byte is maxLenght and whose first byte stays 0. The request
                        // always goes to module address 1.
                        ScanTagParameter parameter = new ScanTagParameter();
                        parameter.Antenna = (byte) antenna;
                        parameter.IsLoop = isLoop;
                        parameter.TidParameter = new byte[2];
                        parameter.TidParameter[1] = maxLenght;
                        PortalAPI.Protocol.CRP.MsgTagInventory message = new PortalAPI.Protocol.CRP.MsgTagInventory(parameter);
                        Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, 1, message);
                        // On failure it tries to build a readable error from the decoded
                        // sub-message: getErrInfo receives ConfigResult as two hex digits (5
                        // becomes 05), and errStr takes the sub-message's ErrInfo. When there is
                        // no sub-message, or it has another type, the access throws and errStr
                        // falls back to the wrapper's ErrInfo.
                        if (!this.Send(crpPassing))
                        {
                            try
                            {
                                if (crpPassing.ReceivedMessage.SubMessage != null)
                                {
                                    (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgTagInventory).getErrInfo((crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                                }
                                errStr = crpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                            catch (Exception)
                            {
                                errStr = crpPassing.ErrInfo;
                            }
                            flag = false;
                        }
                    }
                }
                else if (this.readerProtocolVer == ProtocolVersion.GXP)
                {
                    antennas = new List<byte>();
                    if ((antenna & 1) > 0)
                    {
                        antennas.Add(0);
                    }
                    if ((antenna & 2) > 0)
                    {
                        antennas.Add(1);
                    }
                    if ((antenna & 4) > 0)
                    {
                        antennas.Add(2);
                    }
                    if ((antenna & 8) > 0)
                    {
                        antennas.Add(3);
                    }
                    if (flag)
                    {
                        // GXP builds the same request from the GXP message types and uses the same
                        // error fallback when Send fails.
                        ScanTagParameter parameter = new ScanTagParameter();
                        parameter.Antenna = (byte) antenna;
                        parameter.IsLoop = isLoop;
                        parameter.TidParameter = new byte[2];
                        parameter.TidParameter[1] = maxLenght;
                        PortalAPI.Protocol.GXP.MsgTagInventory gxpInventory = new PortalAPI.Protocol.GXP.MsgTagInventory(parameter);
                        Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, 1, gxpInventory);
                        if (!this.Send(gxpPassing))
                        {
                            try
                            {
                                if (gxpPassing.ReceivedMessage.SubMessage != null)
                                {
                                    (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgTagInventory).getErrInfo((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                                }
                                errStr = gxpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                            catch (Exception)
                            {
                                errStr = gxpPassing.ErrInfo;
                            }
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Background body of an LRP TID scan. It decodes the mask into antenna indices, from bit 0
        /// as antenna 0 up to bit 7 as antenna 7, so 0x05 gives [0, 2]. For each antenna it then
        /// selects the antenna with WorkAntennaConfig and, if that Send succeeds, reads TID memory
        /// from offset 0 for maxTidLength. Each successful read is raised through
        /// OnTagDataReceived.
        /// </summary>
        private void scanTid(object obj)
        {
            byte antennaMask = Convert.ToByte(obj);
            List<byte> antennas = new List<byte>();
            if ((antennaMask & 1) > 0)
            {
                antennas.Add(0);
            }
            if ((antennaMask & 2) > 0)
            {
                antennas.Add(1);
            }
            if ((antennaMask & 4) > 0)
            {
                antennas.Add(2);
            }
            if ((antennaMask & 8) > 0)
            {
                antennas.Add(3);
            }
            if ((antennaMask & 0x10) > 0)
            {
                antennas.Add(4);
            }
            if ((antennaMask & 0x20) > 0)
            {
                antennas.Add(5);
            }
            if ((antennaMask & 0x40) > 0)
            {
                antennas.Add(6);
            }
            if ((antennaMask & 0x80) > 0)
            {
                antennas.Add(7);
            }
            // The loop runs until scanTag turns false. With a mask of 0 the antenna list is empty,
            // so each pass only yields the thread; the loop stays alive but sends nothing.
            while (this.scanTag)
            {
                foreach (byte antenna in antennas)
                {
                    // Checking the flag per antenna lets a stop take effect after the current
                    // antenna's requests instead of after a whole round.
                    if (!this.scanTag)
                    {
                        break;
                    }
                    WorkAntennaConfig message = new WorkAntennaConfig(antenna);
                    // Both the antenna selection and the TID read go to module address 1 only.
                    Gate_PassingMessages workAntennaPassing = new Gate_PassingMessages(ProtocolVersion.LRP, 1, message);
                    if (this.Send(workAntennaPassing))
                    {
                        ReadTagParameter param = new ReadTagParameter();
                        param.MemoryBank = MemoryBank.TIDMemory;
                        param.MemoryBankPtr = 0;
                        param.MemoryBankLen = this.maxTidLength;
                        // readerProtocolVer is read again on each pass. If it changes to another
                        // protocol while the loop runs, the loop keeps selecting antennas but
                        // stops reading tags.
                        if (this.readerProtocolVer == ProtocolVersion.LRP)
                        {
                            PortalAPI.Protocol.LRP.ReadTag tag = new PortalAPI.Protocol.LRP.ReadTag(param);
                            Gate_PassingMessages readTagPassing = new Gate_PassingMessages(ProtocolVersion.LRP, 1, tag);
                            if (this.Send(readTagPassing) && (readTagPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.ReadTag))
                            {
                                try
                                {
                                    // TID.Length is read first, so a reply whose TagData or TID is
                                    // null throws into the empty catch and that read produces no
                                    // event. The length is also written to standard output.
                                    int tidLength = (readTagPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData.TID.Length;
                                    Console.WriteLine(tidLength);
                                    // scanTag is checked again here so that a read finishing after
                                    // a stop request is not reported.
                                    if (this.scanTag && (this.OnTagDataReceived != null))
                                    {
                                        this.OnTagDataReceived(this.ReaderName, (readTagPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                // Thread.Yield between rounds lets other ready threads run. There is no sleep, so
                // the loop sends requests back to back.
                Thread.Yield();
            }
        }

        /// <summary>
        /// Sets session and target. LRP and GRP send the whole param to the gate as
        /// Gate_InventoryModeConfig. CRP and GXP turn the two values into an EPC baseband update
        /// addressed to param.Address, with Session and with Flag taking param.Target. Unknown
        /// protocols return true without sending.
        /// </summary>
        public bool Gate_SetInventoryMode(GateInventoryModeParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                Gate_InventoryModeConfig message = new Gate_InventoryModeConfig(param);
                if (!this.Send(message))
                {
                    errStr = message.ErrInfo;
                    flag = false;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                Dictionary<EpcBasebandParam, byte> paramList = new Dictionary<EpcBasebandParam, byte>();
                paramList.Add(EpcBasebandParam.Session, param.Session);
                paramList.Add(EpcBasebandParam.Flag, param.Target);
                PortalAPI.Protocol.CRP.MsgEpcBasebandParameterConfig message = new PortalAPI.Protocol.CRP.MsgEpcBasebandParameterConfig(paramList);
                Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, param.Address, message);
                // For CRP and GXP a failure leaves errStr empty: transport errors only go to the
                // log, and a StatusCode above Success only clears the result.
                if (this.Send(crpPassing))
                {
                    if (crpPassing.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                    {
                        flag = false;
                    }
                }
                else
                {
                    Log.Info(crpPassing.ErrInfo);
                    flag = false;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                Dictionary<EpcBasebandParam, byte> paramList = new Dictionary<EpcBasebandParam, byte>();
                paramList.Add(EpcBasebandParam.Session, param.Session);
                paramList.Add(EpcBasebandParam.Flag, param.Target);
                PortalAPI.Protocol.GXP.MsgEpcBasebandParameterConfig gxpConfig = new PortalAPI.Protocol.GXP.MsgEpcBasebandParameterConfig(paramList);
                Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, param.Address, gxpConfig);
                if (this.Send(gxpPassing))
                {
                    if (gxpPassing.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                    {
                        flag = false;
                    }
                }
                else
                {
                    Log.Info(gxpPassing.ErrInfo);
                    flag = false;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_InventoryModeConfig message = new Gate_InventoryModeConfig(param);
                if (this.Send(message))
                {
                    flag = true;
                }
                else
                {
                    errStr = message.ErrInfo;
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads session and target back, returning null on any failure. errStr is filled only for
        /// a failed Send in the LRP and GRP branches.
        /// </summary>
        public GateInventoryModeParameter Gate_GetInventoryMode(byte address, out string errStr)
        {
            errStr = "";
            GateInventoryModeParameter parameter = null;
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                Gate_InventoryModeQuery query = new Gate_InventoryModeQuery(address);
                if (this.Send(query))
                {
                    parameter = query.ReceivedMessage.GateInventoryModeParam;
                }
                else
                {
                    errStr = query.ErrInfo;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery crpQuery = new PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery();
                Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, crpQuery);
                if (this.Send(crpPassing))
                {
                    if (crpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = new GateInventoryModeParameter();
                        // CRP and GXP read the two entries from the reply's ParamList. If either
                        // key is missing, the indexer throws KeyNotFoundException, which this
                        // method does not catch.
                        Dictionary<EpcBasebandParam, byte> paramList = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery).ReceivedMessage.ParamList;
                        parameter.Session = paramList[EpcBasebandParam.Session];
                        parameter.Target = paramList[EpcBasebandParam.Flag];
                    }
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery gxpQuery = new PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery();
                Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, gxpQuery);
                if (this.Send(gxpPassing))
                {
                    if (gxpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = new GateInventoryModeParameter();
                        Dictionary<EpcBasebandParam, byte> paramList = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery).ReceivedMessage.ParamList;
                        parameter.Session = paramList[EpcBasebandParam.Session];
                        parameter.Target = paramList[EpcBasebandParam.Flag];
                    }
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_InventoryModeQuery query = new Gate_InventoryModeQuery(address);
                if (this.Send(query))
                {
                    // Unlike the LRP branch, the GRP branch also requires StatusCode Success
                    // before using the reply; a non-success status returns null with errStr empty.
                    if (query.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = query.ReceivedMessage.GateInventoryModeParam;
                    }
                }
                else
                {
                    errStr = query.ErrInfo;
                }
            }
            return parameter;
        }

        /// <summary>
        /// People-count settings are written in one message. The read side, Gate_GetPeopleCount,
        /// returns a different type, Gate_PeopleCountQueryParameter.
        /// </summary>
        public bool Gate_SetPeopleCount(Gate_PeopleCountConfigParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_PeopleCountConfig message = new Gate_PeopleCountConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public Gate_PeopleCountQueryParameter Gate_GetPeopleCount(out string errStr)
        {
            errStr = "";
            Gate_PeopleCountQueryParameter peopleCountParam = null;
            Gate_PeopleCountQuery message = new Gate_PeopleCountQuery();
            if (this.Send(message))
            {
                // null signals failure; otherwise the reply's Gate_PeopleCountParam is returned as
                // received.
                peopleCountParam = message.ReceivedMessage.Gate_PeopleCountParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return peopleCountParam;
        }

        /// <summary>
        /// Sets the buffer mode; true reflects only the Send result, and Gate_GetBufMode returns
        /// null on failure.
        /// </summary>
        public bool Gate_SetBufMode(Gate_BufModeInfo bufMode, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_BufModeConfig message = new Gate_BufModeConfig(bufMode);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public Gate_BufModeInfo Gate_GetBufMode(out string errStr)
        {
            errStr = "";
            Gate_BufModeQuery message = new Gate_BufModeQuery();
            Gate_BufModeInfo bufMode = null;
            if (this.Send(message))
            {
                bufMode = message.ReceivedMessage.BufMode;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return bufMode;
        }

        /// <summary>
        /// Reader-client settings go out in one message and are read back with
        /// Gate_GetReaderClient, where null means failure.
        /// </summary>
        public bool Gate_SetReaderClient(Gate_ReaderClientParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_ReaderClientConfig message = new Gate_ReaderClientConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public Gate_ReaderClientParameter Gate_GetReaderClient(out string errStr)
        {
            errStr = "";
            Gate_ReaderClientParameter parameter = null;
            Gate_ReaderClientQuery message = new Gate_ReaderClientQuery();
            if (this.Send(message))
            {
                parameter = message.ReceivedMessage.Gate_ReaderClientParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return parameter;
        }

        /// <summary>
        /// Drives one GPO port to a level. Neither value is range-checked here.
        /// </summary>
        public bool Gate_SetGpo(byte port, byte level, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_GpoConfig message = new Gate_GpoConfig(port, level);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns a one-entry dictionary keyed by the port named in the reply, not by the
        /// requested port. If the device answers for another port, the key therefore differs from
        /// the argument. Returns null on failure.
        /// </summary>
        public Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> gpiLevels = null;
            Gate_GpiQuery message = new Gate_GpiQuery(port);
            if (this.Send(message))
            {
                gpiLevels = new Dictionary<byte, byte>();
                gpiLevels.Add(message.ReceivedMessage.Port, message.ReceivedMessage.Level);
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return gpiLevels;
        }

        public bool Gate_SetGpiTrigger(Gate_GpiTriggerParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_GpiTriggerConfig message = new Gate_GpiTriggerConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// The result is taken from the reply's Gate_GpoTriggerParam property; null on failure.
        /// </summary>
        public Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr)
        {
            errStr = "";
            Gate_GpiTriggerParameter gpiTriggerParam = null;
            Gate_GpiTriggerQuery message = new Gate_GpiTriggerQuery(port);
            if (this.Send(message))
            {
                gpiTriggerParam = message.ReceivedMessage.Gate_GpoTriggerParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return gpiTriggerParam;
        }

        /// <summary>
        /// Trigger-frame settings are sent whole. The query counterpart selects one frame
        /// configuration by a protocol byte.
        /// </summary>
        public bool Gate_SetTriggerFrame(Gate_TriggerFrameParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_TriggerFrameConfig message = new Gate_TriggerFrameConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// protocol selects which trigger-frame configuration the device returns; null on failure.
        /// </summary>
        public Gate_TriggerFrameParameter Gate_GetTriggerFrame(byte protocol, out string errStr)
        {
            errStr = "";
            Gate_TriggerFrameParameter gate_TriggerFrameParam = null;
            Gate_TriggerFrameQuery message = new Gate_TriggerFrameQuery(protocol);
            if (this.Send(message))
            {
                gate_TriggerFrameParam = message.ReceivedMessage.Gate_TriggerFrameParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return gate_TriggerFrameParam;
        }

        /// <summary>
        /// The whole array of direction parameters goes out in one message, and
        /// Gate_GetTriggerInOut returns an array in the same form.
        /// </summary>
        public bool Gate_SetTriggerInOut(IODirectionParameter[] param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_TriggerInOutConfig message = new Gate_TriggerInOutConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public IODirectionParameter[] Gate_GetTriggerInOut(out string errStr)
        {
            errStr = "";
            IODirectionParameter[] ioDirectionParam = null;
            Gate_TriggerInOutQuery message = new Gate_TriggerInOutQuery();
            if (this.Send(message))
            {
                ioDirectionParam = message.ReceivedMessage.IODirectionParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return ioDirectionParam;
        }

        public bool Gate_SetEasMaskMatch(EasMatchParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_EasMaskMatchConfig message = new Gate_EasMaskMatchConfig(param);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// index selects the EAS match entry to read; null on failure.
        /// </summary>
        public EasMatchParameter Gate_GetEasMaskMatch(byte index, out string errStr)
        {
            errStr = "";
            EasMatchParameter easMatchParam = null;
            Gate_EasMaskMatchQuery message = new Gate_EasMaskMatchQuery(index);
            if (this.Send(message))
            {
                easMatchParam = message.ReceivedMessage.EasMatchParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return easMatchParam;
        }

        /// <summary>
        /// Starts smart-container inventory with the given port number and loop count. Tags come
        /// back as Gate_RxdTagData_SmartContainer notifications, raised through OnTagDataReceived.
        /// </summary>
        public bool SmartContainer_Inventory(ushort portNum, byte loopCount, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_SmartContainerInventory message = new Gate_SmartContainerInventory(true, portNum, loopCount);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public bool SmartContainer_StopInventory(out string errStr)
        {
            bool flag = true;
            errStr = "";
            // The stop request clears IsReturn and passes 0 for port and loop count. true still
            // reflects only the Send result.
            Gate_SmartContainerInventory message = new Gate_SmartContainerInventory(false, 0, 0) {
                IsReturn = false
            };
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public bool SmartContainer_SetInventoryPorts(InventoryPortsParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            // The request carries Time and Ports from param, so a null param throws before
            // anything is sent.
            Gate_InventoryPortConfig message = new Gate_InventoryPortConfig(param.Time, param.Ports);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public InventoryPortsParameter SmartContainer_GetInventoryPorts(out string errStr)
        {
            errStr = "";
            InventoryPortsParameter parameter = null;
            Gate_InventoryPortQuery message = new Gate_InventoryPortQuery();
            if (this.Send(message))
            {
                // A new InventoryPortsParameter is filled from the reply's InventoryTime and
                // InventoryPorts; null on failure.
                parameter = new InventoryPortsParameter();
                parameter.Time = message.ReceivedMessage.InventoryTime;
                parameter.Ports = message.ReceivedMessage.InventoryPorts;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return parameter;
        }

        /// <summary>
        /// Reads antenna power for every enabled module. The outer key is the module address (1 or
        /// 2); the inner dictionary maps antenna numbers to power. Modules whose flag is false are
        /// skipped, and a failed module leaves no entry. errStr keeps only the last error, so a
        /// module 1 message is overwritten if module 2 also fails. An unsupported protocol returns
        /// an empty dictionary.
        /// </summary>
        public Dictionary<byte, Dictionary<byte, byte>> GetPowerList(out string errStr)
        {
            Dictionary<byte, byte> power;
            errStr = "";
            Dictionary<byte, Dictionary<byte, byte>> dictionary = new Dictionary<byte, Dictionary<byte, byte>>();
            ProtocolVersion readerProtocolVer = this.ReaderProtocolVer;
            if (readerProtocolVer == ProtocolVersion.CRP)
            {
                Gate_PassingMessages crpPassing;
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.CRP.MsgPowerQuery query = new PortalAPI.Protocol.CRP.MsgPowerQuery();
                    // Only the module 1 request sets IsReturn explicitly to true; the module 2
                    // request keeps the setting its constructor gives it.
                    crpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query) {
                        IsReturn = true
                    };
                    if (this.Send(crpPassing))
                    {
                        // A StatusCode other than Success keeps the module out of the result and
                        // stores the sub-message's ErrInfo instead.
                        if (crpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> powerList = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            // For CRP and GXP the reply's PowerList dictionary is stored as it is,
                            // so its antenna keys are whatever the module reported.
                            dictionary.Add(1, powerList);
                        }
                        else
                        {
                            errStr = crpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = crpPassing.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.CRP.MsgPowerQuery query = new PortalAPI.Protocol.CRP.MsgPowerQuery();
                    crpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query);
                    if (this.Send(crpPassing))
                    {
                        if (crpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> powerList = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(2, powerList);
                        }
                        else
                        {
                            errStr = crpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = crpPassing.ErrInfo;
                    }
                }
                return dictionary;
            }
            // GXP mirrors the CRP branch with GXP message types, including the IsReturn difference
            // between module 1 and module 2.
            if (readerProtocolVer == ProtocolVersion.GXP)
            {
                Gate_PassingMessages gxpPassing;
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.GXP.MsgPowerQuery query = new PortalAPI.Protocol.GXP.MsgPowerQuery();
                    gxpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query) {
                        IsReturn = true
                    };
                    if (this.Send(gxpPassing))
                    {
                        if (gxpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> powerList = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(1, powerList);
                        }
                        else
                        {
                            errStr = gxpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = gxpPassing.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.GXP.MsgPowerQuery query = new PortalAPI.Protocol.GXP.MsgPowerQuery();
                    gxpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query);
                    if (this.Send(gxpPassing))
                    {
                        if (gxpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> powerList = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(2, powerList);
                        }
                        else
                        {
                            errStr = gxpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = gxpPassing.ErrInfo;
                    }
                }
                return dictionary;
            }
            // LRP replies carry a plain power array, which the code below turns into dictionaries
            // keyed by antenna.
            if (readerProtocolVer == ProtocolVersion.LRP)
            {
                Gate_PassingMessages lrpPassing;
                if (this.reader1Enable)
                {
                    // With isLrp8 set, the eight-antenna query is used. A one-byte reply means one
                    // power for all antennas and is spread over keys 1 to 8, so [30] becomes
                    // {1:30, ..., 8:30}. Longer replies are numbered from 1 in order, so [30, 28]
                    // becomes {1:30, 2:28}.
                    if (this.isLrp8)
                    {
                        PortalAPI.Protocol.LRP.PowerQuery8Ant query = new PortalAPI.Protocol.LRP.PowerQuery8Ant();
                        lrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query);
                        if (this.Send(lrpPassing))
                        {
                            if (lrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                                if ((lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length == 1)
                                {
                                    int antCount = 8;
                                    for (int i = 1; i <= antCount; i++)
                                    {
                                        powerList.Add((byte) i, (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte ant = 1;
                                    byte[] powers = (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power;
                                    foreach (byte antPower in powers)
                                    {
                                        powerList.Add(ant, antPower);
                                        ant = (byte) (ant + 1);
                                    }
                                }
                                dictionary.Add(1, powerList);
                            }
                            else
                            {
                                errStr = lrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = lrpPassing.ErrInfo;
                        }
                    }
                    else
                    {
                        // The four-antenna query follows the same rule, except that a single power
                        // value is spread over keys 1 to 4 only.
                        PortalAPI.Protocol.LRP.PowerQuery query = new PortalAPI.Protocol.LRP.PowerQuery();
                        lrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query);
                        if (this.Send(lrpPassing))
                        {
                            if (lrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                                if ((lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power.Length == 1)
                                {
                                    int antCount = 4;
                                    for (int j = 1; j <= antCount; j++)
                                    {
                                        powerList.Add((byte) j, (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte ant = 1;
                                    byte[] powers = (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power;
                                    foreach (byte antPower in powers)
                                    {
                                        powerList.Add(ant, antPower);
                                        ant = (byte) (ant + 1);
                                    }
                                }
                                dictionary.Add(1, powerList);
                            }
                            else
                            {
                                errStr = lrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = lrpPassing.ErrInfo;
                        }
                    }
                }
                // Module 2 is handled exactly like module 1, only at address 2, and its result is
                // stored under key 2.
                if (this.reader2Enable)
                {
                    if (this.isLrp8)
                    {
                        PortalAPI.Protocol.LRP.PowerQuery8Ant query = new PortalAPI.Protocol.LRP.PowerQuery8Ant();
                        lrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query);
                        if (this.Send(lrpPassing))
                        {
                            if (lrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                                if ((lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length == 1)
                                {
                                    int antCount = 8;
                                    for (int k = 1; k <= antCount; k++)
                                    {
                                        powerList.Add((byte) k, (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte ant = 1;
                                    byte[] powers = (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power;
                                    foreach (byte antPower in powers)
                                    {
                                        powerList.Add(ant, antPower);
                                        ant = (byte) (ant + 1);
                                    }
                                }
                                dictionary.Add(2, powerList);
                            }
                            else
                            {
                                errStr = lrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = lrpPassing.ErrInfo;
                        }
                    }
                    else
                    {
                        PortalAPI.Protocol.LRP.PowerQuery query = new PortalAPI.Protocol.LRP.PowerQuery();
                        lrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query);
                        if (this.Send(lrpPassing))
                        {
                            if (lrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                                if ((lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power.Length == 1)
                                {
                                    int antCount = 4;
                                    for (int m = 1; m <= antCount; m++)
                                    {
                                        powerList.Add((byte) m, (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte ant = 1;
                                    byte[] powers = (lrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power;
                                    foreach (byte antPower in powers)
                                    {
                                        powerList.Add(ant, antPower);
                                        ant = (byte) (ant + 1);
                                    }
                                }
                                dictionary.Add(2, powerList);
                            }
                            else
                            {
                                errStr = lrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = lrpPassing.ErrInfo;
                        }
                    }
                }
                return dictionary;
            }
            // RRP replies map antennas to PowerInfo records, and only ReadPower is kept from each.
            if (readerProtocolVer == ProtocolVersion.RRP)
            {
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.RRP.MsgPowerQuery query = new PortalAPI.Protocol.RRP.MsgPowerQuery();
                    Gate_PassingMessages rrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query);
                    if (this.Send(rrpPassing))
                    {
                        if (rrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, PortalAPI.Protocol.RRP.PowerInfo> powers = (rrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.RRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            power = new Dictionary<byte, byte>();
                            foreach (byte ant in powers.Keys)
                            {
                                // Dividing ReadPower by 100 and casting to byte drops any
                                // fraction, so 3050 and 3099 both become 30. This undoes the
                                // multiplication by 100 in SetPowerList, up to that truncation.
                                power.Add(ant, (byte) (powers[ant].ReadPower / 100));
                            }
                            dictionary.Add(1, power);
                        }
                        else
                        {
                            errStr = rrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = rrpPassing.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.RRP.MsgPowerQuery query = new PortalAPI.Protocol.RRP.MsgPowerQuery();
                    Gate_PassingMessages rrpPassing = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query);
                    if (this.Send(rrpPassing))
                    {
                        if (rrpPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, PortalAPI.Protocol.RRP.PowerInfo> powers = (rrpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.RRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            power = new Dictionary<byte, byte>();
                            foreach (byte ant in powers.Keys)
                            {
                                power.Add(ant, (byte) (powers[ant].ReadPower / 100));
                            }
                            dictionary.Add(2, power);
                        }
                        else
                        {
                            errStr = rrpPassing.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = rrpPassing.ErrInfo;
                    }
                }
                return dictionary;
            }
            // GRP wraps nothing: the gate answers Gate_PowerListQuery itself for the given module
            // address.
            if (readerProtocolVer == ProtocolVersion.GRP)
            {
                if (this.reader1Enable)
                {
                    Gate_PowerListQuery query = new Gate_PowerListQuery(1);
                    // Powers are numbered from 1 in reply order. A successful Send with a null
                    // ReceivedMessage counts as a failure, and errStr is then set from the query.
                    if (this.Send(query) && (query.ReceivedMessage != null))
                    {
                        Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                        byte key = 1;
                        foreach (byte antPower in query.ReceivedMessage.PowerList)
                        {
                            powerList.Add(key, antPower);
                            key = (byte) ((key + 1));
                        }
                        dictionary.Add(1, powerList);
                    }
                    else
                    {
                        errStr = query.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    Gate_PowerListQuery query = new Gate_PowerListQuery(2);
                    if (this.Send(query) && (query.ReceivedMessage != null))
                    {
                        Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
                        byte key = 1;
                        foreach (byte antPower in query.ReceivedMessage.PowerList)
                        {
                            powerList.Add(key, antPower);
                            key = (byte) ((key + 1));
                        }
                        dictionary.Add(2, powerList);
                    }
                    else
                    {
                        errStr = query.ErrInfo;
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Writes antenna power for each module address in powerList. Every module is tried even
        /// after one fails, and the result is false if any fails. Only the GRP branch fills errStr;
        /// the others log transport errors and leave it empty. An unsupported protocol returns true
        /// without sending.
        /// </summary>
        public bool SetPowerList(Dictionary<byte, Dictionary<byte, byte>> powerList, out string errStr)
        {
            errStr = "";
            bool flag = true;
            ProtocolVersion readerProtocolVer = this.ReaderProtocolVer;
            if (readerProtocolVer == ProtocolVersion.CRP)
            {
                foreach (byte address in powerList.Keys)
                {
                    // CRP and GXP pass the inner dictionary as it is, antenna keys included.
                    PortalAPI.Protocol.CRP.MsgPowerConfig config = new PortalAPI.Protocol.CRP.MsgPowerConfig(powerList[address]);
                    Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, address, config);
                    if (this.Send(messages))
                    {
                        // A StatusCode above Success marks the module as failed but records no
                        // error text.
                        if (messages.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        Log.Info(messages.ErrInfo);
                        flag = false;
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.GXP)
            {
                foreach (byte address in powerList.Keys)
                {
                    PortalAPI.Protocol.GXP.MsgPowerConfig config = new PortalAPI.Protocol.GXP.MsgPowerConfig(powerList[address]);
                    Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, config);
                    if (this.Send(gxpPassing))
                    {
                        if (gxpPassing.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        Log.Info(gxpPassing.ErrInfo);
                        flag = false;
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.LRP)
            {
                foreach (byte address in powerList.Keys)
                {
                    // LRP and GRP send a plain array: the inner dictionary's values are copied in
                    // enumeration order and the antenna keys are dropped, so {1:30, 2:25} becomes
                    // [30, 25]. Insert antennas in ascending order, because Dictionary does not
                    // promise any enumeration order.
                    byte[] powers = new byte[powerList[address].Count];
                    int num = 0;
                    foreach (byte ant in powerList[address].Keys)
                    {
                        powers[num++] = powerList[address][ant];
                    }
                    PortalAPI.Protocol.LRP.PowerConfig config = new PortalAPI.Protocol.LRP.PowerConfig(powers);
                    Gate_PassingMessages lrpPassing = new Gate_PassingMessages(ProtocolVersion.LRP, address, config);
                    Log.Debug("LRP设置功率");
                    if (this.Send(lrpPassing))
                    {
                        if (lrpPassing.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                        {
                            flag = false;
                        }
                        else
                        {
                            Log.Debug("LRP设置功率成功");
                        }
                    }
                    else
                    {
                        Log.Info(lrpPassing.ErrInfo);
                        flag = false;
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.RRP)
            {
                foreach (byte address in powerList.Keys)
                {
                    foreach (byte ant in powerList[address].Keys)
                    {
                        // RRP sets one antenna per request and sends the power multiplied by 100
                        // as both the read and the write value, so 30 becomes 3000. Because the
                        // input is a byte, the product is at most 25500 and fits the ushort cast.
                        PortalAPI.Protocol.RRP.MsgPowerConfig config = new PortalAPI.Protocol.RRP.MsgPowerConfig(true, true, ant, (ushort) (powerList[address][ant] * 100), (ushort) (powerList[address][ant] * 100));
                        Gate_PassingMessages rrpPassing = new Gate_PassingMessages(ProtocolVersion.RRP, address, config);
                        if (this.Send(rrpPassing))
                        {
                            if (rrpPassing.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            Log.Info(rrpPassing.ErrInfo);
                            flag = false;
                        }
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.GRP)
            {
                foreach (byte address in powerList.Keys)
                {
                    byte[] powers = new byte[powerList[address].Count];
                    int num = 0;
                    foreach (byte ant in powerList[address].Keys)
                    {
                        powers[num++] = powerList[address][ant];
                    }
                    // GRP uses the native Gate_PowerListConfig. errStr ends up holding the error
                    // of the last module that failed.
                    Gate_PowerListConfig message = new Gate_PowerListConfig(address, powers);
                    if (this.Send(message))
                    {
                        continue;
                    }
                    flag = false;
                    errStr = message.ErrInfo;
                }
            }
            return flag;
        }

        /// <summary>
        /// The flag is sent as the byte 1 or 0.
        /// </summary>
        public bool Set_IR_Enable(bool enable, out string errStr)
        {
            bool flag = true;
            errStr = "";
            byte enableValue = enable ? (byte)1 : (byte)0;
            Gate_IrEnableConfig message = new Gate_IrEnableConfig(enableValue);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        public byte Get_IR_Enable(out string errStr)
        {
            errStr = "";
            byte enable = 0;
            Gate_IrEnableQuery message = new Gate_IrEnableQuery();
            if (this.Send(message))
            {
                enable = message.ReceivedMessage.Enable;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return enable;
        }

        /// <summary>
        /// Shares the Gate_IrEnableConfig message type with Set_IR_Enable, but builds it from a
        /// full IrModeParameter.
        /// </summary>
        public bool Set_IR_Parameter(IrModeParameter irMode, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_IrEnableConfig message = new Gate_IrEnableConfig(irMode);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Returns a new IrModeParameter even on failure, with its fields at their defaults, so
        /// check errStr rather than testing for null. isEnable is true only when the reply value is
        /// 1.
        /// </summary>
        public IrModeParameter Get_IR_Parameter(out string errStr)
        {
            errStr = "";
            IrModeParameter parameter = new IrModeParameter();
            Gate_IrEnableQuery query = new Gate_IrEnableQuery();
            if (this.Send(query))
            {
                parameter.isEnable = query.ReceivedMessage.Enable == 1;
                parameter.alarmDirect = query.ReceivedMessage.AlarmDirect;
                parameter.irDelayTime = query.ReceivedMessage.IrDelayTime;
            }
            else
            {
                errStr = query.ErrInfo;
            }
            return parameter;
        }

        public bool Set_HeadCount_Enable(bool enable, out string errStr)
        {
            bool flag = true;
            errStr = "";
            // Headcount enable is sent as the byte 1 or 0, like the IR enable.
            byte enableValue = enable ? (byte)1 : (byte)0;
            Gate_HeadcountEnableConfig message = new Gate_HeadcountEnableConfig(enableValue);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// false is returned both for a disabled feature and for a failed Send; only errStr tells
        /// the two apart.
        /// </summary>
        public bool Get_HeadCount_Enable(out string errStr)
        {
            errStr = "";
            Gate_HeadcountEnableQuery message = new Gate_HeadcountEnableQuery();
            if (this.Send(message))
            {
                return message.ReceivedMessage.Enable;
            }
            errStr = message.ErrInfo;
            return false;
        }

        /// <summary>
        /// Reads tag memory with an LRP ReadTag wrapped for module address 1, whatever
        /// readerProtocolVer says. A successful Send whose decoded sub-message is not a ReadTag
        /// returns null with errStr empty.
        /// </summary>
        public PortalAPI.EntityClass.RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = "";
            PortalAPI.EntityClass.RxdTagData tagData = null;
            PortalAPI.Protocol.LRP.ReadTag tag = new PortalAPI.Protocol.LRP.ReadTag(param);
            Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, 1, tag);
            if (this.Send(messages))
            {
                if (messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.ReadTag)
                {
                    tagData = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData;
                }
                return tagData;
            }
            errStr = messages.ErrInfo;
            return tagData;
        }

        /// <summary>
        /// Sets the RF link profile on one LRP module. errStr takes the sub-message's ErrInfo even
        /// when the status is Success, and the result is true only for MsgStatusCode.Success.
        /// Non-LRP protocols and unexpected reply types both give false with errStr empty.
        /// </summary>
        public bool SetRFLinkProfile(byte address, byte profileid, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                RfLinkProfileConfig msg = new RfLinkProfileConfig(profileid);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, address, msg);
                if (this.Send(messages))
                {
                    if (messages.ReceivedMessage.SubMessage is RfLinkProfileConfig)
                    {
                        errStr = messages.ReceivedMessage.SubMessage.ErrInfo;
                        return (messages.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success);
                    }
                    return flag;
                }
                errStr = messages.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// For LRP, returns the module's profile ID. Otherwise it returns the initial 0xff, which
        /// is also the result when Send fails or the reply has another type.
        /// </summary>
        public byte GetRFLinkProfile(byte address, out string errStr)
        {
            byte profileID = 0xff;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                RfLinkProfileQuery msg = new RfLinkProfileQuery();
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, address, msg);
                if (this.Send(messages))
                {
                    if (messages.ReceivedMessage.SubMessage is RfLinkProfileQuery)
                    {
                        profileID = (messages.ReceivedMessage.SubMessage as RfLinkProfileQuery).ReceivedMessage.ProfileID;
                    }
                    return profileID;
                }
                errStr = messages.ErrInfo;
            }
            return profileID;
        }

        /// <summary>
        /// Reads one module's frequency setting, stores it in freqParam and returns it. Each
        /// protocol decodes it differently, as noted per branch. In every branch a failed request
        /// returns the earlier freqParam.
        /// </summary>
        public PortalAPI.EntityClass.FrequencyParameter GetFrequency(byte address, out string errStr)
        {
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                PortalAPI.Protocol.LRP.FrequencyQuery msg = new PortalAPI.Protocol.LRP.FrequencyQuery();
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, address, msg);
                if (!this.Send(messages))
                {
                    errStr = messages.ErrInfo;
                    return this.freqParam;
                }
                if (!(messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.FrequencyQuery))
                {
                    return this.freqParam;
                }
                // A fresh object replaces the cache only after a reply of the right type has
                // arrived.
                this.freqParam = new PortalAPI.EntityClass.FrequencyParameter();
                switch ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.FrequencyBand)
                {
                    case 1:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.FCC;
                            // Band 1 indices are shifted down by 7, the reverse of SetFrequency's
                            // shift, and every index from start to end is listed, so a reply of 10
                            // to 12 gives [3, 4, 5]. The byte arithmetic wraps, so a start below 7
                            // becomes a large value. An end below the start makes the array size
                            // negative, and the allocation throws.
                            byte startIndex = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 7);
                            byte endIndex = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 7);
                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                            int index = 0;
                            for (byte i = startIndex; i <= endIndex; i = (byte)(i + 1))
                            {
                                this.freqParam.FrequencyList[index++] = i;
                            }
                            return this.freqParam;
                        }
                    case 2:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.ETSI;
                            // Band 2 indices are used unshifted, so 0 to 2 gives [0, 1, 2].
                            byte startIndex = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex;
                            byte endIndex = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex;
                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                            int index = 0;
                            for (byte j = startIndex; j <= endIndex; j = (byte)(j + 1))
                            {
                                this.freqParam.FrequencyList[index++] = j;
                            }
                            return this.freqParam;
                        }
                    case 3:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CN1;
                            // Band 3 indices are shifted down by 0x2b, that is 43, so a reply of
                            // 50 to 52 gives [7, 8, 9].
                            byte startIndex = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 0x2b);
                            byte endIndex = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 0x2b);
                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                            int index = 0;
                            for (byte k = startIndex; k <= endIndex; k = (byte)(k + 1))
                            {
                                this.freqParam.FrequencyList[index++] = k;
                            }
                            return this.freqParam;
                        }
                    case 4:
                        // Band 4 clears the cache and returns null with a fixed error message. Any
                        // other band value returns the fresh object with no band or list set.
                        this.freqParam = null;
                        errStr = "无法获取自定义频点";
                        break;
                    default:
                        return this.freqParam;
                }
            }
            else
            {
                if (this.readerProtocolVer == ProtocolVersion.CRP)
                {
                    // FCC is the fallback band when the band query fails or returns another type,
                    // and the frequency query still runs in that case.
                    PortalAPI.EntityClass.FrequencyArea band = PortalAPI.EntityClass.FrequencyArea.FCC;
                    PortalAPI.Protocol.CRP.MsgFrequencyBandQuery bandQuery = new PortalAPI.Protocol.CRP.MsgFrequencyBandQuery();
                    Gate_PassingMessages bandPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, bandQuery);
                    if (this.Send(bandPassing) && (bandPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyBandQuery))
                    {
                        band = (bandPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyBandQuery).ReceivedMessage.FrequencyBand;
                        // For the TEST band the band reply already holds the full setting, so it
                        // is returned without a frequency query.
                        if (band == PortalAPI.EntityClass.FrequencyArea.TEST)
                        {
                            this.freqParam = (bandPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyBandQuery).ReceivedMessage.freqParam;
                            this.freqParam.FrequencyBand = band;
                            return this.freqParam;
                        }
                    }
                    PortalAPI.Protocol.CRP.MsgFrequencyQuery freqQuery = new PortalAPI.Protocol.CRP.MsgFrequencyQuery();
                    Gate_PassingMessages freqPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, freqQuery);
                    if (this.Send(freqPassing))
                    {
                        if (freqPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyQuery)
                        {
                            // The FrequencyParam object from the reply becomes the cache and gets
                            // the band written into it. A reply of another type leaves the earlier
                            // cache, and the method still returns with errStr empty.
                            this.freqParam = (freqPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyQuery).ReceivedMessage.FrequencyParam;
                            this.freqParam.FrequencyBand = band;
                        }
                        return this.freqParam;
                    }
                    errStr = freqPassing.ErrInfo;
                    return this.freqParam;
                }
                if (this.readerProtocolVer == ProtocolVersion.GXP)
                {
                    // GXP reads band and frequencies like CRP but has no TEST shortcut, so the
                    // frequency query always follows.
                    PortalAPI.EntityClass.FrequencyArea band = PortalAPI.EntityClass.FrequencyArea.FCC;
                    PortalAPI.Protocol.GXP.MsgFrequencyBandQuery bandQuery = new PortalAPI.Protocol.GXP.MsgFrequencyBandQuery();
                    Gate_PassingMessages bandPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, bandQuery);
                    if (this.Send(bandPassing) && (bandPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyBandQuery))
                    {
                        band = (bandPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgFrequencyBandQuery).ReceivedMessage.FrequencyBand;
                    }
                    PortalAPI.Protocol.GXP.MsgFrequencyQuery freqQuery = new PortalAPI.Protocol.GXP.MsgFrequencyQuery();
                    Gate_PassingMessages freqPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, freqQuery);
                    if (this.Send(freqPassing))
                    {
                        if (freqPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyQuery)
                        {
                            this.freqParam = (freqPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgFrequencyQuery).ReceivedMessage.FrequencyParam;
                            this.freqParam.FrequencyBand = band;
                        }
                        return this.freqParam;
                    }
                    errStr = freqPassing.ErrInfo;
                    return this.freqParam;
                }
                if (this.readerProtocolVer == ProtocolVersion.GRP)
                {
                    // GRP asks the gate directly, naming the module address, and the reply's
                    // FrequencyType decides the shape of the result. Type 1 carries a band plus
                    // either a frequency list or, for TEST, count, spacing and start. Type 2
                    // carries band-specific index ranges. Type 3 leaves only FreqType set. A
                    // failed Send here does not fill errStr.
                    Gate_FrequencyQuery query = new Gate_FrequencyQuery(address);
                    if (this.Send(query))
                    {
                        this.freqParam = new PortalAPI.EntityClass.FrequencyParameter();
                        this.freqParam.FreqType = query.ReceivedMessage.FrequencyType;
                        switch (query.ReceivedMessage.FrequencyType)
                        {
                            case 1:
                                // The band byte is cast directly to FrequencyArea, so its
                                // numbering must match that enum.
                                this.freqParam.FrequencyBand = (PortalAPI.EntityClass.FrequencyArea)query.ReceivedMessage.FrequencyBand;
                                if (this.freqParam.FrequencyBand != PortalAPI.EntityClass.FrequencyArea.TEST)
                                {
                                    this.freqParam.IsAutoSet = query.ReceivedMessage.isAuto;
                                    this.freqParam.FrequencyList = query.ReceivedMessage.FreqList.ToArray();
                                }
                                else
                                {
                                    this.freqParam.FreqCount = query.ReceivedMessage.FreqQuantity;
                                    this.freqParam.FreqSpace = query.ReceivedMessage.FreqSpace;
                                    this.freqParam.StartFreq = query.ReceivedMessage.StartFreq;
                                }
                                return this.freqParam;

                            case 2:
                                switch (query.ReceivedMessage.FrequencyBand)
                                {
                                    case 1:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.FCC;
                                            // Type 2 uses the same shift rules as the LRP branch:
                                            // 7 for band 1, none for band 2 and 43 for band 3. The
                                            // raw StartFreqIndex and EndFreqIndex are kept as
                                            // well, and these are what SetFrequency sends for
                                            // FreqType 2.
                                            byte startIndex = (byte)(query.ReceivedMessage.StartFreqIndex - 7);
                                            byte endIndex = (byte)(query.ReceivedMessage.EndFreqIndex - 7);
                                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                                            int index = 0;
                                            for (byte i = startIndex; i <= endIndex; i = (byte)(i + 1))
                                            {
                                                this.freqParam.FrequencyList[index++] = i;
                                            }
                                            this.freqParam.StartFreqIndex = query.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 2:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.ETSI;
                                            byte startIndex = query.ReceivedMessage.StartFreqIndex;
                                            byte endIndex = (byte)query.ReceivedMessage.EndFreqIndex;
                                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                                            int index = 0;
                                            for (byte j = startIndex; j <= endIndex; j = (byte)(j + 1))
                                            {
                                                this.freqParam.FrequencyList[index++] = j;
                                            }
                                            this.freqParam.StartFreqIndex = query.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 3:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CN1;
                                            byte startIndex = (byte)(query.ReceivedMessage.StartFreqIndex - 0x2b);
                                            byte endIndex = (byte)(query.ReceivedMessage.EndFreqIndex - 0x2b);
                                            this.freqParam.FrequencyList = new byte[(endIndex - startIndex) + 1];
                                            int index = 0;
                                            for (byte k = startIndex; k <= endIndex; k = (byte)(k + 1))
                                            {
                                                this.freqParam.FrequencyList[index++] = k;
                                            }
                                            this.freqParam.StartFreqIndex = query.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 4:
                                        // Band 4 under type 2 is described by start frequency,
                                        // spacing and count instead of an index range.
                                        this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CUSTOM;
                                        this.freqParam.StartFreq = query.ReceivedMessage.StartFreq;
                                        this.freqParam.FreqSpace = query.ReceivedMessage.FreqSpace;
                                        this.freqParam.FreqCount = query.ReceivedMessage.FreqQuantity;
                                        this.freqParam.StartFreq = query.ReceivedMessage.StartFreq;
                                        return this.freqParam;
                                }
                                return this.freqParam;

                            case 3:
                                break;

                            default:
                                return this.freqParam;
                        }
                    }
                }
            }
            return this.freqParam;
        }

        /// <summary>
        /// Writes one module's frequency setting, as the counterpart of GetFrequency for each
        /// protocol. Returns false with errStr empty when the reply has an unexpected type or the
        /// protocol is not handled.
        /// </summary>
        public bool SetFrequency(byte address, PortalAPI.EntityClass.FrequencyParameter freqparam, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                // LRP takes only the lowest and highest index of the list and sends that range, so
                // gaps are lost: [1, 5] sends the whole range 1 to 5. An empty list leaves start
                // at 0xff and end at 0.
                byte startIndex = 0xff;
                byte endIndex = 0;
                for (int i = 0; i < freqparam.FrequencyList.Length; i++)
                {
                    if (freqparam.FrequencyList[i] < startIndex)
                    {
                        startIndex = freqparam.FrequencyList[i];
                    }
                    if (freqparam.FrequencyList[i] > endIndex)
                    {
                        endIndex = freqparam.FrequencyList[i];
                    }
                }
                // The band picks a type byte and an index shift. FCC adds 7, so the list [3, 5, 4]
                // sends 10 to 12; ETSI is unshifted; CN1 adds 43. Any other band is sent as type 1
                // without a shift.
                byte freqType = 1;
                switch (freqparam.FrequencyBand)
                {
                    case PortalAPI.EntityClass.FrequencyArea.FCC:
                        freqType = 1;
                        startIndex = (byte)(startIndex + 7);
                        endIndex = (byte)(endIndex + 7);
                        break;

                    case PortalAPI.EntityClass.FrequencyArea.ETSI:
                        freqType = 2;
                        break;

                    case PortalAPI.EntityClass.FrequencyArea.CN1:
                        freqType = 3;
                        startIndex = (byte)(startIndex + 0x2b);
                        endIndex = (byte)(endIndex + 0x2b);
                        break;
                }
                PortalAPI.Protocol.LRP.FrequencyConfig msg = new PortalAPI.Protocol.LRP.FrequencyConfig(freqType, startIndex, endIndex);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, address, msg);
                if (this.Send(messages))
                {
                    if (messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.FrequencyConfig)
                    {
                        // The LRP reply counts as success only for ConfigResult 0x10, the same
                        // value WriteTag, KillTag and LockTag check for LRP.
                        if ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyConfig).ReceivedMessage.ConfigResult != 0x10)
                        {
                            errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyConfig).ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = messages.ErrInfo;
                    return flag;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                // CRP sets the band first. For TEST, the band message also carries start, spacing,
                // count and interval, and the method stops there. For other bands, a second
                // message sends the frequency parameter. A band reply of another type gives false
                // without sending the second message.
                PortalAPI.Protocol.CRP.MsgFrequencyBandConfig msg = new PortalAPI.Protocol.CRP.MsgFrequencyBandConfig(freqparam.FrequencyBand);
                if (freqparam.FrequencyBand == PortalAPI.EntityClass.FrequencyArea.TEST)
                {
                    msg = new PortalAPI.Protocol.CRP.MsgFrequencyBandConfig(freqparam.FrequencyBand, (uint)freqparam.StartFreq, (ushort)freqparam.FreqSpace, freqparam.FreqCount, freqparam.Interval);
                }
                Gate_PassingMessages bandPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, msg);
                if (this.Send(bandPassing))
                {
                    if (bandPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyBandConfig)
                    {
                        if (freqparam.FrequencyBand == PortalAPI.EntityClass.FrequencyArea.TEST)
                        {
                            return true;
                        }
                        PortalAPI.Protocol.CRP.MsgFrequencyConfig config = new PortalAPI.Protocol.CRP.MsgFrequencyConfig(freqparam);
                        Gate_PassingMessages freqPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, config);
                        if (!this.Send(freqPassing))
                        {
                            errStr = freqPassing.ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = bandPassing.ErrInfo;
                    return flag;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                // GXP performs the same two steps without the TEST variant.
                PortalAPI.Protocol.GXP.MsgFrequencyBandConfig msg = new PortalAPI.Protocol.GXP.MsgFrequencyBandConfig(freqparam.FrequencyBand);
                Gate_PassingMessages bandPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, msg);
                if (this.Send(bandPassing))
                {
                    if (bandPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyBandConfig)
                    {
                        PortalAPI.Protocol.GXP.MsgFrequencyConfig config = new PortalAPI.Protocol.GXP.MsgFrequencyConfig(freqparam);
                        Gate_PassingMessages freqPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, config);
                        if (!this.Send(freqPassing))
                        {
                            errStr = freqPassing.ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = bandPassing.ErrInfo;
                    return flag;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_FrequencyConfig message;
                // GRP chooses the message shape from FreqType: 1 sends the whole parameter, 2
                // sends band and index range, and 3 sends start, spacing and count. Other types
                // return false. Success requires ConfigResult 0, and a failed Send returns false
                // without filling errStr.
                switch (freqparam.FreqType)
                {
                    case 1:
                        message = new Gate_FrequencyConfig(address, freqparam);
                        if (this.Send(message))
                        {
                            if (message.ReceivedMessage.ConfigResult == 0)
                            {
                                return true;
                            }
                            errStr = message.ErrInfo;
                            return flag;
                        }
                        return flag;

                    case 2:
                        message = new Gate_FrequencyConfig(address, (byte)freqparam.FrequencyBand, (byte)freqparam.StartFreqIndex, (byte)freqparam.EndFreqIndex);
                        if (this.Send(message))
                        {
                            if (message.ReceivedMessage.ConfigResult == 0)
                            {
                                return true;
                            }
                            errStr = message.ErrInfo;
                            return flag;
                        }
                        return flag;

                    case 3:
                        break;

                    default:
                        return flag;
                }
                // Only FreqType 3 reaches this point, because every other case returns inside the
                // switch.
                Gate_FrequencyConfig customConfig = new Gate_FrequencyConfig(address, freqparam.StartFreq, (byte)freqparam.FreqSpace, freqparam.FreqCount);
                if (!this.Send(customConfig))
                {
                    return flag;
                }
                if (customConfig.ReceivedMessage.ConfigResult == 0)
                {
                    return true;
                }
                errStr = customConfig.ErrInfo;
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// Passes a firmware package to the CRP or GXP baseband module at address module. For other
        /// protocols nothing is sent and the result is true. On a reply whose status is not
        /// Success, ConfigResult is passed to getErrInfo as two hex digits, and errStr then takes
        /// the sub-message's ErrInfo.
        /// </summary>
        public bool GateBasebandUpgrade(byte module, Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgBasebandUpgrade message = new PortalAPI.Protocol.CRP.MsgBasebandUpgrade(package);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, module, message);
                if (this.Send(messages))
                {
                    if (!(messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgBasebandUpgrade) || ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgBasebandUpgrade).StatusCode != MsgStatusCode.Success))
                    {
                        (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgBasebandUpgrade).getErrInfo((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgBasebandUpgrade).ReceivedMessage.ConfigResult.ToString("X2"));
                        errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgBasebandUpgrade).ErrInfo;
                        flag = false;
                        return flag;
                    }
                }
                else
                {
                    errStr = messages.ErrInfo;
                    flag = false;
                    return flag;
                }
            }
            if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                // GXP follows the same steps but reaches the shared return at the end instead of
                // returning early.
                PortalAPI.Protocol.GXP.MsgBasebandUpgrade gxpUpgrade = new PortalAPI.Protocol.GXP.MsgBasebandUpgrade(package);
                Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, module, gxpUpgrade);
                if (this.Send(gxpPassing))
                {
                    if (!(gxpPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgBasebandUpgrade) || ((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).StatusCode != MsgStatusCode.Success))
                    {
                        (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).getErrInfo((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).ReceivedMessage.ConfigResult.ToString("X2"));
                        errStr = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).ErrInfo;
                        flag = false;
                    }
                }
                else
                {
                    errStr = gxpPassing.ErrInfo;
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Resets a CRP module only; any other protocol returns true without sending.
        /// </summary>
        public bool ModuleReset(byte module, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgReaderReset message = new PortalAPI.Protocol.CRP.MsgReaderReset();
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, module, message);
                if (!this.Send(messages))
                {
                    flag = false;
                    errStr = messages.ErrInfo;
                }
            }
            return flag;
        }

        /// <summary>
        /// Success needs both a working Send and StatusCode Success. errStr copies ErrInfo in both
        /// outcomes, so it may hold text even when the result is true.
        /// </summary>
        public bool TagAdd(byte[] epc, byte status, out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_TagAdd message = new Gate_TagAdd(epc, status);
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = message.StatusCode == MsgStatusCode.Success;
                return flag;
            }
            errStr = message.ErrInfo;
            flag = false;
            return flag;
        }

        /// <summary>
        /// Follows the same result rules as TagAdd; the byte argument flag goes to Gate_TagDelete
        /// unchanged.
        /// </summary>
        public bool TagDelete(byte[] tag, byte flag, out string errStr)
        {
            bool ok = true;
            errStr = "";
            Gate_TagDelete message = new Gate_TagDelete(tag, flag);
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                ok = message.StatusCode == MsgStatusCode.Success;
                return ok;
            }
            errStr = message.ErrInfo;
            ok = false;
            return ok;
        }

        /// <summary>
        /// Same result rules as TagAdd, with flag and status passed to Gate_TagUpdate as given.
        /// </summary>
        public bool TagUpdate(byte[] tag, byte flag, byte status, out string errStr)
        {
            bool ok = true;
            errStr = "";
            Gate_TagUpdate message = new Gate_TagUpdate(tag, flag, status);
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                ok = message.StatusCode == MsgStatusCode.Success;
                return ok;
            }
            errStr = message.ErrInfo;
            ok = false;
            return ok;
        }

        /// <summary>
        /// Clears the tag list held by the gate, with the same result rules as TagAdd.
        /// </summary>
        public bool TagClean(out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_TagClean message = new Gate_TagClean();
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = message.StatusCode == MsgStatusCode.Success;
                return flag;
            }
            errStr = message.ErrInfo;
            flag = false;
            return flag;
        }

        /// <summary>
        /// The device ID bytes go out unchecked, and true reflects only the Send result.
        /// </summary>
        public bool SetDeviceID(byte[] deviceid, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SetDeviceID message = new CMD_SetDeviceID(deviceid);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        public byte[] GetDeviceID(out string errStr)
        {
            errStr = "";
            CMD_GetDeviceID query = new CMD_GetDeviceID();
            if (this.Send(query))
            {
                // Returns the reply's DeviceID, or null on failure.
                return query.ReceivedMessage.DeviceID;
            }
            errStr = query.ErrInfo;
            return null;
        }

        /// <summary>
        /// Any exception while building or sending the message is caught; its Message becomes
        /// errStr and the result is false.
        /// </summary>
        public bool SetHWversion(byte[] version, out string errStr)
        {
            bool flag = true;
            errStr = "";
            try
            {
                Gate_HWversionConfig message = new Gate_HWversionConfig(version);
                if (!this.Send(message))
                {
                    flag = false;
                    errStr = message.ErrInfo;
                }
                return flag;
            }
            catch (Exception exception)
            {
                errStr = exception.Message;
            }
            return false;
        }

        public byte[] GetHWversion(out string errStr)
        {
            bool flag = true;
            errStr = "";
            Gate_HWversionQuery message = new Gate_HWversionQuery();
            if (this.Send(message))
            {
                // Returns the reply's Version bytes, or null on failure.
                return message.ReceivedMessage.Version;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetUrlAddress(RemoteServerParameter serverparam, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_HttpServerConfig message = new CMD_HttpServerConfig(serverparam);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// The result is returned only on success and null otherwise, so the RemoteServerParameter
        /// created first is discarded on failure.
        /// </summary>
        public RemoteServerParameter GetUrlAddress(out string errStr)
        {
            errStr = "";
            RemoteServerParameter parameter = new RemoteServerParameter();
            CMD_HttpServerQuery message = new CMD_HttpServerQuery();
            if (this.Send(message))
            {
                parameter.serverMode = message.ReceivedMessage.serverMode;
                parameter.Url = message.ReceivedMessage.UrlAddress;
                return parameter;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetMqttServerParameter(RemoteServerParameter serverparam, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_MqttServerConfig message = new CMD_MqttServerConfig(serverparam);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Copies mode, interval, address, port, user name and password from the reply, casting
        /// Port to ushort; null on failure.
        /// </summary>
        public RemoteServerParameter GetMqttServerParameter(out string errStr)
        {
            errStr = "";
            RemoteServerParameter parameter = new RemoteServerParameter();
            CMD_MqttServerQuery message = new CMD_MqttServerQuery();
            if (this.Send(message))
            {
                parameter.serverMode = message.ReceivedMessage.serverMode;
                parameter.Interval = message.ReceivedMessage.Interval;
                parameter.Url = message.ReceivedMessage.Url;
                parameter.Port = (ushort) message.ReceivedMessage.Port;
                parameter.UserName = message.ReceivedMessage.UserName;
                parameter.PassWord = message.ReceivedMessage.PassWord;
                return parameter;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetDeviceCode(string devicecode, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_DeviceCodeConfig message = new CMD_DeviceCodeConfig(devicecode);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Returns null both for a failed Send and for any exception, but only the failed Send
        /// fills errStr.
        /// </summary>
        public string GetDeviceCode(out string errStr)
        {
            errStr = "";
            try
            {
                CMD_DeviceCodeQuery query = new CMD_DeviceCodeQuery();
                if (this.Send(query))
                {
                    return query.ReceivedMessage.DeviceCode;
                }
                errStr = query.ErrInfo;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Probes an LRP module with the eight-antenna power query. It uses address 1 when module 1
        /// is enabled, else 2 when module 2 is enabled, else 1. isLrp8 becomes true for a reply of
        /// one or eight values and is left as it was otherwise; nothing here sets it to false.
        /// </summary>
        public void TestLrp8()
        {
            if (this.ReaderProtocolVer == ProtocolVersion.LRP)
            {
                byte address = 1;
                if (this.reader1Enable)
                {
                    address = 1;
                }
                else if (this.reader2Enable)
                {
                    address = 2;
                }
                PortalAPI.Protocol.LRP.PowerQuery8Ant ant = new PortalAPI.Protocol.LRP.PowerQuery8Ant();
                Gate_PassingMessages messages = new Gate_PassingMessages(this.ReaderProtocolVer, address, ant);
                if (this.Send(messages) && (messages.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                {
                    int length = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length;
                    if (length == 1)
                    {
                        this.isLrp8 = true;
                    }
                    else if (length == 8)
                    {
                        this.isLrp8 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Explicit IGate forwarders to the inherited Connect and Disconnect.
        /// </summary>
        bool IGate.Connect()
        {
            return this.Connect();
        }

        void IGate.Disconnect()
        {
            this.Disconnect();
        }

        /// <summary>
        /// Sends the angle command and returns once Send finishes. A later CMD_SwitchAngleEnd
        /// notification is reported through OnCallBackEvent.
        /// </summary>
        public bool SwitchAngle(byte angle, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SwitchAngle message = new CMD_SwitchAngle(angle);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        public bool SetAngleDirection(byte angle, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SetAngleDirection message = new CMD_SetAngleDirection(angle);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Returns 0 on failure or exception; only a failed Send fills errStr.
        /// </summary>
        public byte GetAngleDirection(out string errStr)
        {
            byte direction = 0;
            errStr = "";
            try
            {
                CMD_GetAngleDirection message = new CMD_GetAngleDirection();
                if (this.Send(message))
                {
                    direction = message.ReceivedMessage.Direction;
                }
                else
                {
                    errStr = message.ErrInfo;
                }
            }
            catch (Exception)
            {
            }
            return direction;
        }

        public bool SetBeepLevel(byte level, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SetBeepLevel message = new CMD_SetBeepLevel(level);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Same pattern as GetAngleDirection: 0 on failure or exception, with errStr filled only
        /// for a failed Send.
        /// </summary>
        public byte GetBeepLevel(out string errStr)
        {
            byte beepLevel = 0;
            errStr = "";
            try
            {
                CMD_GetBeepLevel message = new CMD_GetBeepLevel();
                if (this.Send(message))
                {
                    beepLevel = message.ReceivedMessage.BeepLevel;
                }
                else
                {
                    errStr = message.ErrInfo;
                }
            }
            catch (Exception)
            {
            }
            return beepLevel;
        }

        public bool SetCascadeMode(byte mode, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_CascadeConfig message = new CMD_CascadeConfig(mode);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// 0 is returned on failure, the same as a mode value of 0, so check errStr.
        /// </summary>
        public byte GetCascadeMode(out string errStr)
        {
            byte mode = 0;
            errStr = "";
            CMD_CascadeQuery message = new CMD_CascadeQuery();
            if (this.Send(message))
            {
                mode = message.ReceivedMessage.Mode;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return mode;
        }

        public bool SetDeviceInfo(DeviceInfoParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_DeviceInfoConfig message = new CMD_DeviceInfoConfig(param);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// DeviceInfo() on the reply builds the result. If it throws, the method returns null with
        /// errStr empty.
        /// </summary>
        public DeviceInfoParameter GetDeviceInfo(out string errStr)
        {
            errStr = "";
            CMD_DeviceInfoQuery message = new CMD_DeviceInfoQuery();
            if (this.Send(message))
            {
                try
                {
                    return message.ReceivedMessage.DeviceInfo();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetAlarmInfo(AlarmInfoParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_AlarmInfoConfig message = new CMD_AlarmInfoConfig(param);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// AlarmInfo() on the reply builds the result. An exception gives null with errStr empty,
        /// and a failed Send gives null with ErrInfo.
        /// </summary>
        public AlarmInfoParameter GetAlarmInfo(out string errStr)
        {
            errStr = "";
            CMD_AlarmInfoQuery message = new CMD_AlarmInfoQuery();
            if (this.Send(message))
            {
                try
                {
                    return message.ReceivedMessage.AlarmInfo();
                }
                catch (Exception)
                {
                    return null;
                }
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetFilterParameter(FilterParameter filterparam, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_EPCFilterConfig message = new CMD_EPCFilterConfig(filterparam);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Fields are copied one by one inside a try. If one read throws, the earlier fields keep
        /// their values and the later ones stay at their defaults, and the object is still returned
        /// with errStr empty.
        /// </summary>
        public FilterParameter GetFilterParameter(out string errStr)
        {
            errStr = "";
            FilterParameter parameter = new FilterParameter();
            CMD_EPCFilterQuery message = new CMD_EPCFilterQuery();
            if (this.Send(message))
            {
                try
                {
                    parameter.filterMode = message.ReceivedMessage.FilterMode;
                    parameter.filterStr = message.ReceivedMessage.FilterString;
                    parameter.rssi = message.ReceivedMessage.FilterRSSI;
                }
                catch (Exception)
                {
                }
                return parameter;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetLightMode(LightMode lightmode, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_LightModeConfig message = new CMD_LightModeConfig(lightmode);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// A null reply after a successful Send also gives null, in that case without an error
        /// message.
        /// </summary>
        public LightMode GetLightMode(out string errStr)
        {
            errStr = "";
            CMD_LightModeQuery message = new CMD_LightModeQuery();
            if (this.Send(message))
            {
                if (message.ReceivedMessage != null)
                {
                    return message.ReceivedMessage.Mode;
                }
                return null;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetIrTriggerLevel(byte[] param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_IrTriggerLevelConfig message = new CMD_IrTriggerLevelConfig(param);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Same pattern as GetLightMode: null either for a failed Send or for a null reply.
        /// </summary>
        public byte[] GetIrTriggerLevel(out string errStr)
        {
            errStr = "";
            CMD_IrTriggerLevelQuery message = new CMD_IrTriggerLevelQuery();
            if (this.Send(message))
            {
                if (message.ReceivedMessage != null)
                {
                    return message.ReceivedMessage.IrIndLevel;
                }
                return null;
            }
            errStr = message.ErrInfo;
            return null;
        }

        public bool SetActionParameter(ActionParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            // ActionParameter is split into its delay and mode for the message.
            CMD_ActionDelayConfig message = new CMD_ActionDelayConfig(param.ActionDelay, param.ActionMode);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Like Get_IR_Parameter, returns a new object even on failure, so errStr is the only
        /// failure signal.
        /// </summary>
        public ActionParameter GetActionParameter(out string errStr)
        {
            ActionParameter parameter = new ActionParameter();
            errStr = "";
            CMD_ActionDelayQuery message = new CMD_ActionDelayQuery();
            if (this.Send(message))
            {
                parameter.ActionDelay = message.ReceivedMessage.Delay;
                parameter.ActionMode = message.ReceivedMessage.Mode;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return parameter;
        }

        public bool SetSystemMode(SystemModeParameter param, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SystemModeConfig message = new CMD_SystemModeConfig(param);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Reads systemMode from the reply. An exception gives null with errStr empty.
        /// </summary>
        public SystemModeParameter GetSystemMode(out string errStr)
        {
            errStr = "";
            CMD_SystemModeQuery message = new CMD_SystemModeQuery();
            if (this.Send(message))
            {
                try
                {
                    return message.ReceivedMessage.systemMode;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            errStr = message.ErrInfo;
            return null;
        }

        /// <summary>
        /// Starts a carrier on a CRP module. ant goes to MsgCarrierWave as given, while
        /// GetSWRParameter passes 1 &lt;&lt; ant to the same constructor, so a bit mask belongs
        /// here. errStr receives the numeric Result even on success, and the result is true only
        /// when Result is 0. Non-CRP protocols give false.
        /// </summary>
        public bool SetRFCarrier(byte address, byte ant, byte freq, out string errStr)
        {
            PortalAPI.EntityClass.SWRParameter parameter = new PortalAPI.EntityClass.SWRParameter();
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgCarrierWave msg = new PortalAPI.Protocol.CRP.MsgCarrierWave(ant, freq);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, address, msg);
                if (this.Send(messages))
                {
                    if ((messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgCarrierWave) && (messages.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                    {
                        errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgCarrierWave).ReceivedMessage.Result.ToString();
                        return ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgCarrierWave).ReceivedMessage.Result == 0);
                    }
                    errStr = messages.ReceivedMessage.SubMessage.StatusCode.ToString();
                    return false;
                }
                errStr = messages.ErrInfo;
                return false;
            }
            return false;
        }

        /// <summary>
        /// Measures matching for one antenna and frequency. ant is an index: CRP, GXP and GRP turn
        /// it into the mask 1 &lt;&lt; ant (antenna 2 gives 4), while LRP selects it by number. The
        /// result object is returned on every path, never null, and keeps default values for
        /// anything not measured.
        /// </summary>
        public PortalAPI.EntityClass.SWRParameter GetSWRParameter(byte address, int ant, byte freq, out string errStr)
        {
            PortalAPI.EntityClass.SWRParameter parameter = new PortalAPI.EntityClass.SWRParameter();
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgCarrierWave msg = new PortalAPI.Protocol.CRP.MsgCarrierWave((uint)(1 << ant), freq);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, address, msg);
                if (this.Send(messages))
                {
                    if ((messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgCarrierWave) && (messages.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                    {
                        // The carrier started above stays on during this pause and the query; the
                        // MsgStop below ends it whether or not the query worked.
                        Thread.Sleep(100);
                        PortalAPI.Protocol.CRP.MsgSWRQuery query = new PortalAPI.Protocol.CRP.MsgSWRQuery();
                        Gate_PassingMessages queryPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, query);
                        if (this.Send(queryPassing))
                        {
                            if ((queryPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgSWRQuery) && (queryPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                            {
                                parameter.Forward = (queryPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgSWRQuery).ReceivedMessage.Forward;
                                parameter.Backward = (queryPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgSWRQuery).ReceivedMessage.BackWord;
                                // CRP formula: return loss = (Forward - Backward) / 4.4,
                                // reflection = 10^(-RL/20), SWR = (1 + reflection) / (1 -
                                // reflection). With Forward 100 and Backward 56, RL = 10,
                                // reflection is about 0.316 and SWR about 1.92.
                                parameter.ReturnLoss = (parameter.Forward - parameter.Backward) / 4.4;
                                double reflection = Math.Pow(10.0, parameter.ReturnLoss / -20.0);
                                parameter.SWR = (1.0 + reflection) / (1.0 - reflection);
                            }
                            else
                            {
                                errStr = queryPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = queryPassing.ErrInfo;
                        }
                        // The stop is sent whether or not the query worked. If it fails or is not
                        // acknowledged with Success, the same message is sent once more and that
                        // result is not checked.
                        PortalAPI.Protocol.CRP.MsgStop message = new PortalAPI.Protocol.CRP.MsgStop();
                        Gate_PassingMessages stopPassing = new Gate_PassingMessages(ProtocolVersion.CRP, address, message);
                        if (this.Send(stopPassing))
                        {
                            if (!(stopPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgStop) || (stopPassing.ReceivedMessage.SubMessage.StatusCode != MsgStatusCode.Success))
                            {
                                this.Send(stopPassing);
                            }
                        }
                        else
                        {
                            this.Send(stopPassing);
                        }
                    }
                }
                else
                {
                    errStr = messages.ErrInfo;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgCarrierWave msg = new PortalAPI.Protocol.GXP.MsgCarrierWave((uint)(1 << ant), freq);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.GXP, address, msg);
                if (this.Send(messages))
                {
                    if ((messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgCarrierWave) && (messages.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                    {
                        Thread.Sleep(100);
                        PortalAPI.Protocol.GXP.MsgSWRQuery query = new PortalAPI.Protocol.GXP.MsgSWRQuery();
                        Gate_PassingMessages queryPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, query);
                        if (this.Send(queryPassing))
                        {
                            if ((queryPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgSWRQuery) && (queryPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                            {
                                parameter.Forward = (queryPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgSWRQuery).ReceivedMessage.Forward;
                                parameter.Backward = (queryPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgSWRQuery).ReceivedMessage.BackWord;
                                // GXP formula: reflection = 10^(0.8 + 0.01183 x (Backward -
                                // 1.26923 x Forward)); SWR follows from it as above; return loss =
                                // 20 log10((SWR + 1)/(SWR - 1)). Forward 100 and Backward 40 give
                                // reflection about 0.591, SWR about 3.89 and return loss about
                                // 4.57. A reflection of 1 or more gives an infinite or negative
                                // SWR.
                                double reflection = Math.Pow(10.0, 0.8 + (0.01183 * (parameter.Backward - (1.26923 * parameter.Forward))));
                                parameter.SWR = (1.0 + reflection) / (1.0 - reflection);
                                parameter.ReturnLoss = 20.0 * Math.Log10((parameter.SWR + 1.0) / (parameter.SWR - 1.0));
                            }
                            else
                            {
                                errStr = queryPassing.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = queryPassing.ErrInfo;
                        }
                        PortalAPI.Protocol.GXP.MsgStop stopMessage = new PortalAPI.Protocol.GXP.MsgStop();
                        Gate_PassingMessages stopPassing = new Gate_PassingMessages(ProtocolVersion.GXP, address, stopMessage);
                        if (this.Send(stopPassing))
                        {
                            if (!(stopPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgStop) || (stopPassing.ReceivedMessage.SubMessage.StatusCode != MsgStatusCode.Success))
                            {
                                this.Send(stopPassing);
                            }
                        }
                        else
                        {
                            this.Send(stopPassing);
                        }
                    }
                }
                else
                {
                    errStr = messages.ErrInfo;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                // LRP first selects the antenna by number. The result of that Send is not checked
                // before the 100 ms wait and the loss query.
                PortalAPI.Protocol.LRP.WorkAntennaConfig config = new PortalAPI.Protocol.LRP.WorkAntennaConfig((byte)ant);
                Gate_PassingMessages antennaPassing = new Gate_PassingMessages(ProtocolVersion.LRP, address, config);
                this.Send(antennaPassing);
                Thread.Sleep(100);
                PortalAPI.Protocol.LRP.GetPortReturnLoss loss = new PortalAPI.Protocol.LRP.GetPortReturnLoss(freq);
                Gate_PassingMessages lossPassing = new Gate_PassingMessages(ProtocolVersion.LRP, address, loss);
                if (this.Send(lossPassing))
                {
                    if ((lossPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.GetPortReturnLoss) && (lossPassing.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                    {
                        // LRP reports return loss directly. SWR = (x + 1)/(x - 1) with x =
                        // 10^(RL/20), so RL 10 gives x about 3.16 and SWR about 1.92, matching the
                        // CRP example.
                        parameter.ReturnLoss = (lossPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.GetPortReturnLoss).ReceivedMessage.ReturnLoss;
                        double inverseReflection = Math.Pow(10.0, parameter.ReturnLoss / 20.0);
                        parameter.SWR = (inverseReflection + 1.0) / (inverseReflection - 1.0);
                        return parameter;
                    }
                    errStr = lossPassing.ReceivedMessage.SubMessage.ErrInfo;
                    return parameter;
                }
                errStr = lossPassing.ErrInfo;
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                // GRP asks the gate itself with a Timeout of 0x7d0 (2000), and the reply's
                // CalcType picks one of the three formulas above. Type 1 uses the CRP formula,
                // type 2 the GXP formula, and type 3 treats Forward as the return loss as LRP
                // does. Other CalcType values return only Forward and Backward. A failure here
                // leaves errStr empty.
                MsgSWRQuery swrQuery = new MsgSWRQuery(address, (uint)(1 << ant), freq) {
                    Timeout = 0x7d0
                };
                if (this.Send(swrQuery) && (swrQuery.StatusCode == MsgStatusCode.Success))
                {
                    parameter.Forward = swrQuery.ReceivedMessage.Forward;
                    parameter.Backward = swrQuery.ReceivedMessage.BackWord;
                    parameter.CalcType = swrQuery.ReceivedMessage.CalcType;
                    switch (parameter.CalcType)
                    {
                        case 1:
                            {
                                parameter.ReturnLoss = (parameter.Forward - parameter.Backward) / 4.4;
                                double reflection = Math.Pow(10.0, parameter.ReturnLoss / -20.0);
                                parameter.SWR = (1.0 + reflection) / (1.0 - reflection);
                                return parameter;
                            }
                        case 2:
                            {
                                double reflection = Math.Pow(10.0, 0.8 + (0.01183 * (parameter.Backward - (1.26923 * parameter.Forward))));
                                parameter.SWR = (1.0 + reflection) / (1.0 - reflection);
                                parameter.ReturnLoss = 20.0 * Math.Log10((parameter.SWR + 1.0) / (parameter.SWR - 1.0));
                                return parameter;
                            }
                        case 3:
                            {
                                double inverseReflection = Math.Pow(10.0, parameter.Forward / 20.0);
                                parameter.SWR = (inverseReflection + 1.0) / (inverseReflection - 1.0);
                                parameter.ReturnLoss = parameter.Forward;
                                return parameter;
                            }
                    }
                    return parameter;
                }
            }
            return parameter;
        }

        /// <summary>
        /// Returns the count from the reply for the given type. It returns 0 on failure or when
        /// reading the reply throws, and errStr is filled only for a failed Send.
        /// </summary>
        public int GetDeviceTagInfo(int type, out string errStr)
        {
            errStr = "";
            CMD_GetDeviceTaginfo message = new CMD_GetDeviceTaginfo((byte) type);
            if (this.Send(message))
            {
                try
                {
                    return message.ReceivedMessage.Count;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
            errStr = message.ErrInfo;
            return 0;
        }

        /// <summary>
        /// Looks up one tag by its EPC string with a Timeout of 0x7d0 (2000). Returns null on
        /// failure or when reading the reply throws.
        /// </summary>
        public DeviceTagInfo GetDeviceTagStatus(string epc, out string errStr)
        {
            errStr = "";
            CMD_GetDeviceTaginfo message = new CMD_GetDeviceTaginfo(epc) {
                Timeout = 0x7d0
            };
            if (this.Send(message))
            {
                try
                {
                    return message.ReceivedMessage.TagInfo;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            errStr = message.ErrInfo;
            return null;
        }

        /// <summary>
        /// Serial number is sent as given; GetSerialNumber returns the reply's SN, or null on
        /// failure.
        /// </summary>
        public bool SetSerialNumber(string sn, out string errStr)
        {
            bool flag = true;
            errStr = "";
            CMD_SetSerialNumber message = new CMD_SetSerialNumber(sn);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

        public string GetSerialNumber(out string errStr)
        {
            errStr = "";
            CMD_GetSerialNumber message = new CMD_GetSerialNumber();
            if (this.Send(message))
            {
                return message.ReceivedMessage.SN;
            }
            errStr = message.ErrInfo;
            return null;
        }

        /// <summary>
        /// GRP only. Success also requires StatusCode Success, and errStr is filled for both kinds
        /// of failure. Other protocols give false with errStr empty.
        /// </summary>
        public bool SetReaderPortNum(byte portnum, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgSetReaderPortNum message = new MsgSetReaderPortNum(portnum);
                if (this.Send(message) && (message.StatusCode == MsgStatusCode.Success))
                {
                    return true;
                }
                errStr = message.ErrInfo;
            }
            return flag;
        }

        /// <summary>
        /// Asks module address for its baseband version and returns a ReaderInfo with only Version
        /// filled. Returns null on failure; when Send worked but the status was not Success, errStr
        /// stays empty.
        /// </summary>
        public PortalAPI.EntityClass.ReaderInfo ReaderInfoQuery(byte address, out string errStr)
        {
            errStr = "";
            PortalAPI.EntityClass.ReaderInfo info = new PortalAPI.EntityClass.ReaderInfo();
            Gate_GetBaseBandVersion msg = new Gate_GetBaseBandVersion(address);
            if (this.Send(msg))
            {
                if (msg.StatusCode == MsgStatusCode.Success)
                {
                    info.Version = msg.ReceivedMessage.Version;
                    return info;
                }
                return null;
            }
            errStr = msg.ErrInfo;
            return null;
        }

        /// <summary>
        /// LRP only: sets an EPC match on module mAddr, with 0 as the first argument to
        /// EpcMatchConfig. The result is just the Send outcome, and errStr is never filled.
        /// </summary>
        public bool EpcMatch(byte[] epc, byte mAddr, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                PortalAPI.Protocol.LRP.EpcMatchConfig config = new PortalAPI.Protocol.LRP.EpcMatchConfig(0, epc);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, mAddr, config);
                flag = this.Send(messages);
            }
            return flag;
        }

        /// <summary>
        /// Writes tag memory through module mAddr. LRP succeeds on ConfigResult 0x10; CRP, GXP and
        /// GRP succeed on WriteResult 0. A reply of an unexpected type gives false with errStr
        /// empty. Unsupported protocols give false without sending.
        /// </summary>
        public bool WriteTag(PortalAPI.EntityClass.WriteTagParameter param, byte mAddr, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                PortalAPI.Protocol.LRP.WriteTag msg = new PortalAPI.Protocol.LRP.WriteTag(param);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, mAddr, msg);
                if (this.Send(messages))
                {
                    if (messages.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.WriteTag)
                    {
                        if ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.WriteTag).ReceivedMessage.ConfigResult != 0x10)
                        {
                            errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.WriteTag).ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = messages.ErrInfo;
                    return flag;
                }
            }
            else
            {
                // The non-LRP branches copy seven fields into a fresh object before building their
                // message: Antenna, MemoryBank, MemoryBankPtr, WriteData, SelectTagParameter,
                // AccessPassword and BlockWriteParameter. Any field outside this list is not
                // carried over.
                PortalAPI.EntityClass.WriteTagParameter parameter;
                if (this.readerProtocolVer == ProtocolVersion.CRP)
                {
                    parameter = new PortalAPI.EntityClass.WriteTagParameter();
                    parameter.Antenna = param.Antenna;
                    parameter.MemoryBank = param.MemoryBank;
                    parameter.MemoryBankPtr = param.MemoryBankPtr;
                    parameter.WriteData = param.WriteData;
                    parameter.SelectTagParameter = param.SelectTagParameter;
                    parameter.AccessPassword = param.AccessPassword;
                    parameter.BlockWriteParameter = param.BlockWriteParameter;
                    PortalAPI.Protocol.CRP.MsgWriteTag message = new PortalAPI.Protocol.CRP.MsgWriteTag(parameter);
                    Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                    if (this.Send(crpPassing))
                    {
                        if (crpPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgWriteTag)
                        {
                            if ((crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgWriteTag).ReceivedMessage.WriteResult != 0)
                            {
                                errStr = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgWriteTag).ErrInfo;
                                return flag;
                            }
                            return true;
                        }
                    }
                    else
                    {
                        errStr = crpPassing.ErrInfo;
                        return flag;
                    }
                }
                else
                {
                    PortalAPI.Protocol.GXP.MsgWriteTag gxpWrite;
                    Gate_PassingMessages gxpPassing;
                    if (this.readerProtocolVer == ProtocolVersion.GXP)
                    {
                        parameter = new PortalAPI.EntityClass.WriteTagParameter();
                        parameter.Antenna = param.Antenna;
                        parameter.MemoryBank = param.MemoryBank;
                        parameter.MemoryBankPtr = param.MemoryBankPtr;
                        parameter.WriteData = param.WriteData;
                        parameter.SelectTagParameter = param.SelectTagParameter;
                        parameter.AccessPassword = param.AccessPassword;
                        parameter.BlockWriteParameter = param.BlockWriteParameter;
                        gxpWrite = new PortalAPI.Protocol.GXP.MsgWriteTag(parameter);
                        gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, gxpWrite);
                        if (this.Send(gxpPassing))
                        {
                            if (gxpPassing.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgWriteTag)
                            {
                                if ((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgWriteTag).ReceivedMessage.WriteResult != 0)
                                {
                                    errStr = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgWriteTag).ErrInfo;
                                    return flag;
                                }
                                return true;
                            }
                        }
                        else
                        {
                            errStr = gxpPassing.ErrInfo;
                            return flag;
                        }
                    }
                    else if (this.readerProtocolVer == ProtocolVersion.GRP)
                    {
                        parameter = new PortalAPI.EntityClass.WriteTagParameter();
                        parameter.Antenna = param.Antenna;
                        parameter.MemoryBank = param.MemoryBank;
                        parameter.MemoryBankPtr = param.MemoryBankPtr;
                        parameter.WriteData = param.WriteData;
                        parameter.SelectTagParameter = param.SelectTagParameter;
                        parameter.AccessPassword = param.AccessPassword;
                        parameter.BlockWriteParameter = param.BlockWriteParameter;
                        MsgWriteTag grpWrite = new MsgWriteTag(parameter);
                        // GRP sends MsgWriteTag straight to the gate with no module address, so
                        // mAddr is not used in this branch.
                        if (this.Send(grpWrite))
                        {
                            if (grpWrite.ReceivedMessage.WriteResult != 0)
                            {
                                errStr = grpWrite.ErrInfo;
                                return flag;
                            }
                            return true;
                        }
                        errStr = grpWrite.ErrInfo;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Kills a tag through module mAddr. LRP checks ConfigResult 0x10, CRP and GXP check
        /// KillResult 0, and GRP checks KillResult 0 on a native MsgKillTag that does not use
        /// mAddr. The result starts as true, so an unsupported protocol returns true without
        /// sending.
        /// </summary>
        public bool KillTag(PortalAPI.EntityClass.KillTagParameter param, byte mAddr, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                PortalAPI.Protocol.LRP.KillTag msg = new PortalAPI.Protocol.LRP.KillTag(param);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, mAddr, msg);
                if (!this.Send(messages))
                {
                    errStr = messages.ErrInfo;
                    flag = false;
                }
                else if ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.KillTag).ReceivedMessage.ConfigResult != 0x10)
                {
                    errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.KillTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgKillTag message = new PortalAPI.Protocol.CRP.MsgKillTag(param);
                Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                if (!this.Send(crpPassing))
                {
                    errStr = crpPassing.ErrInfo;
                    flag = false;
                }
                else if ((crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgKillTag).ReceivedMessage.KillResult != 0)
                {
                    errStr = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgKillTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgKillTag gxpKill = new PortalAPI.Protocol.GXP.MsgKillTag(param);
                Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, gxpKill);
                if (!this.Send(gxpPassing))
                {
                    errStr = gxpPassing.ErrInfo;
                    flag = false;
                }
                else if ((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgKillTag).ReceivedMessage.KillResult != 0)
                {
                    errStr = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgKillTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgKillTag grpKill = new MsgKillTag(param);
                if (!this.Send(grpKill))
                {
                    errStr = grpKill.ErrInfo;
                    flag = false;
                }
                else if (grpKill.ReceivedMessage.KillResult != 0)
                {
                    errStr = grpKill.ErrInfo;
                    flag = false;
                }
                return flag;
            }
            return flag;
        }

        /// <summary>
        /// Locks tag memory with the same structure as KillTag. LRP checks ConfigResult 0x10, CRP
        /// and GXP check WriteResult 0 on their lock reply, and GRP checks LockResult 0. An
        /// unsupported protocol returns true without sending.
        /// </summary>
        public bool LockTag(PortalAPI.EntityClass.LockTagParameter param, byte mAddr, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                PortalAPI.Protocol.LRP.LockTag msg = new PortalAPI.Protocol.LRP.LockTag(param);
                Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.LRP, mAddr, msg);
                if (!this.Send(messages))
                {
                    errStr = messages.ErrInfo;
                    flag = false;
                }
                else if ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.LockTag).ReceivedMessage.ConfigResult != 0x10)
                {
                    errStr = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.LockTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.CRP)
            {
                PortalAPI.Protocol.CRP.MsgLockTag message = new PortalAPI.Protocol.CRP.MsgLockTag(param);
                Gate_PassingMessages crpPassing = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                if (!this.Send(crpPassing))
                {
                    errStr = crpPassing.ErrInfo;
                    flag = false;
                }
                else if ((crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgLockTag).ReceivedMessage.WriteResult != 0)
                {
                    errStr = (crpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgLockTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgLockTag gxpLock = new PortalAPI.Protocol.GXP.MsgLockTag(param);
                Gate_PassingMessages gxpPassing = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, gxpLock);
                if (!this.Send(gxpPassing))
                {
                    errStr = gxpPassing.ErrInfo;
                    flag = false;
                }
                else if ((gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgLockTag).ReceivedMessage.WriteResult != 0)
                {
                    errStr = (gxpPassing.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgLockTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgLockTag grpLock = new MsgLockTag(param);
                if (!this.Send(grpLock))
                {
                    errStr = grpLock.ErrInfo;
                    flag = false;
                }
                else if (grpLock.ReceivedMessage.LockResult != 0)
                {
                    errStr = grpLock.ErrInfo;
                    flag = false;
                }
                return flag;
            }
            return flag;
        }
    }
}
