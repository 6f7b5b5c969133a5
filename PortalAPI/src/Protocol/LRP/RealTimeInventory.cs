/*
 * CMD 0x89: body [repeat]. Tag frames come back as RxdRealTimeInventory notifications; the request is
 * answered by the summary frame (Len 0x0A): Ant(1) ReadRate(2 BE) TotalRead(4 BE). An error frame
 * (Len 0x04, [error code]) has no class, so the request times out. Body layout assumed.
 */
namespace PortalAPI.Protocol.LRP
{
    /// <summary>
    /// 实时盘存
    /// </summary>
    public class RealTimeInventory : BaseMessage
    {
        /// <summary>
        /// 实时盘存
        /// </summary>
        /// <param name="repeat">盘存重复次数</param>
        public RealTimeInventory(byte repeat)
        {
            msgBody = new byte[] { repeat };
        }
    }
}
