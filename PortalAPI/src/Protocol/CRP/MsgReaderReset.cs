/*
 * Declares MsgReaderReset as a BaseMessage subclass with no members of its own.
 */
using PortalAPI.Core;

namespace PortalAPI.Protocol.CRP
{
    public class MsgReaderReset : BaseMessage
    {
        /// <summary>
        /// The base constructor runs first, then isReturn is set to false.
        /// </summary>
        public MsgReaderReset() : base() { isReturn = false; }
    }
}
