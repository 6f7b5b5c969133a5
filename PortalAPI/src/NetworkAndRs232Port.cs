/*
 * Describes how a reader is reached: a port type plus a connection string, which the subclasses
 * accept either ready-made or build from parts. TCP ports use the form "IP:port" and serial ports
 * use "portName,rate". The RS485 port also carries a device address.
 */
namespace PortalAPI
{
    /// <summary>
    /// 通讯端口基类
    /// </summary>
    public abstract class IPort
    {
        /// <summary>
        /// 端口类型
        /// </summary>
        protected PortType port;
        /// <summary>
        /// Empty unless a constructor supplies a value.
        /// </summary>
        protected string connStr = "";

        /// <summary>
        /// 端口类型
        /// </summary>
        public PortType Port
        {
            get
            {
                return this.port;
            }
        }
        /// <summary>
        /// 端口的连接信息
        /// </summary>
        public string ConnStr
        {
            get
            {
                return this.connStr;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public IPort()
        {
            
        }

        /// <summary>
        /// Lets subclasses store a ready-made connection string.
        /// </summary>
        protected IPort(string connStr)
        {
            this.connStr = connStr;
        }
    }

    /// <summary>
    /// TCP客户端端口
    /// 阅读器作为服务器, 连接字符串为: IP:port
    /// </summary>
    public class TcpClientPort : IPort
    {
        /// <summary>
        /// 构造函数，IP为网络阅读器的IP
        /// </summary>
        /// <param name="IP"></param>
        /// <param name="port"></param>
        public TcpClientPort(string IP, int port)
            : this("")
        {
            // The chained constructor sets the port type first, and the string is then rebuilt
            // from the parts; for example, an IP and port 9090 give "<IP>:9090".
            connStr = IP + @":" + port.ToString();
        }

        public TcpClientPort(string connStr)
            : base (connStr)
        {
            this.port = PortType.TcpClient;
            
        }

    }

    /// <summary>
    /// RS232串行端口
    /// </summary>
    public class Rs232Port : IPort
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="portName"></param>
        /// <param name="baudRate"></param>
        public Rs232Port(string portName, BaudRate baudRate)
            : this("")
        {
            // Substring(1) drops the first character of the BaudRate member name, so each member
            // name is expected to have one leading character before the rate digits.
            connStr = portName + @"," + baudRate.ToString().Substring(1);
        }

        public Rs232Port(string connStr)
            : base(connStr)
        {
            port = PortType.RS232;
           
        }

    }

    /// <summary>
    /// RS485串行端口, 该端口必然是主从结构，在此类中包含地址
    /// </summary>
    public class Rs485Port : IPort
    {
        /// <summary>
        /// Device address on the RS485 line, set by the constructor or through the Address
        /// property.
        /// </summary>
        private byte address;
       
        /// <summary>
        /// 主机地址
        /// </summary>
        public byte Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        public Rs485Port(string portName, BaudRate baudRate, byte address)
            : this("", address)
        {
            // Built the same way as Rs232Port's connection string.
            connStr = portName + @"," + baudRate.ToString().Substring(1);
        }
        public Rs485Port(string connStr, byte address)
            : base(connStr)
        {
            port = PortType.RS232;
            this.address = address;
        }
        

    }
}
