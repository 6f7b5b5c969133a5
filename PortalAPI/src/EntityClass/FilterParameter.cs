/*
 * Filter settings: a filter mode, an RSSI value and a filter string that starts empty.
 */
namespace PortalAPI.EntityClass
{
    public class FilterParameter
    {
        public FilterMode filterMode;
        public int rssi;
        public string filterStr = "";
    }
}
