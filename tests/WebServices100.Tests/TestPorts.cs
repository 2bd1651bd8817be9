/*
 * Asks the operating system for an unused loopback port by binding port 0, reads the number it
 * assigned, then releases it.
 */
using System.Net;
using System.Net.Sockets;

namespace WebServices100.Tests
{
    internal static class TestPorts
    {
        public static int Free()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
