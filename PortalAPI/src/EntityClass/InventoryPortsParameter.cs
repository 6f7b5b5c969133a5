/*
 * A time byte and a byte array of ports that starts null.
 */
namespace PortalAPI.EntityClass
{
    public class InventoryPortsParameter
    {
        public byte Time;
        public byte[] Ports;
    }
}
