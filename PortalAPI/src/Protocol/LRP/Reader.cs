/*
 * Connects the LRP message classes to the IReader interface. Most public methods build one command
 * message, pass it to Send, and turn the reply or the message's ErrInfo into a return value and
 * errStr. Send adds two things to the base send: on RS-485 it writes the port's address into the
 * outgoing frame, and for ReadTag it blocks until the notification handler has counted as many tag
 * frames as the reply announces, or until the timeout. Incoming notifications go through
 * Reader_OnMessageNotificationReceived, which filters frames by RS-485 address, raises
 * OnTagDataReceived, and wakes the waiting Send through the shared messageInfo. Scans run on a new
 * thread for each call and step through the antenna bits until Stop sets isStop. Connect decides
 * isLrp8, which GetPowerList depends on.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 读写器接口，实现和RFID读写器的数据交互
    /// </summary>
    public class Reader : BaseReader, IReader
    {
        #region 变量
        /// <summary>
        /// Shared between a Send that is blocked on a ReadTag and the notification handler: ev
        /// wakes the sender, readCount counts the tag frames received so far, and msg is the
        /// message being waited on. readCount is volatile because the two threads both touch it.
        /// </summary>
        public class messageInfo
        {
            public AutoResetEvent ev;
            public int tagCount;
            public volatile int readCount;
            public ReadTag msg;
        }
        /// <summary>
        /// Non-null only while Send is waiting for a ReadTag, and always read or written under
        /// lockinfo; the handler ignores ReadTag frames that arrive while it is null.
        /// </summary>
        messageInfo info;
        /// <summary>
        /// Set to true only by Connect. It selects PowerQuery8Ant over PowerQuery in GetPowerList
        /// and fixes how many antennas a single power value is spread over.
        /// </summary>
        bool isLrp8 = false;
        /// <summary>
        /// Volatile because scan threads poll it while Stop or a new scan call writes it from
        /// another thread.
        /// </summary>
        volatile bool isStop = false;
        /// <summary>
        /// lockEvent is held for the whole ReadTag wait, so ReadTag sends run one at a time and
        /// only one messageInfo exists; lockinfo guards the info field itself.
        /// </summary>
        object lockEvent = new object();
        object lockinfo = new object();
        /// <summary>
        /// Backing delegates for the events below; they are invoked directly from the handlers, so
        /// each one is checked for null first.
        /// </summary>
        TagDataReceivedHandle tagDataReceived;
        BrokenNetworkHandle brokenNetwork;
        RxdGpiTriggerHandle triggerStartReceived;
        RxdGpiTriggerHandle triggerStopReceived;
        #endregion
        #region 属性
        /// <summary>
        /// These explicit interface members only forward to the BaseReader properties of the same
        /// name.
        /// </summary>
        IPort IReader.CommPort
        {
            get { return CommPort; }
            set { CommPort = value; }
        }
        bool IReader.IsConnected
        {
            get { return IsConnected; }
        }
        ProtocolVersion IReader.ProtocolVer
        {
            get { return ProtocolVer; }
            set { ProtocolVer = value; }
        }
        string IReader.ReaderName
        {
            get { return ReaderName; }
            set { ReaderName = value; }
        }
        #endregion
        #region 事件
        public event TagDataReceivedHandle OnTagDataReceived
        {
            add { tagDataReceived += value; }
            remove { tagDataReceived -= value; }
        }
        public event BrokenNetworkHandle OnBrokenNetwork
        {
            add { brokenNetwork += value; }
            remove { brokenNetwork -= value; }
        }
        public event RxdGpiTriggerHandle OnGpiTriggerStartReceived
        {
            add { triggerStartReceived += value; }
            remove { triggerStartReceived -= value; }
        }
        public event RxdGpiTriggerHandle OnGpiTriggerStopReceived
        {
            add { triggerStopReceived += value; }
            remove { triggerStopReceived -= value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// Every constructor subscribes the notification handler, so tag and ReadTag replies are
        /// processed whichever constructor is used.
        /// </summary>
        public Reader()
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        public Reader(string readerName) : base(readerName)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        public Reader(string connStr, IPort commPort) : base(connStr, commPort)
        {
            OnMessageNotificationReceived += new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
        }
        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool Connect(out string errStr)
        {
            // Removing the handler before adding it keeps repeated Connect calls from subscribing
            // it twice and raising OnBrokenNetwork more than once.
            OnApiException -= Reader_OnApiException;
            OnApiException += new ApiExceptionHandle(Reader_OnApiException);
            errStr = "";
            try
            {
                Connect();
                // After the base Connect, this probes with the 8-antenna power query. A reply with
                // 1 or 8 power values sets isLrp8; a failed send or any other count leaves it
                // unchanged.
                PowerQuery8Ant powerQuery = new PowerQuery8Ant();
                if (Send(powerQuery))
                {
                    int powerCount = powerQuery.ReceivedMessage.Power.Length;
                    switch (powerCount)
                    {
                        case 1://只有1个功率
                        case 8://8个通道的功率
                            isLrp8 = true;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught and reported in errStr; the return value is still
                // IsConnected, so a failure after the link came up can return true with errStr
                // set.
                errStr = ex.Message;
            }
            return IsConnected;
        }
        void Reader_OnApiException(string senderName, ErrInfo e)
        {
            // Only error FFF22 raised for this reader's own name is passed on as OnBrokenNetwork;
            // every other code and sender is ignored here.
            if (e.ErrCode == "FFF22" && senderName == ReaderName)//心跳故障不能主动断开连接 SDK的Detector靠该机制来探测网络连接情况
            {
                if (brokenNetwork != null)
                    brokenNetwork(senderName, e.ErrMsg);
            }
        }
        /// <summary>
        /// 主动断开连接
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public void Disconnect(out string errStr)
        {
            // Unsubscribing before Disconnect means an error raised while disconnecting no longer
            // reaches OnBrokenNetwork.
            OnApiException -= Reader_OnApiException;
            errStr = "";
            try { Disconnect(); }
            catch (Exception ex) { errStr = ex.Message; }
        }
        void Reader_OnMessageNotificationReceived(BaseReader reader, IMessageNotification msg)
        {
            // On RS-485, a frame whose address, taken from byte 2 by MessageFrame.receive, differs
            // from the port's address is dropped; 0xFF is accepted by any host. Example: host 0x01
            // drops a frame addressed to 0x02 but processes frames addressed to 0x01 or 0xFF.
            if (reader.CommPort is Rs485Port)
            {
                if (msg is MessageFrame)
                {
                    byte hostAddress = ((Rs485Port)reader.CommPort).Address;
                    byte readerAddress = ((MessageFrame)msg).address;
                    if (readerAddress != 0xFF)
                    {
                        if (hostAddress != readerAddress)
                            return;
                    }
                }
            }
            if (msg is RxdRealTimeInventory)
            {
                PortalAPI.EntityClass.RxdTagData tagData = new PortalAPI.EntityClass.RxdTagData();
                RxdRealTimeInventory inventory = msg as RxdRealTimeInventory;
                // The reply's antenna number is 0-based and RxdTagData uses 1-based numbers, so a
                // reply antenna of 0 becomes 1.
                tagData.Antenna = (byte)(inventory.ReceivedMessage.Antenna + 1);
                tagData.EPC = inventory.ReceivedMessage.EPC;
                tagData.RSSI = inventory.ReceivedMessage.RSSI;
                if (tagDataReceived != null)
                    tagDataReceived(reader.ReaderName, tagData);
            }
            if (msg is ReadTag)
            {
                lock (lockinfo)
                {
                    // ReadTag frames are handled only while Send is waiting; frames that arrive
                    // outside that window are dropped.
                    if (info != null)
                    {
                        ReadTag readTagMsg = (ReadTag)msg;
                        // The incoming frame object was built without parameters. Copying
                        // readParam from the sent message lets TagData store the read bytes as TID
                        // or UserData according to the bank that was actually requested.
                        readTagMsg.readParam = info.msg.readParam;
                        // IsReturn true stores the data in the sent message's cached ReceivedInfo,
                        // where Reader.ReadTag picks it up; IsReturn false, used by the scan
                        // loops, hands the data to OnTagDataReceived instead.
                        if (info.msg.IsReturn)
                            info.msg.ReceivedMessage.SetTagData(readTagMsg.ReceivedMessage.TagData);//签该接收的Tag数据信息设置到发出的msg中
                        else if (tagDataReceived != null)//单次请求方式（而非循环发送指令），收到ReadTag返回的TagData数据
                            tagDataReceived(reader.ReaderName, readTagMsg.ReceivedMessage.TagData);
                        // Each ReadTag frame raises the count, and the waiting Send is woken when
                        // the count reaches the TagCount in the frame. Example: a reply announcing
                        // 3 tags is released by the third frame.
                        info.readCount++;
                        if (info.readCount == readTagMsg.ReceivedMessage.TagCount)
                            info.ev.Set();
                    }
                }
            }
        }
        /// <summary>
        /// 发送消息类方法
        /// </summary>
        /// <param name="msg">根据不同的发送动作返回Msg更新状态</param>
        /// <returns>返回成功或则失败</returns>
        public override bool Send(IMessage msg)
        {
            if (msg != null)
            {
                // Writes the port's address into every outgoing frame, so requests carry the same
                // address that incoming replies are filtered against.
                if (CommPort != null && CommPort is Rs485Port)
                {
                    if (msg is MessageFrame)
                        ((MessageFrame)msg).address = ((Rs485Port)CommPort).Address;//Rs485串口的消息头中表示主机地址
                }
                if (msg is ReadTag)
                {
                    ReadTag readTagMsg = (ReadTag)msg;
                    // The frame goes out first; info is set up only when the base send succeeded,
                    // and a failed send returns false without waiting.
                    bool ret = base.Send(msg);
                    if (ret)
                    {
                        // Holding lockEvent during the wait makes a second ReadTag sender block
                        // here until the first wait ends.
                        lock (lockEvent)//句柄，需要阻塞等待
                        {
                            lock (lockinfo)
                            {
                                info = new messageInfo();
                                info.msg = readTagMsg;//使用一个引用
                                info.ev = new AutoResetEvent(false);
                            }
                            // The wait ends either on ev.Set or after msg.Timeout, and its result
                            // is not checked; Send returns the base send's result however many tag
                            // frames arrived.
                            info.ev.WaitOne(msg.Timeout, true);//阻塞等待
                            lock (lockinfo)
                            {
                                // Clearing info under lockinfo makes frames that arrive after the
                                // wait be ignored by the handler.
                                info = null;
                            }
                        }
                    }
                    return ret;
                }
                else
                    return base.Send(msg);
            }
            return false;
        }
        /// <summary>
        /// 析构函数
        /// </summary>
        ~Reader()
        {
            // Fresh delegate instances work for removal here because delegate equality compares
            // target and method.
            OnMessageNotificationReceived -= new MessageNotificationReceivedHandle(Reader_OnMessageNotificationReceived);
            OnApiException -= new ApiExceptionHandle(Reader_OnApiException);
        }
        /// <summary>
        /// 获取与读写器之间的通讯参数
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>返回通讯波特率</returns>
        public BaudRate GetComParameter(out string errStr)
        {
            errStr = "";
            // The default of R115200 is returned for every port type except RS232. For RS232, the
            // second comma field of ConnStr gets an "R" prefix and is parsed as a BaudRate name;
            // for example, "COM3,9600" gives R9600. A ConnStr without a comma or with an unknown
            // rate throws.
            BaudRate baudRate = BaudRate.R115200;
            if (this.CommPort.Port == PortType.RS232)
            {
                String[] connStrArray = this.CommPort.ConnStr.Split(',');
                baudRate = (BaudRate)Enum.Parse(typeof(BaudRate), "R" + connStrArray[1]);
            }
            return baudRate;
        }
        /// <summary>
        /// 获取读写器天线射频功率
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>返回射频功率列表 天线号（1~N）+射频功率</returns>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> powerList = new Dictionary<byte, byte>();
            // For an 8-antenna reader, a single power value is copied to antennas 1 to 8;
            // otherwise values are numbered from 1 in reply order. Example: [30] gives {1:30 …
            // 8:30}, and [30,28] gives {1:30, 2:28}.
            if (isLrp8)
            {
                PowerQuery8Ant powerQuery = new PowerQuery8Ant();
                if (Send(powerQuery))
                {
                    if (powerQuery.ReceivedMessage.Power.Length == 1)
                    {
                        int readerAntennaCount = 8;
                        for (int i = 1; i <= readerAntennaCount; i++)
                            powerList.Add((byte)i, powerQuery.ReceivedMessage.Power[0]);
                    }
                    else
                    {
                        byte k = 1;
                        foreach (byte power in powerQuery.ReceivedMessage.Power)
                        {
                            powerList.Add(k, power);
                            k++;
                        }
                    }
                }
                else
                    errStr = powerQuery.ErrInfo;
            }
            else
            {
                // For other readers, a single value is spread over 4 antennas; a failed query
                // leaves the dictionary empty and puts ErrInfo in errStr.
                PowerQuery powerQuery = new PowerQuery();
                if (Send(powerQuery))
                {
                    if (powerQuery.ReceivedMessage.Power.Length == 1)
                    {
                        int readerAntennaCount = 4;
                        for (int i = 1; i <= readerAntennaCount; i++)
                            powerList.Add((byte)i, powerQuery.ReceivedMessage.Power[0]);
                    }
                    else
                    {
                        byte k = 1;
                        foreach (byte power in powerQuery.ReceivedMessage.Power)
                        {
                            powerList.Add(k, power);
                            k++;
                        }
                    }
                }
                else
                    errStr = powerQuery.ErrInfo;
            }
            return powerList;
        }
        /// <summary>
        /// 销毁电子标签
        /// </summary>
        /// <param name="param">销毁电子标签参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool KillTag(KillTagParameter param, out string errStr)
        {
            // KillTag, LockTag and WriteTag follow the same pattern: one message per call, true on
            // a successful Send, otherwise false with the message's ErrInfo.
            bool ret = true;
            errStr = "";
            KillTag killTagMsg = new KillTag(param);
            if (!Send(killTagMsg))
            {
                errStr = killTagMsg.ErrInfo;
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 锁定电子标签
        /// </summary>
        /// <param name="param">锁定电子标签参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool LockTag(LockTagParameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";
            LockTag lockTagMsg = new LockTag(param);
            if (!Send(lockTagMsg))
            {
                errStr = lockTagMsg.ErrInfo;
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 扫描电子标签EPC
        /// </summary>
        /// <param name="antenna">扫描天线号按位进行操作 1、2、4、8、16……（最多8个天线）</param>
        /// <param name="isLoop">是否循环扫描 true：循环扫描 false：单次扫描</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool ScanEPC(byte antenna, bool isLoop, out string errStr)
        {
            // isStop is set before the thread starts, so a single-round scan begins with it true.
            // A true return means only that the thread started; tags arrive through
            // OnTagDataReceived.
            bool ret = false;
            errStr = "";
            isStop = !isLoop;
            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(scanEpc));
                thread.Start(antenna);
                ret = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                errStr = ex.Message;
                ret = false;
            }
            return ret;
        }
        void scanEpc(object obj)
        {
            // Bit n of the mask selects the 0-based antenna n; for example, 0x05 selects antennas
            // 0 and 2. A mask of 0 gives an empty list, so the loop sends nothing.
            byte param = (byte)obj;
            List<byte> lst = new List<byte>();
            if ((param & 0x01) > 0) lst.Add(0);
            if ((param & 0x02) > 0) lst.Add(1);
            if ((param & 0x04) > 0) lst.Add(2);
            if ((param & 0x08) > 0) lst.Add(3);
            if ((param & 0x10) > 0) lst.Add(4);
            if ((param & 0x20) > 0) lst.Add(5);
            if ((param & 0x40) > 0) lst.Add(6);
            if ((param & 0x80) > 0) lst.Add(7);
            // In single-round mode, once is true, so the break below never fires, every antenna is
            // visited once, and the while condition ends the loop. In loop mode, Stop breaks off
            // the round at the next antenna.
            bool once = isStop;     // a single round (isLoop false) starts with isStop set
            do
            {
                foreach (byte antenna in lst)
                {
                    if (isStop && !once)
                        break;
                    // Switching the work antenna comes first, and the inventory is sent only if
                    // that switch succeeded. Tags found are reported through RxdRealTimeInventory
                    // notifications, not through this call's result.
                    WorkAntennaConfig workAntennaMsg = new WorkAntennaConfig(antenna);
                    if (Send(workAntennaMsg))
                    {
                        RealTimeInventory inventoryMsg = new RealTimeInventory(1);
                        Send(inventoryMsg);
                    }
                }
            }
            while (!isStop);
        }
        /// <summary>
        /// 扫描电子标签TID
        /// </summary>
        /// <param name="antenna">扫描天线号按位进行操作 1、2、4、8、16……（最多8个天线）</param>
        /// <param name="isLoop">是否循环扫描 true：循环扫描 false：单次扫描</param>
        /// <param name="maxLenght">扫描的TID长度</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool ScanTID(byte antenna, bool isLoop, byte maxLenght, out string errStr)
        {
            bool ret = false;
            errStr = "";
            isStop = !isLoop;
            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(scanTid));
                thread.Start(new object[] { antenna, maxLenght });
                ret = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                errStr = ex.Message;
                ret = false;
            }
            return ret;
        }
        void scanTid(object obj)
        {
            object[] args = (object[])obj;
            byte param = (byte)args[0];
            byte maxLenght = (byte)args[1];
            List<byte> lst = new List<byte>();
            if ((param & 0x01) > 0) lst.Add(0);
            if ((param & 0x02) > 0) lst.Add(1);
            if ((param & 0x04) > 0) lst.Add(2);
            if ((param & 0x08) > 0) lst.Add(3);
            if ((param & 0x10) > 0) lst.Add(4);
            if ((param & 0x20) > 0) lst.Add(5);
            if ((param & 0x40) > 0) lst.Add(6);
            if ((param & 0x80) > 0) lst.Add(7);
            bool once = isStop;     // a single round (isLoop false) starts with isStop set
            do
            {
                foreach (byte antenna in lst)
                {
                    if (isStop && !once)
                        break;
                    WorkAntennaConfig workAntennaMsg = new WorkAntennaConfig(antenna);
                    if (Send(workAntennaMsg))
                    {
                        // Reads the TID bank from word 0 for maxLenght words. IsReturn false sends
                        // each tag frame to OnTagDataReceived instead of storing it in this
                        // message.
                        ReadTag readTagMsg = new ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.TIDMemory, MemoryBankPtr = 0, MemoryBankLen = maxLenght });
                        readTagMsg.IsReturn = false;
                        this.Send(readTagMsg);
                    }
                }
            }
            while (!isStop);
        }
        /// <summary>
        /// 设置串口通讯波特率
        /// </summary>
        /// <param name="baudRate">串口波特率</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            bool ret = false;
            errStr = "";
            // Sends the new rate to the reader; errStr carries ErrInfo on failure.
            ComBaudrateConfig comBaudrateMsg = new ComBaudrateConfig(baudRate);
            if (Send(comBaudrateMsg))
                ret = true;
            else
                errStr = comBaudrateMsg.ErrInfo;
            return ret;
        }
        /// <summary>
        /// 设置EPCC1G2基带参数
        /// </summary>
        /// <param name="paramList">EPCC1G2基带参数列表</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetEpcBasebandParameter(Dictionary<EpcBasebandParam, byte> paramList, out string errStr)
        {
            // Not supported by this protocol: the method always returns false with the fixed
            // message.
            errStr = "不支持的指令";
            return false;
        }
        /// <summary>
        /// 设置读卡器的IP参数
        /// </summary>
        /// <param name="ipParam">IP参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            bool ret = false;
            errStr = "";
            // The IP parameter is sent as a single message built from IpParameter.getData.
            IPConfig ipConfig = new IPConfig(ipParam);
            if (Send(ipConfig))
                ret = true;
            else
                errStr = ipConfig.ErrInfo;
            return ret;
        }
        /// <summary>
        /// 设置天线射频功率
        /// </summary>
        /// <param name="powerList">射频功率列表 天线号（1~N）+射频功率</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            bool ret = false;
            errStr = "";
            Dictionary<byte, byte> list = new Dictionary<byte, byte>();
            // With fewer or more than 8 entries, the given values are merged into the reader's
            // current list, and keys not yet present are added. Example: {2:20} against a
            // 4-antenna list of 30s gives power [30,20,30,30].
            if (powerList.Count != 8)
            {
                list = GetPowerList(out errStr);
                // GetPowerList reports failure only through a non-empty errStr, so that value is
                // checked instead of an empty dictionary.
                if (errStr != "")
                    return false;
                foreach (byte antenna in powerList.Keys)
                    list[antenna] = powerList[antenna];
            }
            else
            {
                foreach (byte antenna in powerList.Keys)
                {
                    list.Add(antenna, powerList[antenna]);
                }
            }
            // Only the values are sent, in the order the dictionary yields them; the antenna
            // numbers themselves are not part of the message.
            byte[] power = new byte[list.Count];
            int index = 0;
            foreach (byte antenna in list.Keys)
            {
                power[index++] = list[antenna];
            }
            PowerConfig powerConfig = new PowerConfig(power);
            if (Send(powerConfig))
                ret = true;
            else
                errStr = powerConfig.ErrInfo;
            return ret;
        }
        /// <summary>
        /// 停止当前操作
        /// </summary>
        /// <returns>返回成功或则失败</returns>
        public bool Stop(out string errStr)
        {
            // Sets the flag and returns at once. A running scan stops at its next antenna check or
            // loop test, and a Send already in progress runs to the end.
            isStop = true;
            errStr = "";
            return true;
        }
        /// <summary>
        /// 盘库电子标签
        /// </summary>
        /// <param name="param">扫描电子标签参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool TagInventory(ScanTagParameter param, out string errStr)
        {
            bool ret = false;
            errStr = "";
            // Like ScanEPC, this sets isStop before the worker starts, so the worker's once flag
            // records whether it runs a single round.
            isStop = !param.IsLoop;
            try
            {
                Thread thread = new Thread(new ParameterizedThreadStart(tagInventory));
                thread.Start(param);
                ret = true;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
                errStr = ex.Message;
                ret = false;
            }
            return ret;
        }
        void tagInventory(object obj)
        {
            string errStr = "";
            ScanTagParameter param = (ScanTagParameter)obj;
            // With neither TID nor user data requested, the work is handed to ScanEPC, which
            // starts its own thread; this thread then ends.
            if (param.TidParameter == null && param.UserDataParameter == null)
            {
                //单盘存EPC
                ScanEPC((byte)param.Antenna, param.IsLoop, out errStr);
                return;
            }
            List<byte> lst = new List<byte>();
            if ((param.Antenna & 0x01) > 0) lst.Add(0);
            if ((param.Antenna & (uint)0x02) > 0) lst.Add(1);
            if ((param.Antenna & (uint)0x04) > 0) lst.Add(2);
            if ((param.Antenna & (uint)0x08) > 0) lst.Add(3);
            if ((param.Antenna & (uint)0x10) > 0) lst.Add(4);
            if ((param.Antenna & (uint)0x20) > 0) lst.Add(5);
            if ((param.Antenna & (uint)0x40) > 0) lst.Add(6);
            if ((param.Antenna & (uint)0x80) > 0) lst.Add(7);
            bool once = isStop;     // a single round (isLoop false) starts with isStop set
            do
            {
                foreach (byte antenna in lst)
                {
                    if (isStop && !once)
                        break;
                    WorkAntennaConfig workAntennaMsg = new WorkAntennaConfig(antenna);
                    if (Send(workAntennaMsg))
                    {
                        // For each antenna, TID and user data are read by separate ReadTag
                        // messages. TidParameter[1] is used as the word count, and
                        // UserDataParameter[1] and [2] as the pointer and length.
                        if (param.TidParameter != null)
                        {
                            ReadTag readTagMsg = new ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.TIDMemory, MemoryBankPtr = 0, MemoryBankLen = param.TidParameter[1] });
                            readTagMsg.IsReturn = false;
                            this.Send(readTagMsg);
                        }
                        if (param.UserDataParameter != null)
                        {
                            ReadTag readTagMsg = new ReadTag(new ReadTagParameter() { MemoryBank = MemoryBank.UserMemory, MemoryBankPtr = param.UserDataParameter[1], MemoryBankLen = param.UserDataParameter[2] });
                            readTagMsg.IsReturn = false;
                            this.Send(readTagMsg);
                        }
                    }
                }
            }
            while (!isStop);
        }
        /// <summary>
        /// 写电子标签
        /// </summary>
        /// <param name="param">写电子标签参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool WriteTag(WriteTagParameter param, out string errStr)
        {
            // One WriteTag message per call; on failure errStr holds the message's ErrInfo.
            bool ret = true;
            errStr = "";
            WriteTag writeTagMsg = new WriteTag(param);
            if (!Send(writeTagMsg))
            {
                errStr = writeTagMsg.ErrInfo;
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 获取读写器EPCC1G2基带参数
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>EPCC1G2基带参数列表</returns>
        Dictionary<EpcBasebandParam, byte> IReader.GetEpcBasebandParameter(out string errStr)
        {
            // Not supported: returns null with the fixed message.
            errStr = "不支持的指令";
            return null;
        }
        /// <summary>
        /// 获取读卡器的IP参数
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns> IP参数</returns>
        IpParameter IReader.GetIpParameter(out string errStr)
        {
            errStr = "";
            IpParameter ipParam = null;
            IPQuery ipQuery = new IPQuery();
            // A failed query returns null with ErrInfo; otherwise the IP parameters are parsed
            // from the reply.
            if (Send(ipQuery))
                ipParam = ipQuery.ReceivedMessage.IPParam;
            else
                errStr = ipQuery.ErrInfo;
            return ipParam;
        }
        /// <summary>
        /// 获取读卡器RFID能力
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>返回RFID能力参数列表</returns>
        RfidCapabilityQueryResponse IReader.GetRfidCapability(out string errStr)
        {
            // Returns null with an empty errStr, so callers cannot tell this apart from success by
            // errStr alone.
            errStr = "";
            return null;
        }
        /// <summary>
        /// 保持与读写器的心跳
        /// </summary>
        /// <param name="msgSerialNumber">消息序列号</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        bool IReader.KeepAlive(int msgSerialNumber, out string errStr)
        {
            // Returns true even though errStr reports the command as unsupported.
            errStr = "不支持的指令";
            return true;
        }
        /// <summary>
        /// 复位读写器
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool ResetReader(out string errStr)
        {
            bool ret = false;
            errStr = "";
            // ResetReader and SetReaderAddress each send one message and report ErrInfo when Send
            // fails.
            ResetReader resetReaderMsg = new ResetReader();
            if (Send(resetReaderMsg))
                ret = true;
            else
                errStr = resetReaderMsg.ErrInfo;
            return ret;
        }
        /// <summary>
        /// 设置Rs485串口通讯读写器地址
        /// </summary>
        /// <param name="address">读写器地址</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetReaderAddress(byte address, out string errStr)
        {
            bool ret = false;
            errStr = "";
            ReaderAddressConfig readerAddressMsg = new ReaderAddressConfig(address);
            if (Send(readerAddressMsg))
                ret = true;
            else
                errStr = readerAddressMsg.ErrInfo;
            return ret;
        }
        /// <summary>
        /// 获取读写器GPIO的电平
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>返回GPIO的电平列表 GPIO号+是否电平</returns>
        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            errStr = "";
            Dictionary<byte, byte> level = null;
            GpiQuery gpiQuery = new GpiQuery();
            if (Send(gpiQuery))
            {
                // Only the first two reply bytes are read and returned as GPI 1 and GPI 2.
                level = new Dictionary<byte, byte>();
                byte[] gpiLevels = gpiQuery.ReceivedMessage.GpiLevels;
                level.Add(1, gpiLevels[0]);
                level.Add(2, gpiLevels[1]);
            }
            else
                errStr = gpiQuery.ErrInfo;
            return level;
        }
        /// <summary>
        /// 设置读写器GPIO的电平
        /// </summary>
        /// <param name="gpoLevel">设置GPIO的电平列表 GPIO号+是否电平</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            bool ret = true;
            errStr = "";
            foreach (byte key in gpoLevel.Keys)
            {
                // Sends one GpoConfig for each key and carries on after failures; the result is
                // false if any send failed, and errStr keeps the last failure.
                GpoConfig gpoConfigMsg = new GpoConfig(key, gpoLevel[key]);
                if (!Send(gpoConfigMsg))
                {
                    ret = false;
                    errStr = gpoConfigMsg.ErrInfo;
                }
            }
            return ret;
        }
        /// <summary>
        /// 读单个电子标签
        /// </summary>
        /// <param name="param">读电子标签参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns>返回读取的电子标签数据</returns>
        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            errStr = "";
            RxdTagData tagData = null;
            ReadTag readTagMsg = new ReadTag(param);
            // Send blocks until the tag frames arrive. TagData then comes from the message's
            // cached ReceivedInfo, which the handler may have filled through SetTagData; otherwise
            // it is parsed from the reply.
            if (Send(readTagMsg))
                tagData = readTagMsg.ReceivedMessage.TagData;
            else
                errStr = readTagMsg.ErrInfo;
            return tagData;
        }
        /// <summary>
        /// 获取读写器频段/频率参数
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public FrequencyParameter GetFrequency(out string errStr)
        {
            errStr = "";
            FrequencyParameter ret = new FrequencyParameter();
            FrequencyQuery frequencyQueryMsg = new FrequencyQuery();
            if (Send(frequencyQueryMsg))
            {
                // FCC indices are shifted down by 7 and CN by 43, and ETSI is used unchanged; the
                // range is then expanded into a list. Example: FCC start 7, end 10 gives
                // [0,1,2,3]. A band outside 1 to 4 returns a default FrequencyParameter with an
                // empty errStr.
                switch (frequencyQueryMsg.ReceivedMessage.FrequencyBand)
                {
                    case 0x01:
                        ret.FrequencyBand = FrequencyArea.FCC;
                        byte sIndex = (byte)(frequencyQueryMsg.ReceivedMessage.StartFreqIndex - 7);
                        byte eIndex = (byte)(frequencyQueryMsg.ReceivedMessage.EndFreqIndex - 7);
                        ret.FrequencyList = new byte[eIndex - sIndex + 1];
                        int k = 0;
                        for (byte i = sIndex; i <= eIndex; i++)
                            ret.FrequencyList[k++] = i;
                        break;
                    case 0x02:
                        ret.FrequencyBand = FrequencyArea.ETSI;
                        sIndex = frequencyQueryMsg.ReceivedMessage.StartFreqIndex;
                        eIndex = frequencyQueryMsg.ReceivedMessage.EndFreqIndex;
                        ret.FrequencyList = new byte[eIndex - sIndex + 1];
                        k = 0;
                        for (byte i = sIndex; i <= eIndex; i++)
                            ret.FrequencyList[k++] = i;
                        break;
                    case 0x03:
                        ret.FrequencyBand = FrequencyArea.CN1;
                        sIndex = (byte)(frequencyQueryMsg.ReceivedMessage.StartFreqIndex - 43);
                        eIndex = (byte)(frequencyQueryMsg.ReceivedMessage.EndFreqIndex - 43);
                        ret.FrequencyList = new byte[eIndex - sIndex + 1];
                        k = 0;
                        for (byte i = sIndex; i <= eIndex; i++)
                            ret.FrequencyList[k++] = i;
                        break;
                    case 0x04:
                        // A custom band cannot be converted into an index list, so the result is
                        // null with an explanatory errStr.
                        ret = null;
                        errStr = "无法获取自定义频点";
                        break;
                }
            }
            else
            {
                errStr = frequencyQueryMsg.ErrInfo;
                ret = null;
            }
            return ret;
        }
        /// <summary>
        /// 设置读写器频段/频率参数
        /// </summary>
        /// <param name="freqParam">读写器频段/频率参数 只能从FCC，ETSI和CN1中选择</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            bool ret = true;
            errStr = "";
            // Only the smallest and largest entries are sent, as a range. Example: CN1 [2,5,3]
            // gives start 2 and end 5, which are sent as 45 and 48. An empty list sends 0 and 0.
            byte start = freqParam.FrequencyList.Length > 0 ? freqParam.FrequencyList[0] : (byte)0;
            byte end = 0;
            for (int i = 0; i < freqParam.FrequencyList.Length; i++)
            {
                if (freqParam.FrequencyList[i] < start)
                    start = freqParam.FrequencyList[i];
                if (freqParam.FrequencyList[i] > end)
                    end = freqParam.FrequencyList[i];
            }
            // Band codes are the reverse of GetFrequency's. Any area other than the three listed
            // is sent as band 0x01 with no index shift.
            byte frequencyBand = 0x1;
            switch (freqParam.FrequencyBand)
            {
                case FrequencyArea.CN1:
                    frequencyBand = 0x03;
                    start += 43;
                    end += 43;
                    break;
                case FrequencyArea.ETSI:
                    frequencyBand = 0x02;
                    break;
                case FrequencyArea.FCC:
                    frequencyBand = 0x01;
                    start += 7;
                    end += 7;
                    break;
            }
            FrequencyConfig frequencyConfigMsg = new FrequencyConfig(frequencyBand, start, end);
            if (!Send(frequencyConfigMsg))
            {
                errStr = frequencyConfigMsg.ErrInfo;
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// 读写器固件升级
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            // Both upgrade methods are unsupported and always return false.
            errStr = "不支持的指令";
            return false;
        }
        /// <summary>
        /// 读写器基带升级
        /// </summary>
        /// <param name="package">升级包</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            errStr = "不支持的指令";
            return false;
        }
        /// <summary>
        /// 获取读卡器的RS485参数
        /// </summary>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            // Not supported: returns null with the fixed message.
            errStr = "不支持的指令";
            return null;
        }
        /// <summary>
        /// 设读卡器的RS485参数
        /// </summary>
        /// <param name="param">RS485参数</param>
        /// <param name="errStr">返回错误的详细信息</param>
        /// <returns></returns>
        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            bool ret = true;
            errStr = "";
            // Only the Address field of the RS485 parameter is sent; the other fields are not
            // passed to the reader.
            ReaderAddressConfig readerAddressMsg = new ReaderAddressConfig(param.Address);
            if (!Send(readerAddressMsg))
            {
                errStr = readerAddressMsg.ErrInfo;
                ret = false;
            }
            return ret;
        }
        #endregion
    }
}
