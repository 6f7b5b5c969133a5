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
                    if (buff.Length >= 1)
                        b = buff[0];
                    return b;
                }
            }


        }

        public CMD_DeviceInfoConfig(PortalAPI.EntityClass.DeviceInfoParameter param)
        {
            int pos = 0;
            List<byte> list = new List<byte>();
            if (param.WarehouseCode != null && param.WarehouseCode.Length > 0)//仓库编码
            {
                pos += param.WarehouseCode.Length + 2;
                list.Add(0x01);
                list.Add((byte)param.WarehouseCode.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.WarehouseCode);
                list.AddRange(strBytes);
            }
            if (param.WarehouseType != null && param.WarehouseType.Length > 0)//仓库类型
            {
                pos += param.WarehouseType.Length + 2;
                list.Add(0x02);
                list.Add((byte)param.WarehouseType.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.WarehouseType);
                list.AddRange(strBytes);
            }
            if (param.DeviceType != null && param.DeviceType.Length > 0)//设备类型
            {
                pos += param.DeviceType.Length + 2;
                list.Add(0x03);
                list.Add((byte)param.DeviceType.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceType);
                list.AddRange(strBytes);
            }
            if (param.DeviceModel != null && param.DeviceModel.Length > 0)//设备型号
            {
                pos += param.DeviceModel.Length + 2;
                list.Add(0x04);
                list.Add((byte)param.DeviceModel.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceModel);
                list.AddRange(strBytes);
            }
            if (param.DeviceBrand != null && param.DeviceBrand.Length > 0)//设备商标
            {
                pos += param.DeviceBrand.Length + 2;
                list.Add(0x05);
                list.Add((byte)param.DeviceBrand.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceBrand);
                list.AddRange(strBytes);
            }
            if (param.SoftName != null && param.SoftName.Length > 0)//软件名称
            {
                pos += param.SoftName.Length + 2;
                list.Add(0x06);
                list.Add((byte)param.SoftName.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.SoftName);
                list.AddRange(strBytes);
            }
            if (param.EmpCode != null && param.EmpCode.Length > 0)//员工编码
            {
                pos += param.EmpCode.Length + 2;
                list.Add(0x07);
                list.Add((byte)param.EmpCode.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.EmpCode);
                list.AddRange(strBytes);
            }
            if (param.Longintude != null && param.Longintude.Length > 0)//经度
            {
                pos += param.Longintude.Length + 2;
                list.Add(0x08);
                list.Add((byte)param.Longintude.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.Longintude);
                list.AddRange(strBytes);
            }
            if (param.Latitude != null && param.Latitude.Length > 0)//纬度
            {
                pos += param.Latitude.Length + 2;
                list.Add(0x09);
                list.Add((byte)param.Latitude.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.Latitude);
                list.AddRange(strBytes);
            }
            if (param.DeviceID != null && param.DeviceID.Length > 0)//设备ID
            {
                pos += param.DeviceID.Length + 2;
                list.Add(0x0A);
                list.Add((byte)param.DeviceID.Length);
                byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(param.DeviceID);
                list.AddRange(strBytes);
            }
            msgBody = list.ToArray();
        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_DeviceInfoConfig.ReceivedInfo ReceivedMessage
        {
            get
            {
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
                PortalAPI.EntityClass.DeviceInfoParameter param = new PortalAPI.EntityClass.DeviceInfoParameter();
                int len = buff.Length;
                int pos = 1;
                if (len > 1)
                {
                    if (buff[pos++] == 0x01)//仓库编码
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.WarehouseCode = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x02)//仓库类型
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.WarehouseType = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x03)//设备类型
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceType = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x04)//设备型号
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceModel = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x05)//设备商标
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceBrand = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x06)//软件名称
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.SoftName = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x07)//员工编码
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.EmpCode = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x08)//经度
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.Longintude = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x09)//纬度
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.Latitude = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }
                    if (buff[pos++] == 0x0A)//设备ID
                    {
                        int templen = buff[pos++];
                        byte[] tempbuff = new byte[templen];
                        System.Array.Copy(buff, pos, tempbuff, 0, templen);
                        param.DeviceID = System.Text.Encoding.UTF8.GetString(tempbuff);
                        pos += templen;
                    }

                }
                return param;
            }


        }

        /// <summary>
        /// 获得消息对象
        /// </summary>
        public CMD_DeviceInfoQuery.ReceivedInfo ReceivedMessage
        {
            get
            {
                byte[] buff = Decode.getRxMessageData(rxData);
                if (buff == null) return null;
                return new CMD_DeviceInfoQuery.ReceivedInfo(buff);
            }
        }
    }
}
