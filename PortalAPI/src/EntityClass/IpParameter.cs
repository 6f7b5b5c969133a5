/*
 * Converts network settings between dotted strings and a 12-byte frame of IP, subnet and gateway,
 * four bytes each, with no port field.
 */
using System;

namespace PortalAPI.EntityClass
{
    public class IpParameter
    {
        public string IP;
        public string Subnet;
        public string Gateway;

        /// <summary>
        /// 参数解析
        /// </summary>
        /// <param name="data"></param>
        internal void setData(byte[] data)
        {
            string[] a = new string[3];
            // There is no length check: 13 or more bytes index past the three groups and throw
            // IndexOutOfRangeException, and fewer than 12 leave the last group with a trailing dot
            // or null.
            for (int i = 0; i < data.Length; ++i)
            {
                a[i / 4] += data[i] + ".";
                if (i % 4 == 3)
                    a[i / 4] = a[i / 4].Trim('.');

            }

            IP = a[0];
            Subnet = a[1];
            Gateway = a[2];

        }
        /// <summary>
        /// 返回字节流
        /// </summary>
        /// <returns></returns>
        internal byte[] getData()
        {
            byte[] data = new byte[12];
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
            return data;
        }
    }
}
