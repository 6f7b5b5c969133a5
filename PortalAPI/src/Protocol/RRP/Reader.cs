/*
 * Implements IReader on top of BaseReader for readers that speak RRP. Each operation builds one or
 * more message objects, sends them with Send and copies reply fields from ReceivedMessage; a
 * failed step reports its ErrInfo through errStr. Tag, antenna and scan operations first send an
 * antenna selection and stop if it fails. Tags from a looping inventory arrive later as
 * MsgTagInventory notifications, while a single-step scan is read from the reply at once; both
 * reach subscribers through OnTagDataReceived. Several IReader members have no RRP command and
 * only return a fixed error text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

using PortalAPI.EntityClass;
using PortalAPI.Core;

namespace PortalAPI.Protocol.RRP
{
    /// <summary>
    /// 操作低端射频口协议的读写器类
    /// </summary>
    public class Reader : BaseReader, IReader
    {
        /// <summary>
        /// Backing delegates for the four public events; they are changed only through the
        /// compare-and-swap loops in the accessors.
        /// </summary>
        private TagDataReceivedHandle tagDataReceived;
        private BrokenNetworkHandle brokenNetwork;
        private RxdGpiTriggerHandle gpiTriggerStart;
        private RxdGpiTriggerHandle gpiTriggerStop;
        
        /// <summary>
        /// 收到标签数据回调函数
        /// </summary>      
        public event TagDataReceivedHandle OnTagDataReceived 
        { 
        
            // Reads the current list, builds the combined list and stores it only if the field
            // still holds what was read. If another thread changed it in between, the loop retries
            // with the new value, so concurrent adds and removes never drop a handler. The other
            // three events use the same loop.
            add
            {
                TagDataReceivedHandle tagDataReceivedHandle = this.tagDataReceived;
                TagDataReceivedHandle previousHandle;
                do
                {
                    previousHandle = tagDataReceivedHandle;
                    TagDataReceivedHandle combinedHandle = (TagDataReceivedHandle) Delegate.Combine(previousHandle, value);
                    tagDataReceivedHandle = Interlocked.CompareExchange<TagDataReceivedHandle>(ref this.tagDataReceived, combinedHandle, previousHandle);
                }
                while (tagDataReceivedHandle != previousHandle);
            }
            // Same retry loop. Delegate.Remove leaves the list unchanged when value is not in it,
            // and returns null when the last handler goes.
            remove
            {
                TagDataReceivedHandle tagDataReceivedHandle = this.tagDataReceived;
                TagDataReceivedHandle previousHandle;
                do
                {
                    previousHandle = tagDataReceivedHandle;
                    TagDataReceivedHandle remainingHandle = (TagDataReceivedHandle) Delegate.Remove(previousHandle, value);
                    tagDataReceivedHandle = Interlocked.CompareExchange<TagDataReceivedHandle>(ref this.tagDataReceived, remainingHandle, previousHandle);
                }
                while (tagDataReceivedHandle != previousHandle);
            }
        
        
        }

        /// <summary>
        /// 断网回调函数
        /// </summary>       
        public event BrokenNetworkHandle OnBrokenNetwork 
        { 
            // Same compare-and-swap add as OnTagDataReceived; Reader_OnApiException is what
            // invokes this list.
            add
            {
                BrokenNetworkHandle brokenNetworkHandle = this.brokenNetwork;
                BrokenNetworkHandle previousHandle;
                do
                {
                    previousHandle = brokenNetworkHandle;
                    BrokenNetworkHandle combinedHandle = (BrokenNetworkHandle) Delegate.Combine(previousHandle, value);
                    brokenNetworkHandle = Interlocked.CompareExchange<BrokenNetworkHandle>(ref this.brokenNetwork, combinedHandle, previousHandle);
                }
                while (brokenNetworkHandle != previousHandle);
            }
            remove
            {
                BrokenNetworkHandle brokenNetworkHandle = this.brokenNetwork;
                BrokenNetworkHandle previousHandle;
                do
                {
                    previousHandle = brokenNetworkHandle;
                    BrokenNetworkHandle remainingHandle = (BrokenNetworkHandle) Delegate.Remove(previousHandle, value);
                    brokenNetworkHandle = Interlocked.CompareExchange<BrokenNetworkHandle>(ref this.brokenNetwork, remainingHandle, previousHandle);
                }
                while (brokenNetworkHandle != previousHandle);
            }
        
        }

        /// <summary>
        /// 开始GPI触发通知回调函数
        /// </summary>
        public event RxdGpiTriggerHandle OnGpiTriggerStartReceived 
        { 
            add
            {
                RxdGpiTriggerHandle rxdGpiTriggerHandle = this.gpiTriggerStart;
                RxdGpiTriggerHandle previousHandle;
                do
                {
                    previousHandle = rxdGpiTriggerHandle;
                    RxdGpiTriggerHandle combinedHandle = (RxdGpiTriggerHandle) Delegate.Combine(previousHandle, value);
                    rxdGpiTriggerHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStart, combinedHandle, previousHandle);
                }
                while (rxdGpiTriggerHandle != previousHandle);
            }
            remove
            {
                RxdGpiTriggerHandle rxdGpiTriggerHandle = this.gpiTriggerStart;
                RxdGpiTriggerHandle previousHandle;
                do
                {
                    previousHandle = rxdGpiTriggerHandle;
                    RxdGpiTriggerHandle remainingHandle = (RxdGpiTriggerHandle) Delegate.Remove(previousHandle, value);
                    rxdGpiTriggerHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStart, remainingHandle, previousHandle);
                }
                while (rxdGpiTriggerHandle != previousHandle);
            }
        
        }

        /// <summary>
        /// 停止GPI触发通知回调函数
        /// </summary>
        public event RxdGpiTriggerHandle OnGpiTriggerStopReceived 
        { 
            add
            {
                RxdGpiTriggerHandle rxdGpiTriggerHandle = this.gpiTriggerStop;
                RxdGpiTriggerHandle previousHandle;
                do
                {
                    previousHandle = rxdGpiTriggerHandle;
                    RxdGpiTriggerHandle combinedHandle = (RxdGpiTriggerHandle) Delegate.Combine(previousHandle, value);
                    rxdGpiTriggerHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStop, combinedHandle, previousHandle);
                }
                while (rxdGpiTriggerHandle != previousHandle);
            }
            remove
            {
                RxdGpiTriggerHandle rxdGpiTriggerHandle = this.gpiTriggerStop;
                RxdGpiTriggerHandle previousHandle;
                do
                {
                    previousHandle = rxdGpiTriggerHandle;
                    RxdGpiTriggerHandle remainingHandle = (RxdGpiTriggerHandle) Delegate.Remove(previousHandle, value);
                    rxdGpiTriggerHandle = Interlocked.CompareExchange<RxdGpiTriggerHandle>(ref this.gpiTriggerStop, remainingHandle, previousHandle);
                }
                while (rxdGpiTriggerHandle != previousHandle);
            }
        
        }
        
        /// <summary>
        /// These explicit IReader members only forward to the BaseReader members of the same names.
        /// </summary>
        IPort IReader.CommPort
        {
            get { return this.CommPort; }
            set { this.CommPort = value; }
        }

        bool IReader.IsConnected
        {
            get { return this.IsConnected; }
        }
        
        /// <summary>
        /// 协议版本号
        /// </summary>
        ProtocolVersion IReader.ProtocolVer
        {
            get { return this.ProtocolVer; }
            set { this.ProtocolVer = value; }
        }       

        string IReader.ReaderName
        {
            get { return this.ReaderName; }
            set { this.ReaderName = value; }
        }
        
        #region 构造函数 标签收发事件
        /// <summary>
        /// 构造函数
        /// </summary>
        public Reader()
        {
            // Every constructor subscribes this handler, so notifications that reach BaseReader
            // become OnTagDataReceived calls; the finalizer removes it again.
            this.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);

        }
        /// <summary>
        /// 构造一个读写器实例
        /// </summary>
        /// <param name="readerName">读写器名</param>
        /// <param name="commPort">通讯口</param>
        public Reader(string readerName, IPort commPort)
            : base(readerName, commPort)
        {
            this.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);

        }       

        /// <summary>
        /// 构造一个读写器实例
        /// </summary>
        /// <param name="readerName">读写器名</param>
        public Reader(string readerName)
            : base(readerName)
        {
            this.OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
            
        }

        /// <summary>
        /// Only MsgTagInventory notifications are used, and others are ignored. A frame of 8 bytes
        /// or less has no body, so no tag fields are read from it. The event gets the name of the
        /// reader that raised the notification.
        /// </summary>
        private void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            if (msg is MsgTagInventory)
            {
                if (msg.ReceivedData.Length > 8)
                {
                    RxdTagData tagData = new RxdTagData();
                    MsgTagInventory msgData = msg as MsgTagInventory;
                    tagData.Antenna = msgData.ReceivedMessage.Antenna;
                    tagData.EPC = msgData.ReceivedMessage.EPC;
                    tagData.RSSI = msgData.ReceivedMessage.RSSI;
                    tagData.TID = msgData.ReceivedMessage.TID;
                    if (this.tagDataReceived != null)
                        this.tagDataReceived(reader.ReaderName, tagData);
                }
            }
            
            
        }
        #endregion

        #region 连接断开
        /// <summary>
        /// 连接读写器
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool Connect(out string errStr)
        {
            // OnApiException is static and shared by all readers, so the handler is removed before
            // it is added. Calling Connect twice still leaves one subscription for this instance.
            BaseReader.OnApiException -= Reader_OnApiException;
            BaseReader.OnApiException += new ApiExceptionHandle(Reader_OnApiException);
            errStr = string.Empty;
            
            try
            {
                // Any exception from the base Connect becomes errStr. The result is the
                // IsConnected value read afterwards, whichever way the call ended.
                Connect();               
            }
            catch (Exception e)
            {
                errStr = e.Message;
            }

            return IsConnected;
        }

        /// <summary>
        /// Every reader's API errors reach this static subscription. Only code FFF22 raised under
        /// this reader's name is passed on to OnBrokenNetwork, together with the error's message.
        /// </summary>
        private void Reader_OnApiException(string senderName, ErrInfo e)
        {
            if (e.ErrCode == "FFF22" && senderName == this.ReaderName)
            {
                if (this.brokenNetwork != null)
                    this.brokenNetwork(senderName, e.ErrMsg);
            }
        }

        /// <summary>
        /// 断开与读写器的连接
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        public void Disconnect(out string errStr)
        {
            // Unsubscribing first means errors raised while or after the connection closes are no
            // longer passed to OnBrokenNetwork.
            BaseReader.OnApiException -= Reader_OnApiException;
            errStr = string.Empty;

            try
            {
                Disconnect();
            }
            catch (Exception e)
            {
                errStr = e.Message;
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~Reader()
        {
            // While subscribed to the static OnApiException, this instance is reachable from it,
            // so finalization can only happen after Disconnect or when Connect was never called.
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            BaseReader.OnApiException -= Reader_OnApiException;
            this.OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        #endregion

        #region 读写器参数设置查询

        /// <summary>
        /// 获取通讯参数--此指令不支持
        /// </summary>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public BaudRate GetComParameter(out string errStr)
        {            
            // No RRP command: errStr is set and R115200 is returned anyway, so callers must check
            // errStr rather than the value.
            errStr = "不支持的指令";
            return BaudRate.R115200;
        }

        /// <summary>
        /// 获取天线功率表
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>天线功率列表</returns>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = string.Empty;
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();

            MsgPowerQuery msg = new MsgPowerQuery();
            // On failure the result is an empty dictionary, and errStr holds the reply's error.
            if (Send(msg))
            {
                Dictionary<byte, PowerInfo> ret = msg.ReceivedMessage.PowerList;
                foreach (byte antenna in ret.Keys)
                {
                    // Only the read power is reported, divided by 100 to the scale SetPowerList
                    // takes: 3000 becomes 30.
                    powerList.Add(antenna, (byte)(ret[antenna].ReadPower / 100));
                }
            }
            else
            {
                errStr = msg.ErrInfo;
            }

            return powerList;
        }

        /// <summary>
        /// 设置天线功率表
        /// </summary>
        /// <param name="powerList">天线功率列表</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool op = true;
            errStr = string.Empty;

            // Sends one frame per antenna, and a failure does not stop the rest. errStr keeps the
            // text of the last failed antenna, and the result is false if any antenna failed.
            foreach (byte antenna in powerList.Keys)
            {
                // The byte value is multiplied by 100 and given for both power arguments: 30
                // becomes 3000 for each.
                MsgPowerConfig msg = new MsgPowerConfig(true, true, antenna, (ushort)(powerList[antenna] * 100), (ushort)(powerList[antenna] * 100));
                if (!Send(msg))
                {
                    errStr = msg.ErrInfo;
                    op = false;
                }
            }

            return op;

        }

        /// <summary>
        /// 设置通讯参数
        /// </summary>
        /// <param name="baudRate">波特率</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool op = true;
            errStr = string.Empty;

            // Sends one frame carrying the baud rate; on failure the reply's ErrInfo is returned.
            MsgComParamConfig msg = new MsgComParamConfig(baudRate);
            if (!Send(msg))
            {
                errStr = msg.ErrInfo;
                op = false;
            }

            return op;

        }

        /// <summary>
        /// 销毁标签
        /// </summary>
        /// <param name="param">销毁标签参数</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool KillTag(PortalAPI.EntityClass.KillTagParameter param, out string errStr)
        {
            bool op = false;
            errStr = string.Empty;

            KillTagParameter killTagParame = new KillTagParameter();
            //发送天线号
            MsgAntennaConfig antennaConfig = new MsgAntennaConfig((ushort)param.Antenna, false);
            // The antenna is selected in its own command first. If that fails, the kill frame is
            // never sent and errStr comes from the antenna reply.
            if (Send(antennaConfig))
            {
                killTagParame.KillPassword = param.KillPassword;
                killTagParame.TagFilterParame = new TagFilterParameter();

                // SelectTagParameter layout: byte 0 is the memory bank, bytes 1-2 a big-endian
                // pointer, byte 3 the length, and the rest filter data. {1, 0x00, 0x20, 0x60, then
                // 12 bytes} gives bank value 1, pointer 32, length 96 and 12 filter bytes. An
                // array of fewer than 4 bytes throws.
                killTagParame.TagFilterParame.MB = (MemoryBank)param.SelectTagParameter[0];
                killTagParame.TagFilterParame.Ptr = (ushort)((param.SelectTagParameter[1] << 8) + param.SelectTagParameter[2]);
                killTagParame.TagFilterParame.Length = param.SelectTagParameter[3];
                killTagParame.TagFilterParame.FilterData = new byte[param.SelectTagParameter.Length - 4];
                System.Array.Copy(param.SelectTagParameter, 4, killTagParame.TagFilterParame.FilterData, 0, killTagParame.TagFilterParame.FilterData.Length);
                MsgKillTag msg = new MsgKillTag(killTagParame);
                op = Send(msg);
                if (!op)
                    errStr = msg.ErrInfo;
            }
            else
            {
                errStr = antennaConfig.ErrInfo;
            }

            return op;
        }

        /// <summary>
        /// 锁定标签
        /// </summary>
        /// <param name="param">锁定标签参数</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool LockTag(PortalAPI.EntityClass.LockTagParameter param, out string errStr)
        {
            bool op = false;
            errStr = string.Empty;

            //发送天线号
            MsgAntennaConfig antennaConfig = new MsgAntennaConfig((ushort)param.Antenna, false);
            // Same antenna-first order and SelectTagParameter layout as KillTag; the lock memory,
            // lock type and password are copied unchanged.
            if (Send(antennaConfig))
            {
                LockTagParameter lockTagParame = new LockTagParameter();
                lockTagParame.AccessPassword = param.AccessPassword;
                lockTagParame.LockMemory = param.LockMemory;
                lockTagParame.LockType = param.LockType;
                TagFilterParameter filterParame = new TagFilterParameter();
                filterParame.MB = (MemoryBank)param.SelectTagParameter[0];
                filterParame.Ptr = (ushort)((param.SelectTagParameter[1] << 8) + param.SelectTagParameter[2]);
                filterParame.Length = param.SelectTagParameter[3];
                filterParame.FilterData = new byte[param.SelectTagParameter.Length - 4];
                System.Array.Copy(param.SelectTagParameter, 4, filterParame.FilterData, 0, filterParame.FilterData.Length);
                lockTagParame.TagFilterParame = filterParame;

                MsgLockTag msg = new MsgLockTag(lockTagParame);
                op = Send(msg);
                if (!op)
                    errStr = msg.ErrInfo;
            }
            else
            {
                errStr = antennaConfig.ErrInfo;
            }
            return op;


        }

        /// <summary>
        /// 扫描EPC
        /// </summary>
        /// <param name="antenna">天线</param>
        /// <param name="isLoop">循环/单步</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool ScanEPC(byte antenna, bool isLoop, out string errStr)
        {
            bool op = false;
            errStr = string.Empty;

            //取消TID扫描
            MsgEpcTidInventoryConfig epctidConfig = new MsgEpcTidInventoryConfig(false, false);
            // The EPC/TID inventory setting is sent first with false, false and its result is
            // ignored. Only the antenna selection decides whether the scan starts.
            Send(epctidConfig);

            MsgAntennaConfig antennaConfig = new MsgAntennaConfig(antenna, false);
            if (Send(antennaConfig))
            {
                // Looping inventory: MsgTagInventory(0) only confirms the start. Tags come later
                // as notifications, which Reader_OnMessageNotificationReceived turns into
                // OnTagDataReceived calls.
                if (isLoop)
                {   //启动循环标签盘存
                    MsgTagInventory msg = new MsgTagInventory(0);
                    op = Send(msg);
                    if (!op)
                        errStr = msg.ErrInfo;
                }
                else
                {   //启动单步标签
                    MsgTagInventory_Single msgSingle = new MsgTagInventory_Single();
                    op = Send(msgSingle);
                    if (!op)
                        errStr = msgSingle.ErrInfo;
                    // Single step: the reply itself carries one tag, which is raised through the
                    // same event right away, and only when someone has subscribed.
                    if (op && this.tagDataReceived != null)
                    {
                        RxdTagData tagData = new RxdTagData();
                        tagData.Antenna = msgSingle.ReceivedMessage.Antenna;
                        tagData.EPC = msgSingle.ReceivedMessage.EPC;
                        tagData.TID = msgSingle.ReceivedMessage.TID;
                        tagData.RSSI = msgSingle.ReceivedMessage.RSSI;
                        if (this.tagDataReceived != null)
                            this.tagDataReceived(ReaderName, tagData);                        
                    }
                }
            }
            else
            {
                errStr = antennaConfig.ErrInfo;
            }

            return op;
        }

        /// <summary>
        /// 扫描TID
        /// </summary>
        /// <param name="antenna">天线</param>
        /// <param name="isLoop">循环/单步</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool ScanTID(byte antenna, bool isLoop,byte maxLength, out string errStr)
        {
            bool op = false;
            errStr = string.Empty;

            //发送TID扫描配置--直接扫描TID,不扫描EPC
            MsgEpcTidInventoryConfig epctidConfig = new MsgEpcTidInventoryConfig(true, false);
            // Sent with true, false before the antenna selection; as in ScanEPC, its result is
            // ignored.
            Send(epctidConfig);

            MsgAntennaConfig antennaConfig = new MsgAntennaConfig(antenna, false);
            if (Send(antennaConfig))
            {
                if (isLoop)
                {   //启动循环标签盘存
                    MsgTagInventory msg = new MsgTagInventory(0);
                    op = Send(msg);
                    if (!op)
                        errStr = msg.ErrInfo;
                }
                else
                {   //启动单步标签
                    MsgTagInventory_Single msgSingle = new MsgTagInventory_Single();
                    op = Send(msgSingle);
                    if (!op)
                        errStr = msgSingle.ErrInfo;
                    if (op && this.tagDataReceived != null)
                    {
                        RxdTagData tagData = new RxdTagData();
                        tagData.Antenna = msgSingle.ReceivedMessage.Antenna;
                        tagData.EPC = msgSingle.ReceivedMessage.EPC;
                        tagData.TID = msgSingle.ReceivedMessage.TID;
                        // maxLength counts two-byte units, so with maxLength 6 a longer TID is cut
                        // to its first 12 bytes. This applies only to the single-step reply; loop
                        // notifications pass the TID as received.
                        if (tagData.TID.Length>maxLength*2)
                        {
                            byte[] tidbuff = new byte[maxLength*2];
                            Array.Copy(tagData.TID, 0, tidbuff, 0, tidbuff.Length);
                            tagData.TID = tidbuff;
                        }
                        tagData.RSSI = msgSingle.ReceivedMessage.RSSI;
                        if (this.tagDataReceived != null)
                            this.tagDataReceived(ReaderName, tagData);                        
                    }
                }

            }
            else
            {
                errStr = antennaConfig.ErrInfo;
            }

            return op;

        }

        /// <summary>
        /// 设置EPC基带参数
        /// </summary>
        /// <param name="paramList">EPC基带参数表</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetEpcBasebandParameter(Dictionary<EpcBasebandParam, byte> paramList, out string errStr)
        {
            errStr = string.Empty;
            bool op = false;
            //配置射频基带速率
            MsgRfParamConfig msgRfParam = new MsgRfParamConfig(paramList[EpcBasebandParam.BasebandRate], false);
            if (Send(msgRfParam))
            {
                //读取GEN2参数
                MsgGen2ParamQuery msgGen2Param = new MsgGen2ParamQuery();
                if (Send(msgGen2Param))
                {
                    Gen2Param gen2param = msgGen2Param.ReceivedMessage.Gen2Param;
                    gen2param.Query_Session = paramList[EpcBasebandParam.Session];
                    gen2param.StartQ = paramList[EpcBasebandParam.Q];
                    gen2param.Query_Target = paramList[EpcBasebandParam.Flag];
                    // Only 0 and 1 are passed on; any Flag of 2 or more is sent as 0.
                    if (gen2param.Query_Target >= 0x02)
                        gen2param.Query_Target = 0x00;               

                    MsgGen2ParamConfig msgGen2ParamConf = new MsgGen2ParamConfig(gen2param);
                    if (Send(msgGen2ParamConf))
                        op = true;
                    else
                        errStr = msgGen2ParamConf.ErrInfo;
                }
                else
                {
                    errStr = msgGen2Param.ErrInfo;
                }
            }
            else
            {
                errStr = msgRfParam.ErrInfo;
            }

            return op;

        }

        /// <summary>
        /// 设置IP参数
        /// </summary>
        /// <param name="ipParam">IP参数</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            bool op = true;
            errStr = string.Empty;

            // The port is fixed at 20108 and the same endpoint fills both endpoint arguments; only
            // IP and Gateway come from ipParam. IPAddress.Parse throws FormatException on text
            // that is not an address, and that exception is not caught here.
            IPEndPoint local = new IPEndPoint(IPAddress.Parse(ipParam.IP), 20108);

            MsgIpParamConfig msg = new MsgIpParamConfig(local, local, IPAddress.Parse(ipParam.Gateway), NetWorkMode.TcpServer);
            if (!Send(msg))
            {
                errStr = msg.ErrInfo;
                op = false;
            }

            return op;
        }

        /// <summary>
        /// 停止操作
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool Stop(out string errStr)
        {
            bool op = true;
            errStr = string.Empty;

            // MsgStop is sent on its own, without an antenna selection.
            MsgStop msg = new MsgStop();
            if (!Send(msg))
            {
                errStr = msg.ErrInfo;
                op = false;
            }

            return op;
        }

        /// <summary>
        /// 标签盘存
        /// </summary>
        /// <param name="param">扫描标签参数</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool TagInventory(ScanTagParameter param, out string errStr)
        {
            errStr = string.Empty;
            ScanTagParameter scanParame = new ScanTagParameter();
            scanParame.Antenna = param.Antenna;
            scanParame.IsLoop = param.IsLoop;
            scanParame.TidParameter = param.TidParameter;
            scanParame.UserDataParameter = param.UserDataParameter;
            scanParame.SelectTagParameter = param.SelectTagParameter;
            bool op = false;
            // op is first used as the TID flag: TID is requested when TidParameter is present and
            // its second byte is above 0. op is reset to false before it holds the result.
            if (scanParame.TidParameter != null && scanParame.TidParameter[1] > 0)
            {
                op = true;
            }
            MsgEpcTidInventoryConfig msgScanConfig = new MsgEpcTidInventoryConfig(op, false);
            Send(msgScanConfig);
            op = false;

            //先发送天线号
            MsgAntennaConfig msgAntennaConfig = new MsgAntennaConfig((ushort)param.Antenna, false);
            // From here the flow matches ScanEPC: antenna first, then either a looping start or a
            // single-step reply raised through OnTagDataReceived. The TID from a single step is
            // not truncated here.
            if (Send(msgAntennaConfig))
            {               
                if (param.IsLoop)
                {
                    //启动循环标签盘存
                    MsgTagInventory msg = new MsgTagInventory(0);
                    op = Send(msg);
                    if (!op)
                        errStr = msg.ErrInfo;
                }
                else
                {   //启动单步标签
                    MsgTagInventory_Single msgSingle = new MsgTagInventory_Single();
                    op = Send(msgSingle);
                    if (!op)
                        errStr = msgSingle.ErrInfo;
                    if (op && this.tagDataReceived != null)
                    {
                        RxdTagData tagData = new RxdTagData();
                        tagData.Antenna = msgSingle.ReceivedMessage.Antenna;
                        tagData.EPC = msgSingle.ReceivedMessage.EPC;
                        tagData.TID = msgSingle.ReceivedMessage.TID;
                        tagData.RSSI = msgSingle.ReceivedMessage.RSSI;
                        if (this.tagDataReceived != null)
                            this.tagDataReceived(ReaderName, tagData);                        
                    }
                }
            }
            else
            {
                errStr = msgAntennaConfig.ErrInfo;
            }

            return op;
        }

        /// <summary>
        /// 写数据标签
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="errStr">出错信息</param>
        /// <returns>成功/失败</returns>
        public bool WriteTag(PortalAPI.EntityClass.WriteTagParameter param, out string errStr)
        {
            bool op = false;
            errStr = string.Empty;

            //发送天线号
            MsgAntennaConfig antennaConfig = new MsgAntennaConfig((ushort)param.Antenna, false);
            if (Send(antennaConfig))
            {
                TagFilterParameter filterParame = new TagFilterParameter();

                // Filter bytes are unpacked with the same layout as in KillTag.
                filterParame.MB = (MemoryBank)param.SelectTagParameter[0];
                filterParame.Ptr = (ushort)((param.SelectTagParameter[1] << 8) + param.SelectTagParameter[2]);
                filterParame.Length = param.SelectTagParameter[3];
                filterParame.FilterData = new byte[param.SelectTagParameter.Length - 4];
                System.Array.Copy(param.SelectTagParameter, 4, filterParame.FilterData, 0, filterParame.FilterData.Length);


                WriteTagParameter writeTagParame = new WriteTagParameter();
                writeTagParame.AccessPassword = param.AccessPassword;
                writeTagParame.MemoryBank = param.MemoryBank;
                writeTagParame.MemoryBankPtr = param.MemoryBankPtr;
                //如果写EPC，起始块为1，也就是第二个字 
                if (writeTagParame.MemoryBank == MemoryBank.EPCMemory)
                {
                    // Writing into the EPC bank prepends a two-byte word and moves the pointer up
                    // one word to make room for it. Its high byte is the word count shifted left
                    // by 3, which places the count in the top five bits, as in the Gen2
                    // protocol-control word. For example, 12 data bytes are 6 words and 6 << 3 =
                    // 0x30, so 30 00 plus the 12 bytes are sent. An odd byte count is rounded down
                    // by the division.
                    writeTagParame.MemoryBankPtr++;
                    byte[] buff = new byte[param.WriteData.Length + 2];
                    buff[0] = (byte)((param.WriteData.Length / 2) << 3);
                    System.Array.Copy(param.WriteData, 0, buff, 2, param.WriteData.Length);
                    writeTagParame.WriteData = buff;
                }
                else
                {
                    // Other banks get WriteData unchanged, written at the caller's pointer.
                    writeTagParame.WriteData = param.WriteData;
                }
                writeTagParame.TagFilterParame = filterParame;

                MsgWriteTag msg = new MsgWriteTag(writeTagParame);
                op = Send(msg);  
                if (!op)
                    errStr = msg.ErrInfo;
            }
            else
            {
                errStr = antennaConfig.ErrInfo;
            }

            return op;


        }

        #endregion

        #region 读写器参数设置查询
        /// <summary>
        /// 获取EPC基带参数表
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>EPC基带参数表</returns>
        public Dictionary<EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr)
        {
            errStr = string.Empty;
            Dictionary<EpcBasebandParam, byte> ret = null;

            MsgRfParamQuery msg = new MsgRfParamQuery();
            if (Send(msg))
            {
                // The result is created once the RF query succeeds, so a failed Gen2 query still
                // returns a dictionary holding only BasebandRate, with errStr set. null is
                // returned only when the first query fails.
                ret = new Dictionary<EpcBasebandParam, byte>();
                //配置射频基带速率
                ret.Add(EpcBasebandParam.BasebandRate, msg.ReceivedMessage.RFParam);

                //读取GEN2参数
                MsgGen2ParamQuery msgGen2Param = new MsgGen2ParamQuery();
                if (Send(msgGen2Param))
                {
                    // Values are reported as the reader stores them; no clamping like the Flag
                    // rule in SetEpcBasebandParameter is applied.
                    ret.Add(EpcBasebandParam.Session, msgGen2Param.ReceivedMessage.Gen2Param.Query_Session);
                    ret.Add(EpcBasebandParam.Q, msgGen2Param.ReceivedMessage.Gen2Param.StartQ);
                    ret.Add(EpcBasebandParam.Flag, msgGen2Param.ReceivedMessage.Gen2Param.Query_Target);
                }
                else
                {
                    errStr = msgGen2Param.ErrInfo;
                }
            }
            else
            {
                errStr = msg.ErrInfo;
            }

            return ret;
        }

        /// <summary>
        /// 获取IP参数
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>IP参数</returns>
        public IpParameter GetIpParameter(out string errStr)
        {
            // No RRP command: returns null with errStr set. GetRfidCapability, SetReaderAddress
            // and the two upgrade methods likewise only set errStr and return null or false.
            errStr = "不支持的指令";
            return null;
        }

        /// <summary>
        /// 获取Rfid能力
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>Rfid能力</returns>
        public RfidCapabilityQueryResponse GetRfidCapability(out string errStr)
        {
            errStr = "不支持的指令";
            return null;
        }

        /// <summary>
        /// 保持读写器与上位连接
        /// </summary>
        /// <param name="msgSerialNumber">消息流水号</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool KeepAlive(int msgSerialNumber, out string errStr)
        {
            // Also unsupported, but it returns true, so a caller checking only the result sees
            // success; errStr is the only sign.
            errStr = "不支持的指令";
            return true;
        }       
             

        /// <summary>
        /// 重启读写器
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool ResetReader( out string errStr)
        {
            bool op = true;
            errStr = string.Empty;

            // Same single-frame pattern as Stop, using MsgReaderReset.
            MsgReaderReset msg = new MsgReaderReset();
            if (!Send(msg))
            {
                errStr = msg.ErrInfo;
                op = false;
            }

            return op;
        }

        /// <summary>
        /// 设置读写器地址
        /// </summary>
        /// <param name="address">新地址</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetReaderAddress(byte address, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }

        /// <summary>
        /// 获取GPI电平
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>GPI电平表</returns>
        public Dictionary<byte, byte> GetGpiLevel( out string errStr)
        {
            errStr = string.Empty;
            Dictionary<byte, byte> ret = null;

            // Ports 5 to 8 are queried. In the reply, every port above 4 is renumbered by
            // subtracting 4 (port 5 becomes GPI 1) and its level turned into 1 or 0. Ports 4 and
            // below are dropped, and null is returned on failure.
            byte[] buff = new byte[] { 5, 6, 7, 8 };

            MsgGpioQuery msg = new MsgGpioQuery(buff);
            if (Send(msg))
            {
                ret = new Dictionary<byte, byte>();
                Dictionary<byte, bool> po = msg.ReceivedMessage.GpioInfo;
                foreach (byte port in po.Keys)
                {
                    if (port > 4)
                    {
                        ret.Add((byte)(port - 4), (byte)(po[port] == true ? 1 : 0));
                    }
                }
            }
            else
            {
                errStr = msg.ErrInfo;
            }

            return ret;
        }

        /// <summary>
        /// 设置GPO电平
        /// </summary>
        /// <param name="gpoLevel">GPO电平表</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            //设置GPO电平
            bool op = true;
            errStr = string.Empty;

            Dictionary<byte, bool> po = new Dictionary<byte, bool>();
            foreach (byte gpoport in gpoLevel.Keys)
            {
                // Keys go through unchanged. Only a level of exactly 1 is high; any other value,
                // such as 2, is sent as low.
                po.Add(gpoport, gpoLevel[gpoport] == 0x01);
            }
            MsgGpioConfig msg = new MsgGpioConfig(po);
            if (!Send(msg))
            {
                errStr = msg.ErrInfo;
                op = false;
            }

            return op;
        }

        //6C标签读取
        /// <summary>
        /// 读取数据标签
        /// </summary>
        /// <param name="param">参数</param>
        /// <param name="errStr">出错信息</param>
        /// <returns>标签数据</returns>
        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = string.Empty;
            RxdTagData tagData = null;

            // No antenna selection is sent before the read, unlike in WriteTag, KillTag and
            // LockTag; param goes to MsgReadTag as given.
            MsgReadTag msg = new MsgReadTag(param);

            if (Send(msg))
            {
                tagData = new RxdTagData();
                // Data goes to EPC, TID or UserData according to the requested bank; for any other
                // bank an empty RxdTagData is still returned on success. null is returned when the
                // command fails.
                switch (param.MemoryBank)
                {
                    case MemoryBank.EPCMemory:
                        tagData.EPC = (msg.ReceivedMessage.Data);
                        break;
                    case MemoryBank.TIDMemory:
                        tagData.TID = (msg.ReceivedMessage.Data);
                        break;
                    case MemoryBank.UserMemory:
                        tagData.UserData = (msg.ReceivedMessage.Data);
                        break;
                }
            }
            else
            {
                errStr = msg.ErrInfo;
            }


            return tagData;
        }
        
        #endregion

        #region 添加频率规范查询接口
        /// <summary>
        /// 根据频率值反推频率序号
        /// </summary>
        /// <param name="f">频率值</param>
        /// <param name="fa">频率规范</param>
        /// <returns>频率序号</returns>
        private byte getFreqIndex(int f, FrequencyArea fa)
        {
            // Inverse of the mapping in SetFrequency, computed as (f - base) / step with integer
            // division. 921125 in CN1 gives (921125 - 920625) / 250 = 2, and a value between two
            // channels rounds toward zero. Any area not listed returns 0.
            byte ret = 0x00;
            switch (fa)
            {
                case FrequencyArea.CN1:                    
                    ret = (byte)((f - 920625) / 250);                    
                    break;
                case FrequencyArea.CN2:                   
                    ret = (byte)((f - 840625) / 250);                
                    break;
                case FrequencyArea.ETSI:                    
                    ret = (byte)((f - 866300) / 600);
                    break;
                case FrequencyArea.FCC:                   
                    ret = (byte)((f - 902750) / 500);
                    break;
                case FrequencyArea.JP:       
                    ret = (byte)((f - 952200) / 200);
                    break;
            }

            return ret;
        }
               
        /// <summary>
        /// 获取频组规范
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>频率规范</returns>
        public FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = string.Empty;
            FrequencyParameter freqParam = null;
            MsgFreqAreaQuery msgFreqArea = new MsgFreqAreaQuery();
            // Two queries, the area and then the channel list. Both must succeed, or null is
            // returned with the failing reply's errStr.
            if (Send(msgFreqArea))
            {
                MsgFreqQuery msgFreq = new MsgFreqQuery();
                if (Send(msgFreq))
                {
                    freqParam = new FrequencyParameter();
                    freqParam.IsAutoSet = false;
                    freqParam.FrequencyBand = msgFreqArea.ReceivedMessage.FreqArea;

                    int[] freqlist = msgFreq.ReceivedMessage.FreqList;
                    // An empty or null channel list leaves FrequencyList unset.
                    if (freqlist != null && freqlist.Length > 0)
                    {
                        freqParam.FrequencyList = new byte[freqlist.Length];
                        for (int index = 0; index < freqlist.Length; index++)
                        {
                            //通过频率值反推频率点序列号
                            freqParam.FrequencyList[index] = getFreqIndex(freqlist[index], freqParam.FrequencyBand);
                        }
                    }
                }
                else
                {
                    errStr = msgFreq.ErrInfo;
                }
            }
            else
            {
                errStr = msgFreqArea.ErrInfo;
            }

            return freqParam;
        }

        /// <summary>
        /// 设置频组规范
        /// </summary>
        /// <param name="freqParam">频率规范</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            errStr = string.Empty;
            // The area is set first; if that fails, no channel list is sent and false is returned.
            MsgFreqAreaConfig msgFreqArea = new MsgFreqAreaConfig(freqParam.FrequencyBand, true);
            if (Send(msgFreqArea))
            {
                int[] freqlist = new int[freqParam.FrequencyList.Length];
                //通过频率点序列值拼出实际频率值
                for (int index = 0; index < freqParam.FrequencyList.Length; index++)
                {
                    // Each index becomes base + index × step for the area, so ETSI index 3 gives
                    // 866300 + 3 × 600 = 868100. For an area not listed, the entry stays 0.
                    switch (freqParam.FrequencyBand)
                    {
                        case FrequencyArea.CN1:                            
                            freqlist[index] = (int)(920625 + freqParam.FrequencyList[index] * 250);
                            break;
                        case FrequencyArea.CN2:                           
                            freqlist[index] = (int)(840625 + freqParam.FrequencyList[index] * 250);
                            break;
                        case FrequencyArea.ETSI:                            
                            freqlist[index] = (int)(866300 + freqParam.FrequencyList[index] * 600);
                            break;
                        case FrequencyArea.FCC:                           
                            freqlist[index] = (int)(902750 + freqParam.FrequencyList[index] * 500);                            
                            break;
                        case FrequencyArea.JP:                            
                            freqlist[index] = (int)(952200 + freqParam.FrequencyList[index] * 200);
                            break;
                    }
                }

                MsgFreqConfig msgFreq = new MsgFreqConfig(freqlist);
                // A false result from here means the area was already changed but the channel list
                // was rejected.
                bool op = true;
                if (!Send(msgFreq))
                {
                    op = false;
                    errStr = msgFreq.ErrInfo;
                }

                return op;
            }
            else
            {
                errStr = msgFreqArea.ErrInfo;
                return false;
            }
        }

        /// <summary>
        /// 固件升级
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            // No RRP command for upgrades; the package is not used, and BasebandUpgrade behaves
            // the same way.
            errStr = "不支持的指令";
            return false;
        }
        /// <summary>
        /// 基带升级
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }
        #endregion

        /// <summary>
        /// 获取RS485参数
        /// </summary>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>RS485参数</returns>
        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            // RS485 settings have no RRP command here; both RS485 methods only set errStr and
            // return null or false.
            errStr = "不支持的指令";
            return null;
        }

        /// <summary>
        /// 设置RS485参数
        /// </summary>
        /// <param name="param">RS485参数</param>
        /// <param name="errStr">操作失败时，输出出错信息</param>
        /// <returns>成功/失败</returns>
        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }
    }
}
