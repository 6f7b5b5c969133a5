/*
 * Decodes a tag notification in a second layout into an RxdTagData. After the 2-byte EPC length
 * and the EPC come two unread bytes, then the antenna, an unread byte and an RSSI byte stored with
 * an offset of 129. A 2-byte port number and a 4-byte device ID follow, then two more unread
 * bytes, a type byte and an optional TID block. Each section is guarded by its own length check
 * measured from the EPC length.
 */
using System;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdTagData_SmartContainer : BaseMessageNotification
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
        
        public Gate_RxdTagData_SmartContainer()
        {
        }



        public class ReceivedInfo : Core.ReceivedInfo
        {
            public RxdTagData TagData
            {
                get 
                {
                    RxdTagData result = null;
                    if (this.buff != null)
                    {
                        int msgIndex = 0;
                        result = new RxdTagData();

                        // Only the length bytes and the EPC must fit here. A 12-byte EPC, for
                        // example, needs 14 bytes.
                        if (this.buff.Length >= 2 && this.buff.Length >= ((this.buff[0] << 8) + this.buff[1]) + 2)
                        {
                            result.EPC = new byte[(this.buff[0] << 8) + this.buff[1]];
                            msgIndex += 2;
                            Array.Copy(this.buff, msgIndex, result.EPC, 0, result.EPC.Length);
                            msgIndex += result.EPC.Length;
                            // The two bytes after the EPC are skipped without being read.
                            msgIndex += 2;
                            
                            byte dataType = 0;
                                
                            // EPC+7 covers the antenna at EPC+4, the unread byte at EPC+5 and RSSI
                            // at EPC+6.
                            if (this.buff.Length >= (result.EPC.Length + 7))
                                { 
                                result.Antenna = this.buff[msgIndex];
                                msgIndex++;
                                msgIndex ++;
                                // The RSSI is the raw byte minus 129, so 0x40 (64) gives -65. The
                                // range runs from -129 to 126.
                                result.RSSI = this.buff[msgIndex] - 129;
                                msgIndex++;
                              }
                            // EPC+15 covers the big-endian port number at EPC+7 and EPC+8, and the
                            // device ID from EPC+9 to EPC+12. The step of 6 also skips the two
                            // bytes after the ID.
                            if (this.buff.Length >= (result.EPC.Length + 15))
                            {
                                result.PortNum = (ushort)(this.buff[msgIndex] * 256 + this.buff[msgIndex + 1]);
                                msgIndex += 2;
                                result.DeviceID = new byte[4];
                                Array.Copy(this.buff, msgIndex, result.DeviceID, 0, 4);
                                msgIndex += 6;
                            }
                            
                            // The type byte sits at EPC+15. If it is absent, dataType stays 0, but
                            // then the EPC+19 guard below fails.
                            if (this.buff.Length >= (result.EPC.Length + 16))
                            {
                                 dataType = this.buff[msgIndex];
                                 msgIndex++;
                            }
                            if (dataType == 0x00)
                            {

                                if (this.buff.Length >= (result.EPC.Length + 19))
                                {
                                    // A TID is taken only when tag 0x03 is present and its
                                    // declared length fits. For example, with a 12-byte EPC, the
                                    // tag is at 28, the length at 29–30 and the data from 31.
                                    if (this.buff[msgIndex] == 0x03
                                        && this.buff.Length >= msgIndex + 3 + (this.buff[msgIndex + 1] << 8) + this.buff[msgIndex + 2])
                                    {
                                        result.TID = new byte[(this.buff[msgIndex + 1] << 8) + this.buff[msgIndex + 2]];
                                        msgIndex = msgIndex + 3;
                                        Array.Copy(this.buff, msgIndex, result.TID, 0, result.TID.Length);
                                        msgIndex += result.TID.Length;
                                    }
                                }
                            }
                        }
                    }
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
