/*
 * Adds no members; all connection behavior comes from the NetSocket base.
 */
using System.Net.Sockets;
namespace PortalAPI.Communication
{
    public class TcpClient:NetSocket
    {
        public TcpClient()
        {
        }

    }
}
