// Stands in for the program's dashboard and chat hub server: the two hubs the program's clients
// connect to, with only the methods they invoke.
//
// DashBoardHub: Login (user name, user id, the dashboard access list of MainWindowsDev's
// GetUserDashboardAccess), then each registration or status change one user makes is relayed
// to the other logged-in users whose access list holds the dashboard section it changes, as the
// event the main window subscribes to for it, with the arguments its handler reads (number,
// date). A registration is also sent to the registering user's other connections, as the "for
// you" event. The access ids are the ones GetUserDashboardAccess gives each section.
//
// WallHub: Login (full name, user id, picture) answers every chat client with the users online
// (SendOtherClients), Send goes to all as AddMessage, UnicastTextMessage to the one connection
// it names.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace LocalHubServer
{
    public class Hubs
    {
        private const string DashBoardHub = "DashBoardHub";
        private const string WallHub = "WallHub";

        /// <summary>
        /// A dashboard invocation: the event it becomes, the access id of the section that event
        /// refreshes, where the number and the date stand among its arguments, and the event its
        /// own user's other connections get (null for none).
        /// </summary>
        private class Relay
        {
            public string Event;
            public int Access;
            public int Number;
            public int Date;
            public string UserEvent;

            public Relay(string @event, int access, int number, int date, string userEvent = null)
            {
                Event = @event;
                Access = access;
                Number = number;
                Date = date;
                UserEvent = userEvent;
            }
        }

        private static readonly Dictionary<string, Relay> Relays = new Dictionary<string, Relay>(StringComparer.OrdinalIgnoreCase)
        {
            // pre-invoices: list 24, verified 25, definite 26, invoices without a storage slip 344
            { "RegisterPishFactor", new Relay("UpdateVerifyList", 24, 1, 2, "UpdateUserPishFactor") },
            { "VerifyPishFactor", new Relay("UpdateVerifyPishFactorList", 25, 1, 3) },
            { "NotVerifyPishFactor", new Relay("UpdateNotVerifyPishFactorList", 25, 1, 3) },
            { "ConfirmPishFactor", new Relay("UpdateConfirmPishFactorList", 26, 1, 3) },
            { "updatingfactors", new Relay("updatefactorlist", 344, 1, 2) },
            // orders: list 109, verified 117, definite 118
            { "RegisterOrder", new Relay("UpdateOrderList", 109, 1, 2, "UpdateOrderUserPishFactor") },
            { "VerifyOrder", new Relay("UpdateVerifyOrderList", 117, 1, 3) },
            { "NotVerifyOrder", new Relay("UpdateNotVerifyOrderList", 117, 1, 3) },
            { "ConfirmOrder", new Relay("UpdateConfirmOrderList", 118, 1, 3) },
            // archive 984 (a return from the archive brings the pre-invoice back under tracing)
            { "ArchiveSalePishFactor", new Relay("ArchiveSalePishFactor", 984, 1, 3) },
            { "ArchiveOrderPishFactor", new Relay("ArchiveOrderPishFactor", 984, 1, 3) },
            { "ReturnArchiveSalePishFactor", new Relay("SaleTracingPishFactor", 984, 1, 3) },
            // courier requests 985, public requests (money and leave) 986
            { "RegisterCourier", new Relay("UpdateCourierList", 985, 0, 2) },
            { "RegisterRequestMoney", new Relay("UpdateRequestMoney", 986, 0, 2) },
            { "ConfirmRequestMoney", new Relay("UpdateConfirmRequestMoney", 986, 0, 3) },
            { "DefiniteRequestMoney", new Relay("UpdateDefiniteRequestMoney", 986, 0, 3) },
            { "NotAcceptRequestMoney", new Relay("UpdateNotAcceptRequestMoney", 986, 0, 3) },
            { "RegisterRequestVacation", new Relay("UpdateRequestVacation", 986, 0, 2) },
            { "ConfirmRequestVacation", new Relay("UpdateConfirmRequestVacation", 986, 1, 3) },
            { "DefiniteRequestVacation", new Relay("UpdateDefiniteRequestVacation", 986, 1, 3) },
            { "NotAcceptRequestVacation", new Relay("UpdateNotAcceptRequestVacation", 986, 1, 3) },
        };

        private readonly Server server;

        public Hubs(Server server)
        {
            this.server = server;
        }

        /// <summary>
        /// Runs one hub method for the calling connection; the value is the method's result
        /// (none of these methods has one).
        /// </summary>
        public JToken Invoke(Connection caller, string hub, string method, JArray args)
        {
            if (string.Equals(hub, DashBoardHub, StringComparison.OrdinalIgnoreCase))
                Dashboard(caller, method, args);
            else if (string.Equals(hub, WallHub, StringComparison.OrdinalIgnoreCase))
                Wall(caller, method, args);
            else
                throw new InvalidOperationException("No hub " + hub);
            return null;
        }

        private void Dashboard(Connection caller, string method, JArray args)
        {
            if (string.Equals(method, "Login", StringComparison.OrdinalIgnoreCase))
            {
                caller.UserName = (string)args[0];
                caller.UserID = (int)args[1];
                caller.Access = args[2];
                return;
            }
            Relay relay;
            if (!Relays.TryGetValue(method, out relay))
                throw new InvalidOperationException("No method " + method + " on " + DashBoardHub);
            JToken number = args[relay.Number], date = args[relay.Date];
            foreach (Connection other in server.Connections(DashBoardHub).Where(c => c != caller && c.UserName != null))
            {
                if (HasAccess(other, relay.Access))
                    server.Push(other, DashBoardHub, relay.Event, number, date);
                if (relay.UserEvent != null && other.UserID == caller.UserID)
                    server.Push(other, DashBoardHub, relay.UserEvent, number, date);
            }
        }

        private static bool HasAccess(Connection connection, int access)
        {
            return connection.Access is JArray list && list.Any(a => (int?)a["AccessID"] == access && (bool?)a["IsAccess"] != false);
        }

        private void Wall(Connection caller, string method, JArray args)
        {
            switch (method)
            {
                case "Login":
                    caller.UserName = (string)args[0];
                    caller.UserID = (int)args[1];
                    SendOtherClients();
                    return;
                case "Send":
                    foreach (Connection client in server.Connections(WallHub))
                        server.Push(client, WallHub, "AddMessage", args[0], args[1], args[2], args[3]);
                    return;
                case "UnicastTextMessage":
                    // (name, message, to connection, from connection, picture, user id, date)
                    Connection to = server.Find((string)args[2]);
                    if (to != null)
                        server.Push(to, WallHub, "UnicastTextMessage", args[0], args[1], args[3], args[4], args[5], args[6]);
                    return;
            }
            throw new InvalidOperationException("No method " + method + " on " + WallHub);
        }

        private void SendOtherClients()
        {
            List<Connection> clients = server.Connections(WallHub);
            var users = clients.Where(c => c.UserName != null)
                .Select(c => new { ConnectionID = c.Id, userName = c.UserName, PrivateChat = false, UserID = c.UserID }).ToList();
            foreach (Connection client in clients)
                server.Push(client, WallHub, "SendOtherClients", users);
        }

        /// <summary>
        /// A chat client that left is taken off the others' user lists.
        /// </summary>
        public void Disconnected(Connection connection)
        {
            if (connection.Hubs.Contains(WallHub) && connection.UserName != null)
                SendOtherClients();
        }
    }
}
