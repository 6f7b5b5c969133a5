/*
 * EAS settings: a mode that starts at 2, a time byte that mode 3 uses as the delay, and an EPC
 * with its mask, both null until set.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// EAS匹配参数
    /// </summary>
    public class EasParameter
    {
        public byte Time;
        /// <summary>
        /// 1：监控到EPC匹配后，Gate仅向终端发消息而不触发EAS动作;
        ///2：普通EAS模式;
        ///3：延时EAS模式,此模式下由参数"time"指定了延时时间长度;
        /// </summary>
        public byte Mode = 2;
        /// <summary>
        /// EAS匹配EPC码
        /// </summary>
        public byte[] EPC;
        /// <summary>
        /// 匹配所用掩码
        /// </summary>
        public byte[] Mask;
    }
}
