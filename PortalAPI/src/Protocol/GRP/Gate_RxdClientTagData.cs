/*
 * Decodes a received tag report into an RxdTagData in stages. First comes a big-endian EPC length,
 * then the EPC, port number and port state. If the frame is long enough, the antenna, RSSI and a
 * flag byte follow. Last come optional TID and user-data blocks marked by type bytes 3 and 4. Each
 * stage runs only when the buffer holds enough bytes, so a shorter frame yields a partly filled
 * object.
 */
using System;
using PortalAPI.Core;
using PortalAPI.EntityClass;

namespace PortalAPI.Protocol.GRP {
    public class Gate_RxdClientTagData : BaseMessageNotification {
        public ReceivedInfo ReceivedMessage {
            get {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new ReceivedInfo(buff);
            }
        }
        /// <summary>
        /// 标签数据消息
        /// </summary>
        public Gate_RxdClientTagData() {

        }
        public class ReceivedInfo : Core.ReceivedInfo {
            /// <summary>
            /// 标签数据
            /// </summary>
            public RxdTagData TagData {
                get {
                    // A null buffer gives null, a buffer under two bytes gives an empty
                    // RxdTagData, and a declared EPC length that does not fit returns null.
                    RxdTagData param = null;
                    if (buff != null) {
                        int offset = 0;
                        param = new RxdTagData();
                        if (buff.Length >= 2) {
                            int epcLen = (buff[0] << 8) + buff[1];
                            // Four bytes are needed besides the EPC (two length bytes, port number
                            // and port state); e.g. a 12-byte EPC needs at least 16 bytes.
                            if (buff.Length < epcLen + 4) return null;
                            param.EPC = new Byte[epcLen];
                            offset += 2;
                            Array.Copy(buff, offset, param.EPC, 0, param.EPC.Length);
                            offset += param.EPC.Length;
                            param.PortNum = buff[offset++];
                            param.PortState = buff[offset++];
                            Byte addFlag = 0;
                            // The extended part adds four bytes after port state (antenna, two
                            // RSSI bytes and the flag), so offset ends at EPC length plus 8.
                            if (buff.Length >= (param.EPC.Length + 8)) {
                                param.Antenna = buff[offset];
                                offset += 1;
                                // The first RSSI byte goes to the high slot and the second to the
                                // low slot, so on a little-endian host BitConverter reads them
                                // high byte first; e.g. 0xFF, 0x9C make -100, stored as -10.0.
                                Byte[] rssitemp = { 0, buff[offset] };
                                offset += 1;
                                rssitemp[0] = buff[offset];
                                offset += 1;
                                Int16 rssi = BitConverter.ToInt16(rssitemp, 0);
                                param.RSSI = rssi / 10.0;
                                addFlag = buff[offset];
                                offset += 1;
                            }

                            // Optional blocks are read only when the flag is 0 and at least two
                            // bytes follow the extended part; each is a type byte, a two-byte
                            // big-endian length and the data, and a length that overruns the
                            // buffer leaves that field unset.
                            if (addFlag == 0 && buff.Length >= (param.EPC.Length + 10)) {
                                if (buff.Length >= offset + 3 && buff[offset] == 3) {
                                    int tidLen = (buff[offset + 1] << 8) + buff[offset + 2];
                                    if (buff.Length - offset - 3 >= tidLen) {
                                        param.TID = new Byte[tidLen];
                                        offset += 3;
                                        Array.Copy(buff, offset, param.TID, 0, param.TID.Length);
                                        offset += param.TID.Length;
                                    }
                                }
                                if (buff.Length > offset) {
                                    // The user-data block is looked for right after the TID, or at
                                    // the same offset when no TID was taken.
                                    if (buff.Length >= offset + 3 && buff[offset] == 4) {
                                        int userLen = (buff[offset + 1] << 8) + buff[offset + 2];
                                        if (buff.Length - offset - 3 >= userLen) {
                                            param.UserData = new Byte[userLen];
                                            offset += 3;
                                            Array.Copy(buff, offset, param.UserData, 0, param.UserData.Length);
                                            offset += param.UserData.Length;
                                        }
                                    }
                                }

                            }
                        }
                    }
                    return param;
                }
            }
            public ReceivedInfo(byte[] buff)
                : base(buff) {
            }

        }
    }
}
