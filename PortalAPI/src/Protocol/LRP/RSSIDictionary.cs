/*
 * Raw RSSI byte -> dBm for the valid raw range 31..89 (the range GRP CMD_EPCFilterQuery checks).
 */
using System.Collections.Generic;

namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// RSSI原始值与dBm对照表
    /// </summary>
    public static class RSSIDictionary
    {
        public static readonly Dictionary<byte, int> List = new Dictionary<byte, int>();

        static RSSIDictionary()
        {
            // assumed: no file states the table; linear dBm = raw - 120 (31 -> -89 ... 89 -> -31).
            for (int raw = 31; raw <= 89; raw++)
                List.Add((byte)raw, raw - 120);
        }
    }
}
