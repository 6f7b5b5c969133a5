/*
 * Infrared settings: an enable flag, an alarm direction byte and a delay time.
 */
namespace PortalAPI.EntityClass
{
    public class IrModeParameter
    {
        public bool isEnable;
        public byte alarmDirect;
        public int irDelayTime;
    }
}
