/*
 * Encodes device identity settings into a request body and decodes the same fields from a query
 * reply. CMD_DeviceInfoConfig turns each non-empty string of a DeviceInfoParameter into a triple
 * of tag, length and UTF-8 bytes, with tags 0x01 to 0x0A in a fixed ascending order, and stores
 * the result in msgBody. The constructor of CMD_DeviceInfoQuery sets nothing. Its ReceivedInfo
 * walks the reply from byte 1 and rebuilds a DeviceInfoParameter from the same triples. On both
 * commands, ReceivedMessage wraps whatever Decode.getRxMessageData extracts from rxData, so it
 * only has content once rxData holds a reply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PortalAPI.Core;
using PortalAPI.EntityClass;


namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// 设置设备基本信息
    /// </summary>
    public class CMD_DeviceInfoConfig : BaseMessage
    {
        /// <summary>
        /// Reply to the device info write; only byte 0 of the extracted data is read, as the
        /// configuration result.
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 设备配置结果,0表示错误,1表示成功
            /// </summary>
            public byte ConfigResult
            {
                get
                {
                    byte b = 0;
                    // An empty buffer yields 0, which the summary lists as the error value, so a
                    // missing result byte reads as failure.
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }


        }

        /// <summary>
        /// Each present field becomes a tag byte, then one length byte holding the UTF-8 byte
        /// count, then the bytes. For example, DeviceID "AB" adds 0x0A, 0x02 and two data bytes.
        /// Null or empty strings are left out entirely, so the body can be empty. The tag order
        /// here must match the decoder in CMD_DeviceInfoQuery, which only accepts fields in
        /// ascending tag order.
        /// </summary>
        public CMD_DeviceInfoConfig(PortalAPI.EntityClass.DeviceInfoParameter param)
        {
            int pos = 0;
            List<byte> list = new List<byte>();
            if (param.WarehouseCode != null && param.WarehouseCode.Length > 0)//仓库编码
            {
                pos += param.WarehouseCode.Length + 2;
                list.Add(0x01);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.WarehouseCode);
                // The length byte counts encoded bytes, not characters, so multi-byte UTF-8 text
                // is measured the same way the decoder reads it.
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.WarehouseType != null && param.WarehouseType.Length > 0)//仓库类型
            {
                pos += param.WarehouseType.Length + 2;
                list.Add(0x02);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.WarehouseType);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.DeviceType != null && param.DeviceType.Length > 0)//设备类型
            {
                pos += param.DeviceType.Length + 2;
                list.Add(0x03);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceType);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.DeviceModel != null && param.DeviceModel.Length > 0)//设备型号
            {
                pos += param.DeviceModel.Length + 2;
                list.Add(0x04);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceModel);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.DeviceBrand != null && param.DeviceBrand.Length > 0)//设备商标
            {
                pos += param.DeviceBrand.Length + 2;
                list.Add(0x05);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceBrand);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.SoftName != null && param.SoftName.Length > 0)//软件名称
            {
                pos += param.SoftName.Length + 2;
                list.Add(0x06);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.SoftName);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.EmpCode != null && param.EmpCode.Length > 0)//员工编码
            {
                pos += param.EmpCode.Length + 2;
                list.Add(0x07);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.EmpCode);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.Longintude != null && param.Longintude.Length > 0)//经度
            {
                pos += param.Longintude.Length + 2;
                list.Add(0x08);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.Longintude);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.Latitude != null && param.Latitude.Length > 0)//纬度
            {
                pos += param.Latitude.Length + 2;
                list.Add(0x09);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.Latitude);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            if (param.DeviceID != null && param.DeviceID.Length > 0)//设备ID
            {
                pos += param.DeviceID.Length + 2;
                list.Add(0x0A);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceID);
                list.Add((byte)strBytes.Length);
                list.AddRange(strBytes);
            }
            // The assembled triples become the request payload held in msgBody.
            msgBody = list.ToArray();
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_DeviceInfoConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
                // Each access extracts from rxData again and builds a new ReceivedInfo; a null
                // extraction makes the property null.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_DeviceInfoConfig.ReceivedInfo(buff);
            }
        }

    }


    /// <summary>
    /// 查询设备基本信息
    /// </summary>
    public class CMD_DeviceInfoQuery : BaseMessage
    {
        /// <summary>
        /// 查询设备基本信息
        /// </summary>
        public CMD_DeviceInfoQuery()
        {
        }

        /// <summary>
        /// 接收信息
        /// </summary>
        public class ReceivedInfo : PortalAPI.Core.ReceivedInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="buff"></param>
            public ReceivedInfo(byte[] buff) : base(buff) { }

            /// <summary>
            /// 返回设备信息
            /// </summary>
            /// <returns></returns>
            public PortalAPI.EntityClass.DeviceInfoParameter DeviceInfo()
            {
                // A new parameter object is returned even when nothing is decoded, so absent
                // fields keep the object's defaults.
                PortalAPI.EntityClass.DeviceInfoParameter param = new PortalAPI.EntityClass.DeviceInfoParameter();
                int len = buff.Length;
                // Byte 0 of a query reply is not a field, so decoding starts at byte 1.
                int pos = 1;
                // A reply of one byte or less carries no fields, and the empty parameter is
                // returned as is.
                if (len > 1)
                {
                    // Each tag is tested exactly once, in ascending order, at the current
                    // position. A missing tag is skipped and the next tag is tried at the same
                    // spot. A tag that arrives after a higher one is never revisited, so it and
                    // everything after it are dropped. Example: the reply [x, 0x01, 0x03, b1, b2,
                    // b3] sets WarehouseCode from the three bytes and leaves pos at 6, the end of
                    // the buffer.
                    if (HasField(pos, 0x01))//仓库编码
                    {
                        pos++;
                        // pos first indexes the length byte, then moves to the first data byte.
                        // The copy below stays in bounds because HasField already checked that the
                        // value fits.
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.WarehouseCode = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x02))//仓库类型
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.WarehouseType = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x03))//设备类型
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceType = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x04))//设备型号
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceModel = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x05))//设备商标
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceBrand = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x06))//软件名称
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.SoftName = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x07))//员工编码
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.EmpCode = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x08))//经度
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.Longintude = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (HasField(pos, 0x09))//纬度
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.Latitude = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    // DeviceID is the last tag tried; any bytes after it are ignored.
                    if (HasField(pos, 0x0A))//设备ID
                    {
                        pos++;
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceID = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }

                }
                return param;
            }

            /// <summary>
            /// True only when the tag byte and the length byte both exist at pos, the tag matches,
            /// and the declared value ends within the buffer. For example, pos 1 with length byte 3
            /// in a 6-byte buffer passes, because 1 + 2 + 3 = 6. This keeps Array.Copy in
            /// DeviceInfo from reading past the end of a truncated reply.
            /// </summary>
            private bool HasField(int pos, byte tag)
            {
                return pos + 1 < buff.Length && buff[pos] == tag && pos + 2 + buff[pos + 1] <= buff.Length;
            }


        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_DeviceInfoQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                // A new ReceivedInfo is built from rxData on every read; it is null when nothing
                // is extracted.
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_DeviceInfoQuery.ReceivedInfo(buff);
            }
        }
    }
}
