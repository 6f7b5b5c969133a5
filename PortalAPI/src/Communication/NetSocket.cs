/*
 * TCP client transport used by BaseReader for TcpClientPort. Connect opens the socket to "IP:port"
 * and starts one background thread that reads the stream and hands every chunk to OnBuffReceived in
 * arrival order. When the peer closes the link or a read fails, OnBroken reports it once; Close
 * ends the link without that report.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PortalAPI.Core;

namespace PortalAPI.Communication
{
    public class NetSocket
    {
        private Socket socket;
        private volatile bool closing;
        private readonly object sendLock = new object();

        /// <summary>
        /// 收到数据(读线程上触发)
        /// </summary>
        internal event BuffReceivedHandle OnBuffReceived;

        /// <summary>
        /// 连接中断(对方关闭或读失败)
        /// </summary>
        internal event Action<string> OnBroken;

        public NetSocket()
        {
        }

        /// <summary>
        /// 连接到"IP:port"; 失败时抛出异常
        /// </summary>
        public bool Connect(string connStr)
        {
            string[] parts = connStr.Split(':');
            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                s.Connect(IPAddress.Parse(parts[0].Trim()), int.Parse(parts[1].Trim()));
            }
            catch
            {
                s.Close();
                throw;
            }
            socket = s;
            closing = false;
            Thread t = new Thread(receiveLoop);
            t.IsBackground = true;
            t.Start(s);
            return true;
        }

        public bool Send(byte[] data)
        {
            Socket s = socket;
            if (s == null || closing)
                return false;
            try
            {
                lock (sendLock)
                {
                    s.Send(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("NetSocket send: " + ex.Message);
                return false;
            }
        }

        public void Close()
        {
            closing = true;
            Socket s = socket;
            socket = null;
            if (s == null)
                return;
            try { s.Shutdown(SocketShutdown.Both); }
            catch (Exception) { }
            s.Close();
        }

        private void receiveLoop(object state)
        {
            Socket s = (Socket)state;
            byte[] buff = new byte[4096];
            string reason = "connection closed by the peer";
            while (true)
            {
                int n;
                try
                {
                    n = s.Receive(buff);
                }
                catch (Exception ex)
                {
                    reason = ex.Message;
                    n = 0;
                }
                if (n <= 0)
                    break;
                byte[] data = new byte[n];
                Array.Copy(buff, data, n);
                BuffReceivedHandle h = OnBuffReceived;
                if (h != null)
                    h(data);
            }
            if (!closing && socket == s)
            {
                Action<string> b = OnBroken;
                if (b != null)
                    b(reason);
            }
        }
    }
}
