/*
 * One tag read as the reader reports it: antenna, EPC, TID, user data, RSSI, port number, in/out
 * state and device ID, each behind a plain property. The byte arrays start null and are stored by
 * reference, so a caller that changes an array after assigning it also changes the record.
 */
namespace PortalAPI.EntityClass
{
    public class RxdTagData
    {
        /// <summary>
        /// 当前标签所在天线
        /// </summary>
        private byte antenna;

        public byte Antenna
        {
            get { return antenna; }
            set { antenna = value; }
        }
        /// <summary>
        /// 标签的EPC信息 最大62字节 实际为16字节
        /// </summary>
        private byte[] epc;

        public byte[] EPC
        {
            get { return epc; }
            set { epc = value; }
        }
        /// <summary>
        /// 标签的TID信息
        /// </summary>
        private byte[] tid;

        public byte[] TID
        {
            get { return tid; }
            set { tid = value; }
        }
        /// <summary>
        /// 标签的USER信息
        /// </summary>
        private byte[] userData;

        public byte[] UserData
        {
            get { return userData; }
            set { userData = value; }
        }
        /// <summary>
        /// 读取标签RSSI
        /// </summary>
        private double rssi;

        public double RSSI
        {
            get { return rssi; }
            set { rssi = value; }
        }
        /// <summary>
        /// 跳频端口
        /// </summary>
        private ushort portNum;

        /// <summary>
        /// PortNum is a ushort and RSSI a double, the same types TagInfo.AddCount takes, so a read
        /// can be passed on without casts.
        /// </summary>
        public ushort PortNum
        {
            get { return portNum; }
            set { portNum = value; }
        }
        /// <summary>
        /// 进出状态
        /// </summary>
        private int portState;

        public int PortState
        {
            get { return portState; }
            set { portState = value; }
        }
        /// <summary>
        /// 设备ID  16进制6位
        /// </summary>
        private byte[] deviceid;

        /// <summary>
        /// DeviceID is raw bytes here but a string in TagInfo, so copying it across needs a
        /// conversion.
        /// </summary>
        public byte[] DeviceID
        {
            get { return deviceid; }
            set { deviceid = value; }
        }
    }
}
