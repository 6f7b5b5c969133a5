/*
 * Builds and decodes the GXP messages that set and read EPC baseband parameters as byte pairs. The
 * config message turns a parameter dictionary into key/value bytes, and its StatusCode reads the
 * first reply byte to decide between Timeout, Success and Failed. The query message sends an empty
 * body and decodes a four-byte reply into a dictionary with a fixed key order.
 */
using System.Collections.Generic;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GXP {
    public class MsgEpcBasebandParameterConfig : BaseMessage {
        /// <summary>配置EPC基带工作参数</summary>
        /// <param name="paramList"></param>
        public MsgEpcBasebandParameterConfig(Dictionary<EpcBasebandParam, byte> paramList)
        {
            // Each entry takes two bytes, so three parameters give a six-byte body; an empty
            // dictionary gives an empty body.
            msgBody = new byte[paramList.Count * 2];
            int pos = 0;
            // Pairs follow the dictionary's enumeration order: a key byte, then its value byte.
            // For example {Q:4, Session:1} becomes [Q, 4, Session, 1].
            foreach (EpcBasebandParam param in paramList.Keys)
            {
                byte tk = (byte)param;//param中唯一标识
                msgBody[pos] = tk;  pos++;
                msgBody[pos] = paramList[(EpcBasebandParam)tk]; pos++;
            }
        }

        public override MsgStatusCode StatusCode
        {
            get
            {
                if (rxData == null) return MsgStatusCode.Timeout;
                // A reply shorter than one byte gives ConfigResult 0 and so counts as Success;
                // only a missing rxData gives Timeout.
                if (ReceivedMessage.ConfigResult == 0) statusCode = MsgStatusCode.Success;
                else statusCode = MsgStatusCode.Failed;
                return statusCode;
            }
            set
            {
                statusCode = value;
            }
        }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public byte ConfigResult
            {
                get
                {
                    byte result = 0;
                    if (buff.Length >= 1) result = buff[0];
                    return result;
                }
            }
        }
    }

    public class MsgEpcBasebandParameterQuery : BaseMessage {
        public MsgEpcBasebandParameterQuery()
        { }

        public ReceivedInfo ReceivedMessage
        {
            get
            {
                if (msgBody == null) return null;
                return new ReceivedInfo(msgBody);
            }
        }

        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            public ReceivedInfo(byte[] buff)
                : base(buff) { }
            public Dictionary<EpcBasebandParam,byte> ParamList
            {
                get
                {
                    Dictionary<EpcBasebandParam,byte> res = new Dictionary<EpcBasebandParam,byte>();
                    // The reply is read by position (rate, Q, session, flag); with fewer than four
                    // bytes the dictionary comes back empty rather than partly filled.
                    if (buff.Length >= 4)
                    {
                        res.Add(EpcBasebandParam.BasebandRate,buff[0]);
                        res.Add(EpcBasebandParam.Q,buff[1]);
                        res.Add(EpcBasebandParam.Session,buff[2]);
                        res.Add(EpcBasebandParam.Flag,buff[3]);
                    }
                    return res;
                }
            }
        }
    }
}
