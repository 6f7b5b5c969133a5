/*
 * Builds start/stop tag-reading command bodies, and none of them parses a reply. Every constructor
 * sets isReturn to false, and the class has no ReceivedMessage. The richest constructor writes a
 * fixed 6-byte header: start flag, 4-byte antenna code and loop flag. It then appends optional
 * blocks, each opened by a type byte: 0x01 select, 0x02 TID, 0x03 user data and 0x04 reserve. The
 * blocks are written in the same order their sizes are added up.
 */
using System;
using PortalAPI.EntityClass;



namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// 手动控制门禁机的读标签动作。
    /// CMD：0x8B
    /// </summary>
    public class Gate_ManualInventory : BaseMessage
    {
        /// <summary>
        /// 默认读EPC。
        /// </summary>
        public Gate_ManualInventory()
        {
            // A single zero byte, the same body the bool constructor builds for false.
            this.msgBody = new byte[1];
            this.isReturn = false;
        }

        /// <summary>
        /// 启动或停止读EPC。
        /// </summary>
        public Gate_ManualInventory(bool isStart)
        {
            this.msgBody = new byte[] { (byte)(isStart ? 1 : 0) };
            this.isReturn = false;
        }

        /// <summary>
        /// 开始Select模式读标签-即滤波器模式，该功能主要过滤特定的标签。
        /// </summary>
        public Gate_ManualInventory(bool isStart, ScanTagParameter param)
        {
            // The size starts at the 6 header bytes. Each present block adds its type byte plus
            // its payload. For example, a 5-byte select plus a TID gives 6 + (3 + 5) + 3 = 17
            // bytes.
            int cmd = 6;
            if (param.SelectTagParameter != null)
            {
                /*如果选择Select参数，则报文的长度为3+Length*/
                cmd = cmd + 3 + param.SelectTagParameter.Length;
            }
            if (param.TidParameter != null)
            {
                /*如果选择TID参数，则报文的长度增加3*/
                cmd = cmd + 3;
            }
            if (param.UserDataParameter != null)
            {
                /*如果选择UserData参数，则报文的长度增加4*/
                cmd = cmd + 4;
            }
            if (param.ReserveParameter != null)
            {
                /*如果选择Reserve参数，则报文的长度增加4*/
                cmd = cmd + 4;
            }
            this.msgBody = new byte[cmd];
            /*读标签操作-开始,共6字节*/
            this.msgBody[0] = (byte)(isStart ? 1 : 0);
            // The antenna code is written big-endian, most significant byte first, at offsets 1 to
            // 4.
            this.msgBody[1] = (byte)(param.Antenna >> 24);/*天线编码：4字节，与天线管理相关*/
            this.msgBody[2] = (byte)(param.Antenna >> 16);
            this.msgBody[3] = (byte)(param.Antenna >> 8);
            this.msgBody[4] = (byte)(param.Antenna);
            this.msgBody[5] = (byte)(param.IsLoop ? 1 : 0);/*是否循环*/
            // i walks the body past the header. After the last block it equals the size computed
            // above, provided each block writes exactly what was counted.
            int i = 6;
            if (param.SelectTagParameter != null)
            {
                /*Select参数*/
                this.msgBody[i] = 0x01;
                i++;
                // The select length goes out as two big-endian bytes after type 0x01, followed by
                // the select bytes themselves.
                this.msgBody[i] = (byte)((param.SelectTagParameter.Length >> 8) & 0xFF);/*Length*/
                i++;
                this.msgBody[i] = (byte)((param.SelectTagParameter.Length) & 0xFF);/*Length*/
                i++;
                Array.Copy(param.SelectTagParameter, 0, this.msgBody, i, param.SelectTagParameter.Length);
                i += param.SelectTagParameter.Length;
            }
            if (param.TidParameter != null)
            {
                /*TID参数*/
                this.msgBody[i] = 0x02;
                i++;
                // Exactly 2 bytes of TidParameter are copied. A shorter array makes Array.Copy
                // throw.
                Array.Copy(param.TidParameter,0, this.msgBody, i, 2);
                i += 2;
            }
            if (param.UserDataParameter != null)
            {
                /*UserData参数*/
                this.msgBody[i] = 0x03;
                i++;
                // Exactly 3 bytes are copied, matching the 4 counted for this block. A shorter
                // array makes Array.Copy throw.
                Array.Copy(param.UserDataParameter, 0, this.msgBody, i, 3);
                i+= 3;
            }
            if (param.ReserveParameter != null)
            {
                /*Reserve参数*/
                this.msgBody[i] = 0x04;
                i++;
                // Exactly 3 bytes are copied, matching the 4 counted for this block.
                Array.Copy(param.ReserveParameter, 0, this.msgBody, i, 3);
                i += 3;
            }
            this.isReturn = false;
        }

    }
}
