// Stand-in for the phone service's REST API, which this machine cannot reach. It listens on 127.0.0.1 for one
// account and answers the account check that LgCentrexUtil.authCheck makes (POST /api/auth with the form
// fields id and password) with the JSON fields SVC_RT and SVC_MSG.
// Usage: CentrexApiStandIn.exe <port> <id> <password>
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace CentrexApiStandIn
{
    public class CentrexApiServer
    {
        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: CentrexApiStandIn.exe <port> <id> <password>");
                Environment.Exit(2);
            }
            Start(int.Parse(args[0]), args[1], args[2]);
            Console.WriteLine("[REST stand-in] listening on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(int port, string id, string password)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    Answer(context, id, password);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string id, string password)
        {
            string json;
            if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/api/auth")
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var form = HttpUtility.ParseQueryString(body);
                if (form["id"] != id)
                {
                    json = "{\"SVC_RT\":\"1001\",\"SVC_MSG\":\"unknown id\"}";
                }
                else if (form["password"] != password)
                {
                    json = "{\"SVC_RT\":\"1004\",\"SVC_MSG\":\"wrong password\"}";
                }
                else
                {
                    json = "{\"SVC_RT\":\"0000\",\"SVC_MSG\":\"OK\"}";
                }
            }
            else
            {
                context.Response.StatusCode = 404;
                json = "{\"SVC_RT\":\"404\",\"SVC_MSG\":\"not found\"}";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
