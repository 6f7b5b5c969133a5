/*
 * Sends a lock command for a single tag and reads back its result. The constructor lays out the
 * body as access password, memory-area code and lock type. It hooks the same pre- and
 * post-execution steps as the kill command: select the antenna and an optional EPC filter before
 * sending, and clear the filter afterward. StatusCode counts a result byte of 0x10 as success, and
 * both it and ReceivedMessage decode rxData on each read.
 */
using System;
using System.Collections.Generic;

using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 锁定标签
    /// </summary>
    public class LockTag : BaseMessage
    {
        /// <summary>
        /// 锁定标签参数实体
        /// </summary>
        private LockTagParameter lockParam;

        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout depends only on rxData being null; a reply whose payload does not decode
                // is reported as Failed.
                if (rxData == null)
                    return MsgStatusCode.Timeout;
                ReceivedInfo info = ReceivedMessage;
                if (info != null && info.ConfigResult == 0x10)
                    statusCode = MsgStatusCode.Success;
                else
                    statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set { statusCode = value; }
        }

        /// <summary>
        /// 响应数据
        /// </summary>
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null)
                    return null;
                return new ReceivedInfo(buff);
            }
        }


        public LockTag()
        {
        }


        /// <summary> 
        /// 锁定标签
        /// </summary>
        /// <param name="lockParam"></param>
        public LockTag(LockTagParameter lockParam)
        {
            this.lockParam = lockParam;

            // Two fixed bytes always follow the optional password, so a 4-byte password gives a
            // 6-byte body and a null one gives 2.
            int buffLen = 2;
            if (lockParam.AccessPassword != null)
                buffLen += lockParam.AccessPassword.Length;
            int index = 0;

            msgBody = new byte[buffLen];
            if (lockParam.AccessPassword != null)
            {
                Array.Copy(lockParam.AccessPassword, 0, msgBody, index, lockParam.AccessPassword.Length);
                // After this, index points at the memory-area byte that follows the password.
                index = (lockParam.AccessPassword == null) ? index : index + lockParam.AccessPassword.Length;
            }

            // The memory area goes out as 5 minus its enum value, so enum value 1 is sent as 4 and
            // value 4 as 1.
            msgBody[index] = (byte)(5 - (int)lockParam.LockMemory);
            index += 1;

            // The lock type is written as its raw enum value into the last byte of the body.
            msgBody[index] = (byte)((int)lockParam.LockType);
            index += 1;

            // These handlers are attached only here; the parameterless constructor sets up no
            // antenna or filter steps.
            this.OnExecuting += new EventHandler(LockTag_OnExecuting);
            this.OnExecuted += new EventHandler(LockTag_OnExecuted);

        }

        private void LockTag_OnExecuting(object sender, EventArgs e)
        {
            Reader reader = (Reader)sender;
            byte Antenna = 0x00;
            // Each later check overwrites the earlier one, so the highest set bit among the low
            // eight picks the port. For example, 0x0A (bits 1 and 3) selects port 3, and no bit
            // set leaves port 0.
            if ((lockParam.Antenna & 0x00000001) != 0)
                Antenna = 0;
            if ((lockParam.Antenna & 0x00000002) != 0)
                Antenna = 1;
            if ((lockParam.Antenna & 0x00000004) != 0)
                Antenna = 2;
            if ((lockParam.Antenna & 0x00000008) != 0)
                Antenna = 3;
            if ((lockParam.Antenna & 0x00000010) != 0)
                Antenna = 4;
            if ((lockParam.Antenna & 0x00000020) != 0)
                Antenna = 5;
            if ((lockParam.Antenna & 0x00000040) != 0)
                Antenna = 6;
            if ((lockParam.Antenna & 0x00000080) != 0)
                Antenna = 7;
            if (reader.Send(new WorkAntennaConfig(Antenna)))
            {
                // The EPC to match starts after the first four bytes of SelectTagParameter; if
                // only those four are present, no filter is sent. This only happens after the
                // antenna switch succeeds.
                byte[] selectEpc = new byte[lockParam.SelectTagParameter.Length - 4];

                if (selectEpc.Length != 0)
                {
                    Array.Copy(lockParam.SelectTagParameter, 4, selectEpc, 0, selectEpc.Length);
                    EpcMatchConfig matchconfig = new EpcMatchConfig(0, selectEpc);
                    reader.Send(matchconfig);                  
                }
            }
        }

        private void LockTag_OnExecuted(object sender, EventArgs e)
        {
            Reader reader = (Reader)sender;
            // Clears the match filter with mode 1 and no EPC after every execution, whether or not
            // a filter was set.
            EpcMatchConfig matchconfig = new EpcMatchConfig(1, null);
            reader.Send(matchconfig);
        }



        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            private MemoryBank memoryBank;
            private int tagCount;   
            private int readCount;  
            /// <summary>
            /// 锁定结果
            /// 0x10：成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // One byte is the result itself; more than three puts it at buff[Length - 3],
                    // so 8 bytes gives buff[5]. Empty, two- or three-byte payloads keep the 0x10
                    // default and count as success.
                    Byte result = 0x10;
                    if (buff.Length == 1)
                        result = buff[0];
                    else if (buff.Length > 3)
                        result = buff[buff.Length - 3];
                    return result;
                }
            }
   
            List<RxdTagData> lst = new List<RxdTagData>();

            internal RxdTagData TagData;
            public ReceivedInfo(byte[] buff) : base(buff) { }

        }
    }


}
