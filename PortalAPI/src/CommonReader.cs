/*
 * Wraps one named reader entry from the configuration file and hands every device operation to a
 * protocol-specific reader object. The constructor reads the entry's protocol and RS485 flag
 * through ConfigFile. Connect builds the protocol reader through ReaderFactory, either for the
 * configured protocol or by trying each concrete protocol in turn. It then subscribes to that
 * reader's tag and broken-network events so they are raised again from this class. The remaining
 * public methods forward straight to that reader, so Connect has to succeed before they are used,
 * and Disconnect releases the reader again.
 */
using System;
using System.Collections.Generic;
using PortalAPI.EntityClass;

namespace PortalAPI
{
    /// <summary>
    /// 阅读器类
    /// </summary>
    public class CommonReader
    {
        /// <summary>
        /// 接收到TAG数据的事件处理代理
        /// </summary>
        /// <param name="readerName"></param>
        /// <param name="tagData"></param>
        public delegate void TagDataReceivedHandle(string readerName, RxdTagData tagData);
        /// <summary>
        /// 网络中断的事件处理代理
        /// </summary>
        /// <param name="readerName"></param>
        /// <param name="errInfo"></param>
        public delegate void BrokenNetworkHandle(string readerName, string errInfo);
        /// <summary>
        /// 接收到TAG数据的事件
        /// </summary>
        public event TagDataReceivedHandle OnTagDataReceived;
        /// <summary>
        /// 网络中断的事件
        /// </summary>
        public event BrokenNetworkHandle OnBrokenNetwork;

        /// <summary>
        /// Protocol-specific reader created by Connect; it is null before the first Connect, after
        /// Disconnect and after an automatic search in which no protocol connected.
        /// </summary>
        private IReader reader;
        /// <summary>
        /// Name used both to look up the configuration entry and to label tag data raised by this
        /// class.
        /// </summary>
        private string readerName;
        private string modelNumber;
        /// <summary>
        /// Set by a successful Connect, cleared by Disconnect and also writable through
        /// IsConnected; Connect and Disconnect both read it to decide whether there is a live
        /// reader to release.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// Values above ProtocolVersion.Auto name a concrete protocol; Auto or lower makes Connect
        /// probe every protocol and then store the one that answered.
        /// </summary>
        private ProtocolVersion protocol;
        /// <summary>
        /// Held only through CommPort; Connect does not read it, and the protocol reader receives
        /// only the reader name.
        /// </summary>
        private IPort commPort;
        /// <summary>
        /// Taken from the configuration entry's IsRs485 attribute when the object is constructed.
        /// </summary>
        private bool isRs485;
        /// <summary>
        /// Stored only through the Rs485Address property; the constructor does not read the entry's
        /// Address attribute.
        /// </summary>
        private byte rs485Address;

        #region properties
        /// <summary>
        /// 设备名称
        /// </summary>
        public string ReaderName
        {
            get
            {
                return this.readerName;
            }
            set
            {
                this.readerName = value;
            }
        }
        /// <summary>
        /// 设备型号
        /// </summary>
        public string ModelNumber
        {
            get
            {
                return this.modelNumber;
            }
            set
            {
                this.modelNumber = value;
            }
        }
        /// <summary>
        /// 连接状态
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return this.isConnected;
            }
            set
            {
                this.isConnected = value;
            }
        }
        /// <summary>
        /// 使用的协议
        /// </summary>
        public ProtocolVersion Protocol
        {
            get
            {
                return this.protocol;
            }
            set
            {
                this.protocol = value;
            }
        }
        /// <summary>
        /// 端口信息
        /// </summary>
        public IPort CommPort
        {
            get
            {
                return this.commPort;
            }
            set
            {
                this.commPort = value;
            }
        }
        /// <summary>
        /// 是否为RS485阅读器
        /// </summary>
        public bool IsRs485
        {
            get
            {
                return this.isRs485;
            }
            set
            {
                this.isRs485 = value;
            }
        }
        /// <summary>
        /// RS485阅读器的地址
        /// </summary>
        public byte Rs485Address
        {
            get
            {
                return this.rs485Address;
            }
            set
            {
                this.rs485Address = value;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数, 初始化设备名称， 协议版本， 是否为RS485阅读器
        /// </summary>
        /// <param name="readerName">设备名称</param>
        public CommonReader(string readerName)
        {
            this.readerName = readerName;

            // Creating a ConfigFile loads the XML file from disk, writing a default file first if
            // none exists, so every construction reads the current file.
            ConfigFile configFile = new ConfigFile();
            ConfigFileItem itemFromFile = configFile.FindReaderItem(readerName);
            // The reader name must have an entry in the file: FindReaderItem returns null
            // otherwise and this line throws NullReferenceException, and a Protocol text that is
            // not a ProtocolVersion name makes Enum.Parse throw ArgumentException.
            protocol = (ProtocolVersion)Enum.Parse(typeof(ProtocolVersion), itemFromFile.Protocol);
            isRs485 = itemFromFile.IsRs485;
        }

        /// <summary>
        /// 连接阅读器
        /// </summary>
        /// <returns>连接是否成功</returns>
        public bool Connect(out string errStr)
        {
            errStr = "";

            // Reconnecting first closes the current protocol reader, so the old object is released
            // before a new one replaces it.
            if (isConnected)
                this.Disconnect(out errStr);
            // Relies on the numeric order of ProtocolVersion: every value above Auto is a concrete
            // protocol.
            if(protocol > ProtocolVersion.Auto)//如果已指定协议，则使用该协议进行连接
            {
                // ReaderFactory maps the enum name to a Reader type in the matching protocol
                // namespace; an unknown name throws from there rather than making Connect return
                // false.
                reader = ReaderFactory.CreateReader(ReaderFactory.ProtocolNames[(int)protocol], readerName);
                reader.ProtocolVer= protocol;
                // On failure nothing is subscribed and isConnected stays false, but the
                // unconnected reader object remains assigned to reader.
                if (this.reader.Connect(out errStr))//创建并使用该协议的阅读器对象进行连接
                {
                    isConnected = true;
                    this.reader.OnTagDataReceived += new PortalAPI.TagDataReceivedHandle(this.Reader_OnMsgTagDataReceived);
                    this.reader.OnBrokenNetwork += new PortalAPI.BrokenNetworkHandle(this.Reader_OnBrokenNetwork);
                }
            }
            else  //如果没有指定协议，则自动尝试连接
            {
                // The concrete protocols are tried in the order of their numbers and the first one
                // that connects is kept (each value once, though ProtocolVersion has alias names).
                for (ProtocolVersion ver = ProtocolVersion.CRP; (int)ver < ReaderFactory.ProtocolNames.Length; ver++)
                {
                    if (ver > ProtocolVersion.Auto)  //尝试使用各个协议连接
                    {                        
                        this.reader = ReaderFactory.CreateReader(ReaderFactory.ProtocolNames[(int)ver], readerName);
                        reader.ProtocolVer = ver;
                        if (this.reader.Connect(out errStr))
                        {
                            isConnected = true;
                            // Remembering the working protocol makes later Connect calls take the
                            // direct branch instead of probing again; for example, if the first
                            // concrete protocol fails and the second connects, protocol becomes
                            // the second.
                            protocol = ver;
                            this.reader.OnTagDataReceived += new PortalAPI.TagDataReceivedHandle(this.Reader_OnMsgTagDataReceived);
                            this.reader.OnBrokenNetwork += new PortalAPI.BrokenNetworkHandle(this.Reader_OnBrokenNetwork);
                            break;
                        }
                        else
                        {
                            // Each failed candidate is disconnected and dropped before the next
                            // one is tried, so a search in which every protocol fails ends with
                            // reader null, and errStr holds the text left by the last failed
                            // Connect call.
                            string disconnectErr;
                            this.reader.Disconnect(out disconnectErr);
                            reader = null;
                        }                        
                    }
                }
            }                        
            return isConnected;
        }

        /// <summary>
        /// Raises the protocol reader's broken-network notice again with the reader name that
        /// reader supplied; the null check avoids invoking an event that has no subscribers.
        /// </summary>
        void Reader_OnBrokenNetwork(string readerName, string errInfo)
        {
            if (this.OnBrokenNetwork != null)
                OnBrokenNetwork(readerName, errInfo);
        }

        /// <summary>
        /// Raises tag data again under this object's readerName rather than the name passed in by
        /// the protocol reader.
        /// </summary>
        void Reader_OnMsgTagDataReceived(string readerName, RxdTagData tagData)
        {
            if (this.OnTagDataReceived != null)
                OnTagDataReceived(this.readerName, tagData);
        }

        /// <summary>
        /// 断开阅读器
        /// </summary>
        public void Disconnect(out string errStr)
        {
            errStr = "";
            // Does nothing when there is no reader or it is not connected, so a second call
            // returns with errStr empty.
            if (reader != null && isConnected)
            {
                // The flag is cleared before the reader is closed, so it already reads false if
                // the reader's Disconnect throws.
                isConnected = false;
                // Removing with a new delegate instance works because delegate equality compares
                // target and method.
                this.reader.OnTagDataReceived -= new PortalAPI.TagDataReceivedHandle(this.Reader_OnMsgTagDataReceived);
                this.reader.OnBrokenNetwork -= new PortalAPI.BrokenNetworkHandle(this.Reader_OnBrokenNetwork);
                this.reader.Disconnect(out errStr);
                this.reader = null;
            }
        }

        /// <summary>
        /// 查询设备IP配置参数
        /// </summary>
        /// <returns>阅读器IP配置信息</returns>
        public IpParameter GetIpParameter(out string errStr)
        {
            // Like every public method below, this forwards to the protocol reader chosen by
            // Connect and returns its result and error text unchanged; while reader is null (never
            // connected, disconnected, or a failed search) the call throws NullReferenceException.
            return this.reader.GetIpParameter(out errStr);
        }

        /// <summary>
        ///  设置设备IP配置参数
        /// </summary>
        /// <param name="ipParam">阅读器IP参数配置信息</param>
        /// <returns></returns>
        public bool SetIpParameter(IpParameter ipParam, out string errStr)
        {
            return this.reader.SetIpParameter(ipParam, out errStr);
        }

        /// <summary>
        /// 查询设备com口波特率
        /// </summary>
        /// <returns>波特率</returns>
        public BaudRate GetComParameter(out string errStr)
        {
            return this.reader.GetComParameter(out errStr);
        }

        /// <summary>
        ///  设置设备com口波特率
        /// </summary>
        /// <param name="baudRate">波特率</param>
        /// <returns></returns>
        public bool SetComParameter(BaudRate baudRate, out string errStr)
        {
            return this.reader.SetComParameter(baudRate, out errStr);
        }

        /// <summary>
        /// 获取RS485配置参数
        /// </summary>
        /// <returns></returns>
        public RS485Parameter GetRS485Parameter(out string errStr)
        {
            return this.reader.GetRS485Parameter(out errStr);
        }

        /// <summary>
        /// 设置RS485配置参数
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool SetRS485Parameter(RS485Parameter param, out string errStr)
        {
            return this.reader.SetRS485Parameter(param, out errStr);
        }

        /// <summary>
        /// 设置阅读器地址
        /// </summary>
        /// <param name="address"></param>
        /// <param name="errStr"></param>
        /// <returns></returns>
        public bool SetReaderAddress(byte address, out string errStr)
        {
            // Distinct from the Rs485Address property: the property only stores a byte in this
            // object, while this call is sent to the device.
            return this.reader.SetReaderAddress(address, out errStr);
        }

        /// <summary>
        /// 查询功率(key:天线编号,value:dBm)
        /// </summary>
        /// <returns>功率列表</returns>
        public Dictionary<byte, byte> GetPowerList(out string errStr)
        {
            return this.reader.GetPowerList(out errStr);
        }

        /// <summary>
        /// 设置功率
        /// </summary>
        /// <param name="powerList">功率列表(key:天线编号,value:dBm)</param>
        /// <returns>设置命令是否发送成功</returns>
        public bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr)
        {
            return this.reader.SetPowerList(powerList, out errStr);
        }

        /// <summary>
        /// 心跳维持
        /// </summary>
        /// <param name="msgSerialNumber"></param>
        /// <returns></returns>
        public bool KeepAlive(int msgSerialNumber, out string errStr)
        {
            return this.reader.KeepAlive(msgSerialNumber, out errStr);
        }

        /// <summary>
        /// 查询设备功能参数
        /// </summary>
        /// <returns>设备功能参数查询应答(命令基本信息, 功能参数)</returns>
        public RfidCapabilityQueryResponse GetRfidCapability(out string errStr)
        {
            return this.reader.GetRfidCapability(out errStr);
        }

        /// <summary>
        /// 扫描EPC
        /// </summary>
        /// <param name="antenna">天线编号</param>
        /// <param name="isLoop">是否循环</param>
        /// <returns>扫描命令是否发送成功</returns>
        public bool ScanEPC(byte antenna, bool isLoop, out string errStr)
        {
            return this.reader.ScanEPC(antenna, isLoop, out errStr);
        }

        /// <summary>
        /// 扫描TID
        /// </summary>
        /// <param name="antenna">天线编号</param>
        /// <param name="isLoop">是否循环</param>
        /// <param name="maxLength">允许的TID读取长度最大值</param>
        /// <returns>扫描命令是否发送成功</returns>
        public bool ScanTID(byte antenna, bool isLoop, byte maxLength, out string errStr)
        {
            return this.reader.ScanTID(antenna, isLoop, maxLength, out errStr);
        }
        /// <summary>
        /// 标签识别，不同于EPC/TID盘点接口，该接口可以回传标签数据内容
        /// </summary>
        /// <param name="param">EPC/TID盘点参数</param>
        /// <param name="errStr">发送命令不成功时，返回错误信息</param>
        /// <returns></returns>
        public bool TagInventory(ScanTagParameter param, out string errStr)
        {
            return this.reader.TagInventory(param, out errStr);
        }
        /// <summary>
        /// 读取指定TAG的数据
        /// </summary>
        /// <param name="param">读取参数</param>
        /// <param name="errStr">发送命令不成功时，返回错误信息</param>
        /// <returns></returns>
        public RxdTagData ReadTag(ReadTagParameter param, out string errStr)
        {
            // Unlike the scan and inventory methods, this returns the tag data itself instead of a
            // success flag.
            return this.reader.ReadTag(param, out errStr);
        }

        /// <summary>
        /// 向指定TAG写入数据
        /// </summary>
        /// <param name="param">写TAG命令参数</param>
        /// <param name="errStr">发送命令不成功时, 返回错误信息</param>
        /// <returns></returns>
        public bool WriteTag(WriteTagParameter param, out string errStr)
        {
            return this.reader.WriteTag(param, out errStr);
        }
 
        /// <summary>
        /// 锁定或解锁TAG的指定储存区或密码
        /// </summary>
        /// <param name="param">锁定命令参数</param>
        /// <param name="errStr">发送命令不成功时, 返回错误信息</param>
        /// <returns></returns>
        public bool LockTag(LockTagParameter param, out string errStr)
        {
            return this.reader.LockTag(param, out errStr);
        }
        /// <summary>
        /// Kill指令，试图kill目标TAG
        /// </summary>
        /// <param name="param">Kill命令参数</param>
        /// <param name="errStr">发送命令不成功时, 返回错误信息</param>
        /// <returns></returns>
        public bool KillTag(KillTagParameter param, out string errStr)
        {
            return this.reader.KillTag(param, out errStr);
        }

        /// <summary>
        /// 设置EPC 2.0协议基频参数
        /// </summary>
        /// <param name="paramList">参数设置列表</param>
        /// <param name="errStr">发送命令不成功时, 返回错误信息</param>
        /// <returns></returns>
        public bool SetEpcBasebandParameter(Dictionary<EpcBasebandParam, byte> paramList, out string errStr)
        {
            return this.reader.SetEpcBasebandParameter(paramList, out errStr);
        }
        /// <summary>
        /// 读取EPC 2.0基频参数
        /// </summary>
        /// <param name="errStr">发送命令不成功时, 返回错误信息</param>
        /// <returns></returns>
        public Dictionary<EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr)
        {
            return this.reader.GetEpcBasebandParameter(out errStr);
        }

        /// <summary>
        /// 停止阅读器的工作
        /// </summary>
        /// <returns></returns>
        public bool Stop(out string errStr)
        {
            // A device command only; the connection, isConnected and the held reader are left as
            // they are.
            return this.reader.Stop(out errStr);
        }

        #region GPIO and GPO

        /// <summary>
        /// 查询GPI电平
        /// </summary>
        /// <returns>gpi电平(key:gpi端口索引号，value:电平)</returns>
        public Dictionary<byte, byte> GetGpiLevel(out string errStr)
        {
            return this.reader.GetGpiLevel(out errStr);
        }

        /// <summary>
        /// 设置GPO电平
        /// </summary>
        /// <param name="gpoLevel">gpo电平(key:gpo端口索引号，value:电平)</param>
        /// <returns>设置命令是否发送成功</returns>
        public bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr)
        {
            return this.reader.SetGpoLevel(gpoLevel, out errStr);
        }

        #endregion

        #region Additional working mode

        /// <summary>
        /// 获取频率
        /// </summary>
        /// <returns>频率参数</returns>
        public FrequencyParameter GetFrequency(out string errStr)
        {
            return this.reader.GetFrequency(out errStr);
        }

        /// <summary>
        /// 设置频率
        /// </summary>
        /// <param name="freqParam">频率参数</param>
        /// <returns>设置命令是否发送成功</returns>
        public bool SetFrequency(FrequencyParameter freqParam, out string errStr)
        {
            return this.reader.SetFrequency(freqParam, out errStr);
        }
       
        #endregion

        #region Firmeware Upgrade
        /// <summary>
        /// 升级应用固件包
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            return reader.FirmwareUpgrade(package, out errStr);
        }

        /// <summary>
        /// 基带固件升级
        /// </summary>
        /// <param name="package"></param>
        /// <returns></returns>
        public bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr)
        {
            return reader.BasebandUpgrade(package, out errStr);
        }

        /// <summary>
        /// 重置阅读器
        /// </summary>
        /// <returns>重置成功或失败</returns>
        public bool ReaderReset(out string errStr)
        {
            // Forwards to the reader's ResetReader; isConnected and the held reader are not
            // changed here.
            return this.reader.ResetReader(out errStr);
        }

        #endregion
    }
}
