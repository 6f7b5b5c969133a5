/*
 * Text helpers for the tool's forms: IPv4 address checking and conversion between bytes and hex
 * text (the plain hex conversions are the library's). Hex input may hold spaces, as the grid's
 * word-grouped text does; output is upper case.
 */
using System;
using System.Text;

namespace PortalDemo
{
    public static class Util
    {
        /// <summary>
        /// True for a dotted IPv4 address: four decimal parts, each 0 to 255.
        /// </summary>
        public static bool IsIP(string ip)
        {
            string[] parts = ip.Split('.');
            if (parts.Length != 4)
            {
                return false;
            }
            foreach (string part in parts)
            {
                byte b;
                if (part.Length == 0 || part.Length > 3 || !byte.TryParse(part, System.Globalization.NumberStyles.None, null, out b))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Two hex digits per byte; spaces are skipped, so "E200 3412" gives E2 00 34 12.
        /// </summary>
        public static byte[] ConvertHexStringToByteArray(string hex)
        {
            return PortalAPI.Util.ConvertHexStringToByteArray(hex);
        }

        /// <summary>
        /// Contiguous hex, e.g. E2 00 34 gives "E20034".
        /// </summary>
        public static string ConvertByteArrayToHexString(byte[] data)
        {
            return PortalAPI.Util.ConvertByteArrayToHexString(data);
        }

        /// <summary>
        /// Hex grouped per 16-bit word, e.g. E2 00 34 12 gives "E200 3412"; null or empty gives "".
        /// </summary>
        public static string ConvertByteArrayToHexWordString(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 0 && i % 2 == 0)
                {
                    sb.Append(' ');
                }
                sb.Append(data[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when every character is a hex digit; "" is true, so callers check emptiness
        /// themselves.
        /// </summary>
        public static bool IsHexString(string str)
        {
            foreach (char c in str)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
