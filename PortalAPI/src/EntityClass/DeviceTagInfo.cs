/*
 * Tag record with EPC, code and name strings and a status byte.
 */
namespace PortalAPI.EntityClass
{
    public class DeviceTagInfo
    {
        public string epc;
        public string code;
        public string name;
        public byte status;

    }
}
