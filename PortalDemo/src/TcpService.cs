/*
 * The tool's TCP service for reporting to a server (see the heartbeat and server fields in
 * Common). Common only constructs it; nothing uses it yet, so it holds no members.
 */
namespace PortalDemo
{
    public class TcpService
    {
    }
}
