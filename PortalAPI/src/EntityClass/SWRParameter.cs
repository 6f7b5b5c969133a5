/*
 * Standing wave readings: forward and backward values, a calculation type byte, and the SWR and
 * return loss as doubles.
 */
namespace PortalAPI.EntityClass
{
    public class SWRParameter
    {
        public ushort Forward;
        public ushort Backward;
        public byte CalcType;
        /// <summary>
        /// 驻波比
        /// </summary>
        public double SWR;
        /// <summary>
        /// 回波损耗
        /// </summary>
        public double ReturnLoss;
    }
}
