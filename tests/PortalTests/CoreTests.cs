using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PortalAPI;
using PortalAPI.Core;
using PortalAPI.Protocol.GRP;
using Xunit;

namespace PortalTests
{
    public class CoreTests
    {
        // A GRP frame built by the library's own framing (BaseMessage.TransmitterData)
        class Out : BaseMessage
        {
            /// <summary>
            /// The name picks the message type from MessageType.msgClass, so it must be a key there
            /// or the lookup throws.
            /// </summary>
            public Out(string name, byte[] body) { msgType = MessageType.msgClass[name]; msgBody = body; }
        }

        static byte[] Frame(string name, params byte[] body) { return new Out(name, body).TransmitterData; }

        // the protocol's own (internal) frame splitter
        static IProcess NewDecode(string protocol)
        {
            // The true argument lets Activator use a non-public constructor. The protocol name is
            // placed into the type name, so "GRP" looks up PortalAPI.Protocol.GRP.Decode in the
            // library's assembly.
            return (IProcess)Activator.CreateInstance(typeof(BaseReader).Assembly.GetType("PortalAPI.Protocol." + protocol + ".Decode"), true);
        }

        // Answers what CommonGate.Connect and Disconnect ask; other commands stay unanswered
        static byte[][] Std(string name, byte[] body)
        {
            switch (name)
            {
                // The link confirm echoes the request's own body back.
                case "Gate_CtrbLinkConfirm": return new[] { Frame(name, body) };
                case "Gate_WorkReaderQuery": return new[] { Frame(name, 0, 0, 1, 0) };
                case "Gate_CtrbModuleTypeQuery": return new[] { Frame(name, 0, (byte)ProtocolVersion.CRP) };
            }
            // Null means no reply; Device.Run treats it as an empty set of chunks.
            return null;
        }

        // The gate's side of a loopback link: each read holds whole requests (BaseReader writes a frame at once);
        // the answer's chunks are written apart
        sealed class Device : IDisposable
        {
            /// <summary>
            /// Port 0 lets the OS pick a free port, and Gate reads it back from LocalEndpoint.
            /// </summary>
            readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            readonly Func<string, byte[], byte[][]> answer;
            /// <summary>
            /// Set on the listener thread once a connection is accepted, and closed by Dispose.
            /// </summary>
            Socket client;

            public Device(Func<string, byte[], byte[][]> answer)
            {
                this.answer = answer;
                listener.Start();
                // The thread is a background thread, so a test that never disposes the device
                // still lets the process end.
                new Thread(Run) { IsBackground = true }.Start();
            }

            public CommonGate Gate(string name)
            {
                return new CommonGate(name, new TcpClientPort("127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port));
            }

            void Run()
            {
                try
                {
                    client = listener.AcceptSocket();
                    byte[] buff = new byte[1024];
                    int n;
                    while ((n = client.Receive(buff)) > 0)
                        for (int i = 0, len; i + 5 < n; i += len + 3)
                        {
                            // The two bytes after the head give len, and a frame spans len + 3
                            // bytes: a 5-byte header, a body of len - 3 bytes and one byte after
                            // it. For example, a 2-byte body has len 5, so the frame is 8 bytes
                            // and the next one starts at i + 8.
                            len = (buff[i + 1] << 8) + buff[i + 2];
                            foreach (byte[] chunk in answer(MessageType.msgType[buff[i + 4]], buff.Skip(i + 5).Take(len - 3).ToArray()) ?? new byte[0][])
                            {
                                client.Send(chunk);
                                // The pause between chunks lets each one tend to reach the gate in
                                // its own read.
                                Thread.Sleep(50);
                            }
                        }
                }
                catch (Exception) { }
            }

            public void Dispose()
            {
                listener.Stop();
                if (client != null)
                    client.Close();
            }
        }

        [Fact]
        public void GateConnectsAndIrDelayMakesRoundTrip()
        {
            byte delay = 0;
            using (Device dev = new Device((n, b) =>
            {
                // The closure keeps the configured value in delay, so the later query reports
                // whatever the config request set.
                if (n == "Gate_IrDelayConfig") { delay = b[0]; return new[] { Frame(n, 0) }; }
                return n == "Gate_IrDelayQuery" ? new[] { Frame(n, 0, delay) } : Std(n, b);
            }))
            {
                CommonGate gate = dev.Gate("t1-roundtrip");
                string err;
                Assert.True(gate.Connect());
                Assert.True(gate.Reader1Enable);
                Assert.Equal(ProtocolVersion.CRP, gate.ReaderProtocol);
                Assert.True(gate.Gate_SetIrDelay(7, out err));
                Assert.Equal(7, gate.Gate_GetIrDelay(out err));
                Assert.Equal("", err);
                gate.Disconnect();
                Assert.False(gate.IsConnected);
            }
        }

        [Fact]
        public void ReplyGoesToItsRequestWhileNotificationGoesToEvent()
        {
            // The eight body bytes map to keys 1 to 8 of the state dictionary, as the assertion on
            // state[1], state[2] and state[8] shows.
            byte[] ir = Frame("Gate_RxdIrTriggerState", 1, 0, 0, 0, 0, 0, 0, 1);
            byte[] reply = Frame("Gate_IrDelayQuery", 0, 9);
            // notification and the reply's head in one write, the reply's rest in the next
            using (Device dev = new Device((n, b) => n == "Gate_IrDelayQuery"
                ? new[] { ir.Concat(reply.Take(3)).ToArray(), reply.Skip(3).ToArray() } : Std(n, b)))
            {
                CommonGate gate = dev.Gate("t1-notify");
                Dictionary<byte, bool> state = null;
                // The handler runs on the receive thread, so the test waits on this event rather
                // than reading state straight away.
                ManualResetEvent got = new ManualResetEvent(false);
                gate.OnRxdIrTriggerState += (name, s) => { state = s; got.Set(); };
                string err;
                Assert.True(gate.Connect());
                // The reply comes back whole even though its first three bytes shared a write with
                // the notification.
                Assert.Equal(9, gate.Gate_GetIrDelay(out err));
                Assert.True(got.WaitOne(2000));
                Assert.True(state[1] && !state[2] && state[8]);
                gate.Disconnect();
            }
        }

        [Fact]
        public void DecodersJoinSplitFramesAndSplitJoinedOnes()
        {
            Check(NewDecode("GRP"), Frame("Gate_RxdIrTriggerState", 1, 0, 0, 0, 0, 0, 0, 1), Frame("Gate_IrDelayQuery"));
            Check(NewDecode("CRP"), new PortalAPI.Protocol.CRP.MsgKeepAlive(0x01020304).TransmitterData,
                new PortalAPI.Protocol.CRP.MsgReaderInfoQuery().TransmitterData);
            // a GXP frame with an RS485 address byte is framed and identified by its type and address
            IProcess gxp = NewDecode("GXP");
            byte[] rs485 = new PortalAPI.Protocol.GXP.MsgReaderInfoQuery { IsRS485 = true, address = 7 }.TransmitterData;
            Check(gxp, rs485, new PortalAPI.Protocol.GXP.MsgReaderInfoQuery().TransmitterData);
            // The expected ID is the one the decoder builds from the frame's type and its RS485
            // address 7.
            Assert.Equal(0x010007u, gxp.GetMessageID(rs485));
            // a read that ends on the head byte of the next frame keeps it for the next read
            Head(NewDecode("GRP"), Frame("Gate_RxdIrTriggerState", 1, 0, 0, 0, 0, 0, 0, 1), Frame("Gate_IrDelayQuery"));
            Head(NewDecode("RRP"), new PortalAPI.Protocol.RRP.MsgAntennaConfig(1, false).TransmitterData,
                new PortalAPI.Protocol.RRP.MsgEpcTidInventoryConfig(true, false).TransmitterData);
        }

        static void Head(IProcess decode, byte[] a, byte[] b)
        {
            List<byte[]> frames;
            // The single byte of b that comes at the end of this read must be held until the next
            // read, not dropped or reported as a frame.
            decode.Parse(a.Concat(b.Take(1)).ToArray(), out frames);
            Assert.Equal(new[] { a }, frames);
            decode.Parse(b.Skip(1).ToArray(), out frames);
            Assert.Equal(new[] { b }, frames);
        }

        // a arrives in three reads (cut in its header, then before its end), the last carrying b whole
        static void Check(IProcess decode, byte[] a, byte[] b)
        {
            List<byte[]> frames;
            decode.Parse(a.Take(3).ToArray(), out frames);
            Assert.Empty(frames);
            // Skip 3 and Take Length - 5 leave the last two bytes of a for the third read. For a
            // 10-byte frame, the reads are 3 bytes, 5 bytes, then 2 bytes followed by b.
            decode.Parse(a.Skip(3).Take(a.Length - 5).ToArray(), out frames);
            Assert.Empty(frames);
            decode.Parse(a.Skip(a.Length - 2).Concat(b).ToArray(), out frames);
            Assert.Equal(new[] { a, b }, frames);
        }

        [Fact]
        public void SilentDeviceGivesTimeoutWithinMessageTimeout()
        {
            using (Device dev = new Device(Std))
            {
                CommonGate gate = dev.Gate("t1-silent");
                string err;
                Assert.True(gate.Connect());
                Stopwatch sw = Stopwatch.StartNew();
                // Std leaves Gate_IrDelayConfig unanswered, so the call can only end by timing
                // out.
                Assert.False(gate.Gate_SetIrDelay(3, out err));
                Assert.Equal("Timeout", err);
                // The bounds allow for scheduling delay around the library's message timeout.
                Assert.InRange(sw.ElapsedMilliseconds, 900, 2500);
                gate.Disconnect();
            }
        }

        [Fact]
        public void RefusedConnectionReturnsFalseAndRaisesApiException()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            // Once the listener stops, nothing listens on the port, so the connect is refused.
            l.Stop();
            ErrInfo got = null;
            // OnApiException is static, so the handler filters on the gate's name and ignores
            // reports from gates in other tests.
            ApiExceptionHandle h = (sender, e) => { if (sender == "t1-refused") got = e; };
            BaseReader.OnApiException += h;
            try
            {
                Assert.False(new CommonGate("t1-refused", new TcpClientPort("127.0.0.1:" + port)).Connect());
                Assert.NotNull(got);
            }
            finally
            {
                // Removing the handler in finally keeps it from outliving the test.
                BaseReader.OnApiException -= h;
            }
        }
    }
}
