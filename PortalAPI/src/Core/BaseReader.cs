/*
 * Base of the protocol readers (CRP/LRP/RRP Reader) and the GRP Gate: the link to one device.
 * Connect opens the port (TCP "IP:port" or serial "portName,rate") and sends the protocol's
 * ConnectMessage; the device counts as connected once that is answered. The protocol is the
 * Decode class in the namespace of the concrete reader (PortalAPI.Protocol.X.Decode), one instance
 * per reader, since it keeps partial frames between reads. Every frame read is matched against
 * the requests waiting for a reply (same MessageID, oldest first); any other frame is turned into
 * a notification and raised through OnMessageNotificationReceived on a worker thread, in arrival
 * order, so handlers may send. Errors are logged and reported through the static OnApiException,
 * never thrown; a broken TCP link is reported as FFF22 and the reader stays as it is.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using PortalAPI.Communication;

namespace PortalAPI.Core
{
    /// <summary>
    /// Holds one open port at a time (netSocket or serialPort), one decoder and one notification
    /// queue. Each Connect that is not short-circuited creates all three anew, and closePort
    /// releases them.
    /// </summary>
    public abstract class BaseReader
    {
        /// <summary>
        /// A request waiting for its reply. Done is set by onBuffReceived when a frame with the
        /// same ID arrives, or by closePort, which wakes every waiter so Send stops waiting before
        /// Timeout.
        /// </summary>
        private class Pending
        {
            public IMessage Msg;
            /// <summary>
            /// Copied from msg.MessageID when the request is queued; incoming frames are compared
            /// with this stored value.
            /// </summary>
            public uint ID;
            public ManualResetEvent Done = new ManualResetEvent(false);
        }

        private string readerName;
        private IPort commPort;
        private ProtocolVersion protocolVer;
        /// <summary>
        /// Becomes true only after the ConnectMessage has been answered, and is cleared only by
        /// Disconnect.
        /// </summary>
        private volatile bool isConnected;
        private IProcess process;
        private NetSocket netSocket;
        private SerialPort serialPort;
        /// <summary>
        /// Holds frames that matched no pending request. closePort completes it, which ends the
        /// worker started in Connect once the remaining frames are drained.
        /// </summary>
        private BlockingCollection<byte[]> notifyQueue;
        /// <summary>
        /// Requests in the order they were sent, and also its own lock. List.Find returns the first
        /// match, so when two requests share an ID the older one gets the first reply.
        /// </summary>
        private readonly List<Pending> pendings = new List<Pending>();
        /// <summary>
        /// Serializes serial writes only; NetSocket.Send takes its own lock.
        /// </summary>
        private readonly object writeLock = new object();
        /// <summary>
        /// DataReceived is raised on a secondary thread, so this lock keeps Parse and reply
        /// matching one chunk at a time and the decoder's buffer is never used by two threads.
        /// </summary>
        private readonly object recvLock = new object();

        /// <summary>
        /// API中的异常(所有读写器共用)
        /// </summary>
        public static event ApiExceptionHandle OnApiException;

        /// <summary>
        /// 收到读写器主动上传的消息
        /// </summary>
        public event MessageNotificationReceivedHandle OnMessageNotificationReceived;

        /// <summary>
        /// With no name and no port, Connect fails with FFF21 until CommPort is set.
        /// </summary>
        protected BaseReader()
        {
        }

        /// <summary>
        /// 按名称在配置文件中查找通讯端口
        /// </summary>
        protected BaseReader(string readerName)
        {
            this.readerName = readerName;
            ConfigFileItem item = new ConfigFile().FindReaderItem(readerName);
            // A reader missing from the config file leaves commPort null, so Connect reports
            // FFF21.
            if (item == null)
                return;
            // PortType is compared by its name string; any entry that is neither TCP nor RS485 is
            // opened as RS232. A non-numeric Address, or one above 255, makes byte.Parse throw out
            // of the constructor.
            if (item.PortType == PortType.TcpClient.ToString())
                commPort = new TcpClientPort(item.ConnStr);
            else if (item.IsRs485)
                commPort = new Rs485Port(item.ConnStr, byte.Parse(item.Address));
            else
                commPort = new Rs232Port(item.ConnStr);
        }

        protected BaseReader(string readerName, IPort commPort)
        {
            this.readerName = readerName;
            this.commPort = commPort;
        }

        public string ReaderName
        {
            get { return readerName; }
            set { readerName = value; }
        }

        /// <summary>
        /// Changing this only affects the next Connect; Send and closePort use the port objects
        /// Connect opened.
        /// </summary>
        public IPort CommPort
        {
            get { return commPort; }
            set { commPort = value; }
        }

        public ProtocolVersion ProtocolVer
        {
            get { return protocolVer; }
            set { protocolVer = value; }
        }

        public bool IsConnected
        {
            get { return isConnected; }
        }

        /// <summary>
        /// The handler is copied to a local before the null check. A throwing handler is logged and
        /// swallowed, so a report cannot end the thread that raised it.
        /// </summary>
        internal static void TriggerApiException(string senderName, ErrInfo e)
        {
            ApiExceptionHandle h = OnApiException;
            if (h == null)
                return;
            try
            {
                h(senderName, e);
            }
            catch (Exception ex)
            {
                Log.Error("OnApiException handler: " + ex.Message);
            }
        }

        /// <summary>
        /// 连接读写器; 失败时返回false并通过OnApiException报告原因
        /// </summary>
        public bool Connect()
        {
            // After an FFF22 the reader still counts as connected, so this returns early;
            // Disconnect followed by Connect is what reopens the link.
            if (isConnected)
                return true;
            try
            {
                if (commPort == null)
                    throw new InvalidOperationException("no port for reader '" + readerName + "'");
                // The decoder is found by naming convention: a reader in namespace X needs a class
                // X.Decode with a parameterless constructor, otherwise Connect fails with FFF21. A
                // fresh instance starts with an empty partial-frame buffer.
                Type t = Type.GetType(GetType().Namespace + ".Decode", true);
                process = (IProcess)Activator.CreateInstance(t);
                // The lambda captures this queue and decoder rather than the fields, so a worker
                // left from an earlier connection drains only its own completed queue and then
                // ends.
                BlockingCollection<byte[]> queue = notifyQueue = new BlockingCollection<byte[]>();
                IProcess proc = process;
                Thread worker = new Thread(() => notifyLoop(queue, proc));
                worker.IsBackground = true;
                worker.Start();
                if (commPort.Port == PortType.TcpClient)
                {
                    netSocket = new TcpClient();
                    // Handlers are attached before Connect starts the read thread, so the first
                    // chunk is not lost.
                    netSocket.OnBuffReceived += onBuffReceived;
                    netSocket.OnBroken += onBroken;
                    netSocket.Connect(commPort.ConnStr);
                }
                else
                {
                    // Expects "portName,rate", opened as 8N1. A missing part or a non-numeric rate
                    // throws and is reported as FFF21.
                    string[] parts = commPort.ConnStr.Split(',');
                    serialPort = new SerialPort(parts[0].Trim(), int.Parse(parts[1].Trim()), Parity.None, 8, StopBits.One);
                    serialPort.DataReceived += serialPort_DataReceived;
                    serialPort.Open();
                }
                // Send only needs an open port, so it works while isConnected is still false. A
                // false result fails the connect, whether no reply came within the message's
                // Timeout or the reply's status was not Success. A null ConnectMessage connects as
                // soon as the port opens.
                IMessage connMsg = process.ConnectMessage;
                if (connMsg != null && !Send(connMsg))
                    throw new TimeoutException("no answer to " + connMsg.GetMessageType());
                isConnected = true;
                return true;
            }
            catch (Exception ex)
            {
                // Closes whatever was opened, including the queue worker. NetSocket.Close sets its
                // closing flag, so no FFF22 follows a failed connect.
                closePort();
                Util.logAndTriggerApiErr(readerName, "FFF21", ex.Message, LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// 断开读写器
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // The disconnect message is sent only while connected, and its reply is awaited
                // like any request. A failure here is only logged; the port is closed regardless.
                IMessage msg = isConnected ? process.DisconnectMessage : null;
                if (msg != null)
                    Send(msg);
            }
            catch (Exception ex)
            {
                Log.Error(readerName + " disconnect: " + ex.Message);
            }
            isConnected = false;
            closePort();
        }

        /// <summary>
        /// Fields are nulled before the objects are closed, so concurrent Send and write calls see
        /// no port and return false. Woken waiters find no ReceivedData, so their StatusCode reads
        /// Timeout.
        /// </summary>
        private void closePort()
        {
            NetSocket ns = netSocket;
            netSocket = null;
            if (ns != null)
                ns.Close();
            SerialPort sp = serialPort;
            serialPort = null;
            if (sp != null)
            {
                try { sp.Close(); }
                catch (Exception ex) { Log.Error(readerName + " serial close: " + ex.Message); }
            }
            if (notifyQueue != null)
                notifyQueue.CompleteAdding();
            lock (pendings)
            {
                foreach (Pending p in pendings)
                    p.Done.Set();
                pendings.Clear();
            }
        }

        /// <summary>
        /// 发送消息; 需要返回的消息等待应答(最长Timeout毫秒), 返回StatusCode是否为Success
        /// </summary>
        public virtual bool Send(IMessage msg)
        {
            // Returns false without raising OnExecuting when no port is open.
            if (msg == null || (netSocket == null && serialPort == null))
                return false;
            msg.TrigerOnExecuting(this);
            byte[] frame = msg.TransmitterData;
            Pending p = null;
            // The request is registered before writing so a reply arriving right after the write
            // is matched rather than queued as a notification.
            if (msg.IsReturn)
            {
                p = new Pending { Msg = msg, ID = msg.MessageID };
                lock (pendings)
                    pendings.Add(p);
            }
            if (!write(frame))
            {
                if (p != null)
                    lock (pendings)
                        pendings.Remove(p);
                msg.TrigerOnExecuted(this);
                return false;
            }
            // A message with IsReturn false counts as success once written; its StatusCode is not
            // checked.
            if (p == null)
            {
                msg.TrigerOnExecuted(this);
                return true;
            }
            // The WaitOne result is ignored. A matched reply, a timeout (default 1000 ms) and a
            // wake-up from closePort all end in the same StatusCode check, which reads Timeout
            // while ReceivedData is unset. The removal below matters only when no reply took the
            // entry.
            p.Done.WaitOne(msg.Timeout);
            lock (pendings)
                pendings.Remove(p);
            msg.TrigerOnExecuted(this);
            return msg.StatusCode == MsgStatusCode.Success;
        }

        private bool write(byte[] frame)
        {
            NetSocket ns = netSocket;
            // NetSocket.Send locks and logs by itself, so only the serial path needs writeLock.
            if (ns != null)
                return ns.Send(frame);
            SerialPort sp = serialPort;
            if (sp == null)
                return false;
            try
            {
                lock (writeLock)
                    sp.Write(frame, 0, frame.Length);
                return true;
            }
            catch (Exception ex)
            {
                Log.Error(readerName + " serial write: " + ex.Message);
                return false;
            }
        }

        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort sp = (SerialPort)sender;
                // Reads only what BytesToRead reported; later bytes arrive with a later event.
                // Read may return fewer, so the buffer is trimmed before parsing.
                byte[] buff = new byte[sp.BytesToRead];
                int n = sp.Read(buff, 0, buff.Length);
                if (n < buff.Length)
                    Array.Resize(ref buff, n);
                onBuffReceived(buff);
            }
            catch (Exception ex)
            {
                Log.Error(readerName + " serial read: " + ex.Message);
            }
        }

        private void onBroken(string detail)
        {
            // Runs on NetSocket's read thread and only reports. Pending requests are not woken
            // here, so their Send waits out the Timeout.
            Util.logAndTriggerApiErr(readerName, "FFF22", detail, LogType.Error);
        }

        /// <summary>
        /// 读线程: 拆帧, 应答交给等待的请求, 其它帧排队作为通知
        /// </summary>
        private void onBuffReceived(byte[] buff)
        {
            lock (recvLock)
            {
                List<byte[]> frames;
                try
                {
                    // If Parse throws, no frame from this call is matched or queued.
                    process.Parse(buff, out frames);
                }
                catch (Exception ex)
                {
                    Log.Error(readerName + " parse: " + ex.Message);
                    return;
                }
                foreach (byte[] frame in frames)
                {
                    try
                    {
                        uint id = process.GetMessageID(frame);
                        Pending p;
                        lock (pendings)
                        {
                            // The entry is removed under the lock, so one reply completes exactly
                            // one request, and Send's own Remove afterwards does nothing.
                            p = pendings.Find(x => x.ID == id);
                            if (p != null)
                                pendings.Remove(p);
                        }
                        if (p == null)
                        {
                            // Unmatched frames go to the notification queue, including late
                            // replies to requests whose Send already timed out and removed them.
                            notifyQueue.Add(frame);
                            continue;
                        }
                        try
                        {
                            // Setting ReceivedData stores the frame before the protocol parses the
                            // body. The finally block wakes the sender even if parsing throws;
                            // that exception is logged below.
                            p.Msg.ReceivedData = frame;
                        }
                        finally
                        {
                            p.Done.Set();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Each frame is handled in its own try, so later frames in the chunk are
                        // still processed.
                        Log.Error(readerName + " received frame " + Util.ConvertByteArrayToHexString(frame) + ": " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 通知线程: 按到达顺序生成通知消息并触发OnMessageNotificationReceived
        /// </summary>
        private void notifyLoop(BlockingCollection<byte[]> queue, IProcess proc)
        {
            // Blocks until a frame arrives or the queue is completed and empty. Handlers run on
            // this worker, so they may call Send, because replies are delivered by the read side.
            foreach (byte[] frame in queue.GetConsumingEnumerable())
            {
                try
                {
                    IMessageNotification n = proc.ParseMessageNotification(frame);
                    MessageNotificationReceivedHandle h = OnMessageNotificationReceived;
                    // A null notification, from a type the decoder does not know, is dropped
                    // without logging.
                    if (n != null && h != null)
                        h(this, n);
                }
                catch (Exception ex)
                {
                    Log.Error(readerName + " notification " + Util.ConvertByteArrayToHexString(frame) + ": " + ex.Message);
                }
            }
        }
    }
}
