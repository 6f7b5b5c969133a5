/*
 * One numbered EAS match rule with an enable flag and zero-filled 16-byte EPC and mask arrays.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 单条EAS匹配规则
    /// </summary>
    public class EasMatchParameter
    {
        public byte NO;
        public bool Enabled;
        public byte[] EPC = new byte[16];
        public byte[] Mask = new byte[16];
    }
}
