using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using SharedDLL.fld_ControlClass.fld_Chat;
using Xunit;

namespace AccountingTests
{
    // The served SignalR client, with the hub and method names the main window and the chat use,
    // against the local replacement hub server (stubs/LocalHubServer).
    public class HubServerTests
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        private static string StartServer()
        {
            int port = BellCenterClientTests.FreePort();
            new Thread(() => LocalHubServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            Thread.Sleep(500);
            return "http://127.0.0.1:" + port + "/";
        }

        private static IHubProxy Connect(string url, string hub, out HubConnection connection)
        {
            connection = new HubConnection(url);
            IHubProxy proxy = connection.CreateHubProxy(hub);
            connection.Start().Wait(Wait);
            Assert.Equal(ConnectionState.Connected, connection.State);
            return proxy;
        }

        [Fact]
        public void DashboardRelaysARegisteredPreInvoiceToTheUsersWhoseAccessCoversIt()
        {
            string url = StartServer();
            HubConnection managerConnection, clerkConnection, sellerConnection;
            IHubProxy manager = Connect(url, "DashBoardHub", out managerConnection);
            IHubProxy clerk = Connect(url, "DashBoardHub", out clerkConnection);
            IHubProxy seller = Connect(url, "DashBoardHub", out sellerConnection);
            var managerGot = new TaskCompletionSource<decimal>();
            var clerkGot = new TaskCompletionSource<decimal>();
            manager.On("UpdateVerifyList", delegate(decimal number, DateTime? date) { managerGot.TrySetResult(number); });
            clerk.On("UpdateVerifyList", delegate(decimal number, DateTime? date) { clerkGot.TrySetResult(number); });

            // The access list MainWindowsDev.GetUserDashboardAccess sends: 24 is the pre-invoice list.
            manager.Invoke("Login", "manager", 1, new[] { new { AccessID = 24, AccessName = "لیست پیش فاکتورها", IsAccess = true } }).Wait(Wait);
            clerk.Invoke("Login", "clerk", 2, new[] { new { AccessID = 109, AccessName = "لیست سفارشات", IsAccess = true } }).Wait(Wait);
            seller.Invoke("Login", "seller", 3, new object[0]).Wait(Wait);
            // DashboardManagement.SendPishFactorToServer
            seller.Invoke("RegisterPishFactor", 3, 1024m, (DateTime?)new DateTime(2026, 12, 13, 10, 0, 0)).Wait(Wait);

            Assert.True(managerGot.Task.Wait(Wait));
            Assert.Equal(1024m, managerGot.Task.Result);
            Assert.False(clerkGot.Task.Wait(TimeSpan.FromSeconds(2)));
            foreach (HubConnection c in new[] { managerConnection, clerkConnection, sellerConnection }) c.Stop();
        }

        [Fact]
        public void ChatClientsSeeEachOtherAndExchangeMessages()
        {
            string url = StartServer();
            HubConnection aliConnection, saraConnection;
            IHubProxy ali = Connect(url, "WallHub", out aliConnection);
            IHubProxy sara = Connect(url, "WallHub", out saraConnection);
            var online = new TaskCompletionSource<List<UserInformation>>();
            var wall = new TaskCompletionSource<string>();
            var privateMessage = new TaskCompletionSource<string>();
            sara.On<List<UserInformation>>("SendOtherClients", users => { if (users.Count == 2) online.TrySetResult(users); });
            sara.On<string, string, byte[], DateTime>("AddMessage", (name, message, picture, now) => wall.TrySetResult(name + ": " + message));
            sara.On<string, string, string, byte[], int, DateTime>("UnicastTextMessage", (name, message, from, picture, userId, now) => privateMessage.TrySetResult(from + " " + message));

            // ucChat: Login, Send, and PrivateSendMessage's UnicastTextMessage
            sara.Invoke("Login", "Sara", 2, new byte[0]).Wait(Wait);
            ali.Invoke("Login", "Ali", 1, new byte[0]).Wait(Wait);
            Assert.True(online.Task.Wait(Wait));
            Assert.Contains(online.Task.Result, u => u.userName == "Ali" && u.ConnectionID == aliConnection.ConnectionId && u.UserID == 1);

            ali.Invoke("Send", "Ali", "salam", new byte[0], DateTime.Now).Wait(Wait);
            Assert.True(wall.Task.Wait(Wait));
            Assert.Equal("Ali: salam", wall.Task.Result);

            ali.Invoke("UnicastTextMessage", "Ali", "khoobi?", saraConnection.ConnectionId, aliConnection.ConnectionId, new byte[0], 1, DateTime.Now).Wait(Wait);
            Assert.True(privateMessage.Task.Wait(Wait));
            Assert.Equal(aliConnection.ConnectionId + " khoobi?", privateMessage.Task.Result);
            aliConnection.Stop();
            saraConnection.Stop();
        }
    }
}
