/*
 * Maps each baud rate to its device code; codes aren't in rate order.
 */
namespace PortalAPI
{
    public enum BaudRate : int
    {
        R9600 = 0,
        R19200 = 1,
        R115200 = 2,
        R230400 = 3,
        R460800 = 4,
        R38400 = 5,
        R57600 = 6,
        R921600 = 7,
    }
}
