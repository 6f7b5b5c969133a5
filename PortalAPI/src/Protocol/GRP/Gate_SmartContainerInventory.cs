/*
 * Builds a 4-byte inventory command body: a start flag, a big-endian 2-byte port number and a loop
 * count. Zero for the port or the loop count is replaced by all-ones bytes. The parameterless
 * constructor leaves four zero bytes. Unlike Gate_ManualInventory, no constructor here sets
 * isReturn.
 */
using PortalAPI.EntityClass;



namespace PortalAPI.Protocol.GRP
{
    /// <summary>
    /// 手动控制门禁机的读标签动作。
    /// CMD：0x8B
    /// </summary>
    public class Gate_SmartContainerInventory : BaseMessage
    {
        /// <summary>
        /// 默认读EPC。
        /// </summary>
        public Gate_SmartContainerInventory()
        {
            this.msgBody = new byte[4];
        }

        /// <summary>
        /// 启动或停止读EPC。
        /// </summary>
        public Gate_SmartContainerInventory(bool isStart,ushort portNum,byte loopCount)
        {
            this.msgBody = new byte[4];
            this.msgBody[0]=(byte)(isStart ? 1 : 0);
            // A port of 0 is sent as 0xFFFF. Any other value is sent big-endian, so 0x0102 gives
            // 01 02.
            if (portNum == 0)
            {
                this.msgBody[1] = 0xFF;
                this.msgBody[2] = 0xFF;
            }
            else
            {
                this.msgBody[1] = (byte)(portNum >> 8);
                this.msgBody[2] = (byte)(portNum & 0xFF);
            }
            // A loop count of 0 is sent as 0xFF, and other counts pass through unchanged.
            this.msgBody[3] = (byte)(loopCount==0?0xFF:loopCount);
        }

    }
}
