/*
 * Builds a 17-byte people-count configuration body and parses the one-byte result reply. The body
 * holds four groups, each led by a flag byte: interval, in count, out count and display mode. The
 * first three carry a value from Util.Int32ToBytes. The display mode carries one byte.
 */
using System;
using PortalAPI.EntityClass;


namespace PortalAPI.Protocol.GRP
{
    public class Gate_PeopleCountConfig:BaseMessage
    {
        public ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] data = Decode.getRxMessageData(this.rxData);
                if (data == null)
                {
                    return null;
                }
                else
                {
                    return new ReceivedInfo(data);
                }

            }
        }

        public Gate_PeopleCountConfig(Gate_PeopleCountConfigParameter param)
        {
            this.msgBody = new byte[17];
            int index = 0;
            // The flag is inverted: true is written as 0 and false as 1. The same rule holds for
            // every group below.
            this.msgBody[index] = (byte)(param.IsConfigInter ? 0 : 1);
            index++;
            // index advances by the length Util.Int32ToBytes returns. The 17-byte size counts 4
            // bytes for each of the three values: 1+4+1+4+1+4+1+1.
            byte[] bt = Util.Int32ToBytes(param.Inter);
            Array.Copy(bt, 0, this.msgBody, index, bt.Length);
            index += bt.Length;
            this.msgBody[index] = (byte)(param.IsConfigIn ? 0 : 1);
            index++;
            bt = Util.Int32ToBytes(param.In);
            Array.Copy(bt, 0, this.msgBody, index, bt.Length);
            index += bt.Length;
            this.msgBody[index] = (byte)(param.IsConfigOut ? 0 : 1);
            index++;
            bt = Util.Int32ToBytes(param.Out);
            Array.Copy(bt, 0, this.msgBody, index, bt.Length);
            index += bt.Length;
            this.msgBody[index] = (byte)(param.IsConfigDisplayMode ? 0 : 1);
            index++;
            // The display mode is the last byte, at offset 16.
            this.msgBody[index] = param.DisplayMode;
        }

         public class ReceivedInfo : Core.ReceivedInfo
        {
            /// <summary>
            /// gate receiver the config command result.
            ///0--success
            ///1--fail
            ///2--invalid parameter
            ///30x55--unsupport command
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    // An empty payload gives 0, the same as a result byte of 0.
                    byte result = 0;
                    if (buff.Length > 0)
                        result = buff[0];
                    return result;
                }
            }

            public ReceivedInfo(byte[] buff)
                : base(buff)
            {
            }
         }
    }
}
