/*
 * Gives the proxy tests a real HTTP endpoint. The constructor binds an HttpListener to a free
 * loopback port and starts a background loop. That loop fills the public request fields and
 * answers from Status and Reply as they stand when each request arrives, so tests may change them
 * between calls. Dispose closes the listener, which ends the loop.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace LanvoDor.Common.Tests
{
    /// <summary>
    /// Servidor HTTP de prueba en 127.0.0.1 (puerto libre): guarda la última petición y responde
    /// con Status y Reply.
    /// </summary>
    sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public Uri Uri { get; }
        public int Status = 200;
        public string Reply = "respuesta";
        public string Method, Body;
        public WebHeaderCollection Headers;

        public LoopbackServer()
        {
            Uri = new Uri("http://127.0.0.1:" + FreePort() + "/servicio/");
            listener.Prefixes.Add(Uri.ToString());
            listener.Start();
            Task.Run(Serve);
        }

        /// <summary>
        /// Port 0 lets the OS choose a free port, which is read back and released for the caller to
        /// use.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // Once the listener is closed this wait throws, and the loop returns.
                try { context = await listener.GetContextAsync(); } catch { return; }
                Method = context.Request.HttpMethod;
                Headers = (WebHeaderCollection)context.Request.Headers;
                // Each request overwrites these fields, so tests must read them after each call.
                using (var reader = new StreamReader(context.Request.InputStream)) Body = reader.ReadToEnd();
                var bytes = Encoding.UTF8.GetBytes(Reply);
                context.Response.StatusCode = Status;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
