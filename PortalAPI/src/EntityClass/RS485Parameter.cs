/*
 * RS485 settings: a baud rate enum value and a device address byte.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// RS485参数
    /// </summary>
    public class RS485Parameter
    {
        public BaudRate BaudRate;
        public byte Address;
        
        
    }
}
