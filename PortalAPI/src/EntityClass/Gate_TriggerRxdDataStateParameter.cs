/*
 * Start or stop flag for data reception on one channel.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_TriggerRxdDataStateParameter
    {
        public byte Channel;
        public bool IsStart;
    }
}
