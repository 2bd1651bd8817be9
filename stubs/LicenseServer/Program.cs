// Stand-in for the licence server: a small HTTP program on this machine that refuses every
// request with 403, so no licence is ever granted through it.
using System;
using System.Net;
using System.Text;

namespace LicenseServer
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:5100/";

        public static void Main(string[] args)
        {
            using (HttpListener listener = Start(args.Length > 0 ? args[0] : DefaultPrefix))
            {
                Console.WriteLine($"Licence server stand-in on {string.Join(" ", listener.Prefixes)}: every request is refused.");
                Console.In.ReadToEnd();
            }
        }

        public static HttpListener Start(string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            listener.BeginGetContext(Refuse, listener);
            return listener;
        }

        private static void Refuse(IAsyncResult result)
        {
            HttpListener listener = (HttpListener)result.AsyncState;
            if (!listener.IsListening) return;
            HttpListenerContext context = listener.EndGetContext(result);
            listener.BeginGetContext(Refuse, listener);

            byte[] body = Encoding.UTF8.GetBytes("{\"Message\":\"Licence refusée.\"}");
            context.Response.StatusCode = (int)HttpStatusCode.Forbidden;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
