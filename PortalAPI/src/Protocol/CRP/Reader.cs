/*
 * Drives a CRP reader through one public method per operation. Each method builds one or two CRP
 * message objects and sends them through the Send override. On failure, if a reply arrived, its
 * result byte is turned into hex text for getErrInfo before ErrInfo is copied into errStr.
 * Messages the reader pushes unprompted arrive in Reader_OnMessageNotificationReceived. That
 * handler drops frames meant for another RS485 address, answers keep-alives, and raises the tag
 * and GPI events. ReadTag shares the stInventory slot with the handler, so the tag report that
 * arrives while it waits goes to ReadTag rather than to OnTagDataReceived.
 */
using System;
using System.Collections.Generic;


using System.Threading;
using System.Runtime.CompilerServices;

using PortalAPI.Core;
using PortalAPI.EntityClass;


namespace PortalAPI.Protocol.CRP
{
    /// <summary>
    /// 提供对符合 CRP 协议的读写器操作类
    /// </summary>
    public class Reader : BaseReader, IReader
    {
        /// <summary>
        /// 接受标签数据附加类
        /// </summary>
        private class SingleTagInventoryInfo
        {
            /// <summary>
            /// ReadTag waits on this event, and the notification handler sets it after storing
            /// TagData. Once ev is set to null, further tag reports are ignored.
            /// </summary>
            public AutoResetEvent ev;
            public PortalAPI.EntityClass.RxdTagData TagData;
        }
        /// <summary>
        /// Non-null only while ReadTag is running. While it is set, incoming tag data is captured
        /// here and OnTagDataReceived is not raised.
        /// </summary>
        private SingleTagInventoryInfo stInventory;
        /// <summary>
        /// Held for the whole of ReadTag, so only one single-tag read at a time can own
        /// stInventory.
        /// </summary>
        private object lockStInventory = new object();

        private TagDataReceivedHandle tagDataReceived;

        /// <summary>
        /// 接收到标签数据时触发，需要配置为盘点模式
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived
        {
            // The same lock-free subscribe pattern is used for all four events. Read the current
            // delegate, combine it with the new handler, and publish with CompareExchange. If
            // another thread changed the field in between, the exchange returns a different value
            // and the loop retries with that value.
            add { TagDataReceivedHandle handle; 
                TagDataReceivedHandle oldHandle = this.tagDataReceived; 
                do { 
                    handle = oldHandle; 
                    TagDataReceivedHandle combinedHandle = (TagDataReceivedHandle) Delegate.Combine(handle, value); 
                    oldHandle = Interlocked.CompareExchange<TagDataReceivedHandle>(ref this.tagDataReceived, combinedHandle, handle); 
                } 
                while (oldHandle != handle); }
            // Removal follows the same retry loop, using Delegate.Remove.
            remove { TagDataReceivedHandle handle; 
                TagDataReceivedHandle oldHandle = this.tagDataReceived; 
                do { 
                    handle = oldHandle; 
                    TagDataReceivedHandle remainingHandle = (TagDataReceivedHandle) Delegate.Remove(handle, value); 
                    oldHandle = Interlocked.CompareExchange<TagDataReceivedHandle>(ref this.tagDataReceived, remainingHandle, handle); 
                } 
                while (oldHandle != handle); 
            }
        }

        private BrokenNetworkHandle brokenNetwork;
        /// <summary>
        /// 在以太网模式下发现网络故障时触发
        /// </summary>
        public event BrokenNetworkHandle OnBrokenNetwork
        {
            // Same CompareExchange retry loop as OnTagDataReceived. Reader_OnApiException raises
            // this event only for the error code FFF22 under this reader's name.
            add { BrokenNetworkHandle handle; 
                BrokenNetworkHandle oldHandle = this.brokenNetwork; 
                do { 
                    handle = oldHandle; 
                    BrokenNetworkHandle combinedHandle = (BrokenNetworkHandle) Delegate.Combine(handle, value); 
                    oldHandle = Interlocked.CompareExchange<BrokenNetworkHandle>(ref this.brokenNetwork, combinedHandle, handle); 
                } 
                while (oldHandle != handle); }
            remove { BrokenNetworkHandle handle; 
                BrokenNetworkHandle oldHandle = this.brokenNetwork; 
                do { 
                    handle = oldHandle; 
                    BrokenNetworkHandle remainingHandle = (BrokenNetworkHandle) Delegate.Remove(handle, value); 
                    oldHandle = Interlocked.CompareExchange<BrokenNetworkHandle>(ref this.brokenNetwork, remainingHandle, handle); 
                } 
                while (oldHandle != handle); } 
        }

        private RxdGpiTriggerHandle gpiTriggerStart;

        /// <summary>
        /// 接受GPI触发事件
        /// </summary>
        public event RxdGpiTriggerHandle OnGpiTriggerStartReceived
        {
            // Same retry pattern; raised by the handler when a MsgRxdGpiTriggerStart notification
            // arrives.
            add { RxdGpiTriggerHandle handle; 
                RxdGpiTriggerHandle oldHandle = this.gpiTriggerStart; 
                do { 
                    handle = oldHandle; 
                    RxdGpiTriggerHandle combinedHandle = (RxdGpiTriggerHandle) Delegate.Combine(handle, value); 
                    oldHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStart, combinedHandle, handle); 
                } 
                while (oldHandle != handle); }
            remove { RxdGpiTriggerHandle handle; 
                RxdGpiTriggerHandle oldHandle = this.gpiTriggerStart; 
                do { 
                    handle = oldHandle; 
                    RxdGpiTriggerHandle remainingHandle = (RxdGpiTriggerHandle) Delegate.Remove(handle, value); 
                    oldHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStart, remainingHandle, handle); 
                } 
                while (oldHandle != handle); } 
        }

        private RxdGpiTriggerHandle gpiTriggerStop;

        /// <summary>
        /// 接受GPI触发事件
        /// </summary>
        public event RxdGpiTriggerHandle OnGpiTriggerStopReceived
        {
            // Same retry pattern; raised when a MsgRxdGpiTriggerStop notification arrives.
            add { RxdGpiTriggerHandle handle; 
                RxdGpiTriggerHandle oldHandle = this.gpiTriggerStop; 
                do { 
                    handle = oldHandle; 
                    RxdGpiTriggerHandle combinedHandle = (RxdGpiTriggerHandle) Delegate.Combine(handle, value); 
                    oldHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStop, combinedHandle, handle); 
                } 
                while (oldHandle != handle); }
            remove { RxdGpiTriggerHandle handle; 
                RxdGpiTriggerHandle oldHandle = this.gpiTriggerStop; 
                do { 
                    handle = oldHandle; 
                    RxdGpiTriggerHandle remainingHandle = (RxdGpiTriggerHandle) Delegate.Remove(handle, value); 
                    oldHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStop, remainingHandle, handle); 
                } 
                while (oldHandle != handle); } 
        }

        /// <summary>
        /// 提供对指定通信端口的属性访问，通过他指定通信端口
        /// </summary>
        IPort IReader.CommPort
        {
            // The explicit IReader members forward to the base class members of the same name, so
            // both views share one state.
            get { return this.CommPort; }
            set { this.CommPort = value; }
        }

        /// <summary>
        /// 返回当前是否已与读写器通讯成功，符合CRP协议的读写器自己维护通讯状态
        /// </summary>
        bool IReader.IsConnected
        {
            get { return this.IsConnected; }
        }

        /// <summary>
        /// 指定读写器使用的协议
        /// </summary>
        ProtocolVersion IReader.ProtocolVer
        {
            get { return this.ProtocolVer; }
            set { this.ProtocolVer = value; }
        }

        /// <summary>
        /// 读写器名称，此名称可标识此读写器。
        /// </summary>
        string IReader.ReaderName
        {
            get { return this.ReaderName; }
            set { this.ReaderName = value; }
        }

        /// <summary>
        /// 使用读写器名称和通讯端口创建读写器
        /// </summary>
        /// <param name="readerName">读写器名称</param>
        /// <param name="commPort">通讯端口</param>
        public Reader(string readerName, IPort commPort)
            : base(readerName, commPort)
        {
            // Every constructor subscribes the notification handler, and the finalizer removes
            // that subscription again.
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        /// <summary>
        /// 使用读写器名称创建读写器
        /// </summary>
        /// <param name="readerName">读写器名称</param>
        public Reader(string readerName)
            : base(readerName)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }
        public Reader()
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }
        /// <summary>
        /// Runs once for each notification the base reader delivers. The checks below are separate
        /// ifs, not else-ifs, so a message of more than one of these types would be handled by each
        /// matching branch.
        /// </summary>
        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            // On an RS485 port, frames whose address byte differs from the port's configured
            // address are dropped before any handling. For example, with the port at address 3, a
            // frame marked 5 is ignored.
            if (reader.CommPort is Rs485Port)
            {
                if (msg is MessageFrame)
                {
                    byte readerAddr = ((Rs485Port)reader.CommPort).Address;
                    byte msgAddr = ((MessageFrame)msg).address;
                    if (readerAddr != msgAddr) return;
                }
            }
            if (msg is MsgRxdKeepAlive)       //心跳包
            {
                MsgRxdKeepAlive mk = msg as MsgRxdKeepAlive;
                // A reader keep-alive is answered at once with a MsgKeepAlive that echoes its
                // serial number. The reply goes through base.Send, so it skips the RS485 stamping
                // done in this class's Send override.
                MsgKeepAlive ms = new MsgKeepAlive(mk.ReceivedMessage.MsgSerialNumber);
                ms.IsReturn = false;
                base.Send(ms);
            }
            if (msg is MsgRxdTagData)
            {
                PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                MsgRxdTagData rx = msg as MsgRxdTagData;
                tagData.Antenna = rx.ReceivedMessage.Antenna;
                tagData.EPC = rx.ReceivedMessage.EPC;
                tagData.RSSI = rx.ReceivedMessage.RSSI;
                tagData.TID = rx.ReceivedMessage.TID;
                tagData.UserData = rx.ReceivedMessage.UserData;

                // stInventory and its ev are copied to locals first, because ReadTag can null
                // either of them from another thread at any moment.
                SingleTagInventoryInfo st = stInventory;
                if (st != null)
                {
                    AutoResetEvent ev = st.ev;
                    if (ev != null)
                    {
                        // TagData has to be stored before Set, because the waiting ReadTag reads
                        // it as soon as the event fires. With ev already null, the report is
                        // dropped and no event is raised.
                        st.TagData = tagData;
                        ev.Set();
                    }
                }
                else 
                {
                    // Without a pending ReadTag, the tag goes to the subscribers, tagged with the
                    // reader's name.
                    if (this.tagDataReceived != null)
                        this.tagDataReceived(reader.ReaderName, tagData);
                }
            }
            if (msg is MsgRxdGpiTriggerStart)
            {
                PortalAPI.EntityClass.RxdGpiTriggerParameter gpiTrigger = new PortalAPI.EntityClass.RxdGpiTriggerParameter();
                MsgRxdGpiTriggerStart mg = msg as MsgRxdGpiTriggerStart;
                // Port and level bytes from the notification are cast straight to the GPIO enums,
                // with no range check.
                gpiTrigger.GpioInfo.Port = (PortalAPI.EntityClass.GpioParameter.GpioPort)mg.ReceivedMessage.GpiPort;
                gpiTrigger.GpioInfo.Level = (PortalAPI.EntityClass.GpioParameter.GpioLevel)mg.ReceivedMessage.Level;
                gpiTrigger.UTC = mg.ReceivedMessage.UTC;
                if (this.gpiTriggerStart != null)
                    this.gpiTriggerStart(reader.ReaderName, gpiTrigger);
            }
            if (msg is MsgRxdGpiTriggerStop)
            {
                PortalAPI.EntityClass.RxdGpiTriggerParameter gpiTrigger = new PortalAPI.EntityClass.RxdGpiTriggerParameter();
                MsgRxdGpiTriggerStop mg = msg as MsgRxdGpiTriggerStop;
                gpiTrigger.GpioInfo.Port = (PortalAPI.EntityClass.GpioParameter.GpioPort)mg.ReceivedMessage.GpiPort;
                gpiTrigger.GpioInfo.Level = (PortalAPI.EntityClass.GpioParameter.GpioLevel)mg.ReceivedMessage.Level;
                gpiTrigger.UTC = mg.ReceivedMessage.UTC;
                if (this.gpiTriggerStop != null)
                    this.gpiTriggerStop(reader.ReaderName, gpiTrigger);
            }
        }

        public bool Connect(out string errStr)
        {
            // Removing the handler before adding it stops repeated Connect calls from stacking
            // duplicate subscriptions on the static event.
            Reader.OnApiException -= this.Reader_OnApiException;
            Reader.OnApiException += new ApiExceptionHandle(this.Reader_OnApiException);
            errStr = "";

            try
            {
                // Any exception from the base Connect becomes errStr. The return value reflects
                // IsConnected afterwards, not whether an exception happened.
                this.Connect();
            }
            catch (Exception ex)
            {
                errStr = ex.Message;
            }

            return this.IsConnected;
        }
        private void Reader_OnApiException(string senderName, ErrInfo e)
        {
            // Only error code FFF22 reported under this reader's name is forwarded to
            // OnBrokenNetwork; every other error is ignored here.
            if (e.ErrCode == "FFF22" && senderName == this.ReaderName)
            {
                if (this.brokenNetwork != null)
                    this.brokenNetwork(senderName, e.ErrMsg);
            }

        }
        public void Disconnect(out string errStr)
        {
            // Unsubscribes from the static error event first, so a disconnected reader no longer
            // raises OnBrokenNetwork.
            Reader.OnApiException -= this.Reader_OnApiException;
            errStr = "";
            try
            {
                this.Disconnect();
            }
            catch (Exception ex)
            {
                errStr = ex.Message;
            }
        }
        /// <summary>
        /// Every request in this class goes through here. A null message returns false.
        /// </summary>
        public override bool Send(IMessage msg)
        {
            if (msg == null) return false;
            if (msg is MessageFrame)
            {
                // For a MessageFrame sent over an RS485 port, the frame is marked as RS485 and
                // given the port's address before sending. Other port types send the frame
                // unchanged.
                if (this.CommPort != null)
                {
                    if (this.CommPort is Rs485Port)
                    {
                        ((MessageFrame)msg).IsRS485 = true;
                        ((MessageFrame)msg).address = ((Rs485Port)this.CommPort).Address;
                    }
                }
            }
            return base.Send(msg);
        }
        ~Reader()
        {
            // Removes both handler subscriptions taken in the constructor and in Connect.
            PortalAPI.Core.BaseReader.OnApiException -= new PortalAPI.Core.ApiExceptionHandle(this.Reader_OnApiException);

            OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(this.Reader_OnMessageNotificationReceived);
        }

        /// <summary>
        /// 获取读写器的通讯波特率
        /// </summary>
        /// <param name="errStr">若操作失败，返回错误原因</param>
        /// <returns>返回通讯波特率</returns>
        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";

            // On failure the R115200 default is returned, with errStr carrying the error text.
            BaudRate baudRate = BaudRate.R115200;
            MsgComParamQuery msgComParamQuery = new MsgComParamQuery();
            if (Send(msgComParamQuery)) baudRate = msgComParamQuery.ReceivedMessage.BaudRate;
            else errStr = msgComParamQuery.ErrInfo;

            return baudRate;
        }

        /// <summary>
        /// 获取读写器的最大功率，该功率值为STEP表扫描的最大值。 每个天线对应的功率都为单独设置的功率。 
        /// 第一步： step<=100 
        /// 第二步： (step-100)<=100 
        /// 第三步： (step-100-100)<=100
        /// 第四步： 101+2*step <= 300 
        /// 第四步： whole gain<=300
        /// </summary>
        /// <returns>返回天线号（Key）及对应最大功率（Value）的对照数据</returns>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = "";

            // Returns an empty dictionary when the query fails.
            Dictionary<byte, byte> dicPower = new Dictionary<byte, byte>();
            MsgPowerQuery msgPowerQuery = new MsgPowerQuery();
            if (Send(msgPowerQuery)) dicPower = msgPowerQuery.ReceivedMessage.PowerList;
            else errStr = msgPowerQuery.ErrInfo;

            return dicPower;
        }

        /// <summary>
        /// 设置读写器的功率列表。
        /// </summary>
        /// <param name="powerList">天线号（Key）及对应最大功率（Value）的对照数据</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool result = true;
            errStr = "";

            MsgPowerConfig msgPowerConfig = new MsgPowerConfig(powerList);
            // This is the failure pattern shared by most setters. If a reply arrived, its result
            // byte is formatted as two hex digits (3 becomes "03") and passed to getErrInfo.
            // ErrInfo is then copied into errStr. A missing reply skips the getErrInfo step.
            if (!Send(msgPowerConfig))
            {
                if (msgPowerConfig.ReceivedMessage != null)
                    msgPowerConfig.getErrInfo(msgPowerConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgPowerConfig.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 要求标签（可选择性地）进入休眠状态或销毁。
        /// 销毁标签时，需提供密码。密码不能为0，可从标签内存读取。
        /// 12字节访问密码（00 00 00 00-FF FF FF FF）
        ///  ，销毁密码（00 00 00 00-FF FF FF FF）
        /// </summary>
        /// <param name="param">kill标签的参数</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool KillTag(PortalAPI.EntityClass.KillTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";

            // Only antenna, kill password and select parameter are copied into a new parameter
            // object; nothing else from param is sent.
            MsgKillTag msgKillTag = new MsgKillTag(new PortalAPI.EntityClass.KillTagParameter() { Antenna = param.Antenna, KillPassword = param.KillPassword, SelectTagParameter = param.SelectTagParameter });
            if (!Send(msgKillTag))
            {
                if (msgKillTag.ReceivedMessage != null)
                    msgKillTag.getErrInfo(msgKillTag.ReceivedMessage.KillResult.ToString("X2"));
                errStr = msgKillTag.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 锁标签时，需提供密码（不能为0）。
        /// 访问密码或锁定密码（00 00 00 00-FF FF FF FF）
        /// </summary>
        /// <param name="param">lock标签的参数</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool LockTag(PortalAPI.EntityClass.LockTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";

            // The caller's parameter is copied field by field into a new LockTagParameter before
            // encoding.
            MsgLockTag msgLockTag = new MsgLockTag(new PortalAPI.EntityClass.LockTagParameter() { Antenna = param.Antenna, LockMemory = param.LockMemory, LockType = param.LockType, SelectTagParameter = param.SelectTagParameter, AccessPassword = param.AccessPassword });
            if (!Send(msgLockTag))
            {
                if (msgLockTag.ReceivedMessage != null) 
                    msgLockTag.getErrInfo(msgLockTag.ReceivedMessage.WriteResult.ToString("X2"));
                errStr = msgLockTag.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 访问标签的epc数据。
        /// </summary>
        /// <param name="antenna">天线号</param>
        /// <param name="isLoop">非0将持续读取标签，直到通过GPI触发停止读或收到Stop命令</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool ScanEPC(byte antenna, bool isLoop, out string errStr)
        {
            bool result = true;
            errStr = "";

            // Two requests in order: the antenna is configured first, and the inventory is sent
            // only if that succeeds. errStr describes whichever request failed, and the method
            // returns true only if both succeed.
            MsgAntennaConfig msgAntennaConfig = new MsgAntennaConfig(antenna);
            if (Send(msgAntennaConfig))
            {
                PortalAPI.EntityClass.ScanTagParameter tagParam = new PortalAPI.EntityClass.ScanTagParameter();
                tagParam.Antenna = antenna;
                tagParam.IsLoop = isLoop;
                // With isLoop set, tags keep arriving through OnTagDataReceived after this method
                // returns, until Stop or a GPI stop ends the loop.
                MsgTagInventory msgTagInventory = new MsgTagInventory(tagParam);
                if (!Send(msgTagInventory))
                {
                    if (msgTagInventory.ReceivedMessage != null)
                        msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                    errStr = msgTagInventory.ErrInfo;
                    result = false;
                }
            }
            else
            {
                if (msgAntennaConfig.ReceivedMessage != null)
                    msgAntennaConfig.getErrInfo(msgAntennaConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgAntennaConfig.ErrInfo;
                result = false;
            }

            return result;

        }

        /// <summary>
        /// 访问标签的TID数据，通常用于授权标签。
        /// </summary>
        /// <param name="antenna">天线号</param>
        /// <param name="isLoop">非0将持续读取标签，直到通过GPI触发停止读或收到Stop命令</param>
        /// <param name="maxLenght">tid长度</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool ScanTID(byte antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool result = true;
            errStr = "";

            MsgAntennaConfig msgAntennaConfig = new MsgAntennaConfig(antenna);
            if (Send(msgAntennaConfig))
            {
                PortalAPI.EntityClass.ScanTagParameter parameter = new PortalAPI.EntityClass.ScanTagParameter();
                parameter.Antenna = antenna;
                parameter.IsLoop = isLoop;
                // The TID parameter is a zero byte followed by the length; for example maxLenght 6
                // gives {0x00, 0x06}.
                parameter.TidParameter = new byte[2] { 0, maxLenght };
                MsgTagInventory msgTagInventory = new MsgTagInventory(parameter);
                if (!Send(msgTagInventory))
                {
                    if (msgTagInventory.ReceivedMessage != null)
                        msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                    errStr = msgTagInventory.ErrInfo;
                    result = false;
                }
            }
            else
            {
                if (msgAntennaConfig.ReceivedMessage != null)
                    msgAntennaConfig.getErrInfo(msgAntennaConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgAntennaConfig.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 设置与读写器的通讯波特率。
        /// </summary>
        /// <param name="baudRate">通讯波特率</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool result = true;
            errStr = "";

            MsgComParamConfig msgComParam = new MsgComParamConfig(baudRate);
            if (!Send(msgComParam))
            {
                if (msgComParam.ReceivedMessage != null)
                    msgComParam.getErrInfo(msgComParam.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgComParam.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 设置EPC标签基带参数。
        /// </summary>
        /// <param name="paramList">EPC标签基带</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetEpcBasebandParameter(Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> paramList, out string errStr)
        {
            bool result = true;
            errStr = "";
            // The entries are copied into a new dictionary so the message holds its own copy. A
            // null paramList throws before anything is sent.
            Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> paramList1 = new Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte>();
            foreach (PortalAPI.EntityClass.EpcBasebandParam key in paramList.Keys)
            {
                paramList1.Add(key, paramList[key]);
            }
            MsgEpcBasebandParameterConfig msg = new MsgEpcBasebandParameterConfig(paramList1);
            if (!Send(msg))
            {
                if (msg.ReceivedMessage != null)
                    msg.getErrInfo(msg.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msg.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 设置读写器的IP地址，子网掩码，网关。
        /// </summary>
        /// <param name="ipParam">IP地址</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetIpParameter(PortalAPI.EntityClass.IpParameter ipParam, out string errStr)
        {
            bool result = true;
            errStr = "";

            // IP, subnet and gateway are copied into a new IpParameter before encoding.
            MsgIpParamConfig msgIpParamConfig = new MsgIpParamConfig(new IpParameter() { IP = ipParam.IP, Subnet = ipParam.Subnet, Gateway = ipParam.Gateway });
            if (!Send(msgIpParamConfig))
            {
                if (msgIpParamConfig.ReceivedMessage != null)
                    msgIpParamConfig.getErrInfo(msgIpParamConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgIpParamConfig.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 停止标签操作，包括盘点、标签读写。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool Stop(out string errStr)
        {
            bool result = true;
            errStr = "";

            // Ends running tag operations, including a looping inventory started by ScanEPC,
            // ScanTID or TagInventory.
            MsgStop msgStop = new MsgStop();
            if (!Send(msgStop))
            {
                if (msgStop.ReceivedMessage != null)
                    msgStop.getErrInfo(msgStop.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgStop.ErrInfo;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 盘点EPC标签
        /// </summary>
        /// <param name="param">盘点标签的参数</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool TagInventory(PortalAPI.EntityClass.ScanTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";

            // Same two-step order as ScanEPC: antenna configuration first, inventory only after it
            // succeeds.
            MsgAntennaConfig msgAntennaConfig = new MsgAntennaConfig((byte)param.Antenna);
            if (Send(msgAntennaConfig)) 
            {
                // Only the five listed fields of param are copied into the request.
                MsgTagInventory msgTagInventory = new MsgTagInventory(new PortalAPI.EntityClass.ScanTagParameter() { Antenna = param.Antenna, IsLoop = param.IsLoop, TidParameter = param.TidParameter, UserDataParameter = param.UserDataParameter, SelectTagParameter = param.SelectTagParameter });
                if (!Send(msgTagInventory))
                {
                    if (msgTagInventory.ReceivedMessage != null)
                        msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                    errStr = msgTagInventory.ErrInfo;
                    result = false;
                }
            }
            else
            {
                if (msgAntennaConfig.ReceivedMessage != null)
                    msgAntennaConfig.getErrInfo(msgAntennaConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgAntennaConfig.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 写入标签
        /// </summary>
        /// <param name="param">写标签的参数,写完尾标后，自动开始天线，继续扫描epc</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool WriteTag(PortalAPI.EntityClass.WriteTagParameter param, out string errStr)
        {
            bool result = true;
            errStr = "";

            // All seven write fields are copied into a new parameter object; MsgWriteTag decides
            // the byte layout from MemoryBank.
            MsgWriteTag msgWriteTag = new MsgWriteTag(new PortalAPI.EntityClass.WriteTagParameter() { Antenna = param.Antenna, MemoryBank = param.MemoryBank, MemoryBankPtr = param.MemoryBankPtr, WriteData = param.WriteData, SelectTagParameter = param.SelectTagParameter, AccessPassword = param.AccessPassword, BlockWriteParameter = param.BlockWriteParameter });
            if (!Send(msgWriteTag))
            {
                if (msgWriteTag.ReceivedMessage != null)
                    msgWriteTag.getErrInfo(msgWriteTag.ReceivedMessage.WriteResult.ToString("X2"));
                errStr = msgWriteTag.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 获取天线的epc标签基带参数。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回天线的epc标签基带参数列表</returns>
        public Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr)
        {
            errStr = "";

            // Returns an empty dictionary on failure; otherwise a copy of the parsed parameter
            // list.
            Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> param = new Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte>();
            MsgEpcBasebandParameterQuery msgEpcBasebandParameterQuery = new MsgEpcBasebandParameterQuery();
            if (Send(msgEpcBasebandParameterQuery))
            {
                Dictionary<PortalAPI.EntityClass.EpcBasebandParam, byte> paramList = msgEpcBasebandParameterQuery.ReceivedMessage.ParamList;      
                foreach (PortalAPI.EntityClass.EpcBasebandParam key in paramList.Keys)
                {
                    param.Add(key, paramList[key]);}
         }
            else errStr = msgEpcBasebandParameterQuery.ErrInfo;

            return param;
        }

        /// <summary>
        /// 获取读写器的IP地址，子网掩码，网关。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回读写器的IP地址，子网掩码，网关</returns>
        public PortalAPI.EntityClass.IpParameter GetIpParameter(out string errStr)
        {
            errStr = "";

            // On failure an IpParameter with unset fields is returned, never null.
            PortalAPI.EntityClass.IpParameter param = new PortalAPI.EntityClass.IpParameter();
            MsgIpParamQuery msgIpParamQuery = new MsgIpParamQuery();
            if (Send(msgIpParamQuery))
            {
                IpParameter ipParam = msgIpParamQuery.ReceivedMessage.IpParam;
                param.IP = ipParam.IP;
                param.Subnet = ipParam.Subnet;
                param.Gateway = ipParam.Gateway;
            }
            else errStr = msgIpParamQuery.ErrInfo;

            return param;
        }

        /// <summary>
        /// 获取读写器的射频能力参数。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回读写器的射频能力参数</returns>
        public PortalAPI.EntityClass.RfidCapabilityQueryResponse GetRfidCapability(out string errStr)
        {
            errStr = "";

            // On failure an empty response object is returned, with errStr set.
            PortalAPI.EntityClass.RfidCapabilityQueryResponse param = new PortalAPI.EntityClass.RfidCapabilityQueryResponse();
            MsgRfidCapabilityQuery msgRfidCapabilityQuery = new MsgRfidCapabilityQuery();
            if (Send(msgRfidCapabilityQuery))
            {
                param.AntennaCount = msgRfidCapabilityQuery.ReceivedMessage.AntennaCount;
                param.FreqList = msgRfidCapabilityQuery.ReceivedMessage.FreqList;
                param.MaxPower = msgRfidCapabilityQuery.ReceivedMessage.MaxPower;
                param.MinPower = msgRfidCapabilityQuery.ReceivedMessage.MinPower;
                param.RfidProtocolList = msgRfidCapabilityQuery.ReceivedMessage.RfidProtocolList;
            }
            else errStr = msgRfidCapabilityQuery.ErrInfo;

            return param;
        }

        /// <summary>
        /// 保持通信，主机发送KeepAlive指令给读写器，若有数据，反馈KeepAlive，与数据。
        /// </summary>
        /// <param name="msgSerialNumber">序列号，范围0-127，主机将通过此标识是否收到反馈。</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>流水号相同则成功返回true，失败返回false。</returns>
        public bool KeepAlive(int msgSerialNumber, out string errStr)
        {
            errStr = "";
            // Starting from -1 means a failed send fails the comparison for any serial number in
            // the documented 0–127 range.
            int serialNo = -1;
            MsgKeepAlive msgKeepAlive = new MsgKeepAlive(msgSerialNumber);
            if (Send(msgKeepAlive)) serialNo = msgKeepAlive.ReceivedMessage.MsgSerialNumber;
            else errStr = msgKeepAlive.ErrInfo;

            // Success means the reader echoed the same serial number; for example, sending 5 and
            // getting back 5 returns true.
            return (msgSerialNumber == serialNo);
        }

        /// <summary>
        /// 重启读写器，不重新上电。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool ResetReader(out string errStr)
        {
            bool result = true;
            errStr = "";

            MsgReaderReset msgReaderReset = new MsgReaderReset();
            // The reset reply carries no result byte to decode, so only ErrInfo is reported.
            if (!Send(msgReaderReset))
            {
                errStr = msgReaderReset.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 设置读写器在RS485通讯中使用的地址。
        /// </summary>
        /// <param name="address">地址，范围是0-254。</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetReaderAddress(byte address, out string errStr) { errStr = "不支持的指令"; return false; }

        /// <summary>
        /// 获取读写器的GPI口状态
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回读写器的GPI口状态</returns>
        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";

            Dictionary<byte, byte> gpi = new Dictionary<byte, byte>();
            MsgGpiQuery msgGpiQuery = new MsgGpiQuery();
            if (Send(msgGpiQuery))
            {
                List<GpioParameter> level = msgGpiQuery.ReceivedMessage.GpiParams;
                foreach (GpioParameter item in level)
                {
                    // Port1 to Port4 become keys 1 to 4, and the level becomes 1 for High and 0
                    // for anything else. Other ports are skipped. A port repeated in the reply
                    // would make Add throw.
                    switch (item.Port)
                    {
                        case GpioParameter.GpioPort.Port1:
                            gpi.Add(1, (byte)(item.Level == GpioParameter.GpioLevel.High ? 1 : 0));
                            break;
                        case GpioParameter.GpioPort.Port2:
                            gpi.Add(2, (byte)(item.Level == GpioParameter.GpioLevel.High ? 1 : 0));
                            break;
                        case GpioParameter.GpioPort.Port3:
                            gpi.Add(3, (byte)(item.Level == GpioParameter.GpioLevel.High ? 1 : 0));
                            break;
                        case GpioParameter.GpioPort.Port4:
                            gpi.Add(4, (byte)(item.Level == GpioParameter.GpioLevel.High ? 1 : 0));
                            break;
                    }
                }
            }
            else errStr = msgGpiQuery.ErrInfo;

            return gpi;
        }

        /// <summary>
        /// 设置读写器的GPO有作电平。
        /// </summary>
        /// <param name="gpoLevel">GPO有作电平值，0低，1高。</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            errStr = "";

            List<GpioParameter> gpos = new List<GpioParameter>();
            foreach (byte item in gpoLevel.Keys)
            {
                // Keys are shifted down by one before the cast, so key 1 becomes (GpioPort)0.
                // Values are cast straight to GpioLevel; for example {1: 1} sends port value 0
                // with level value 1.
                gpos.Add(new GpioParameter()
                {
                    Port = (GpioParameter.GpioPort)(item - 1),
                    Level = (GpioParameter.GpioLevel)(gpoLevel[item])
                });
            }

            MsgGpoConfig msgGpoConfig = new MsgGpoConfig(gpos);
            if (Send(msgGpoConfig)) return true;
            else
            {
                if (msgGpoConfig.ReceivedMessage != null)
                    msgGpoConfig.getErrInfo(msgGpoConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgGpoConfig.ErrInfo;
                return false;
            }
        }

        /// <summary>
        /// 读取tag内存数据
        /// </summary>
        /// <param name="param">读标签的参数</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回标签数据，失败返回null。</returns>
        public PortalAPI.EntityClass.RxdTagData ReadTag(PortalAPI.EntityClass.ReadTagParameter param, out string errStr)
        {
            errStr = "";

            PortalAPI.EntityClass.RxdTagData tagData = null;
            PortalAPI.EntityClass.ScanTagParameter scanParam = new PortalAPI.EntityClass.ScanTagParameter();
            scanParam.Antenna = param.Antenna;
            // A one-shot inventory is used, because ReadTag expects a single tag report.
            scanParam.IsLoop = false;
            scanParam.SelectTagParameter = param.SelectTagParameter;
            PortalAPI.EntityClass.MemoryBank mb = param.MemoryBank;
            switch (mb)
            {
                // For TID the parameter is {0, length}. For user memory it is the pointer
                // big-endian then the length, so pointer 0x0102 with length 4 gives {0x01, 0x02,
                // 0x04}. Any other bank sends only the select parameter.
                case PortalAPI.EntityClass.MemoryBank.TIDMemory:
                    scanParam.TidParameter = new byte[2];
                    scanParam.TidParameter[1] = param.MemoryBankLen;
                    break;
                case PortalAPI.EntityClass.MemoryBank.UserMemory:
                    scanParam.UserDataParameter = new byte[3];
                    scanParam.UserDataParameter[0] = (byte)(param.MemoryBankPtr >> 8);
                    scanParam.UserDataParameter[1] = (byte)(param.MemoryBankPtr & 0xff);
                    scanParam.UserDataParameter[2] = param.MemoryBankLen;
                    break;
            }
            MsgTagInventory msgTagInventory = new MsgTagInventory(scanParam);

            lock (lockStInventory)
            {
                // The slot and its unsignaled event are installed before Send, so a tag report
                // arriving right after the request is captured rather than raised as an event.
                stInventory = new SingleTagInventoryInfo();
                stInventory.ev = new System.Threading.AutoResetEvent(false);
                if (Send(msgTagInventory))
                {
                      // Waits at most 1000 ms for the handler to signal.
                      if (stInventory.ev.WaitOne(1000, true)) //等待数据收到
                      {
                          tagData = stInventory.TagData;
                          // ev is cleared before the 200 ms pause, so reports arriving during the
                          // pause are dropped instead of reaching OnTagDataReceived. The slot
                          // itself is released only after that pause.
                          stInventory.ev = null;
                          Thread.Sleep(200);
                          stInventory = null;
                      }
                      else
                      {
                          // On timeout the method returns null, and errStr comes from the
                          // inventory message.
                          if (msgTagInventory.ReceivedMessage != null)
                              msgTagInventory.getErrInfo(msgTagInventory.ReceivedMessage.ConfigResult.ToString("X2"));
                          errStr = msgTagInventory.ErrInfo;
                      }
                }
                // Releases the slot on the timeout and failed-send paths, so later tag reports go
                // back to the event.
                if (stInventory != null)
                {
                    stInventory.ev = null;
                    stInventory = null;
                }
            }

            return tagData;
        }

        /// <summary>
        /// 获取读写器配置的射频频率和频率区域。
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回读写器配置的射频频率和频率区域</returns>
        public PortalAPI.EntityClass.FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";

            PortalAPI.EntityClass.FrequencyArea fb = PortalAPI.EntityClass.FrequencyArea.FCC;
            MsgFrequencyBandQuery msgFrequencyBandQuery = new MsgFrequencyBandQuery();
            // The frequency band is queried first, and a failure there returns null straight away
            // without the channel query. The FCC default is only a placeholder that a successful
            // reply overwrites.
            if (Send(msgFrequencyBandQuery)) fb = msgFrequencyBandQuery.ReceivedMessage.FrequencyBand;
            else
            {
                errStr = msgFrequencyBandQuery.ErrInfo;
                return null;
            }

            PortalAPI.EntityClass.FrequencyParameter param = null;
            MsgFrequencyQuery msgFrequencyQuery = new MsgFrequencyQuery();
            if (Send(msgFrequencyQuery))
            {
                param = msgFrequencyQuery.ReceivedMessage.FrequencyParam;
                // The returned frequency parameter is the reply's object, with the band from the
                // first query written into it.
                param.FrequencyBand = fb;
            }
            else errStr = msgFrequencyQuery.ErrInfo;

            return param;
        }

        /// <summary>
        /// 设置读写器配置的射频频率和频率区域。
        /// </summary>
        /// <param name="freqParam">频率参数设置类</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetFrequency(PortalAPI.EntityClass.FrequencyParameter freqParam, out string errStr)
        {
            bool result = false;
            errStr = "";

            // The band is configured before the channels. The channels are sent only if the band
            // succeeds, and result stays false unless both do.
            MsgFrequencyBandConfig msgFrequencyBandConfig = new MsgFrequencyBandConfig(freqParam.FrequencyBand);
            if (Send(msgFrequencyBandConfig))
            {
                MsgFrequencyConfig msgFrequencyConfig = new MsgFrequencyConfig(freqParam);
                if (Send(msgFrequencyConfig)) result = true;
                else
                {
                    if (msgFrequencyConfig.ReceivedMessage != null)
                        msgFrequencyConfig.getErrInfo(msgFrequencyConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                    errStr = msgFrequencyConfig.ErrInfo;
                }
            }
            else
            {
                if (msgFrequencyBandConfig.ReceivedMessage != null)
                    msgFrequencyBandConfig.getErrInfo(msgFrequencyBandConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgFrequencyBandConfig.ErrInfo;
            }

            return result;
        }

        /// <summary>
        /// 对读写器进行固件升级
        /// </summary>
        /// <param name="package">升级数据包,使用setup setup.bin执行升级操作</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool FirmwareUpgrade(PortalAPI.EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool result = true;
            errStr = "";

            // The whole upgrade package is sent as a single request, and the result is decoded
            // like any other setter.
            MsgFirmwareUpgrade msgFirmwareUpgrade = new MsgFirmwareUpgrade(package);
            if (!Send(msgFirmwareUpgrade))
            {
                if (msgFirmwareUpgrade.ReceivedMessage != null)
                    msgFirmwareUpgrade.getErrInfo(msgFirmwareUpgrade.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgFirmwareUpgrade.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 对读写器进行基带芯片固件升级
        /// </summary>
        /// <param name="package">升级数据包,使用setup setup.bin执行升级操作</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool BasebandUpgrade(PortalAPI.EntityClass.Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            bool result = true;
            errStr = "";

            // Same request-and-decode pattern as FirmwareUpgrade, using the baseband upgrade
            // message.
            MsgBasebandUpgrade msgBasebandUpgrade = new MsgBasebandUpgrade(package);
            if (!Send(msgBasebandUpgrade))
            {
                if (msgBasebandUpgrade.ReceivedMessage != null)
                    msgBasebandUpgrade.getErrInfo(msgBasebandUpgrade.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgBasebandUpgrade.ErrInfo;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 读取RS485的波特率和校验方式
        /// </summary>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>返回读写器的RS485参数</returns>
        public PortalAPI.EntityClass.RS485Parameter GetRS485Parameter(out string errStr)
        {
            errStr = "";

            // Returns null when the query fails.
            PortalAPI.EntityClass.RS485Parameter param = null;
            MsgRS485ParamQuery msgRS485ParamQuery = new MsgRS485ParamQuery();
            if (Send(msgRS485ParamQuery))
            {
                param = msgRS485ParamQuery.ReceivedMessage.RS485Param;
            }
            else errStr = msgRS485ParamQuery.ErrInfo;

            return param;
        }

        /// <summary>
        /// 配置RS485的波特率和校验方式
        /// </summary>
        /// <param name="param">RS485参数设置类</param>
        /// <param name="errStr">返回错误原因</param>
        /// <returns>成功返回true，失败返回false。</returns>
        public bool SetRS485Parameter(PortalAPI.EntityClass.RS485Parameter param, out string errStr)
        {
            bool result = true;
            errStr = "";

            // On failure, the reply's result byte is decoded through getErrInfo as in the other
            // setters.
            MsgRS485ParamConfig msgRS485ParamConfig = new MsgRS485ParamConfig(param);
            if (!Send(msgRS485ParamConfig))
            {
                if (msgRS485ParamConfig.ReceivedMessage != null)
                    msgRS485ParamConfig.getErrInfo(msgRS485ParamConfig.ReceivedMessage.ConfigResult.ToString("X2"));
                errStr = msgRS485ParamConfig.ErrInfo;
                result = false;
            }

            return result;
        }
    }
}
