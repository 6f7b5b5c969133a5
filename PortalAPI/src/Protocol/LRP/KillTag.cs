/*
 * Sends a kill command for a single tag and reads back its result. The constructor copies the kill
 * password into the message body and hooks two handlers. Before execution, the reader is switched
 * to the chosen antenna and, if the selection parameter carries EPC bytes, an EPC match filter is
 * set. After execution, the filter is cleared with mode 1. StatusCode treats a result byte of 0x10
 * as success, and both it and ReceivedMessage decode rxData anew on every read.
 */
using System;
using System.Collections.Generic;

using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 灭活标签
    /// </summary>
    public class KillTag : BaseMessage
    {
        /// <summary>
        /// 灭活标签参数实体
        /// </summary>
        private KillTagParameter killParam;

        /// <summary>
        /// 响应状态
        /// </summary>
        public override MsgStatusCode StatusCode
        {
            get
            {
                // Timeout is decided on rxData alone, before any decoding; a reply whose payload
                // does not decode ends as Failed instead.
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

        public KillTag()
        {
        }


        /// <summary> 
        /// 灭活标签
        /// </summary>
        /// <param name="killParam"></param>
        public KillTag(KillTagParameter killParam)
        {
            this.killParam = killParam;

            // The body holds only the kill password, so a null password gives an empty body rather
            // than an error.
            int buffLen = 0;
            if (killParam.KillPassword != null)
                buffLen += killParam.KillPassword.Length;
            int index = 0;

            msgBody = new byte[buffLen];

            if (killParam.KillPassword != null)
                Array.Copy(killParam.KillPassword, 0, msgBody, index, killParam.KillPassword.Length);   

            // The handlers are attached only in this constructor, so an instance built with the
            // parameterless one gets no antenna selection or EPC filtering from this class.
            this.OnExecuting += new EventHandler(KillTag_OnExecuting);
            this.OnExecuted += new EventHandler(KillTag_OnExecuted);

        }

        private void KillTag_OnExecuting(object sender, EventArgs e)
        {
            // The sender must be the Reader running this message, since it is cast directly.
            Reader reader = (Reader)sender;
            // The checks run from bit 0 upward and each overwrites the last, so the highest set
            // bit among the low eight wins. For example, Antenna 0x05 (bits 0 and 2) selects port
            // 2, and no bit set leaves port 0.
            byte Antenna = 0x00;
            if ((killParam.Antenna & 0x00000001) != 0)
                Antenna = 0;
            if ((killParam.Antenna & 0x00000002) != 0)
                Antenna = 1;
            if ((killParam.Antenna & 0x00000004) != 0)
                Antenna = 2;
            if ((killParam.Antenna & 0x00000008) != 0)
                Antenna = 3;
            if ((killParam.Antenna & 0x00000010) != 0)
                Antenna = 4;
            if ((killParam.Antenna & 0x00000020) != 0)
                Antenna = 5;
            if ((killParam.Antenna & 0x00000040) != 0)
                Antenna = 6;
            if ((killParam.Antenna & 0x00000080) != 0)
                Antenna = 7;
            if (reader.Send(new WorkAntennaConfig(Antenna)))
            {
                // The first four bytes of SelectTagParameter are skipped and the rest is the EPC
                // to match; with exactly four bytes no filter is sent. This step runs only when
                // the antenna switch reports success.
                byte[] selectEpc = new byte[killParam.SelectTagParameter.Length - 4];

                if (selectEpc.Length != 0)
                {
                    Array.Copy(killParam.SelectTagParameter, 4, selectEpc, 0, selectEpc.Length);
                    EpcMatchConfig matchconfig = new EpcMatchConfig(0, selectEpc);
                    reader.Send(matchconfig);                  
                }
            }
        }

        private void KillTag_OnExecuted(object sender, EventArgs e)
        {
            Reader reader = (Reader)sender;
            // Mode 1 with no EPC is sent after every execution to clear the match filter, whether
            // or not one was set beforehand.
            EpcMatchConfig matchconfig = new EpcMatchConfig(1, null);
            reader.Send(matchconfig);
        }
         

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            private MemoryBank memoryBank;
            private int tagCount;   
            private int readCount;  
            /// <summary>
            /// 灭活结果
            /// 0x10：成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // A one-byte payload is the result itself, and a payload over three bytes
                    // carries it third from the end, so a 10-byte payload gives buff[7]. Zero, two
                    // or three bytes fall through to the default 0x10, which StatusCode reads as
                    // success.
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

            public ReceivedInfo(byte[] buff)
                : base(buff)
            { }

        }
    }


}
