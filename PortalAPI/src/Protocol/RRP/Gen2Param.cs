using System;

namespace PortalAPI.Protocol.RRP
{
    public class Gen2Param
    {
        #region Select命令参数
        /// <summary>
        /// 选择目标，000-001-010-011。000代表询查阶段与S0，001代表询查阶段与S1，010代表询查阶段与S2，011代表询查阶段与S3，100代表SL标记，对所有标签有效。
        /// </summary>
        public byte Select_Target; 
        /// <summary>
        /// 其行为如Target与Action参数的描述一致，in congruence with [GEN2] as a function of Target.
        /// </summary>
        public byte Select_Action; 
        /// <summary>
        /// 反压/非反压拆分，0代表关闭，1代表开启。
        /// </summary>
        public Boolean Select_IsTruncate;
        #endregion

        #region Query命令参数

        /// <summary>
        /// 自动Q值，0代表不开启，1代表开启。开启表示读写器会根据周围环境动态的调节Q值，通常开启。关闭后可以设置StartQ。
        /// </summary>
        public Boolean IsAutoQ;
        public byte Query_DR;
        /// <summary>
        /// 从4-32中选择抗噪级别。共有4个可选值：，0代表FM0，1代表2，2代表4，3代表16。From weakest to the strongest modulation level(0 is the weakest).
        /// </summary>
        public byte Query_M;
        /// <summary>
        /// 识别周期的前几个位数，0代表Preamble will be appended for every DR, M, BLF and filter configuration，1代表 Preamble will be truncated to 4 Tag ACKs(Use only when specified）。
        /// </summary>
        public byte Query_TRext;
        /// <summary>
        /// 选择要操作的标签，0代表 ALL，1代表 ALL，2代表 NOT SL，3代表 SL。
        /// </summary>
        public byte Query_Sel;
        /// <summary>
        /// 在进入Inventory Round之前 Select命令最后一次发送的位置，标识标记翻转，0代表 S0，1代表 S1，2代表 S2，3代表 S3。
        /// </summary>
        public byte Query_Session;
        /// <summary>
        /// 当Target=A时响应Select命令，标志正常
        /// </summary>
        public byte Query_Target;
        /// <summary>
        /// 选择频率 0-40-160 kHz；1-80-320 kHz；2-120-480 kHz；3-160-640 kHz
        /// </summary>
        public byte LinkFrequency;
        /// <summary>
        /// Start Q值，范围为0-15.
        /// </summary>
        public byte StartQ;
        /// <summary>
        /// 自动Q值为1时使用，动态Q值的下限。范围为0-15
        /// </summary>
        public byte MinQ;
        /// <summary>
        /// 自动Q值打开时设置。动态Q值的上限。范围为0-15。
        /// </summary>
        public byte MaxQ;

        #endregion
    }
}
