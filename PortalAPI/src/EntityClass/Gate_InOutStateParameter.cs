/*
 * Inter, In and Out counts with a state byte.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_InOutStateParameter
    {
        public int Inter;
        public int In;
        public int Out;
        public byte State;
    }
}
