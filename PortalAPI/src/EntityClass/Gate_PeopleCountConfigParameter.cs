/*
 * People counter settings in which each value has a bool flag beside it; the query class carries
 * the same four values without flags.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_PeopleCountConfigParameter
    {
        public int Inter;
        public bool IsConfigInter;
        public int In;
        public bool IsConfigIn;
        public int Out;
        public bool IsConfigOut;
        public byte DisplayMode;
        public bool IsConfigDisplayMode;
    }
    public class Gate_PeopleCountQueryParameter
    {
        public int Inter;
        public int In;
        public int Out;
        public byte DisplayMode;
    }
}
