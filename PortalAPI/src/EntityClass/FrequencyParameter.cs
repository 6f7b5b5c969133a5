/*
 * Frequency settings as public fields. Nothing here checks that the band, count, start and end
 * indexes, interval and FrequencyList agree, so callers must keep them consistent.
 */
namespace PortalAPI.EntityClass
{
    public class FrequencyParameter
    {
        /// <summary>
        /// 频段参数
        /// </summary>
        public FrequencyArea FrequencyBand;
        /// <summary>
        /// 频率变化模式
        /// </summary>
        public byte FreqType;

        public bool IsAutoSet;
        public int FreqSpace;
        public int FreqCount;
        public int StartFreq;
        public byte[] FrequencyList;
        public int StartFreqIndex;
        public int EndFreqIndex;
        public int Interval;
    }
}
