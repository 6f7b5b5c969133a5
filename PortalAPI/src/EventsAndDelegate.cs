/*
 * Callback signatures for the gate's events. Each handler gets the name of the gate or reader that
 * raised it, plus a payload: buffered tag data, stored tag info, alarm text, an untyped object, or
 * error text.
 */
using PortalAPI.EntityClass;

namespace PortalAPI
{
    public delegate void GateRxdBuffDataReceivedHandle(string gateName, Gate_RxdBuffData tagData);
    public delegate void DeviceTagInfoReceivedHandle(string gateName, DeviceTagInfo tagInfo);
    public delegate void AlarmInfoReceivedHandle(string gateName,string alarmInfo);
    public delegate void CallBackEventHandle(string readerName, object arg);
    public delegate void BrokenNetworkHandle(string readerName,string errInfo);
}
