using System;

namespace PortalAPI.EntityClass
{
    /// <summary>
    /// GPIO管脚触发接收参数
    /// </summary>
    public class RxdGpiTriggerParameter
    {
        /// <summary>
        /// GPIO端口信息
        /// </summary>
        public GpioParameter GpioInfo = new GpioParameter();
        /// <summary>
        /// UTC时间
        /// </summary>
        public DateTime UTC;
        
    }
}
