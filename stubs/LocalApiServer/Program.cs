// Stands in for the program's web services (the partnership server's BellQuestion,
// FactorOperation and ReceiveFactor APIs, the distribution service's ManageVisitor,
// ManageSetting, ManageFactor and ManageProduct APIs, and the SMS gateway's SMSsendList, myreceivesms1000 and
// MyCharge). A small HTTP server bound to 127.0.0.1 only; it answers every route from the
// records it keeps and sends nothing anywhere.
//
// Usage: mono LocalApiServer.exe [port] [data-file.json]
//   port       defaults to 5080
//   data-file  optional; read at start when it exists and rewritten after every change.
//              Without it the records live in memory only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace LocalApiServer
{
    public static class Program
    {
        public const int DefaultPort = 5080;

        public static int Main(string[] args)
        {
            int port = DefaultPort;
            if (args.Length > 0 && (!int.TryParse(args[0], out port) || port < 1 || port > 65535))
            {
                Console.Error.WriteLine("usage: LocalApiServer.exe [port] [data-file.json]");
                return 2;
            }
            string dataFile = args.Length > 1 ? Path.GetFullPath(args[1]) : null;

            Store store = Store.Open(dataFile);
            Router router = new Router(store);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/" + (dataFile != null ? " with records in " + dataFile : " with records in memory"));

            while (listener.IsListening)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(router, context));
            }
            return 0;
        }

        private static void Serve(Router router, HttpListenerContext context)
        {
            ApiResponse response;
            try
            {
                response = router.Handle(ApiRequest.Read(context.Request));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                response = ApiResponse.Json(500, ex.Message);
            }
            try
            {
                byte[] body = Encoding.UTF8.GetBytes(response.Body ?? "");
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = response.ContentType;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.OutputStream.Close();
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " -> " + response.Status);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
            }
        }
    }

    /// <summary>
    /// One request: its method, its path without the leading slash, and the values of its query
    /// string and url-encoded form body together (names compared without regard to case, as the
    /// callers' web framework binds them).
    /// </summary>
    public class ApiRequest
    {
        public string Method { get; private set; }
        public string Path { get; private set; }
        public Dictionary<string, string> Values { get; private set; }

        public string this[string name]
        {
            get
            {
                string value;
                return Values.TryGetValue(name, out value) ? value : null;
            }
        }

        public static ApiRequest Read(HttpListenerRequest request)
        {
            ApiRequest result = new ApiRequest
            {
                Method = request.HttpMethod.ToUpperInvariant(),
                Path = Uri.UnescapeDataString(request.Url.AbsolutePath).Trim('/'),
                Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            };
            AddPairs(result.Values, request.Url.Query.TrimStart('?'));
            if (request.HasEntityBody && (request.ContentType ?? "").IndexOf("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    AddPairs(result.Values, reader.ReadToEnd());
                }
            }
            return result;
        }

        private static void AddPairs(Dictionary<string, string> values, string encoded)
        {
            foreach (string pair in encoded.Split('&'))
            {
                if (pair.Length == 0) continue;
                int equals = pair.IndexOf('=');
                string name = Decode(equals < 0 ? pair : pair.Substring(0, equals));
                string value = equals < 0 ? "" : Decode(pair.Substring(equals + 1));
                values[name] = value;
            }
        }

        private static string Decode(string text)
        {
            return Uri.UnescapeDataString(text.Replace('+', ' '));
        }
    }

    public class ApiResponse
    {
        public int Status { get; set; }
        public string Body { get; set; }
        public string ContentType { get; set; }

        /// <summary>
        /// A JSON answer: the value serialized once, as the callers' web service returns it
        /// (a string comes back quoted).
        /// </summary>
        public static ApiResponse Json(int status, object value)
        {
            return new ApiResponse
            {
                Status = status,
                Body = Newtonsoft.Json.JsonConvert.SerializeObject(value),
                ContentType = "application/json; charset=utf-8"
            };
        }

        /// <summary>
        /// A plain text answer, as the SMS gateway gives its codes.
        /// </summary>
        public static ApiResponse Text(int status, string text)
        {
            return new ApiResponse { Status = status, Body = text, ContentType = "text/plain; charset=utf-8" };
        }
    }
}
