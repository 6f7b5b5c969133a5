/*
 * CMD 0x70: body empty. The reader restarts without answering, so the message does not wait for a
 * reply.
 */
namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 复位读写器
    /// </summary>
    public class ResetReader : BaseMessage
    {
        public ResetReader()
        {
            isReturn = false;
        }
    }
}
