/*
 * GPI trigger setup for a port, with start and trigger levels and a delay in ms. A second class
 * holds a reported trigger's port, trigger, level and time.
 */
using System;

namespace PortalAPI.EntityClass
{
    public class Gate_GpiTriggerParameter
    {
        public byte Port;
        /// <summary>
        /// 起始电平
        /// </summary>
        public byte Start;
        /// <summary>
        /// 触发电平
        /// </summary>
        public byte Stop;
        /// <summary>
        /// 延时时间ms
        /// </summary>
        public ushort Delay;
        
    }
    public class Gate_GpiTriggerStateParameter
    {
        public byte Port;
        public byte Trigger;
        public byte Level;
        public DateTime Time;
    }
}
