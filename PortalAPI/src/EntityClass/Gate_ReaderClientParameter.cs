/*
 * Reader client link: an enable flag, a target IP and a port.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_ReaderClientParameter
    {
        public bool IsEnable;
        public string IP;
        public ushort Port;
    }
}
