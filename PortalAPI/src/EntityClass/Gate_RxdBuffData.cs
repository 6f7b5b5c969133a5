/*
 * One buffered tag read with its time, channel, antenna, in/out state and RSSI; the EPC, PC and
 * TID arrays start null.
 */
using System;

namespace PortalAPI.EntityClass
{
    /// <summary>
    /// 存储缓存的标签数据
    /// </summary>
    public class Gate_RxdBuffData
    {
        public ushort TagNUM;
        public DateTime Time;
        public byte Chanel;
        public byte InOutState;
        public byte[] EPC;
        public byte[] PC;
        public byte[] TID;
        public byte Antenna;
        public double RSSI;
        
        
    }
}
