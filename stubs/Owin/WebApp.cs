// Stand-in for Microsoft.Owin.Hosting, which is not served: runs the Startup's middleware chain for
// every request an HttpListener takes on the given URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Owin;

namespace Microsoft.Owin.Hosting
{
    /// <summary>
    /// Start builds the middleware chain once, and then each accepted HttpListener request gets its
    /// own environment and runs on a thread-pool task. Status and headers are sent on the body's
    /// first write or after the chain ends, so an exception from the chain turns the status into
    /// 500 only if nothing was sent yet.
    /// </summary>
    public static class WebApp
    {
        /// <summary>Calls TStartup.Configuration(IAppBuilder), then listens until disposed.</summary>
        public static IDisposable Start<TStartup>(string url)
        {
            var app = new AppBuilder();
            typeof(TStartup).GetMethod("Configuration").Invoke(Activator.CreateInstance<TStartup>(), new object[] { app });
            return new Server(url.EndsWith("/") ? url : url + "/", app.Build());
        }

        private class Server : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly OwinMiddleware _app;

            public Server(string url, OwinMiddleware app)
            {
                _app = app;
                _listener.Prefixes.Add(url);
                _listener.Start();
                Accept();
            }

            private async void Accept()
            {
                while (true)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await _listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return; // the listener was closed
                    }
                    var _ = Task.Run(() => Handle(context));
                }
            }

            private void Handle(HttpListenerContext context)
            {
                var request = context.Request;
                var headers = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                foreach (string key in request.Headers)
                    headers[key] = request.Headers.GetValues(key);
                // The whole unescaped path goes into owin.RequestPath and no owin.RequestPathBase
                // is set, whereas Microsoft.Owin's HttpListener host moves the prefix's path into
                // the path base.
                var env = new Dictionary<string, object>
                {
                    ["owin.RequestMethod"] = request.HttpMethod,
                    ["owin.RequestPath"] = Uri.UnescapeDataString(request.Url.AbsolutePath),
                    ["owin.RequestQueryString"] = request.Url.Query.TrimStart('?'),
                    ["owin.RequestHeaders"] = headers,
                    ["owin.RequestBody"] = request.InputStream,
                    ["owin.ResponseStatusCode"] = 200,
                    ["owin.ResponseHeaders"] = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
                };
                var body = new ResponseBody(context.Response, env);
                env["owin.ResponseBody"] = body;
                try
                {
                    _app.Invoke(new OwinContext(env)).Wait();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    env["owin.ResponseStatusCode"] = 500;
                }
                try
                {
                    body.Send();
                    context.Response.Close();
                }
                catch (Exception)
                {
                    // the caller has gone
                }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        /// <summary>Response body that sends the status code and headers before its first byte.</summary>
        private class ResponseBody : Stream
        {
            private readonly HttpListenerResponse _response;
            private readonly IDictionary<string, object> _env;
            private bool _sent;

            public ResponseBody(HttpListenerResponse response, IDictionary<string, object> env)
            {
                _response = response;
                _env = env;
            }

            public void Send()
            {
                if (_sent) return;
                _sent = true;
                _response.StatusCode = (int)_env["owin.ResponseStatusCode"];
                foreach (var header in (IDictionary<string, string[]>)_env["owin.ResponseHeaders"])
                    _response.Headers[header.Key] = string.Join(",", header.Value);
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                Send();
                _response.OutputStream.Write(buffer, offset, count);
            }

            public override void Flush()
            {
                Send();
                _response.OutputStream.Flush();
            }

            public override bool CanRead => false;
            public override bool CanSeek => false;
            public override bool CanWrite => true;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
        }
    }
}
