/*
 * One update package's bytes and a serial number that defaults to 0XFFFFFFFF.
 */
namespace PortalAPI.EntityClass
{
    public class Gate_CtrbUpdataAppPackage
    {
        public uint SerialNumber = 0XFFFFFFFF;
        public byte[] UpdataPackage;
        
    }
}
