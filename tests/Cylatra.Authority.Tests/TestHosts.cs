using System.Net;
using System.Net.Sockets;
using Cylatra.Authority;
using Xunit;

// HostList keeps its list in static fields: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cylatra.Authority.Tests
{
    /// <summary>
    /// Points HostList at 127.0.0.1 the way an application hands it a list, so no test reaches the built-in hosts.
    /// </summary>
    static class TestHosts
    {
        public static byte[] ListBytes(string status, params string[] hosts)
        {
            string data = "";
            foreach (string host in hosts)
            {
                data += (data.Length > 0 ? "," : "") + "{\"address\":\"" + host + "\"}";
            }
            return Crypt.Php_Encrypt_ToBytes("{\"status\":\"" + status + "\",\"data\":[" + data + "]}", "YOUR_HOSTLIST_KEY");
        }

        public static void PointAt(params string[] hosts)
        {
            HostList.BytesToHost(ListBytes("200", hosts));
            HostList.CurrentHostListIndex = 0;
        }

        public static string ClosedHost()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return "127.0.0.1:" + port;
        }
    }
}
