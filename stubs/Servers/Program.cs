// Stand-in for the maker's outside servers that the client and the service call: the update
// server, the report server, the registration (sign-in) SOAP service and the monitoring web API. It is not
// the maker's server and passes no licence or subscription check; every answer is computed from what was
// sent and from the files in its state folder. One command starts all parts:
//
//   mono Servers.exe [state folder]        (default: "servers-data" beside the program)
//
// Parts, ports (localhost) and routes:
//   8089 update        GET /updateinfo.json, /forcedupdate, /news, /banners, /banners/<image>, /<package>;
//                      POST /statistics (Update.cs).   Client setting UrlUpdateServer = http://localhost:8089
//   8084 report        POST /journal (JournalDto JSON) and POST /sales (SalesEntryDto[] JSON), answering .xlsx
//                      (Report.cs).   Client resources restJournalUrl = http://localhost:8084/journal,
//                      restSalesUrl = http://localhost:8084/sales
//   8088 registration  POST /EGAISka, SOAP 1.1 or 1.2, namespace http://localhost/EGAIS (Registration.cs).
//                      Service endpoint "EGAISkaSoap" and client endpoint "EGAISkaSoap12" = http://localhost:8088/EGAISka
//   8087 monitoring    POST /api/<docType> (JSON): kept in monitoring/, 200.   Service setting MonitoringUrl = http://localhost:8087/
//
// State folder:
//   updates/          installer packages EgaiskaSetup-<version>.exe, each with an optional EgaiskaSetup-<version>.json
//                     {"ReleaseNotes": "..", "DataBaseVersionServer": "..", "ForcedUpdate": true}; the highest version is offered
//   banners/          banner images <name>.png|.jpg|.gif, each with an optional <name>.txt holding its link
//   news.json         [{"UniqueIdNews", "TextNews", "UrlNews", "StartOfDelivery", "EndOfDelivery"}, ...] for /news and NewsList
//   statistics.log    one line per POST /statistics
//   registration.log  one JSON line per SOAP call: its operation and parameters (and the e-mail code it made)
//   monitoring/       one file per upload: <yyyyMMdd-HHmmss-fff>-<n>-<docType>.json
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Calnorel.Stubs.Servers
{
    public sealed class Program : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<int, Action<HttpListenerContext>> _parts;
        private int _uploads;

        public string State { get; }

        public Program(string state, int update = 8089, int report = 8084, int registration = 8088, int monitoring = 8087)
        {
            State = Directory.CreateDirectory(Path.GetFullPath(state)).FullName;
            _parts = new Dictionary<int, Action<HttpListenerContext>>
            {
                [update] = new Update(State).Handle,
                [report] = Report.Handle,
                [registration] = new Registration(State).Handle,
                [monitoring] = Monitoring
            };
            foreach (var port in _parts.Keys) _listener.Prefixes.Add($"http://localhost:{port}/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private static void Main(string[] args)
        {
            Console.WriteLine("Servers: a stand-in for the maker's update, report, registration and monitoring servers.");
            var servers = new Program(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servers-data"));
            Console.WriteLine($"Listening on localhost ports 8089 (update), 8084 (report), 8088 (registration), 8087 (monitoring); state folder {servers.State}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Dispose() => _listener.Close();

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    try { _parts[ctx.Request.LocalEndPoint.Port](ctx); }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        try { Send(ctx, 500, "text/plain; charset=utf-8", e.Message); } catch { }
                    }
                });
            }
        }

        private void Monitoring(HttpListenerContext ctx)
        {
            var route = Regex.Match(ctx.Request.Url.AbsolutePath, "^/api/([A-Za-z0-9_.-]+)/?$");
            if (ctx.Request.HttpMethod != "POST" || !route.Success)
            {
                Send(ctx, 404, "text/plain; charset=utf-8", "Only POST /api/<docType>");
                return;
            }
            var body = Body(ctx);
            try { JToken.Parse(body); }
            catch (Exception e)
            {
                Send(ctx, 400, "application/json", new JObject { ["Message"] = "Not JSON: " + e.Message }.ToString());
                return;
            }
            var name = $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref _uploads)}-{route.Groups[1].Value}.json";
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(State, "monitoring")).FullName, name), body, Utf8);
            Send(ctx, 200, "application/json", new JObject { ["File"] = name }.ToString());
        }

        internal static readonly Encoding Utf8 = new UTF8Encoding(false);

        internal static string Body(HttpListenerContext ctx)
        {
            using (var reader = new StreamReader(ctx.Request.InputStream, Utf8)) return reader.ReadToEnd();
        }

        internal static void Send(HttpListenerContext ctx, int status, string contentType, string text) =>
            Send(ctx, status, contentType, Utf8.GetBytes(text));

        internal static void Send(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }
    }
}
