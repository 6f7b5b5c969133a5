/*
 * Decodes a tag-read notification into an RxdTagData. The layout, read front to back, is: a 2-byte
 * EPC length, the EPC, a port number byte, a port state byte, the antenna, 2 RSSI bytes and a type
 * byte. When the type is 0x00, optional TID (0x03) and user-data (0x04) blocks follow, each with a
 * 2-byte length. Each section is read only if enough bytes remain. Skipped fields keep their
 * defaults.
 */
using System;
using PortalAPI.EntityClass;



/*功能：
 * 提供接收读取到的标签数据，标签数据包括EPC码、TID等等。
 * 
 * CMD:0xC1
 * 
 * 
 * #####################################通知发送读到的标签数据##############################################
 * |CMD |Len |Parameter |
 * |--------------------------------|
 * |0xC1 |	nB |	Data	根据用户请求，一个标签可能有EPC，PC，RSSI，TID、USER、Select、ANT
 * | | 结构见下：	 
 *  | EPC（包含了PC+ 若还 | USER（根据 | TID（根据	|Select（没有实现）	|Ant		
 *  |有数据，内部以TLV格式。）|请求时提供）	|请求时提供）
 * 
 * RSSI（根据请求时提供）
 * 
 * TLV：结构见下：
 * 
 * 0x10	Length	EPC
 * 0x01	Length	PC
 * 0x02	Length	RSSI
 * 0x03	Length	TID
 * 0x04	Length	User
 * 0x05	Length	Select
 * 0x06	Length	Ant
 * 
 * Data ：结构见下：
 * 1B	1B	2B	1B	1B	nB	2B	mB	2B	pB	1B
 * Type	Len	EPC Length	EPC	PC Length	PC	Type	Data Len	RSSI Data	Type	Data Len	TID Data	Type   Data Len	UserRead Data	Ant
 * 
 */
 
 
 
namespace PortalAPI.Protocol.GRP
{
    public class Gate_RxdTagData:BaseMessageNotification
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
        
        public Gate_RxdTagData()
        {
        }



        public class ReceivedInfo : Core.ReceivedInfo
        {
            public RxdTagData TagData
            {
                get 
                {
                    RxdTagData result = null;
                    // A result object is returned whenever the payload is not null, even if no
                    // field could be filled.
                    if (this.buff != null)
                    {
                        int msgIndex = 0;
                        result = new RxdTagData();

                        // The EPC length, two port bytes and the length bytes must all fit. For
                        // example, an EPC length of 12 needs at least 16 bytes.
                        if (this.buff.Length >= 2 && this.buff.Length >= ((this.buff[0] << 8) + this.buff[1]) + 4)
                        {
                            result.EPC = new byte[(this.buff[0] << 8) + this.buff[1]];
                            msgIndex += 2;
                            Array.Copy(this.buff, msgIndex, result.EPC, 0, result.EPC.Length);
                            msgIndex += result.EPC.Length;
                            result.PortNum   = buff[msgIndex++];
                            result.PortState = buff[msgIndex++];
                            
                            byte dataType = 0;
                                
                            // EPC+8 bytes covers the 2 length bytes, the EPC, the 2 port bytes,
                            // the antenna, the 2 RSSI bytes and the type byte, so every read in
                            // this block stays in range.
                            if (this.buff.Length >= (result.EPC.Length + 8))
                                { 
                            result.Antenna = this.buff[msgIndex];
                            msgIndex++;
                            /*RSSI*/
                            byte[] temp = { 0x00, this.buff[msgIndex] };
                            msgIndex++;
                            temp[0] = this.buff[msgIndex];
                            msgIndex++;
                            Int16 i = BitConverter.ToInt16(temp, 0);
                            result.RSSI = i / 10.0;
                            // msgIndex still points at the type byte; the increment below steps
                            // past it.
                            dataType=this.buff[msgIndex];
                                }
                            // When the antenna block was skipped, dataType stays 0. The EPC+10
                            // guard below then keeps the TID and user reads from running.
                            if (dataType == 0x00)
                            {
                                if (this.buff.Length >= (result.EPC.Length + 10))
                                {
                                    msgIndex++;
                                    /*TID*/
                                    if (this.buff.Length > msgIndex + 2 && this.buff[msgIndex] == 0x03
                                        && this.buff.Length >= msgIndex + 3 + (this.buff[msgIndex + 1] << 8) + this.buff[msgIndex + 2])
                                    {
                                        result.TID = new byte[(this.buff[msgIndex+1] << 8) + this.buff[msgIndex + 2]];
                                        msgIndex = msgIndex + 3;
                                        Array.Copy(this.buff, msgIndex, result.TID, 0, result.TID.Length);
                                        msgIndex += result.TID.Length;
                                    }
                                    // User data is looked for right after the TID, or right after
                                    // the type byte when there is no TID, and needs tag 0x04 with
                                    // a length that fits.
                                    if (this.buff.Length > msgIndex)
                                    {
                                        /*UserData*/
                                        if (this.buff.Length > msgIndex + 2 && this.buff[msgIndex] == 0x04
                                            && this.buff.Length >= msgIndex + 3 + (this.buff[msgIndex + 1] << 8) + this.buff[msgIndex + 2])
                                        {
                                            result.UserData = new byte[(this.buff[msgIndex + 1] << 8) + this.buff[msgIndex + 2]];
                                            msgIndex = msgIndex + 3;
                                            Array.Copy(this.buff, msgIndex, result.UserData, 0, result.UserData.Length);
                                            msgIndex += result.UserData.Length;
                                        }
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
