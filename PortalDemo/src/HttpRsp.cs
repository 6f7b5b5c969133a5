/*
 * Holds a generic reply from the local HTTP interface as two plain strings, success and result,
 * each behind a get/set property with no checks or defaults.
 */
using PortalAPI.EntityClass;

namespace PortalDemo
{
    public class HttpRsp
    {
        private string m_success;
        private string m_result;

        public string success
        {
            get
            {
                return m_success;
            }
            set
            {
                m_success = value;
            }
        }

        public string result
        {
            get
            {
                return m_result;
            }
            set
            {
                m_result = value;
            }
        }
    }
}
