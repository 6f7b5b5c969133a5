/*
 * Alarm action settings: an action delay and an action mode, each a byte in a private field behind
 * a property that accepts any value from 0 to 255 without checks.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 动作方式参数
    /// </summary>
    public class ActionParameter
    {
        /// <summary>
        /// 动作延时
        /// </summary>
        private byte actiondelay;

        public byte ActionDelay
        {
            get { return actiondelay; }
            set { actiondelay = value; }
        }
        /// <summary>
        /// 动作方式，1 为投诉鸣叫器+传统灯，2 Gate200系列使用
        /// </summary>
        private byte actionmode;

        public byte ActionMode
        {
            get { return actionmode; }
            set { actionmode = value; }
        }
        
        
    }
}
