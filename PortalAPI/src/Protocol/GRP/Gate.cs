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

    public class Gate : BaseReader, IGate
    {
        private volatile uint serialNumber;
        private ProtocolVersion readerProtocolVer;
        private bool reader1Enable;
        private bool reader2Enable;
        private bool scanTag;
        private bool isLrp8;
        private PortalAPI.EntityClass.FrequencyParameter freqParam;
        private byte maxTidLength;
        public event TagDataReceivedHandle OnTagDataReceived;
        public event GateRxdBuffDataReceivedHandle OnGateBuffTagDataReceived;
        public event TriggerRxdDataStateHandle OnTriggerRxdDataState;
        public event RxdIrTriggerStateHandle OnRxdIrTriggerState;
        public event RxdInOutStateHandle OnRxdInOutState;
        public event RxdGpiTriggerStateHandle OnRxdGpiTriggerState;
        public event CallBackEventHandle OnCallBackEvent;
        public event DeviceTagInfoReceivedHandle OnDeviceTagInfoReceived;
        public event AlarmInfoReceivedHandle OnAlarmInfoReceived;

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

        public Gate()
        {
            this.isLrp8 = true;
        }

        public Gate(string readerName) : base(readerName)
        {
            this.isLrp8 = true;
            base.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        public Gate(string gateName, IPort commPort) : base(gateName, commPort)
        {
            this.isLrp8 = true;
            base.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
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
                Gate_RxdTagData data = msg as Gate_RxdTagData;
                if (this.OnTagDataReceived != null)
                {
                    this.OnTagDataReceived(reader.ReaderName, data.ReceivedMessage.TagData);
                }
            }
            else if (msg is Gate_RxdClientTagData)
            {
                Gate_RxdClientTagData data2 = msg as Gate_RxdClientTagData;
                if (this.OnTagDataReceived != null)
                {
                    this.OnTagDataReceived(reader.ReaderName, data2.ReceivedMessage.TagData);
                }
            }
            else if (msg is Gate_RxdBufData)
            {
                Gate_RxdBufData data3 = msg as Gate_RxdBufData;
                Gate_RxdBuffData data4 = new Gate_RxdBuffData();
                data4.Antenna = data3.ReceivedMessage.Antenna;
                data4.EPC = data3.ReceivedMessage.EPC;
                data4.RSSI = data3.ReceivedMessage.RSSI;
                data4.Chanel = data3.ReceivedMessage.Chanel;
                data4.PC = data3.ReceivedMessage.PC;
                data4.TID = data3.ReceivedMessage.TID;
                data4.Time = data3.ReceivedMessage.Time;
                data4.InOutState = data3.ReceivedMessage.InOutState;
                data4.TagNUM = data3.ReceivedMessage.TagNUM;
                if (this.OnGateBuffTagDataReceived != null)
                {
                    this.OnGateBuffTagDataReceived(reader.ReaderName, data4);
                    this.Send(data3);
                }
            }
            else if (msg is Gate_RxdTagData_SmartContainer)
            {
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
                Gate_RxdGpiTriggerState state7 = msg as Gate_RxdGpiTriggerState;
                if (this.OnRxdGpiTriggerState != null)
                {
                    this.OnRxdGpiTriggerState(reader.ReaderName, state7.ReceivedMessage.GpiState);
                }
            }
            else if (msg is Gate_RxdIrTriggerState)
            {
                Gate_RxdIrTriggerState state8 = msg as Gate_RxdIrTriggerState;
                if (this.OnRxdIrTriggerState != null)
                {
                    this.OnRxdIrTriggerState(reader.ReaderName, state8.ReceivedMessage.IrState);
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
                Gate_PassingMessages messages = msg as Gate_PassingMessages;
                IMessageNotification notification = Decode.ParseSubMessageNotification(messages.ReceivedMessage.MessageFrame, messages.ReceivedMessage.MType);
                if (notification is PortalAPI.Protocol.CRP.MsgRxdTagData)
                {
                    PortalAPI.EntityClass.RxdTagData data5 = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.CRP.MsgRxdTagData data6 = notification as PortalAPI.Protocol.CRP.MsgRxdTagData;
                    data5.Antenna = data6.ReceivedMessage.Antenna;
                    data5.EPC = data6.ReceivedMessage.EPC;
                    data5.RSSI = data6.ReceivedMessage.RSSI;
                    data5.TID = data6.ReceivedMessage.TID;
                    data5.UserData = data6.ReceivedMessage.UserData;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, data5);
                    }
                }
                else if (notification is PortalAPI.Protocol.GXP.MsgRxdTagData)
                {
                    PortalAPI.EntityClass.RxdTagData data7 = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.GXP.MsgRxdTagData data8 = notification as PortalAPI.Protocol.GXP.MsgRxdTagData;
                    data7.Antenna = data8.ReceivedMessage.Antenna;
                    data7.EPC = data8.ReceivedMessage.EPC;
                    data7.RSSI = data8.ReceivedMessage.RSSI;
                    data7.TID = data8.ReceivedMessage.TID;
                    data7.UserData = data8.ReceivedMessage.UserData;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, data7);
                    }
                }
                else if (notification is PortalAPI.Protocol.LRP.RxdRealTimeInventory)
                {
                    PortalAPI.EntityClass.RxdTagData data9 = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.LRP.RxdRealTimeInventory inventory = notification as PortalAPI.Protocol.LRP.RxdRealTimeInventory;
                    data9.Antenna = (byte) (inventory.ReceivedMessage.Antenna + 1);
                    data9.EPC = inventory.ReceivedMessage.EPC;
                    data9.RSSI = inventory.ReceivedMessage.RSSI;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, data9);
                    }
                }
                else if ((notification is PortalAPI.Protocol.RRP.MsgTagInventory) && (notification.ReceivedData.Length > 8))
                {
                    PortalAPI.EntityClass.RxdTagData data10 = new PortalAPI.EntityClass.RxdTagData();
                    PortalAPI.Protocol.RRP.MsgTagInventory inventory2 = notification as PortalAPI.Protocol.RRP.MsgTagInventory;
                    data10.Antenna = inventory2.ReceivedMessage.Antenna;
                    data10.EPC = inventory2.ReceivedMessage.EPC;
                    data10.RSSI = inventory2.ReceivedMessage.RSSI;
                    data10.TID = inventory2.ReceivedMessage.TID;
                    if (this.OnTagDataReceived != null)
                    {
                        this.OnTagDataReceived(reader.ReaderName, data10);
                    }
                }
            }
            else if (msg is Gate_CtrbLinkConfirm)
            {
                if (msg.ReceivedData.Length == 10)
                {
                    Gate_CtrbLinkConfirm confirm = msg as Gate_CtrbLinkConfirm;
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
                this.OnAlarmInfoReceived(reader.ReaderName, (msg as Gate_RxdAlarmInfo).ReceivedMessage.AlarmInfo);
            }
        }

        ~Gate()
        {
            base.OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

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
            DateTime minValue = DateTime.MinValue;
            Gate_CtrbUtcTimeQuery message = new Gate_CtrbUtcTimeQuery();
            if (this.Send(message))
            {
                minValue = message.ReceivedMessage.UTC;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return minValue;
        }

        public bool Gate_Ctrb_LinkConfirm(out string errStr)
        {
            errStr = "";
            bool flag = false;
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
            byte[] mAC = null;
            Gate_CtrbMacQuery message = new Gate_CtrbMacQuery();
            if (this.Send(message))
            {
                mAC = message.ReceivedMessage.MAC;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return mAC;
        }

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
            Gate_IpParameter iPParam = null;
            Gate_CtrbIPQuery message = new Gate_CtrbIPQuery();
            if (this.Send(message))
            {
                iPParam = message.ReceivedMessage.IPParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return iPParam;
        }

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

        public ProtocolVersion Gate_Ctrb_GetModuleType(out string errStr)
        {
            errStr = "";
            ProtocolVersion unknown = ProtocolVersion.Unknown;
            try
            {
                Gate_CtrbModuleTypeQuery message = new Gate_CtrbModuleTypeQuery();
                if (this.Send(message))
                {
                    unknown = message.ReceivedMessage.Protocol;
                }
                else
                {
                    errStr = message.ErrInfo;
                }
            }
            catch (Exception)
            {
            }
            return unknown;
        }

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

        public bool ScanTID(uint antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool flag = true;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
                this.scanTag = true;
                this.maxTidLength = maxLenght;
                try
                {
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
                List<byte> list;
                if (this.readerProtocolVer == ProtocolVersion.CRP)
                {
                    list = new List<byte>();
                    if ((antenna & 1) > 0)
                    {
                        list.Add(0);
                    }
                    if ((antenna & 2) > 0)
                    {
                        list.Add(1);
                    }
                    if ((antenna & 4) > 0)
                    {
                        list.Add(2);
                    }
                    if ((antenna & 8) > 0)
                    {
                        list.Add(3);
                    }
                    if (flag)
                    {
                        ScanTagParameter parameter = new ScanTagParameter();
                        parameter.Antenna = (byte) antenna;
                        parameter.IsLoop = isLoop;
                        parameter.TidParameter = new byte[2];
                        parameter.TidParameter[1] = maxLenght;
                        PortalAPI.Protocol.CRP.MsgTagInventory message = new PortalAPI.Protocol.CRP.MsgTagInventory(parameter);
                        Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, 1, message);
                        if (!this.Send(messages2))
                        {
                            try
                            {
                                if (messages2.ReceivedMessage.SubMessage != null)
                                {
                                    (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgTagInventory).getErrInfo((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                                }
                                errStr = messages2.ReceivedMessage.SubMessage.ErrInfo;
                            }
                            catch (Exception)
                            {
                                errStr = messages2.ErrInfo;
                            }
                            flag = false;
                        }
                    }
                }
                else if (this.readerProtocolVer == ProtocolVersion.GXP)
                {
                    list = new List<byte>();
                    if ((antenna & 1) > 0)
                    {
                        list.Add(0);
                    }
                    if ((antenna & 2) > 0)
                    {
                        list.Add(1);
                    }
                    if ((antenna & 4) > 0)
                    {
                        list.Add(2);
                    }
                    if ((antenna & 8) > 0)
                    {
                        list.Add(3);
                    }
                    if (flag)
                    {
                        ScanTagParameter parameter2 = new ScanTagParameter();
                        parameter2.Antenna = (byte) antenna;
                        parameter2.IsLoop = isLoop;
                        parameter2.TidParameter = new byte[2];
                        parameter2.TidParameter[1] = maxLenght;
                        PortalAPI.Protocol.GXP.MsgTagInventory inventory2 = new PortalAPI.Protocol.GXP.MsgTagInventory(parameter2);
                        Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, 1, inventory2);
                        if (!this.Send(messages3))
                        {
                            try
                            {
                                if (messages3.ReceivedMessage.SubMessage != null)
                                {
                                    (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgTagInventory).getErrInfo((messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgTagInventory).ReceivedMessage.ConfigResult.ToString("X2"));
                                }
                                errStr = messages3.ReceivedMessage.SubMessage.ErrInfo;
                            }
                            catch (Exception)
                            {
                                errStr = messages3.ErrInfo;
                            }
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }

        private void scanTid(object obj)
        {
            byte num = Convert.ToByte(obj);
            List<byte> list = new List<byte>();
            if ((num & 1) > 0)
            {
                list.Add(0);
            }
            if ((num & 2) > 0)
            {
                list.Add(1);
            }
            if ((num & 4) > 0)
            {
                list.Add(2);
            }
            if ((num & 8) > 0)
            {
                list.Add(3);
            }
            if ((num & 0x10) > 0)
            {
                list.Add(4);
            }
            if ((num & 0x20) > 0)
            {
                list.Add(5);
            }
            if ((num & 0x40) > 0)
            {
                list.Add(6);
            }
            if ((num & 0x80) > 0)
            {
                list.Add(7);
            }
            while (this.scanTag)
            {
                foreach (byte antenna in list)
                {
                    if (!this.scanTag)
                    {
                        break;
                    }
                    WorkAntennaConfig message = new WorkAntennaConfig(antenna);
                    Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.LRP, 1, message);
                    if (this.Send(messages2))
                    {
                        ReadTagParameter param = new ReadTagParameter();
                        param.MemoryBank = MemoryBank.TIDMemory;
                        param.MemoryBankPtr = 0;
                        param.MemoryBankLen = this.maxTidLength;
                        if (this.readerProtocolVer == ProtocolVersion.LRP)
                        {
                            PortalAPI.Protocol.LRP.ReadTag tag = new PortalAPI.Protocol.LRP.ReadTag(param);
                            Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.LRP, 1, tag);
                            if (this.Send(messages3) && (messages3.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.ReadTag))
                            {
                                try
                                {
                                    int num2 = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData.TID.Length;
                                    Console.WriteLine(num2);
                                    if (this.scanTag && (this.OnTagDataReceived != null))
                                    {
                                        this.OnTagDataReceived(this.ReaderName, (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.ReadTag).ReceivedMessage.TagData);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                Thread.Yield();
            }
        }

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
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, param.Address, message);
                if (this.Send(messages2))
                {
                    if (messages2.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                    {
                        flag = false;
                    }
                }
                else
                {
                    Log.Info(messages2.ErrInfo);
                    flag = false;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                Dictionary<EpcBasebandParam, byte> dictionary2 = new Dictionary<EpcBasebandParam, byte>();
                dictionary2.Add(EpcBasebandParam.Session, param.Session);
                dictionary2.Add(EpcBasebandParam.Flag, param.Target);
                PortalAPI.Protocol.GXP.MsgEpcBasebandParameterConfig config2 = new PortalAPI.Protocol.GXP.MsgEpcBasebandParameterConfig(dictionary2);
                Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, param.Address, config2);
                if (this.Send(messages3))
                {
                    if (messages3.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                    {
                        flag = false;
                    }
                }
                else
                {
                    Log.Info(messages3.ErrInfo);
                    flag = false;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_InventoryModeConfig config3 = new Gate_InventoryModeConfig(param);
                if (this.Send(config3))
                {
                    flag = true;
                }
                else
                {
                    errStr = config3.ErrInfo;
                    flag = false;
                }
            }
            return flag;
        }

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
                PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery query2 = new PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery();
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, address, query2);
                if (this.Send(messages2))
                {
                    if (messages2.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = new GateInventoryModeParameter();
                        Dictionary<EpcBasebandParam, byte> paramList = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgEpcBasebandParameterQuery).ReceivedMessage.ParamList;
                        parameter.Session = paramList[EpcBasebandParam.Session];
                        parameter.Target = paramList[EpcBasebandParam.Flag];
                    }
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery query3 = new PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery();
                Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, address, query3);
                if (this.Send(messages3))
                {
                    if (messages3.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = new GateInventoryModeParameter();
                        Dictionary<EpcBasebandParam, byte> paramList = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgEpcBasebandParameterQuery).ReceivedMessage.ParamList;
                        parameter.Session = paramList[EpcBasebandParam.Session];
                        parameter.Target = paramList[EpcBasebandParam.Flag];
                    }
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_InventoryModeQuery query4 = new Gate_InventoryModeQuery(address);
                if (this.Send(query4))
                {
                    if (query4.StatusCode == MsgStatusCode.Success)
                    {
                        parameter = query4.ReceivedMessage.GateInventoryModeParam;
                    }
                }
                else
                {
                    errStr = query4.ErrInfo;
                }
            }
            return parameter;
        }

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
            Gate_PeopleCountQueryParameter gate_PeopleCountParam = null;
            Gate_PeopleCountQuery message = new Gate_PeopleCountQuery();
            if (this.Send(message))
            {
                gate_PeopleCountParam = message.ReceivedMessage.Gate_PeopleCountParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return gate_PeopleCountParam;
        }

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

        public Dictionary<byte, byte> Gate_GetGpi(byte port, out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> dictionary = null;
            Gate_GpiQuery message = new Gate_GpiQuery(port);
            if (this.Send(message))
            {
                dictionary = new Dictionary<byte, byte>();
                dictionary.Add(message.ReceivedMessage.Port, message.ReceivedMessage.Level);
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return dictionary;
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

        public Gate_GpiTriggerParameter Gate_GetGpiTrigger(byte port, out string errStr)
        {
            errStr = "";
            Gate_GpiTriggerParameter gate_GpoTriggerParam = null;
            Gate_GpiTriggerQuery message = new Gate_GpiTriggerQuery(port);
            if (this.Send(message))
            {
                gate_GpoTriggerParam = message.ReceivedMessage.Gate_GpoTriggerParam;
            }
            else
            {
                errStr = message.ErrInfo;
            }
            return gate_GpoTriggerParam;
        }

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

        public Dictionary<byte, Dictionary<byte, byte>> GetPowerList(out string errStr)
        {
            Dictionary<byte, byte> power;
            errStr = "";
            Dictionary<byte, Dictionary<byte, byte>> dictionary = new Dictionary<byte, Dictionary<byte, byte>>();
            ProtocolVersion readerProtocolVer = this.ReaderProtocolVer;
            if (readerProtocolVer == ProtocolVersion.CRP)
            {
                Gate_PassingMessages messages2;
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.CRP.MsgPowerQuery query = new PortalAPI.Protocol.CRP.MsgPowerQuery();
                    messages2 = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query) {
                        IsReturn = true
                    };
                    if (this.Send(messages2))
                    {
                        if (messages2.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> powerList = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(1, powerList);
                        }
                        else
                        {
                            errStr = messages2.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages2.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.CRP.MsgPowerQuery query2 = new PortalAPI.Protocol.CRP.MsgPowerQuery();
                    messages2 = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query2);
                    if (this.Send(messages2))
                    {
                        if (messages2.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> dictionary2 = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(2, dictionary2);
                        }
                        else
                        {
                            errStr = messages2.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages2.ErrInfo;
                    }
                }
                return dictionary;
            }
            if (readerProtocolVer == ProtocolVersion.GXP)
            {
                Gate_PassingMessages messages3;
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.GXP.MsgPowerQuery query3 = new PortalAPI.Protocol.GXP.MsgPowerQuery();
                    messages3 = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query3) {
                        IsReturn = true
                    };
                    if (this.Send(messages3))
                    {
                        if (messages3.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> dictionary4 = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(1, dictionary4);
                        }
                        else
                        {
                            errStr = messages3.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages3.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.GXP.MsgPowerQuery query4 = new PortalAPI.Protocol.GXP.MsgPowerQuery();
                    messages3 = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query4);
                    if (this.Send(messages3))
                    {
                        if (messages3.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, byte> dictionary5 = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgPowerQuery).ReceivedMessage.PowerList;
                            dictionary.Add(2, dictionary5);
                        }
                        else
                        {
                            errStr = messages3.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages3.ErrInfo;
                    }
                }
                return dictionary;
            }
            if (readerProtocolVer == ProtocolVersion.LRP)
            {
                Gate_PassingMessages messages4;
                if (this.reader1Enable)
                {
                    if (this.isLrp8)
                    {
                        PortalAPI.Protocol.LRP.PowerQuery8Ant ant = new PortalAPI.Protocol.LRP.PowerQuery8Ant();
                        messages4 = new Gate_PassingMessages(this.ReaderProtocolVer, 1, ant);
                        if (this.Send(messages4))
                        {
                            if (messages4.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> dictionary6 = new Dictionary<byte, byte>();
                                if ((messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length == 1)
                                {
                                    int num = 8;
                                    for (int i = 1; i <= num; i++)
                                    {
                                        dictionary6.Add((byte) i, (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte num2 = 1;
                                    byte[] powers = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power;
                                    foreach (byte num5 in powers)
                                    {
                                        dictionary6.Add(num2, num5);
                                        num2 = (byte) (num2 + 1);
                                    }
                                }
                                dictionary.Add(1, dictionary6);
                            }
                            else
                            {
                                errStr = messages4.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages4.ErrInfo;
                        }
                    }
                    else
                    {
                        PortalAPI.Protocol.LRP.PowerQuery query5 = new PortalAPI.Protocol.LRP.PowerQuery();
                        messages4 = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query5);
                        if (this.Send(messages4))
                        {
                            if (messages4.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> dictionary7 = new Dictionary<byte, byte>();
                                if ((messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power.Length == 1)
                                {
                                    int num4 = 4;
                                    for (int j = 1; j <= num4; j++)
                                    {
                                        dictionary7.Add((byte) j, (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte num7 = 1;
                                    byte[] buffer3 = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power;
                                    foreach (byte num10 in buffer3)
                                    {
                                        dictionary7.Add(num7, num10);
                                        num7 = (byte) (num7 + 1);
                                    }
                                }
                                dictionary.Add(1, dictionary7);
                            }
                            else
                            {
                                errStr = messages4.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages4.ErrInfo;
                        }
                    }
                }
                if (this.reader2Enable)
                {
                    if (this.isLrp8)
                    {
                        PortalAPI.Protocol.LRP.PowerQuery8Ant ant2 = new PortalAPI.Protocol.LRP.PowerQuery8Ant();
                        messages4 = new Gate_PassingMessages(this.ReaderProtocolVer, 2, ant2);
                        if (this.Send(messages4))
                        {
                            if (messages4.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> dictionary8 = new Dictionary<byte, byte>();
                                if ((messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power.Length == 1)
                                {
                                    int num12 = 8;
                                    for (int k = 1; k <= num12; k++)
                                    {
                                        dictionary8.Add((byte) k, (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte num13 = 1;
                                    byte[] buffer5 = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery8Ant).ReceivedMessage.Power;
                                    foreach (byte num16 in buffer5)
                                    {
                                        dictionary8.Add(num13, num16);
                                        num13 = (byte) (num13 + 1);
                                    }
                                }
                                dictionary.Add(2, dictionary8);
                            }
                            else
                            {
                                errStr = messages4.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages4.ErrInfo;
                        }
                    }
                    else
                    {
                        PortalAPI.Protocol.LRP.PowerQuery query6 = new PortalAPI.Protocol.LRP.PowerQuery();
                        messages4 = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query6);
                        if (this.Send(messages4))
                        {
                            if (messages4.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                            {
                                Dictionary<byte, byte> dictionary9 = new Dictionary<byte, byte>();
                                if ((messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power.Length == 1)
                                {
                                    int num14 = 4;
                                    for (int m = 1; m <= num14; m++)
                                    {
                                        dictionary9.Add((byte) m, (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power[0]);
                                    }
                                }
                                else
                                {
                                    byte num16 = 1;
                                    byte[] buffer7 = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.PowerQuery).ReceivedMessage.Power;
                                    foreach (byte num19 in buffer7)
                                    {
                                        dictionary9.Add(num16, num19);
                                        num16 = (byte) (num16 + 1);
                                    }
                                }
                                dictionary.Add(2, dictionary9);
                            }
                            else
                            {
                                errStr = messages4.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages4.ErrInfo;
                        }
                    }
                }
                return dictionary;
            }
            if (readerProtocolVer == ProtocolVersion.RRP)
            {
                if (this.reader1Enable)
                {
                    PortalAPI.Protocol.RRP.MsgPowerQuery query7 = new PortalAPI.Protocol.RRP.MsgPowerQuery();
                    Gate_PassingMessages messages5 = new Gate_PassingMessages(this.ReaderProtocolVer, 1, query7);
                    if (this.Send(messages5))
                    {
                        if (messages5.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, PortalAPI.Protocol.RRP.PowerInfo> dictionary10 = (messages5.ReceivedMessage.SubMessage as PortalAPI.Protocol.RRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            power = new Dictionary<byte, byte>();
                            foreach (byte num17 in dictionary10.Keys)
                            {
                                power.Add(num17, (byte) (dictionary10[num17].ReadPower / 100));
                            }
                            dictionary.Add(1, power);
                        }
                        else
                        {
                            errStr = messages5.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages5.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    PortalAPI.Protocol.RRP.MsgPowerQuery query8 = new PortalAPI.Protocol.RRP.MsgPowerQuery();
                    Gate_PassingMessages messages6 = new Gate_PassingMessages(this.ReaderProtocolVer, 2, query8);
                    if (this.Send(messages6))
                    {
                        if (messages6.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success)
                        {
                            Dictionary<byte, PortalAPI.Protocol.RRP.PowerInfo> dictionary12 = (messages6.ReceivedMessage.SubMessage as PortalAPI.Protocol.RRP.MsgPowerQuery).ReceivedMessage.PowerList;
                            power = new Dictionary<byte, byte>();
                            foreach (byte num19 in dictionary12.Keys)
                            {
                                power.Add(num19, (byte) (dictionary12[num19].ReadPower / 100));
                            }
                            dictionary.Add(2, power);
                        }
                        else
                        {
                            errStr = messages6.ReceivedMessage.SubMessage.ErrInfo;
                        }
                    }
                    else
                    {
                        errStr = messages6.ErrInfo;
                    }
                }
                return dictionary;
            }
            if (readerProtocolVer == ProtocolVersion.GRP)
            {
                if (this.reader1Enable)
                {
                    Gate_PowerListQuery query9 = new Gate_PowerListQuery(1);
                    if (this.Send(query9) && (query9.ReceivedMessage != null))
                    {
                        Dictionary<byte, byte> dictionary14 = new Dictionary<byte, byte>();
                        byte key = 1;
                        foreach (byte num21 in query9.ReceivedMessage.PowerList)
                        {
                            dictionary14.Add(key, num21);
                            key = (byte) ((key + 1));
                        }
                        dictionary.Add(1, dictionary14);
                    }
                    else
                    {
                        errStr = query9.ErrInfo;
                    }
                }
                if (this.reader2Enable)
                {
                    Gate_PowerListQuery query10 = new Gate_PowerListQuery(2);
                    if (this.Send(query10) && (query10.ReceivedMessage != null))
                    {
                        Dictionary<byte, byte> dictionary15 = new Dictionary<byte, byte>();
                        byte key = 1;
                        foreach (byte num22 in query10.ReceivedMessage.PowerList)
                        {
                            dictionary15.Add(key, num22);
                            key = (byte) ((key + 1));
                        }
                        dictionary.Add(2, dictionary15);
                    }
                    else
                    {
                        errStr = query10.ErrInfo;
                    }
                }
            }
            return dictionary;
        }

        public bool SetPowerList(Dictionary<byte, Dictionary<byte, byte>> powerList, out string errStr)
        {
            errStr = "";
            bool flag = true;
            ProtocolVersion readerProtocolVer = this.ReaderProtocolVer;
            if (readerProtocolVer == ProtocolVersion.CRP)
            {
                foreach (byte num1 in powerList.Keys)
                {
                    PortalAPI.Protocol.CRP.MsgPowerConfig config = new PortalAPI.Protocol.CRP.MsgPowerConfig(powerList[num1]);
                    Gate_PassingMessages messages = new Gate_PassingMessages(ProtocolVersion.CRP, num1, config);
                    if (this.Send(messages))
                    {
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
                foreach (byte num2 in powerList.Keys)
                {
                    PortalAPI.Protocol.GXP.MsgPowerConfig config2 = new PortalAPI.Protocol.GXP.MsgPowerConfig(powerList[num2]);
                    Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.GXP, num2, config2);
                    if (this.Send(messages2))
                    {
                        if (messages2.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                        {
                            flag = false;
                        }
                    }
                    else
                    {
                        Log.Info(messages2.ErrInfo);
                        flag = false;
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.LRP)
            {
                foreach (byte num3 in powerList.Keys)
                {
                    byte[] buffer = new byte[powerList[num3].Count];
                    int num = 0;
                    foreach (byte num5 in powerList[num3].Keys)
                    {
                        buffer[num++] = powerList[num3][num5];
                    }
                    PortalAPI.Protocol.LRP.PowerConfig config3 = new PortalAPI.Protocol.LRP.PowerConfig(buffer);
                    Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.LRP, num3, config3);
                    Log.Debug("LRP设置功率");
                    if (this.Send(messages3))
                    {
                        if (messages3.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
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
                        Log.Info(messages3.ErrInfo);
                        flag = false;
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.RRP)
            {
                foreach (byte num6 in powerList.Keys)
                {
                    foreach (byte num7 in powerList[num6].Keys)
                    {
                        PortalAPI.Protocol.RRP.MsgPowerConfig config4 = new PortalAPI.Protocol.RRP.MsgPowerConfig(true, true, num7, (ushort) (powerList[num6][num7] * 100), (ushort) (powerList[num6][num7] * 100));
                        Gate_PassingMessages messages4 = new Gate_PassingMessages(ProtocolVersion.RRP, num6, config4);
                        if (this.Send(messages4))
                        {
                            if (messages4.ReceivedMessage.SubMessage.StatusCode > MsgStatusCode.Success)
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            Log.Info(messages4.ErrInfo);
                            flag = false;
                        }
                    }
                }
                return flag;
            }
            if (readerProtocolVer == ProtocolVersion.GRP)
            {
                foreach (byte num8 in powerList.Keys)
                {
                    byte[] buffer2 = new byte[powerList[num8].Count];
                    int num = 0;
                    foreach (byte num10 in powerList[num8].Keys)
                    {
                        buffer2[num++] = powerList[num8][num10];
                    }
                    Gate_PowerListConfig message = new Gate_PowerListConfig(num8, buffer2);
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

        public bool Set_IR_Enable(bool enable, out string errStr)
        {
            bool flag = true;
            errStr = "";
            byte enable2 = enable ? (byte)1 : (byte)0;
            Gate_IrEnableConfig message = new Gate_IrEnableConfig(enable2);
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
            byte enable2 = enable ? (byte)1 : (byte)0;
            Gate_HeadcountEnableConfig message = new Gate_HeadcountEnableConfig(enable2);
            if (!this.Send(message))
            {
                errStr = message.ErrInfo;
                flag = false;
            }
            return flag;
        }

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

        public bool SetRFLinkProfile(byte address, byte profileid, out string errStr)
        {
            bool b = false;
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
                    return b;
                }
                errStr = messages.ErrInfo;
            }
            return b;
        }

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
                this.freqParam = new PortalAPI.EntityClass.FrequencyParameter();
                switch ((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.FrequencyBand)
                {
                    case 1:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.FCC;
                            byte num = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 7);
                            byte num2 = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 7);
                            this.freqParam.FrequencyList = new byte[(num2 - num) + 1];
                            int index = 0;
                            for (byte i = num; i <= num2; i = (byte)(i + 1))
                            {
                                this.freqParam.FrequencyList[index++] = i;
                            }
                            return this.freqParam;
                        }
                    case 2:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.ETSI;
                            byte num4 = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex;
                            byte num5 = (messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex;
                            this.freqParam.FrequencyList = new byte[(num5 - num4) + 1];
                            int num6 = 0;
                            for (byte j = num4; j <= num5; j = (byte)(j + 1))
                            {
                                this.freqParam.FrequencyList[num6++] = j;
                            }
                            return this.freqParam;
                        }
                    case 3:
                        {
                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CN1;
                            byte num8 = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.StartFreqIndex - 0x2b);
                            byte num9 = (byte)((messages.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.FrequencyQuery).ReceivedMessage.EndFreqIndex - 0x2b);
                            this.freqParam.FrequencyList = new byte[(num9 - num8) + 1];
                            int num10 = 0;
                            for (byte k = num8; k <= num9; k = (byte)(k + 1))
                            {
                                this.freqParam.FrequencyList[num10++] = k;
                            }
                            return this.freqParam;
                        }
                    case 4:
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
                    PortalAPI.EntityClass.FrequencyArea fCC = PortalAPI.EntityClass.FrequencyArea.FCC;
                    PortalAPI.Protocol.CRP.MsgFrequencyBandQuery query3 = new PortalAPI.Protocol.CRP.MsgFrequencyBandQuery();
                    Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, address, query3);
                    if (this.Send(messages2) && (messages2.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyBandQuery))
                    {
                        fCC = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyBandQuery).ReceivedMessage.FrequencyBand;
                        if (fCC == PortalAPI.EntityClass.FrequencyArea.TEST)
                        {
                            this.freqParam = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyBandQuery).ReceivedMessage.freqParam;
                            this.freqParam.FrequencyBand = fCC;
                            return this.freqParam;
                        }
                    }
                    PortalAPI.Protocol.CRP.MsgFrequencyQuery query4 = new PortalAPI.Protocol.CRP.MsgFrequencyQuery();
                    Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.CRP, address, query4);
                    if (this.Send(messages3))
                    {
                        if (messages3.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyQuery)
                        {
                            this.freqParam = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgFrequencyQuery).ReceivedMessage.FrequencyParam;
                            this.freqParam.FrequencyBand = fCC;
                        }
                        return this.freqParam;
                    }
                    errStr = messages3.ErrInfo;
                    return this.freqParam;
                }
                if (this.readerProtocolVer == ProtocolVersion.GXP)
                {
                    PortalAPI.EntityClass.FrequencyArea area2 = PortalAPI.EntityClass.FrequencyArea.FCC;
                    PortalAPI.Protocol.GXP.MsgFrequencyBandQuery query5 = new PortalAPI.Protocol.GXP.MsgFrequencyBandQuery();
                    Gate_PassingMessages messages4 = new Gate_PassingMessages(ProtocolVersion.GXP, address, query5);
                    if (this.Send(messages4) && (messages4.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyBandQuery))
                    {
                        area2 = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgFrequencyBandQuery).ReceivedMessage.FrequencyBand;
                    }
                    PortalAPI.Protocol.GXP.MsgFrequencyQuery query6 = new PortalAPI.Protocol.GXP.MsgFrequencyQuery();
                    Gate_PassingMessages messages5 = new Gate_PassingMessages(ProtocolVersion.GXP, address, query6);
                    if (this.Send(messages5))
                    {
                        if (messages5.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyQuery)
                        {
                            this.freqParam = (messages5.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgFrequencyQuery).ReceivedMessage.FrequencyParam;
                            this.freqParam.FrequencyBand = area2;
                        }
                        return this.freqParam;
                    }
                    errStr = messages5.ErrInfo;
                    return this.freqParam;
                }
                if (this.readerProtocolVer == ProtocolVersion.GRP)
                {
                    Gate_FrequencyQuery query7 = new Gate_FrequencyQuery(address);
                    if (this.Send(query7))
                    {
                        this.freqParam = new PortalAPI.EntityClass.FrequencyParameter();
                        this.freqParam.FreqType = query7.ReceivedMessage.FrequencyType;
                        switch (query7.ReceivedMessage.FrequencyType)
                        {
                            case 1:
                                this.freqParam.FrequencyBand = (PortalAPI.EntityClass.FrequencyArea)query7.ReceivedMessage.FrequencyBand;
                                if (this.freqParam.FrequencyBand != PortalAPI.EntityClass.FrequencyArea.TEST)
                                {
                                    this.freqParam.IsAutoSet = query7.ReceivedMessage.isAuto;
                                    this.freqParam.FrequencyList = query7.ReceivedMessage.FreqList.ToArray();
                                }
                                else
                                {
                                    this.freqParam.FreqCount = query7.ReceivedMessage.FreqQuantity;
                                    this.freqParam.FreqSpace = query7.ReceivedMessage.FreqSpace;
                                    this.freqParam.StartFreq = query7.ReceivedMessage.StartFreq;
                                }
                                return this.freqParam;

                            case 2:
                                switch (query7.ReceivedMessage.FrequencyBand)
                                {
                                    case 1:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.FCC;
                                            byte num12 = (byte)(query7.ReceivedMessage.StartFreqIndex - 7);
                                            byte num13 = (byte)(query7.ReceivedMessage.EndFreqIndex - 7);
                                            this.freqParam.FrequencyList = new byte[(num13 - num12) + 1];
                                            int num14 = 0;
                                            for (byte i = num12; i <= num13; i = (byte)(i + 1))
                                            {
                                                this.freqParam.FrequencyList[num14++] = i;
                                            }
                                            this.freqParam.StartFreqIndex = query7.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query7.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 2:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.ETSI;
                                            byte num16 = query7.ReceivedMessage.StartFreqIndex;
                                            byte num17 = (byte)query7.ReceivedMessage.EndFreqIndex;
                                            this.freqParam.FrequencyList = new byte[(num17 - num16) + 1];
                                            int num18 = 0;
                                            for (byte j = num16; j <= num17; j = (byte)(j + 1))
                                            {
                                                this.freqParam.FrequencyList[num18++] = j;
                                            }
                                            this.freqParam.StartFreqIndex = query7.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query7.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 3:
                                        {
                                            this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CN1;
                                            byte num20 = (byte)(query7.ReceivedMessage.StartFreqIndex - 0x2b);
                                            byte num21 = (byte)(query7.ReceivedMessage.EndFreqIndex - 0x2b);
                                            this.freqParam.FrequencyList = new byte[(num21 - num20) + 1];
                                            int num22 = 0;
                                            for (byte k = num20; k <= num21; k = (byte)(k + 1))
                                            {
                                                this.freqParam.FrequencyList[num22++] = k;
                                            }
                                            this.freqParam.StartFreqIndex = query7.ReceivedMessage.StartFreqIndex;
                                            this.freqParam.EndFreqIndex = query7.ReceivedMessage.EndFreqIndex;
                                            return this.freqParam;
                                        }
                                    case 4:
                                        this.freqParam.FrequencyBand = PortalAPI.EntityClass.FrequencyArea.CUSTOM;
                                        this.freqParam.StartFreq = query7.ReceivedMessage.StartFreq;
                                        this.freqParam.FreqSpace = query7.ReceivedMessage.FreqSpace;
                                        this.freqParam.FreqCount = query7.ReceivedMessage.FreqQuantity;
                                        this.freqParam.StartFreq = query7.ReceivedMessage.StartFreq;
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

        public bool SetFrequency(byte address, PortalAPI.EntityClass.FrequencyParameter freqparam, out string errStr)
        {
            bool flag = false;
            errStr = "";
            if (this.readerProtocolVer == ProtocolVersion.LRP)
            {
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
                PortalAPI.Protocol.CRP.MsgFrequencyBandConfig msg = new PortalAPI.Protocol.CRP.MsgFrequencyBandConfig(freqparam.FrequencyBand);
                if (freqparam.FrequencyBand == PortalAPI.EntityClass.FrequencyArea.TEST)
                {
                    msg = new PortalAPI.Protocol.CRP.MsgFrequencyBandConfig(freqparam.FrequencyBand, (uint)freqparam.StartFreq, (ushort)freqparam.FreqSpace, freqparam.FreqCount, freqparam.Interval);
                }
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, address, msg);
                if (this.Send(messages2))
                {
                    if (messages2.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgFrequencyBandConfig)
                    {
                        if (freqparam.FrequencyBand == PortalAPI.EntityClass.FrequencyArea.TEST)
                        {
                            return true;
                        }
                        PortalAPI.Protocol.CRP.MsgFrequencyConfig config = new PortalAPI.Protocol.CRP.MsgFrequencyConfig(freqparam);
                        Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.CRP, address, config);
                        if (!this.Send(messages3))
                        {
                            errStr = messages3.ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = messages2.ErrInfo;
                    return flag;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgFrequencyBandConfig msg = new PortalAPI.Protocol.GXP.MsgFrequencyBandConfig(freqparam.FrequencyBand);
                Gate_PassingMessages messages4 = new Gate_PassingMessages(ProtocolVersion.GXP, address, msg);
                if (this.Send(messages4))
                {
                    if (messages4.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgFrequencyBandConfig)
                    {
                        PortalAPI.Protocol.GXP.MsgFrequencyConfig config2 = new PortalAPI.Protocol.GXP.MsgFrequencyConfig(freqparam);
                        Gate_PassingMessages messages5 = new Gate_PassingMessages(ProtocolVersion.GXP, address, config2);
                        if (!this.Send(messages5))
                        {
                            errStr = messages5.ErrInfo;
                            return flag;
                        }
                        return true;
                    }
                }
                else
                {
                    errStr = messages4.ErrInfo;
                    return flag;
                }
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                Gate_FrequencyConfig message;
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
                Gate_FrequencyConfig message2 = new Gate_FrequencyConfig(address, freqparam.StartFreq, (byte)freqparam.FreqSpace, freqparam.FreqCount);
                if (!this.Send(message2))
                {
                    return flag;
                }
                if (message2.ReceivedMessage.ConfigResult == 0)
                {
                    return true;
                }
                errStr = message2.ErrInfo;
                return flag;
            }
            return flag;
        }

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
                PortalAPI.Protocol.GXP.MsgBasebandUpgrade message2 = new PortalAPI.Protocol.GXP.MsgBasebandUpgrade(package);
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.GXP, module, message2);
                if (this.Send(messages2))
                {
                    if (!(messages2.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgBasebandUpgrade) || ((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).StatusCode != MsgStatusCode.Success))
                    {
                        (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).getErrInfo((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).ReceivedMessage.ConfigResult.ToString("X2"));
                        errStr = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgBasebandUpgrade).ErrInfo;
                        flag = false;
                    }
                }
                else
                {
                    errStr = messages2.ErrInfo;
                    flag = false;
                }
            }
            return flag;
        }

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

        public bool TagDelete(byte[] tag, byte flag, out string errStr)
        {
            bool flag2 = true;
            errStr = "";
            Gate_TagDelete message = new Gate_TagDelete(tag, flag);
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                flag2 = message.StatusCode == MsgStatusCode.Success;
                return flag2;
            }
            errStr = message.ErrInfo;
            flag2 = false;
            return flag2;
        }

        public bool TagUpdate(byte[] tag, byte flag, byte status, out string errStr)
        {
            bool flag2 = true;
            errStr = "";
            Gate_TagUpdate message = new Gate_TagUpdate(tag, flag, status);
            if (this.Send(message))
            {
                errStr = message.ErrInfo;
                flag2 = message.StatusCode == MsgStatusCode.Success;
                return flag2;
            }
            errStr = message.ErrInfo;
            flag2 = false;
            return flag2;
        }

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
            CMD_GetDeviceID jid2 = new CMD_GetDeviceID();
            if (this.Send(jid2))
            {
                return jid2.ReceivedMessage.DeviceID;
            }
            errStr = jid2.ErrInfo;
            return null;
        }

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

        bool IGate.Connect()
        {
            return this.Connect();
        }

        void IGate.Disconnect()
        {
            this.Disconnect();
        }

        public bool SwitchAngle(byte angle, out string errStr)
        {
            bool b = true;
            errStr = "";
            CMD_SwitchAngle message = new CMD_SwitchAngle(angle);
            if (!this.Send(message))
            {
                b = false;
                errStr = message.ErrInfo;
            }
            return b;
        }

        public bool SetAngleDirection(byte angle, out string errStr)
        {
            bool b = true;
            errStr = "";
            CMD_SetAngleDirection message = new CMD_SetAngleDirection(angle);
            if (!this.Send(message))
            {
                b = false;
                errStr = message.ErrInfo;
            }
            return b;
        }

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
            bool b = true;
            errStr = "";
            CMD_SetBeepLevel message = new CMD_SetBeepLevel(level);
            if (!this.Send(message))
            {
                b = false;
                errStr = message.ErrInfo;
            }
            return b;
        }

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
            bool b = true;
            errStr = "";
            CMD_CascadeConfig message = new CMD_CascadeConfig(mode);
            if (!this.Send(message))
            {
                b = false;
                errStr = message.ErrInfo;
            }
            return b;
        }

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
            CMD_ActionDelayConfig message = new CMD_ActionDelayConfig(param.ActionDelay, param.ActionMode);
            if (!this.Send(message))
            {
                flag = false;
                errStr = message.ErrInfo;
            }
            return flag;
        }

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
                        Thread.Sleep(100);
                        PortalAPI.Protocol.CRP.MsgSWRQuery query = new PortalAPI.Protocol.CRP.MsgSWRQuery();
                        Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, address, query);
                        if (this.Send(messages2))
                        {
                            if ((messages2.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgSWRQuery) && (messages2.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                            {
                                parameter.Forward = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgSWRQuery).ReceivedMessage.Forward;
                                parameter.Backward = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgSWRQuery).ReceivedMessage.BackWord;
                                parameter.ReturnLoss = (parameter.Forward - parameter.Backward) / 4.4;
                                double num = Math.Pow(10.0, parameter.ReturnLoss / -20.0);
                                parameter.SWR = (1.0 + num) / (1.0 - num);
                            }
                            else
                            {
                                errStr = messages2.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages2.ErrInfo;
                        }
                        PortalAPI.Protocol.CRP.MsgStop message = new PortalAPI.Protocol.CRP.MsgStop();
                        Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.CRP, address, message);
                        if (this.Send(messages3))
                        {
                            if (!(messages3.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgStop) || (messages3.ReceivedMessage.SubMessage.StatusCode != MsgStatusCode.Success))
                            {
                                this.Send(messages3);
                            }
                        }
                        else
                        {
                            this.Send(messages3);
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
                        Gate_PassingMessages messages4 = new Gate_PassingMessages(ProtocolVersion.GXP, address, query);
                        if (this.Send(messages4))
                        {
                            if ((messages4.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgSWRQuery) && (messages4.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                            {
                                parameter.Forward = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgSWRQuery).ReceivedMessage.Forward;
                                parameter.Backward = (messages4.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgSWRQuery).ReceivedMessage.BackWord;
                                double num2 = Math.Pow(10.0, 0.8 + (0.01183 * (parameter.Backward - (1.26923 * parameter.Forward))));
                                parameter.SWR = (1.0 + num2) / (1.0 - num2);
                                parameter.ReturnLoss = 20.0 * Math.Log10((parameter.SWR + 1.0) / (parameter.SWR - 1.0));
                            }
                            else
                            {
                                errStr = messages4.ReceivedMessage.SubMessage.ErrInfo;
                            }
                        }
                        else
                        {
                            errStr = messages4.ErrInfo;
                        }
                        PortalAPI.Protocol.GXP.MsgStop stop2 = new PortalAPI.Protocol.GXP.MsgStop();
                        Gate_PassingMessages messages5 = new Gate_PassingMessages(ProtocolVersion.GXP, address, stop2);
                        if (this.Send(messages5))
                        {
                            if (!(messages5.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgStop) || (messages5.ReceivedMessage.SubMessage.StatusCode != MsgStatusCode.Success))
                            {
                                this.Send(messages5);
                            }
                        }
                        else
                        {
                            this.Send(messages5);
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
                PortalAPI.Protocol.LRP.WorkAntennaConfig config = new PortalAPI.Protocol.LRP.WorkAntennaConfig((byte)ant);
                Gate_PassingMessages messages6 = new Gate_PassingMessages(ProtocolVersion.LRP, address, config);
                this.Send(messages6);
                Thread.Sleep(100);
                PortalAPI.Protocol.LRP.GetPortReturnLoss loss = new PortalAPI.Protocol.LRP.GetPortReturnLoss(freq);
                Gate_PassingMessages messages7 = new Gate_PassingMessages(ProtocolVersion.LRP, address, loss);
                if (this.Send(messages7))
                {
                    if ((messages7.ReceivedMessage.SubMessage is PortalAPI.Protocol.LRP.GetPortReturnLoss) && (messages7.ReceivedMessage.SubMessage.StatusCode == MsgStatusCode.Success))
                    {
                        parameter.ReturnLoss = (messages7.ReceivedMessage.SubMessage as PortalAPI.Protocol.LRP.GetPortReturnLoss).ReceivedMessage.ReturnLoss;
                        double num3 = Math.Pow(10.0, parameter.ReturnLoss / 20.0);
                        parameter.SWR = (num3 + 1.0) / (num3 - 1.0);
                        return parameter;
                    }
                    errStr = messages7.ReceivedMessage.SubMessage.ErrInfo;
                    return parameter;
                }
                errStr = messages7.ErrInfo;
            }
            else if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgSWRQuery message3 = new MsgSWRQuery(address, (uint)(1 << ant), freq) {
                    Timeout = 0x7d0
                };
                if (this.Send(message3) && (message3.StatusCode == MsgStatusCode.Success))
                {
                    parameter.Forward = message3.ReceivedMessage.Forward;
                    parameter.Backward = message3.ReceivedMessage.BackWord;
                    parameter.CalcType = message3.ReceivedMessage.CalcType;
                    switch (parameter.CalcType)
                    {
                        case 1:
                            {
                                parameter.ReturnLoss = (parameter.Forward - parameter.Backward) / 4.4;
                                double num4 = Math.Pow(10.0, parameter.ReturnLoss / -20.0);
                                parameter.SWR = (1.0 + num4) / (1.0 - num4);
                                return parameter;
                            }
                        case 2:
                            {
                                double num5 = Math.Pow(10.0, 0.8 + (0.01183 * (parameter.Backward - (1.26923 * parameter.Forward))));
                                parameter.SWR = (1.0 + num5) / (1.0 - num5);
                                parameter.ReturnLoss = 20.0 * Math.Log10((parameter.SWR + 1.0) / (parameter.SWR - 1.0));
                                return parameter;
                            }
                        case 3:
                            {
                                double num6 = Math.Pow(10.0, parameter.Forward / 20.0);
                                parameter.SWR = (num6 + 1.0) / (num6 - 1.0);
                                parameter.ReturnLoss = parameter.Forward;
                                return parameter;
                            }
                    }
                    return parameter;
                }
            }
            return parameter;
        }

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
                    Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                    if (this.Send(messages2))
                    {
                        if (messages2.ReceivedMessage.SubMessage is PortalAPI.Protocol.CRP.MsgWriteTag)
                        {
                            if ((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgWriteTag).ReceivedMessage.WriteResult != 0)
                            {
                                errStr = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgWriteTag).ErrInfo;
                                return flag;
                            }
                            return true;
                        }
                    }
                    else
                    {
                        errStr = messages2.ErrInfo;
                        return flag;
                    }
                }
                else
                {
                    PortalAPI.Protocol.GXP.MsgWriteTag tag3;
                    Gate_PassingMessages messages3;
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
                        tag3 = new PortalAPI.Protocol.GXP.MsgWriteTag(parameter);
                        messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, tag3);
                        if (this.Send(messages3))
                        {
                            if (messages3.ReceivedMessage.SubMessage is PortalAPI.Protocol.GXP.MsgWriteTag)
                            {
                                if ((messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgWriteTag).ReceivedMessage.WriteResult != 0)
                                {
                                    errStr = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgWriteTag).ErrInfo;
                                    return flag;
                                }
                                return true;
                            }
                        }
                        else
                        {
                            errStr = messages3.ErrInfo;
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
                        MsgWriteTag tag5 = new MsgWriteTag(parameter);
                        if (this.Send(tag5))
                        {
                            if (tag5.ReceivedMessage.WriteResult != 0)
                            {
                                errStr = tag5.ErrInfo;
                                return flag;
                            }
                            return true;
                        }
                        errStr = tag5.ErrInfo;
                    }
                }
            }
            return flag;
        }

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
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                if (!this.Send(messages2))
                {
                    errStr = messages2.ErrInfo;
                    flag = false;
                }
                else if ((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgKillTag).ReceivedMessage.KillResult != 0)
                {
                    errStr = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgKillTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgKillTag tag3 = new PortalAPI.Protocol.GXP.MsgKillTag(param);
                Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, tag3);
                if (!this.Send(messages3))
                {
                    errStr = messages3.ErrInfo;
                    flag = false;
                }
                else if ((messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgKillTag).ReceivedMessage.KillResult != 0)
                {
                    errStr = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgKillTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgKillTag tag5 = new MsgKillTag(param);
                if (!this.Send(tag5))
                {
                    errStr = tag5.ErrInfo;
                    flag = false;
                }
                else if (tag5.ReceivedMessage.KillResult != 0)
                {
                    errStr = tag5.ErrInfo;
                    flag = false;
                }
                return flag;
            }
            return flag;
        }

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
                Gate_PassingMessages messages2 = new Gate_PassingMessages(ProtocolVersion.CRP, mAddr, message);
                if (!this.Send(messages2))
                {
                    errStr = messages2.ErrInfo;
                    flag = false;
                }
                else if ((messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgLockTag).ReceivedMessage.WriteResult != 0)
                {
                    errStr = (messages2.ReceivedMessage.SubMessage as PortalAPI.Protocol.CRP.MsgLockTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GXP)
            {
                PortalAPI.Protocol.GXP.MsgLockTag tag3 = new PortalAPI.Protocol.GXP.MsgLockTag(param);
                Gate_PassingMessages messages3 = new Gate_PassingMessages(ProtocolVersion.GXP, mAddr, tag3);
                if (!this.Send(messages3))
                {
                    errStr = messages3.ErrInfo;
                    flag = false;
                }
                else if ((messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgLockTag).ReceivedMessage.WriteResult != 0)
                {
                    errStr = (messages3.ReceivedMessage.SubMessage as PortalAPI.Protocol.GXP.MsgLockTag).ErrInfo;
                    flag = false;
                }
                return flag;
            }
            if (this.readerProtocolVer == ProtocolVersion.GRP)
            {
                MsgLockTag tag5 = new MsgLockTag(param);
                if (!this.Send(tag5))
                {
                    errStr = tag5.ErrInfo;
                    flag = false;
                }
                else if (tag5.ReceivedMessage.LockResult != 0)
                {
                    errStr = tag5.ErrInfo;
                    flag = false;
                }
                return flag;
            }
            return flag;
        }
    }
}
