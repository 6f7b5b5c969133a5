using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;
using System.Diagnostics;

using PortalAPI.EntityClass;

namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 网络模式
    /// </summary>
    public enum NetWorkMode
    {
        /// <summary>
        /// UDP模式
        /// </summary>
        UDP,
        /// <summary>
        /// TCP模式，设置本机为TCPClient(模块为TCPServer)
        /// </summary>
        TcpClient,
        /// <summary>
        /// 设置本机为UdpSserver(客户端为UDPClient)
        /// </summary>
        UdpServer,
        /// <summary>
        /// 设置本机为TcpSserver(客户端为TCPClient)
        /// </summary>
        TcpServer
    }

    /// <summary>
    /// 服务器模式
    /// </summary>
    public enum ServerMode
    {
        /// <summary>
        /// 空
        /// </summary>
        Mode_NULL,
        /// <summary>
        /// HTTP
        /// </summary>
        Mode_HTTP,
        /// <summary>
        /// MQTT
        /// </summary>
        Mode_MQTT,
        /// <summary>
        /// TCP透传
        /// </summary>
        Mode_TCP,
        NoUse = Mode_NULL, NoOutside = Mode_NULL, Http = Mode_HTTP, HttpService = Mode_HTTP, Mqtt = Mode_MQTT, MqttService = Mode_MQTT
    }

    /// <summary>
    /// 开门动作类型
    /// </summary>
    public enum ACTION_TYPE
    {
        /// <summary>
        /// 无效
        /// </summary>
        ACTION_NONE,
        /// <summary>
        /// 进门
        /// </summary>
        ACTION_IN,
        /// <summary>
        /// 出门
        /// </summary>
        ACTION_OUT,
    };

    /// <summary>
    /// 过滤模式
    /// </summary>
    public enum FilterMode
    {
        /// <summary>
        /// 没有过滤
        /// </summary>
        Mode_NULL,
        /// <summary>
        /// 按前缀过滤
        /// </summary>
        Mode_StartWith,
        /// <summary>
        /// 按RSSI过滤
        /// </summary>
        Mode_RSSI,
        /// <summary>
        /// 同时按前缀和RSSI过滤
        /// </summary>
        Mode_StartWithAndRSSI
    }

    /// <summary>
    /// 中继点位置
    /// </summary>
    public enum LOCATION_STATE
    {
        /// <summary>
        /// 未知或还没有变化
        /// </summary>
        LOCATION_NULL,
        /// <summary>
        /// 在内侧(门内触发)
        /// </summary>
        LOCATION_IN,
        /// <summary>
        /// 在中间(双触发)
        /// </summary>
        LOCATION_MID,
        /// <summary>
        /// 在外侧(门外触发)
        /// </summary>
        LOCATION_OUT,
    };

    /// <summary>
    /// 锁定标签时，操作的存储区(如：Kill Password，EPC等)
    /// </summary>
    public enum LockMemory
    {
        /// <summary>
        /// 销毁密码
        /// </summary>
        KillPassword,
        /// <summary>
        /// 访问密码
        /// </summary>
        AccessPassword,
        /// <summary>
        /// EPC存储区
        /// </summary>
        EPC,
        /// <summary>
        /// TID存储区
        /// </summary>
        TID,
        /// <summary>
        /// 用户存储区
        /// </summary>
        User,
    }

    /// <summary>
    /// 标签锁定状态
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// 非锁定非永久非锁定
        /// </summary>
        UnLock,
        /// <summary>
        /// 锁定
        /// </summary>
        Lock,
        /// <summary>
        /// 永久非锁定状态
        /// </summary>
        PermanentUnLock,
        /// <summary>
        /// 永久锁定
        /// </summary>
        PermanentLock
    };

    /// <summary>
    /// EPC基带参数类型
    /// </summary>
    public enum EpcBasebandParam
    {
        /// <summary>
        /// 参数类型：1-profile,0-自定义字段
        /// </summary>
        ParamType,
        /// <summary>
        /// BasebandRate或Profile
        /// </summary>
        BasebandRate,
        /// <summary>
        /// 盘存算法的动态Q值
        /// </summary>
        Q,
        /// <summary>
        /// 会话
        /// </summary>
        Session,
        /// <summary>
        /// Fast模式
        /// </summary>
        Flag,
        /// <summary>
        /// 读卡器模式
        /// </summary>
        Mode,
        /// <summary>
        /// 高速盘点重复次数
        /// </summary>
        Repeat
    }

    /// <summary>
    /// 存储区类型
    /// </summary>
    public enum MemoryBank
    {
        /// <summary>
        /// 保留区(访问密码kill密码区)
        /// </summary>
        ReservedMemory = 0,
        /// <summary>
        /// EPC区
        /// </summary>
        EPCMemory = 1,
        /// <summary>
        /// TID区
        /// </summary>
        TIDMemory = 2,
        /// <summary>
        /// 用户区
        /// </summary>
        UserMemory = 3,
        EpcMemory = EPCMemory, RESERVED = ReservedMemory
    }

    /// <summary>
    /// 设置频率范围
    /// </summary>
    public enum FrequencyArea
    {
        /// <summary>
        /// 中国频段1
        /// </summary>
        CN1 = 0,
        /// <summary>
        /// 中国频段2
        /// </summary>
        CN2 = 1,
        /// <summary>
        /// 中国频段3
        /// </summary>
        CN3 = 2,
        /// <summary>
        /// 美国频段
        /// </summary>
        FCC = 3,
        /// <summary>
        /// 欧洲频段
        /// </summary>
        ETSI = 4,
        /// <summary>
        /// 日本频段
        /// </summary>
        JP = 5,
        /// <summary>
        /// 台湾频段
        /// </summary>
        TW = 6,
        /// <summary>
        /// 印度频段
        /// </summary>
        ID = 7,
        /// <summary>
        /// 俄罗斯频段
        /// </summary>
        RUS = 8,
        /// <summary>
        /// 自定义频段
        /// </summary>
        CUSTOM = 9,

        /// <summary>
        /// 测试频段【900ID、RUS测试专用】
        /// </summary>
        TEST = 0xff,
        USER = CUSTOM
    }
}

namespace PortalAPI
{
    /// <summary>
    /// 通讯类型
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// TCP
        /// </summary>
	    TcpClient = 0,
        /// <summary>
        /// 串口
        /// </summary>
        RS232,
    };

    /// <summary>
    /// 读写器协议类型
    /// </summary>
    public enum ProtocolVersion
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        Auto = 0,
        CRP = 1,
        LRP = 2,
        RRP = 3,
        GXP = 4,
        YRP = 5,
        GRP = 6,
        // Alias names the tool reads; ToString() of an aliased value may give any of its names.
        AsyncProtocol = CRP, AmericanVersion = CRP, SyncProtocol = LRP, AmericanVersion2 = LRP,
        EFSyncProtocol = RRP, AmericanVersion3_IR = RRP, PostilSyncProtocol = GXP, AmericanVersion4_Speed = GXP,
        EFAsyncProtocol = GRP, AmericanVersion6_VehicleOverHeight = GRP,
        // Reader variants the library never reports (outside the module-type byte range).
        V11 = 0x101, V20, V21, V22, V30, V265, V420, epcStd,
    }

    /// <summary>
    /// 消息执行结果
    /// </summary>
    public enum MsgStatusCode
    {
        /// <summary>
        /// 超时
        /// </summary>
        Timeout = -1,
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,
        /// <summary>
        /// 失败
        /// </summary>
        Failed = 1,
    }

    /// <summary>
    /// 日志类型
    /// </summary>
    public enum LogType
    {
        Debug = 0,
        Info = 1,
        Error = 2,
        Warn = 3,
        Fatal = 4,
    }

    public delegate void LogChangeDelegate(LogChangeEventArgs arg);

    //触发进出时的回调
    public delegate void RxdInOutStateHandle(string gateName, Gate_InOutStateParameter state);

    //中继相关信号变化时的回调
    public delegate void RxdIrTriggerStateHandle(string gateName, Dictionary<byte, bool> irState);

    //触发接收数据相关信号变化时的回调
    public delegate void TriggerRxdDataStateHandle(string gateName, Gate_TriggerRxdDataStateParameter state);

    //GPI触发信号的状态变化时的回调
    public delegate void RxdGpiTriggerStateHandle(string gateName, Gate_GpiTriggerStateParameter gpiState);

    //接收到触发信号时的回调
    public delegate void RxdGpiTriggerHandle(string readerName, RxdGpiTriggerParameter triggerInfo);

    /// <summary>
    /// 接收到标签后的回调
    /// </summary>
    /// <param name="gateName">标识发出响应的门或读卡器的字符串</param>
    /// <param name="tagData">收到的标签数据</param>
    public delegate void TagDataReceivedHandle(string gateName, RxdTagData tagData);

    public interface IReader
    {
        /// <summary>
        /// 收到标签事件会触发
        /// </summary>
        event TagDataReceivedHandle OnTagDataReceived;

        //网络中断事件
        event BrokenNetworkHandle OnBrokenNetwork;

        /// <summary>
        /// 接收到读卡器返回的触发信号时的事件处理函数
        /// </summary>
        event RxdGpiTriggerHandle OnGpiTriggerStartReceived;

        /// <summary>
        /// 接收到读卡器返回的触发结束信号时的事件处理函数
        /// </summary>
        event RxdGpiTriggerHandle OnGpiTriggerStopReceived;

        /// <summary>
        /// 获取一个值表示该读写器是否已经连接
        /// </summary>
        bool IsConnected
        {
            get;
        }

        /// <summary>
        /// 获取或设置读写器名称
        /// </summary>
        string ReaderName
        {
            get;
            set;
        }

        /// <summary>
        /// 获取关联的通信端口
        /// </summary>
        IPort CommPort
        {
            get;
            set;
        }

        /// <summary>
        /// 获取或设置读写器的协议类型
        /// </summary>
        ProtocolVersion ProtocolVer
        {
            get;
            set;
        }

        /// <summary>
        /// 连接读写器
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>成功返回true,失败返回false</returns>
        bool Connect(out string errStr);

        /// <summary>
        /// 断开与读写器的连接
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        void Disconnect(out string errStr);

        /// <summary>
        /// 重置Reader
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>成功返回true,失败返回false</returns>
        bool ResetReader(out string errStr);

        /// <summary>
        /// 获取网络参数
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>IP参数</returns>
        IpParameter GetIpParameter(out string errStr);

        /// <summary>
        /// 设置网络参数
        /// </summary>
        /// <param name="ipParam">需要设置的Ip参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetIpParameter(IpParameter ipParam, out string errStr);

        /// <summary>
        /// 获取串口参数
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>波特率</returns>
        BaudRate GetComParameter(out string errStr);

        /// <summary>
        /// 设置串口参数
        /// </summary>
        /// <param name="baudRate">需要设置的波特率</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetComParameter(BaudRate baudRate, out string errStr);

        /// <summary>
        /// 获取RS485参数
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>RS485参数</returns>
        RS485Parameter GetRS485Parameter(out string errStr);

        /// <summary>
        /// 设置RS485参数
        /// </summary>
        /// <param name="param">需要设置的RS485参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetRS485Parameter(RS485Parameter param, out string errStr);

        /// <summary>
        /// 设置读卡器地址
        /// </summary>
        /// <param name="address">读卡器地址</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetReaderAddress(byte address, out string errStr);

        /// <summary>
        /// 获取当前天线的功率列表
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>天线功率列表(Value)</returns>
        Dictionary<byte, byte> GetPowerList(out string errStr);

        /// <summary>
        /// 设置当前天线的功率列表
        /// </summary>
        /// <param name="powerList">天线功率列表</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetPowerList(Dictionary<byte, byte> powerList, out string errStr);

        /// <summary>
        /// 获取当前的频段参数
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>频段参数</returns>
        FrequencyParameter GetFrequency(out string errStr);

        /// <summary>
        /// 设置读卡器的频段和频率列表
        /// </summary>
        /// <param name="freqParam">频段参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetFrequency(FrequencyParameter freqParam, out string errStr);

        /// <summary>
        /// 发送心跳包
        /// </summary>
        /// <param name="msgSerialNumber">数据帧序列号</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool KeepAlive(int msgSerialNumber, out string errStr);

        /// <summary>
        /// 获取读卡器的射频功率探测能力，包括发射功率、接收灵敏度、最大天线数、速率等
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        RfidCapabilityQueryResponse GetRfidCapability(out string errStr);

        /// <summary>
        /// 执行一次EPC盘点或连续盘点(指定天线)
        /// </summary>
        /// <param name="antenna">天线索引</param>
        /// <param name="isLoop">是否循环盘点；true为是，false不循环</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <see cref="IReader.OnTagDataReceived"/>
        /// <returns>true表示执行命令成功,false表示失败</returns>
        bool ScanEPC(byte antenna, bool isLoop, out string errStr);

        /// <summary>
        /// 执行一次TID盘点或连续盘点(指定天线)
        /// </summary>
        /// <param name="antenna">天线索引</param>
        /// <param name="isLoop">是否循环盘点；true为是，false不循环</param>
        /// <param name="maxLenght">标签最大长度</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <see cref="IReader.OnTagDataReceived"/>
        /// <returns>true表示执行命令成功,false表示失败</returns>
        bool ScanTID(byte antenna, bool isLoop, byte maxLenght, out string errStr);

        /// <summary>
        /// 高速盘点/连续盘点(指定天线)
        /// </summary>
        /// <param name="param">盘点详细参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool TagInventory(ScanTagParameter param, out string errStr);

        /// <summary>
        /// 向EPC,TID或USER数据区写数据
        /// </summary>
        /// <param name="param">写标签参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <see cref="IReader.ScanEPC"/>
        /// <see cref="IReader.ScanTID"/>
        /// <returns>执行结果，true表示成功，false表示失败</returns>
        bool WriteTag(WriteTagParameter param, out string errStr);


        /// <summary>
        /// 锁定标签
        /// </summary>
        /// <param name="param">锁定标签参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>执行结果，true表示成功，false表示失败</returns>
        bool LockTag(LockTagParameter param, out string errStr);

        /// <summary>
        /// Kill标签(销毁标签)
        /// </summary>
        /// <param name="param">Kill标签参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool KillTag(KillTagParameter param, out string errStr);

        /// <summary>
        /// 设置EPC基带参数，如Basebandrate,Q,Session等
        /// </summary>
        /// <param name="paramList">EPC基带参数列表</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetEpcBasebandParameter(Dictionary<EpcBasebandParam, byte> paramList, out string errStr);

        /// <summary>
        /// 获取EPC基带参数，如Basebandrate,Q,Session等
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>EPC基带参数</returns>
        Dictionary<EpcBasebandParam, byte> GetEpcBasebandParameter(out string errStr);

        /// <summary>
        /// 停止盘点
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool Stop(out string errStr);

        /// <summary>
        /// 获取GPI的电平状态
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>GPI电平状态,Key为GPI号,Value为电平状态[0:高电平(信号释放状态) 1:低电平(有信号状态)]</returns>
        Dictionary<byte, byte> GetGpiLevel(out string errStr);

        /// <summary>
        /// 设置GPO的电平状态
        /// </summary>
        /// <param name="gpoLevel">GPO电平状态,Key为GPI号,Value为电平输出类型[0:高电平(信号释放状态) 1:低电平(有信号状态)]</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        bool SetGpoLevel(Dictionary<byte, byte> gpoLevel, out string errStr);

        /// <summary>
        /// 透传读标签:该接口会阻塞直到超时或成功读取标签
        /// </summary>
        /// <param name="param">读标签参数</param>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <returns>接收到的标签数据</returns>
        RxdTagData ReadTag(ReadTagParameter param, out string errStr);

        /// <summary>
        /// 对读写器固件升级
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <param name="package">待升级的固件包</param>
        bool FirmwareUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr);

        /// <summary>
        /// 更新读写器的基带
        /// </summary>
        /// <param name="errStr">函数执行错误时返回的错误描述</param>
        /// <param name="package">待升级的基带包</param>
        bool BasebandUpgrade(Gate_CtrbUpdataAppPackage package, out string errStr);
    }
}
