using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BellCenterClient;
using Xunit;

namespace AccountingTests
{
    public class BellCenterPasswordTests
    {
        [Fact]
        public void ValidateVisitor_sends_an_encoded_password_with_plus_slash_and_equals_intact()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "{\"Visitors\":[{\"Coding\":1002,\"Visitor_Id\":5,\"Visitor_Name\":\"Sara\",\"Visitor_Family\":\"Amini\",\"Visitor_Password\":\"\u00f8?\"}]}");
            new Thread(() => LocalApiServer.Program.Main(new[] { port.ToString(), data })) { IsBackground = true }.Start();
            Thread.Sleep(500);
            string api = "http://127.0.0.1:" + port + "/";

            // "+AA/AA==" is the Base64 of the UTF-16 bytes of "\u00f8?".
            Assert.True(new Validate().ValidateVisitor(api, 5, "+AA/AA=="));
            Assert.False(new Validate().ValidateVisitor(api, 5, " AA/AA=="));
            Assert.False(new Validate().ValidateVisitor(api, 6, "+AA/AA=="));
        }
    }
}
