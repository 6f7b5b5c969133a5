/*
 * Numbers the gate's two reader lines, as the gate's per-line replies key them.
 */
namespace PortalDemo
{
    public enum LineNumber
    {
        Line1 = 1,
        Line2 = 2
    }
}
