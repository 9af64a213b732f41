// Stand-in for the EGAIS transport module (UTM), the local HTTP server beside the shop's software.
// It is not the EGAIS server: it forwards nothing and makes no tickets or replies of its own; every
// answer is computed from the files in its state folder and from what was posted.
//
//   mono UtmStandIn.exe [port] [state folder]      (defaults: 8080, "utm-data" beside the program)
//
// State folder:
//   utm.ini     registration values for "/" and the certificate pages (written with defaults on first start)
//   lastid      the last document id given out (ids only grow)
//   in/         incoming documents, one XML file each, named <id>_<Type>[.<replyId>].xml.
//               A file dropped as <Type>[-anything][.<replyId>].xml (e.g. WayBill_v3.xml, Ticket-2.xml,
//               Ticket.<guid>.xml) is renamed to <nextId>_<Type>[.<replyId>].xml on the next request.
//   out/        posted documents: <id>_<Type>.<replyId>.xml
//   cheques/    posted cheques:   <id>_Cheque.<replyId>.xml
//
// Routes (document URLs are http://localhost:PORT/opt/{in|out}/<Type>/<id>):
//   GET  /opt/in, /opt/out           <A><url replyId="...">URL</url>...<ver>2</ver></A> (query ignored)
//   GET  /opt/{in|out}/<Type>/<id>   the document's XML; DELETE removes it; 404 when absent
//   POST /opt/in/<Type>              multipart part xml_file -> out/ with a new id and replyId (GUID);
//                                    <A><url>replyId</url><sign>..</sign><ver>2</ver></A>
//   POST /xml                        cheque, same multipart -> cheques/; <url> is its /check link, <sign>
//   GET  /xml                        <A><timestamp>Unix ms of the oldest kept cheque, or now</timestamp></A>
//   GET  /check?id=<replyId>         the kept cheque; DELETE removes it (the buffer empties)
//   GET  /, /info/certificate/{RSA|GOST}   registration page and certificate pages (Pages.cs)
// A posted body that is not well-formed XML gets 400 and <A><error>..</error><ver>2</ver></A>.
// The sign is the SHA-256 hex of the replyId followed by the posted bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Calnorel.Stubs.Utm
{
    internal static class Program
    {
        private static readonly Regex DocName = new Regex(
            @"^(?<id>\d{1,9})_(?<type>[A-Za-z0-9_]+)(?:\.(?<reply>[^.]+))?\.xml$", RegexOptions.IgnoreCase);
        private static readonly Regex Dropped = new Regex(
            @"^(?<type>[A-Za-z0-9_]+)(?:-[^.]*)?(?:\.(?<reply>[^.]+))?\.xml$", RegexOptions.IgnoreCase);

        private static string _state;
        private static int _port;
        private static string BaseUrl => $"http://localhost:{_port}";

        private class Doc
        {
            public int Id;
            public string Type, ReplyId, Path;
        }

        private static void Main(string[] args)
        {
            Console.WriteLine("UtmStandIn: a stand-in for the EGAIS transport module (UTM), not the EGAIS server.");
            _port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            _state = Path.GetFullPath(args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "utm-data"));
            foreach (var folder in new[] { "in", "out", "cheques" })
                Directory.CreateDirectory(Dir(folder));
            Pages.LoadSettings(_state);

            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl + "/");
            listener.Start();
            Console.WriteLine($"Listening on {BaseUrl}/, state folder {_state}");
            while (true)
            {
                var ctx = listener.GetContext();
                try
                {
                    Handle(ctx);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try { Error(ctx, 500, e.Message); } catch { }
                }
            }
        }

        private static string Dir(string folder) => Path.Combine(_state, folder);

        private static void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            var method = req.HttpMethod;
            var seg = req.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            TakeDroppedFiles();

            if (seg.Length == 0 && method == "GET")
                Send(ctx, 200, "text/html; charset=utf-8", Pages.Root(Pages.LoadSettings(_state)));
            else if (seg.Length == 3 && seg[0] == "info" && seg[1] == "certificate" && method == "GET")
            {
                var page = Pages.Certificate(seg[2], Pages.LoadSettings(_state));
                if (page == null) Error(ctx, 404, "No certificate page " + seg[2]);
                else Send(ctx, 200, "text/html; charset=utf-8", page);
            }
            else if (seg.Length >= 2 && seg[0] == "opt" && (seg[1] == "in" || seg[1] == "out"))
            {
                if (seg.Length == 2 && method == "GET")
                    Xml(ctx, 200, new XElement("A",
                        Docs(seg[1]).Select(d => new XElement("url",
                            d.ReplyId == null ? null : new XAttribute("replyId", d.ReplyId),
                            $"{BaseUrl}/opt/{seg[1]}/{d.Type}/{d.Id}")),
                        new XElement("ver", 2)));
                else if (seg.Length == 3 && seg[1] == "in" && method == "POST" && Regex.IsMatch(seg[2], "^[A-Za-z0-9_]+$"))
                    Post(ctx, "out", seg[2]);
                else if (seg.Length == 4 && int.TryParse(seg[3], out var id))
                    GetOrDelete(ctx, Docs(seg[1]).FirstOrDefault(d =>
                        d.Id == id && d.Type.Equals(seg[2], StringComparison.OrdinalIgnoreCase)));
                else
                    Error(ctx, 404, "Unknown request " + method + " " + req.Url.AbsolutePath);
            }
            else if (seg.Length == 1 && seg[0] == "xml" && method == "POST")
                Post(ctx, "cheques", "Cheque");
            else if (seg.Length == 1 && seg[0] == "xml" && method == "GET")
            {
                var oldest = Docs("cheques").Select(d => File.GetLastWriteTimeUtc(d.Path))
                    .DefaultIfEmpty(DateTime.UtcNow).Min();
                Xml(ctx, 200, new XElement("A",
                    new XElement("timestamp", new DateTimeOffset(oldest).ToUnixTimeMilliseconds())));
            }
            else if (seg.Length == 1 && seg[0] == "check")
                GetOrDelete(ctx, Docs("cheques").FirstOrDefault(d => d.ReplyId != null && d.ReplyId == req.QueryString["id"]));
            else
                Error(ctx, 404, "Unknown request " + method + " " + req.Url.AbsolutePath);
        }

        /// <summary>The documents of one state folder whose names follow the scheme, by id.</summary>
        private static List<Doc> Docs(string folder)
        {
            return Directory.GetFiles(Dir(folder))
                .Select(p => new { p, m = DocName.Match(Path.GetFileName(p)) })
                .Where(x => x.m.Success)
                .Select(x => new Doc
                {
                    Id = int.Parse(x.m.Groups["id"].Value),
                    Type = x.m.Groups["type"].Value,
                    ReplyId = x.m.Groups["reply"].Success ? x.m.Groups["reply"].Value : null,
                    Path = x.p
                })
                .OrderBy(d => d.Id).ToList();
        }

        private static int NextId()
        {
            var file = Dir("lastid");
            int.TryParse(File.Exists(file) ? File.ReadAllText(file).Trim() : "0", out var last);
            var max = new[] { "in", "out", "cheques" }.SelectMany(Docs).Select(d => d.Id).DefaultIfEmpty(0).Max();
            var id = Math.Max(last, max) + 1;
            File.WriteAllText(file, id.ToString());
            return id;
        }

        /// <summary>Gives every file dropped into in/ without an id the next free id.</summary>
        private static void TakeDroppedFiles()
        {
            foreach (var path in Directory.GetFiles(Dir("in")).OrderBy(File.GetLastWriteTimeUtc).ThenBy(p => p))
            {
                var name = Path.GetFileName(path);
                var m = Dropped.Match(name);
                if (DocName.IsMatch(name) || !m.Success) continue;
                var reply = m.Groups["reply"].Success ? "." + m.Groups["reply"].Value : "";
                var target = Path.Combine(Dir("in"), $"{NextId()}_{m.Groups["type"].Value}{reply}.xml");
                File.Move(path, target);
                Console.WriteLine($"Incoming {name} -> {Path.GetFileName(target)}");
            }
        }

        private static void GetOrDelete(HttpListenerContext ctx, Doc doc)
        {
            if (doc == null || !File.Exists(doc.Path))
                Error(ctx, 404, "No such document");
            else if (ctx.Request.HttpMethod == "GET")
                Send(ctx, 200, "application/xml; charset=utf-8", File.ReadAllBytes(doc.Path));
            else if (ctx.Request.HttpMethod == "DELETE")
            {
                File.Delete(doc.Path);
                Send(ctx, 200, "text/plain", new byte[0]);
            }
            else
                Error(ctx, 405, "Method not allowed");
        }

        /// <summary>Keeps a posted document (or cheque) in the folder and answers with its replyId and sign.</summary>
        private static void Post(HttpListenerContext ctx, string folder, string type)
        {
            var body = XmlFilePart(ctx.Request, out var error);
            XDocument xml = null;
            if (body != null)
            {
                try { xml = XDocument.Load(new MemoryStream(body)); }
                catch (Exception e) { error = "The document is not well-formed XML: " + e.Message; }
            }
            if (xml == null)
            {
                Error(ctx, 400, error);
                return;
            }

            var replyId = Guid.NewGuid().ToString();
            var id = NextId();
            File.WriteAllBytes(Path.Combine(Dir(folder), $"{id}_{type}.{replyId}.xml"), body);
            string sign;
            using (var sha = SHA256.Create())
                sign = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(replyId).Concat(body).ToArray())
                    .Select(b => b.ToString("X2")));
            var url = folder != "cheques" ? replyId
                : $"{BaseUrl}/check?id={replyId}&dt={Uri.EscapeDataString((string)xml.Root.Attribute("datetime") ?? "")}" +
                  $"&cn={Uri.EscapeDataString((string)xml.Root.Attribute("kassa") ?? "")}";
            Console.WriteLine($"Kept {type} as {folder}/{id}, replyId {replyId}");
            Xml(ctx, 200, new XElement("A", new XElement("url", url), new XElement("sign", sign), new XElement("ver", 2)));
        }

        /// <summary>The bytes of the multipart/form-data part named xml_file, or null with an error text.</summary>
        private static byte[] XmlFilePart(HttpListenerRequest req, out string error)
        {
            byte[] body;
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            error = "A multipart/form-data body with a part xml_file is expected";
            var boundary = Regex.Match(req.ContentType ?? "", @"boundary=""?([^"";]+)""?", RegexOptions.IgnoreCase);
            if (!boundary.Success) return null;
            var latin1 = Encoding.GetEncoding(28591); // one char per byte, so offsets stay byte offsets
            foreach (var part in latin1.GetString(body).Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None))
            {
                var headEnd = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headEnd < 0 || !Regex.IsMatch(part.Substring(0, headEnd), @";\s*name=""?xml_file""?(?=;|\s|$)", RegexOptions.IgnoreCase))
                    continue;
                var content = part.Substring(headEnd + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                return latin1.GetBytes(content);
            }
            return null;
        }

        private static void Error(HttpListenerContext ctx, int status, string message) =>
            Xml(ctx, status, new XElement("A", new XElement("error", message), new XElement("ver", 2)));

        private static void Xml(HttpListenerContext ctx, int status, XElement root) =>
            Send(ctx, status, "application/xml; charset=utf-8",
                "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>" + root.ToString(SaveOptions.DisableFormatting));

        private static void Send(HttpListenerContext ctx, int status, string contentType, string text) =>
            Send(ctx, status, contentType, new UTF8Encoding(false).GetBytes(text));

        private static void Send(HttpListenerContext ctx, int status, string contentType, byte[] body)
        {
            var resp = ctx.Response;
            resp.StatusCode = status;
            resp.ContentType = contentType;
            resp.ContentLength64 = body.Length;
            resp.OutputStream.Write(body, 0, body.Length);
            resp.Close();
            Console.WriteLine($"{ctx.Request.HttpMethod} {ctx.Request.Url.PathAndQuery} -> {status}");
        }
    }
}
