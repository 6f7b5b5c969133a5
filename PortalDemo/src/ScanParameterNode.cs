/*
 * One reader's scan settings as DemoConfigFile keeps them in the ScanParamer block, all as text:
 * the antenna mask in hex, "true"/"false" for looping, Q, and the TID, user-data and select
 * parameters, each "" when disabled.
 */
namespace PortalDemo
{
    public class ScanParameterNode
    {
        public string Antenna { get; set; }
        public string IsLoop { get; set; }
        public string Q { get; set; }
        public string TidParam { get; set; }
        public string UserDataParam { get; set; }
        public string SelectParam { get; set; }
    }
}
