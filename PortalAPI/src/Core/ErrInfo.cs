/*
 * Pairs an error code with a message; the constructor sets both, and either can be changed later
 * through its property.
 */
namespace PortalAPI.Core
{
    public class ErrInfo
    {
        private string errCode;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string errMsg;
        public string ErrCode
        {
            get { return errCode; }
            set { errCode = value; }
        }

        public ErrInfo(string errCode, string errMsg) 
        {
            this.errCode = errCode;
            this.errMsg = errMsg;
        }
    }
}
