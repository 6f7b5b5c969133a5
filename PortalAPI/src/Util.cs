/*
 * Small helpers shared by the library: the escaping that ConfigFile applies to names and values it
 * stores in the XML file and embeds in XPath literals, hex text for logs, the big-endian integer
 * and UTC encodings of the gate protocol, and the path that logs an API error and raises
 * BaseReader.OnApiException.
 */
using System;
using System.Text;
using PortalAPI.Core;

namespace PortalAPI
{
    public static class Util
    {
        /// <summary>
        /// 转为配置文件中保存的形式(转义 &amp; &lt; &gt; &quot; &apos;)
        /// </summary>
        public static string XmlStringReplace(string s)
        {
            if (s == null)
                return null;
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;").Replace("'", "&apos;");
        }

        /// <summary>
        /// XmlStringReplace的逆转换
        /// </summary>
        public static string XmlString(string s)
        {
            if (s == null)
                return null;
            return s.Replace("&apos;", "'").Replace("&quot;", "\"").Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
        }

        /// <summary>
        /// 字节数组转为十六进制字符串(大写,无分隔符)
        /// </summary>
        public static string ConvertByteArrayToHexString(byte[] data)
        {
            if (data == null)
                return "";
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// 十六进制字符串转为字节数组(每字节两位, 忽略空格)
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hex)
        {
            hex = hex.Replace(" ", "");
            byte[] data = new byte[hex.Length / 2];
            for (int i = 0; i < data.Length; i++)
                data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return data;
        }

        /// <summary>
        /// 从startIndex起的4个字节(高位在前)转为整数
        /// </summary>
        public static int BytesToInt32(byte[] buff, int startIndex)
        {
            return (buff[startIndex] << 24) | (buff[startIndex + 1] << 16) | (buff[startIndex + 2] << 8) | buff[startIndex + 3];
        }

        /// <summary>
        /// 整数转为4个字节(高位在前)
        /// </summary>
        public static byte[] Int32ToBytes(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        /// <summary>
        /// 8个字节(秒4B + 微秒4B, 高位在前, 自1970-01-01起)转为UTC时间
        /// </summary>
        public static DateTime GetUTC(byte[] buff)
        {
            long sec = (uint)BytesToInt32(buff, 0);
            long usec = (uint)BytesToInt32(buff, 4);
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(sec * 10000000L + usec * 10);
        }

        /// <summary>
        /// 记录日志并触发BaseReader.OnApiException; 错误码的文字取自ErrInfoList, 没有时用错误码本身
        /// </summary>
        public static void logAndTriggerApiErr(string senderName, string errCode, string errMsg, LogType logType)
        {
            string text;
            if (ErrInfoList.ErrDictionary == null || !ErrInfoList.ErrDictionary.TryGetValue(errCode, out text))
                text = errCode;
            if (!string.IsNullOrEmpty(errMsg))
                text += ": " + errMsg;
            string line = senderName + " " + errCode + " " + text;
            switch (logType)
            {
                case LogType.Debug: Log.Debug(line); break;
                case LogType.Info: Log.Info(line); break;
                default: Log.Error(line); break;
            }
            BaseReader.TriggerApiException(senderName, new ErrInfo(errCode, text));
        }
    }
}
