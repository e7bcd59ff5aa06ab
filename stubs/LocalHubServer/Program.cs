// Stands in for the program's dashboard and chat hub server (the SignalR 2 server behind the
// hubs DashBoardHub and WallHub, whose address the ServerSettings row holds). A small HTTP server
// bound to 127.0.0.1 only that speaks the part of the SignalR 2 protocol the program's client
// uses, with the long-polling transport alone: negotiate, connect, start, send, poll, abort.
// Hub calls are answered by Hubs.cs; nothing is kept once the server stops.
//
// Usage: mono LocalHubServer.exe [port]     (port defaults to 8090; the program's server setting
//        then reads http://127.0.0.1:8090/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LocalHubServer
{
    public static class Program
    {
        public const int DefaultPort = 8090;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: LocalHubServer.exe [port]");
                return 2;
            }
            Server server = new Server();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/signalr");
            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => server.Serve(context));
            }
            return 0;
        }
    }

    /// <summary>
    /// One client connection: the hubs it named when it connected, the messages waiting for its
    /// next poll, and what it told the hubs at Login.
    /// </summary>
    public class Connection
    {
        public string Id;
        public HashSet<string> Hubs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<JObject> Pending = new List<JObject>();
        public long Cursor;
        public string UserName;
        public int UserID;
        public JToken Access;
    }

    /// <summary>
    /// The SignalR 2 transport: each request is answered from the connection its token names.
    /// </summary>
    public class Server
    {
        private static readonly TimeSpan PollWait = TimeSpan.FromSeconds(10);
        private readonly Dictionary<string, Connection> connections = new Dictionary<string, Connection>();
        private readonly Hubs hubs;

        public Server()
        {
            hubs = new Hubs(this);
        }

        public void Serve(HttpListenerContext context)
        {
            int status = 200;
            object body;
            try
            {
                body = Answer(context.Request, ref status);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                status = 500;
                body = ex.Message;
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body == null ? "" : JsonConvert.SerializeObject(body));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json; charset=UTF-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }

        private object Answer(HttpListenerRequest request, ref int status)
        {
            string path = request.Url.AbsolutePath.TrimEnd('/');
            string action = path.Substring(path.LastIndexOf('/') + 1).ToLowerInvariant();
            if (!path.StartsWith("/signalr", StringComparison.OrdinalIgnoreCase))
            {
                status = 404;
                return "No route " + path;
            }
            if (action == "negotiate")
            {
                string id = Guid.NewGuid().ToString();
                lock (connections)
                    connections[id] = new Connection { Id = id };
                return new
                {
                    Url = "/signalr",
                    ConnectionToken = id,
                    ConnectionId = id,
                    KeepAliveTimeout = (double?)null,
                    DisconnectTimeout = 30.0,
                    ConnectionTimeout = 110.0,
                    TryWebSockets = false,
                    ProtocolVersion = request.QueryString["clientProtocol"] ?? "1.5",
                    TransportConnectTimeout = 5.0,
                    LongPollDelay = 0.0
                };
            }
            if (action == "ping")
                return new { Response = "pong" };

            Connection connection;
            lock (connections)
                connections.TryGetValue(request.QueryString["connectionToken"] ?? "", out connection);
            if (connection == null || request.QueryString["transport"] != "longPolling")
            {
                // Only long polling is served: the client falls back to it from the other transports.
                status = connection == null ? 403 : 400;
                return connection == null ? "Unknown connection" : "Only longPolling is served";
            }
            switch (action)
            {
                case "connect":
                    foreach (JToken hub in JArray.Parse(request.QueryString["connectionData"] ?? "[]"))
                        connection.Hubs.Add((string)hub["Name"] ?? (string)hub["name"]);
                    return new { C = Cursor(connection), S = 1, M = new object[0] };
                case "start":
                    return new { Response = "started" };
                case "poll":
                case "reconnect":
                    return Poll(connection);
                case "send":
                    string data;
                    using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        data = ReadForm(reader.ReadToEnd(), "data");
                    JObject call = JObject.Parse(data);
                    JToken result = hubs.Invoke(connection, (string)call["H"], (string)call["M"], (JArray)call["A"] ?? new JArray());
                    JObject answer = new JObject { ["I"] = call["I"] };
                    if (result != null) answer["R"] = result;
                    return answer;
                case "abort":
                    lock (connections)
                        connections.Remove(connection.Id);
                    hubs.Disconnected(connection);
                    lock (connection) Monitor.PulseAll(connection);
                    return null;
            }
            status = 404;
            return "No route " + path;
        }

        private static string Cursor(Connection connection)
        {
            return (++connection.Cursor).ToString();
        }

        private static string ReadForm(string form, string name)
        {
            foreach (string pair in form.Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && Uri.UnescapeDataString(pair.Substring(0, equals)) == name)
                    return Uri.UnescapeDataString(pair.Substring(equals + 1).Replace('+', ' '));
            }
            return "";
        }

        /// <summary>
        /// Holds the poll until a message is waiting (or PollWait passes), then hands over every
        /// waiting message at once.
        /// </summary>
        private object Poll(Connection connection)
        {
            lock (connection)
            {
                if (connection.Pending.Count == 0)
                    Monitor.Wait(connection, PollWait);
                JObject[] messages = connection.Pending.ToArray();
                connection.Pending.Clear();
                return new { C = Cursor(connection), M = messages };
            }
        }

        /// <summary>
        /// The connections that named the hub, logged in or not.
        /// </summary>
        public List<Connection> Connections(string hub)
        {
            lock (connections)
                return connections.Values.Where(c => c.Hubs.Contains(hub)).ToList();
        }

        public Connection Find(string id)
        {
            Connection connection;
            lock (connections)
                connections.TryGetValue(id ?? "", out connection);
            return connection;
        }

        /// <summary>
        /// Queues a hub event (hub, method, arguments) for the connection's next poll.
        /// </summary>
        public void Push(Connection connection, string hub, string method, params object[] args)
        {
            JObject message = new JObject { ["H"] = hub, ["M"] = method, ["A"] = JArray.FromObject(args) };
            lock (connection)
            {
                connection.Pending.Add(message);
                Monitor.PulseAll(connection);
            }
        }
    }
}
