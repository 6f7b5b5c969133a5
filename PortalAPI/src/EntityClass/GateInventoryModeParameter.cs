/*
 * Inventory mode settings for one antenna address, with Q, session, target, repeat and rate held
 * as raw bytes. No field checks its range, so an out-of-range value such as Q = 9 or Session = 4
 * is kept as given. Every field starts at 0, which for Mode, Target, Repeat and BandRate is the
 * first listed option.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// Gate200 盘点模式参数
    /// </summary>
    public class GateInventoryModeParameter
    {
        
        public byte ParamType;
        /// <summary>
        /// 天线号
        /// </summary>
        public byte Address;
        /// <summary>
        /// 0表示盘存G1
        /// 1表示盘存标签ID
        /// 2表示盘存高速EPCTID
        /// 3表示盘存实时EPC信息
        /// </summary>
        public byte Mode;
        /// <summary>
        /// 0～8，表示Q值
        /// </summary>
        public byte Q;
        /// <summary>
        /// 0～3，表示盘存标签时的session数
        /// </summary>
        public byte Session;
        /// <summary>
        /// 0～1，表示盘存标签时的Target，对应为A和B
        /// </summary>
        public byte Target;
        /// <summary>
        /// 0表示盘存标签时采用Session0对应的Target A翻转
        /// 1表示盘存标签采用Session0对应的Target B翻转
        /// 2表示盘存标签采用Session0对应的Target A和B交替翻转
        /// </summary>
        public byte Repeat;
        /// <summary>
        /// gen2协议下使用的波特率，0表示160K，1表示250K，2表示400K
        /// </summary>
        public byte BandRate;
        
    }
}
