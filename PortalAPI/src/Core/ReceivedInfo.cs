/*
 * Abstract base that keeps the raw received bytes for subclasses.
 */
namespace PortalAPI.Core
{
    public abstract class ReceivedInfo
    {
        public ReceivedInfo(byte[] buff)
        {
            this.buff = buff;
        }

        protected byte[] buff;
    }
}
