/*
 * Tracks one tag passing a portal gate. Each read goes through AddCount into a window of the last
 * three antenna ports with per-port counts, which leaves Port as the newest port. getLocation
 * turns Port and a direction byte into in, middle or out, and changeLocation pushes that location
 * into a three-stage history that sets or clears isAlarm. changeLocation only sees the location
 * left by the last getLocation or getPosition call, so update Port and call getLocation before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PortalAPI.EntityClass
{
    public class TagInfo
    {
        public ulong id;
        public string DeviceID; 
        public string TID;
        public string EPC;
        public string UserData;
        public byte Antenna; //天线端口号，逻辑端口号，与网络架构相关
        public double RSSI = -100; //上一次读到的RSSI
        public DateTime LastTime; //写入数据库时间
        public ushort Port; //标签当前所属端口，倾向于端口
        public int maxReadCount = 0;//读取次数最多的端口的读取次数
        /// <summary>
        /// Counts reads per port within the window only; a port is removed when its count reaches
        /// zero, so the keys are the distinct ports among the last three reads.
        /// </summary>
        private Dictionary<ushort, int> portReadCount = new Dictionary<ushort, int>();
        private Dictionary<ushort, Double> portRssi = new Dictionary<ushort, double>();
        private LOCATION_STATE location; //标签的位置信息
        List<PortPair> portPairList = new List<PortPair>();
        public bool isAlarm = false; //误移出报警，逻辑上false
        public ACTION_TYPE actionType;
        List<MoveRecord> moveRecordList = new List<MoveRecord>();
        public bool isIllegal = true;
        public int offsetx;//  坐标显示范围
        public int offsetyA1 = 860;
        public int offsetyA2 = 560;
        public int offsetyA3 = 260;
        /// <summary>
        /// changeLocation fills these in order and treats LOCATION_NULL as unset; after that,
        /// locationFirst stays fixed while the other two slide.
        /// </summary>
        public LOCATION_STATE locationFirst; //第一阶段状态
        public LOCATION_STATE locationSecond; //第二阶段状态
        public LOCATION_STATE locationThird; //第三阶段状态
        public LOCATION_STATE locationState; //标签当前状态（图示使用）
        public byte directionState = 0; //方向状态
        public bool ForwardDirect = true; //正反向位置调整

        /// <summary>
        /// Records one read. When three reads are already held, the oldest is evicted and its port
        /// count lowered before the new read is counted; for example, after reads on ports 1, 1 and
        /// 2, a read on port 3 leaves counts {1:1, 2:1, 3:1}. On return, Port and RSSI always hold
        /// the new read's values.
        /// </summary>
        public void AddCount(ushort port, double rssi)
        {
            if (portPairList.Count >= 3)
            {
                PortPair pair = (PortPair)portPairList[0];
                if (portReadCount.ContainsKey(pair.Port))
                {
                    portReadCount[pair.Port]--;
                    if (portReadCount[pair.Port] <= 0)
                    {
                        portReadCount.Remove(pair.Port);
                        portRssi.Remove(pair.Port);
                    }
                }
                portPairList.RemoveAt(0);
            }

            portPairList.Add(new PortPair(port, rssi));
            if (portReadCount.ContainsKey(port))
            {
                portReadCount[port]++;
                portRssi[port] = rssi;
                if (Port == port) //添加RSSI
                    RSSI = rssi;
            }
            else
            {
                portReadCount.Add(port, 1);
                portRssi[port] = rssi;
            }

            // At each step the scan compares the new port's own count and rssi, so for any port
            // below 65535 maxReadCount ends as that port's window count, from 1 to 3.
            Port = 65535; //重新计算当前端口，倾向于次数最多的，同等次数，倾向于RSSI最强的
            maxReadCount = 0;
            RSSI = -1000;

            for (int i = portPairList.Count - 1; i >= 0; --i)
            {
                ushort curPort = portPairList[i].Port;
                if (Port == curPort || !portReadCount.ContainsKey(curPort))
                    continue;
                if (portReadCount[port] > maxReadCount
                    || (portReadCount[port] == maxReadCount && rssi > RSSI))
                {
                    Port = port;
                    maxReadCount = portReadCount[port];
                    RSSI = rssi;
                }

            }
            Port = port;
            RSSI = rssi;
        }

        public void ChangePort(ushort port, double rssi)
        {
            Port = port;
            RSSI = rssi;
        }

        /// <summary>
        /// Empties only the window and the counts; Port, RSSI, maxReadCount and the per-port RSSI
        /// entries keep their values.
        /// </summary>
        public void CleanCount()
        {
            portReadCount.Clear();
            portPairList.Clear();
        }

        /// <summary>
        /// Returns the window's ports and counts as text, and with exactly two ports may move Port
        /// to the lower one. One port gives, for example, "[1,5 |3] " for Antenna 1, Port 5 and
        /// three reads, and requires Port to be that key. Zero ports, or more than two, give an
        /// empty string.
        /// </summary>
        public string GetFinalAntenna()
        {
            string finalstr = "";

            if (portReadCount.Count == 1)
            {
                finalstr += "[" + Antenna.ToString() + "," + Port.ToString() + " |" + portReadCount[Port].ToString() + "] ";
            }
            else if (portReadCount.Count == 2)
            {
                ushort[] antennaArray = new ushort[2];
                int cnt = 0;
                foreach (ushort portKey in portReadCount.Keys)
                {
                    finalstr += "[" + Antenna.ToString() + "," + portKey.ToString() + " |" + portReadCount[portKey] + "] ";
                    antennaArray[cnt++] = portKey;
                }
                ushort ptBegin = 0;
                ushort ptBack = antennaArray[0];
                ushort ptHead = antennaArray[1];
                ushort ptEnd = 0;
                if (ptBack > ptHead)
                {
                    ptBack = antennaArray[1];
                    ptHead = antennaArray[0];
                }
                if (ptBack % 16 != 1)
                    ptBegin = (ushort)(ptBack - 1);
                if (ptHead % 16 != 0)
                    ptEnd = (ushort)(ptHead + 1);
                // Ports 2 and 20 differ by 18, so Port becomes 2. For 15 and 17, 15 % 16 = 15
                // exceeds 17 % 16 = 1, so Port becomes 15. Ports 3 and 5 match neither case and
                // append "/2,3,5,6", with 0 in place of a neighbour at the edge of a 16-port
                // block.
                if (ptHead - ptBack >= 16)
                    Port = ptBack; //相差两计数器，一定是IN
                else if (ptBack % 16 > ptHead % 16)
                    Port = ptBack; //计数器余数相等，后天线计数值>前天线计数值，一定是IN
                else
                    finalstr += "/" + ptBegin.ToString() + "," + ptBack.ToString() + "," + ptHead.ToString() + "," + ptEnd.ToString();

            }
            return finalstr;
        }

        /// <summary>
        /// Pushes the location from the last getLocation call into the stage history; after the
        /// first stage, a value equal to the previous stage is not stored. For example, middle, in,
        /// out fills all three stages and sets isAlarm, and a following in slides them to second =
        /// out, third = in and clears it. Going from in straight to middle also sets the alarm.
        /// </summary>
        public void changeLocation()
        {
            if (locationFirst == LOCATION_STATE.LOCATION_NULL)
            {
                locationFirst = location;
                return;
            }
            else if (locationSecond == LOCATION_STATE.LOCATION_NULL)
            {
                if (locationFirst != location)
                    locationSecond = location;
                if (locationFirst == LOCATION_STATE.LOCATION_IN && locationSecond == LOCATION_STATE.LOCATION_MID)
                {
                    isAlarm = true;
                    return;
                }
            }
            else if (locationThird == LOCATION_STATE.LOCATION_NULL)
            {
                if (locationSecond != location)
                    locationThird = location;
                // Out must be newly reached: neither earlier stage may already be out.
                if (locationFirst != LOCATION_STATE.LOCATION_OUT && locationSecond != LOCATION_STATE.LOCATION_OUT
                    && locationThird == LOCATION_STATE.LOCATION_OUT)
                {
                    isAlarm = true;
                    return;
                }
                else if (locationThird == LOCATION_STATE.LOCATION_IN)
                {
                    isAlarm = false;
                    return;
                }
            }
            else
            {
                if (locationThird != location)
                {
                    locationSecond = locationThird;
                    locationThird = location;
                }
                if (locationFirst != LOCATION_STATE.LOCATION_OUT && locationSecond != LOCATION_STATE.LOCATION_OUT
                    && locationThird == LOCATION_STATE.LOCATION_OUT)
                {
                    isAlarm = true;
                    return;
                }
                else if (locationThird == LOCATION_STATE.LOCATION_IN)
                {
                    isAlarm = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Stores direction in directionState and the result in location. Port 0 is middle; when
        /// direction is 0x01, ports 1, 4 and 8 are in and ports 2, 3 and 7 are out, and any other
        /// direction swaps them. All other ports give LOCATION_NULL. For example, Port 3 with
        /// direction 0 is in.
        /// </summary>
        public LOCATION_STATE getLocation(byte direction)
        {
            directionState = direction;
            switch (Port)
            {
                case 0x00: //中间
                    location = LOCATION_STATE.LOCATION_MID;
                    break;
                case 0x02: //出
                case 0x03: //出
                case 0x07: //出
                    if (direction == 0x01)
                        location = LOCATION_STATE.LOCATION_OUT;
                    else
                        location = LOCATION_STATE.LOCATION_IN;
                    break;
                case 0x01: //入
                case 0x04: //入
                case 0x08: //入
                    if (direction == 0x01)
                        location = LOCATION_STATE.LOCATION_IN;
                    else
                        location = LOCATION_STATE.LOCATION_OUT;
                    break;
                default:
                    location = LOCATION_STATE.LOCATION_NULL;
                    break;
            }
            return location;
        }

        /// <summary>
        /// 获得标签坐标位置，按列折算
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public Point getPosition(int index)
        {
            Point pos = new Point();
            // Recomputes location from the current Port and the stored direction, so the drawn row
            // follows the latest port even before changeLocation runs.
            getLocation(directionState);
            switch (location)
            { 
                case LOCATION_STATE.LOCATION_IN:
                    pos.Y = offsetyA1;
                    break;
                case LOCATION_STATE.LOCATION_MID:
                    pos.Y = offsetyA2;
                    break;
                case LOCATION_STATE.LOCATION_OUT:
                    pos.Y = offsetyA3;
                    break;
                default:
                    pos.Y = offsetyA2;
                    break;
            }
            // Columns sit 140 apart starting at 114, so index 2 gives X = 394; an index outside 0
            // to 5 leaves X at 0.
            switch (index)
            {
                case 0:
                    pos.X = 114;
                    break;
                case 1:
                    pos.X = 254;
                    break;
                case 2:
                    pos.X = 394;
                    break;
                case 3:
                    pos.X = 534;
                    break;
                case 4:
                    pos.X = 674;
                    break;
                case 5:
                    pos.X = 814;
                    break;
            }
            return pos;
        }

        /// <summary>
        /// 最终状态判断，获得第三数据状态是否改变，条件改变处理
        /// </summary>
        /// <returns></returns>
        public LOCATION_STATE getFinalState()
        {
            // Reports the third stage, except that in then middle counts as out and out then
            // middle counts as in. Until the second and third stages are both set, it returns
            // locationThird unchanged.
            if (locationSecond == LOCATION_STATE.LOCATION_NULL || locationThird == LOCATION_STATE.LOCATION_NULL)
                return locationThird;
            if (locationThird == LOCATION_STATE.LOCATION_MID)
            {
                if (locationSecond == LOCATION_STATE.LOCATION_IN && locationThird == LOCATION_STATE.LOCATION_MID)
                    return LOCATION_STATE.LOCATION_OUT;
                else if (locationSecond == LOCATION_STATE.LOCATION_OUT && locationThird == LOCATION_STATE.LOCATION_MID)
                    return LOCATION_STATE.LOCATION_IN;
            }
            return locationThird;
        }

        public void AddMoveRecord(MoveRecord moveRecord)
        {
            moveRecordList.Add(moveRecord);
        }

        /// <summary>
        /// Returns the tag's own list, not a copy, so changes made by the caller alter the tag's
        /// history.
        /// </summary>
        public List<MoveRecord> getMoveRecordList()
        {
            return moveRecordList;
        }

    }

    public class PortPair
    {
        public ushort Port;
        public double Rssi;

        public PortPair(ushort port, double rssi)
        {
            this.Port = port;
            this.Rssi = rssi;
        }
    }

    public class MoveRecord
    {
        public ACTION_TYPE actionState;
        public string moveTime;

        public MoveRecord(ACTION_TYPE action, string time)
        {
            this.actionState = action;
            this.moveTime = time;
        }
    }
}
