/*
 * Converts gate network settings between dotted strings and a 14-byte frame. Bytes 0 to 11 hold
 * IP, subnet and gateway, four bytes each, and bytes 12 and 13 hold the port, high byte first.
 * setData and getData share this layout.
 */
using System;

namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 获取Gate200的IP地址参数
    /// </summary>
    public class Gate_IpParameter
    {
        public string IP;
        public string Subnet;
        public string Gateway;
        public ushort Port;
        /// <summary>
        /// 参数解析
        /// </summary>
        /// <param name="data"></param>
        internal void setData(byte[] data)
        {
            // A frame shorter than 14 bytes is ignored, and every field keeps its old value.
            if (data.Length < 14)
                return;

            string[] a = new string[3];
            for (int i = 0; i < 12; ++i)
            {
                a[i / 4] += data[i] + ".";
                if (i % 4 == 3)
                    a[i / 4] = a[i / 4].Trim('.');

            }

            IP = a[0];
            Subnet = a[1];
            Gateway = a[2];

            Port = (ushort)((data[12] << 8) + data[13]);

        }
        /// <summary>
        /// 返回字节流
        /// </summary>
        /// <returns></returns>
        internal byte[] getData()
        {
            byte[] data = new byte[14];
            // On a null field or a part that is not a number from 0 to 255, the exception is passed
            // to the caller and no frame is returned.
            int j = 0;
            string[] a = IP.Split('.');
            if (a.Length != 4)
                throw new FormatException("IP");
            foreach (string str in a)
            {
                data[j] = byte.Parse(str);
                j++;
            }
            a = Subnet.Split('.');
            if (a.Length != 4)
                throw new FormatException("Subnet");
            foreach (string str in a)
            {
                data[j] = byte.Parse(str);
                j++;
            }
            a = Gateway.Split('.');
            if (a.Length != 4)
                throw new FormatException("Gateway");
            foreach (string str in a)
            {
                data[j] = byte.Parse(str);
                j++;
            }
            data[j] = (byte)(Port >> 8);
            j++;
            data[j] = (byte)(Port & 0xff);
            j++;
            return data;
        }

    }
}
