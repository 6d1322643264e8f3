using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace JalroFen.Tests
{
    /// <summary>
    /// The order server for the tests, on the test App.config's ServerURL: answers every post with
    /// Status and Answer, and keeps each request's path, body and Cookie header. It answers in
    /// HTTP/1.0 as the stub server does; there a response the client leaves open keeps its
    /// connection, and the third post waits for one.
    /// </summary>
    internal class TestServer : IDisposable
    {
        private HttpListener listener = new HttpListener();
        public int Status = 200;
        public string Answer = "{\"resultCode\":\"0000\",\"resultMsg\":\"ok\",\"orderList\":[]}";
        public string SetCookie;
        public List<string> Requests = new List<string>();
        public List<string> Cookies = new List<string>();
        public string Prefix = ConfigurationManager.AppSettings["ServerURL"];

        public TestServer()
        {
            listener.Prefixes.Add(Prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    {
                        Requests.Add(context.Request.Url.AbsolutePath + "?" + reader.ReadToEnd());
                    }
                    Cookies.Add(context.Request.Headers["Cookie"]);
                    if (SetCookie != null)
                    {
                        context.Response.Headers.Add("Set-Cookie", SetCookie);
                    }
                    byte[] body = Encoding.UTF8.GetBytes(Answer);
                    context.Response.StatusCode = Status;
                    context.Response.ContentLength64 = body.Length;
                    context.Response.ProtocolVersion = HttpVersion.Version10;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException)
            {
                // stopped by Dispose
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
