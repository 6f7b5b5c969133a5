/*
 * Scan settings with antenna 1 and continuous looping by default, plus four filter arrays for TID,
 * user data, select and reserved memory, all starting null. Antenna is a uint here but a byte in
 * ReadTagParameter, so copying between the two needs a cast.
 */
namespace PortalAPI.EntityClass
{
    public class ScanTagParameter
    {
        /// <summary>
        /// 指定操作该射频通道的标签，1表示对应天线端口1
        /// </summary>
        public uint Antenna = 1;
        /// <summary>
        /// true表示持续盘点，中途调用stop命令后盘点结束。false表示只盘点一次，跟随answer反馈立即结束
        /// </summary>
        public bool IsLoop = true;
        /// <summary>
        /// Tid过滤标签（如果传入该参数则只盘点匹配TID过滤的标签）
        /// </summary>
        public byte[] TidParameter;
        /// <summary>
        /// UserData过滤标签（如果传入该参数则只盘点匹配UserData过滤的标签）
        /// </summary>
        public byte[] UserDataParameter;
        /// <summary>
        /// SELECT选择标签（如果传入该参数则只盘点匹配过滤的标签 根据BankPrt判断问SELECT还是过滤参数）
        /// </summary>
        public byte[] SelectTagParameter;
        /// <summary>
        /// 保留区过滤标签（如果传入该参数则只盘点匹配保留区过滤的标签）
        /// </summary>
        public byte[] ReserveParameter;
        
        
    }
}
