/*
 * One GPIO setting made of a port and a level, both enums, so a new instance starts as Port1 and
 * Low because each enum's first member is 0.
 */
namespace PortalAPI.EntityClass
{
    public class GpioParameter
    {
        /// <summary>
        /// GPIO级别
        /// </summary>
        public enum GpioLevel
        { 
            /// <summary>
            /// 低电平
            /// </summary>
            Low,
            /// <summary>
            /// 高电平
            /// </summary>
            High
        }
        /// <summary>
        /// GPIO端口
        /// </summary>
        public enum GpioPort
        { 
            /// <summary>
            /// Port1 is 0, so the numeric value is the port number minus one.
            /// </summary>
            Port1,
            Port2,
            Port3,
            Port4
        }
        /// <summary>
        /// 端口
        /// </summary>
        public GpioPort Port;
        /// <summary>
        /// 电平值
        /// </summary>
        public GpioLevel Level;
    }
}
