/*
 * Offline buffer setting: an enable flag and a count of offline records.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_BufModeInfo
    {
        public bool IsEnable;
        public ushort OffLineDataCount;
    }
}
