/*
 * Starts the local API server on a free loopback port in a background thread, with a temporary
 * JSON file as its records, then checks the client's visitor lookup and factor sending against it.
 * The single record maps coding 1001 to visitor 4, so the test expects 4 for 1001, 0 for an
 * unknown coding, 0 as visitor 4's last factor before a send and 7 after it.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BellCenterClient;
using SharedDLL.DocumentEngine.BellCenter;
using Xunit;

namespace AccountingTests
{
    // The call-center client's REST calls, answered by the local replacement server (stubs/LocalApiServer).
    public class BellCenterClientTests
    {
        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port, which is read back and
        /// released so the server can bind it.
        /// </summary>
        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        // Starts the local server on the given loopback port (a free one by default) with the given records; returns its address.
        internal static string StartServer(string records, out string data, int port = 0)
        {
            if (port == 0) port = FreePort();
            string file = data = Path.GetTempFileName();
            File.WriteAllText(file, records);
            new Thread(() => LocalApiServer.Program.Main(new[] { port.ToString(), file })) { IsBackground = true }.Start();
            // The fixed half-second wait lets the server thread start listening before the first
            // request; being a background thread, it ends with the test process.
            Thread.Sleep(500);
            return "http://127.0.0.1:" + port + "/";
        }

        private static string StartServer()
        {
            string data;
            return StartServer("{\"Visitors\":[{\"Coding\":1001,\"Visitor_Id\":4,\"Visitor_Name\":\"Ali\",\"Visitor_Family\":\"Karimi\",\"Visitor_Password\":\"x\"}]}", out data);
        }

        [Fact]
        public void VisitorLookupAndFactorSendRoundTrip()
        {
            string api = StartServer();
            var validate = new Validate();
            Assert.Equal(4, validate.GetVisitorID(api, 1001));
            Assert.Equal(0, validate.GetVisitorID(api, 999));

            var factors = new FactorRequest();
            Assert.Equal(0, factors.GetLastFactorID(api, 4));
            int serverId = new csQueueSend().SendFactorToServer(api, new FactorObject { Factor_ID = 7, Factor_VisitorID = 4, FactorDetail_ProductID = 2 });
            Assert.True(serverId > 0);
            Assert.Equal(7, factors.GetLastFactorID(api, 4));
            // Visitor 99 is not in the records, so the send returns 0.
            Assert.Equal(0, new csQueueSend().SendFactorToServer(api, new FactorObject { Factor_ID = 8, Factor_VisitorID = 99 }));
        }
    }
}
