// Stand-in for the maker's update server, as the client's UpdateService, ForceUpdateLoad and BannerManager
// read it: the offer is the highest-versioned package in <state>/updates, banners are the images in
// <state>/banners, the news is the current item of <state>/news.json (layout in Program.cs).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace Calnorel.Stubs.Servers
{
    internal sealed class Update
    {
        private static readonly Regex Package = new Regex(@"^EgaiskaSetup-(\d+(?:\.\d+){1,3})\.exe$", RegexOptions.IgnoreCase);
        private static readonly string[] Images = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" };
        private readonly object _gate = new object();
        private readonly string _state;

        public Update(string state) => _state = state;

        private string Dir(string name) => Directory.CreateDirectory(Path.Combine(_state, name)).FullName;

        public void Handle(HttpListenerContext ctx)
        {
            // The client joins UrlUpdateServer and "/name", so a setting ending in "/" gives "//name".
            var path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath).Trim('/');
            var get = ctx.Request.HttpMethod == "GET";
            if (ctx.Request.HttpMethod == "POST" && path == "statistics")
            {
                var body = Program.Body(ctx);
                lock (_gate) File.AppendAllText(Path.Combine(_state, "statistics.log"), $"{DateTime.Now:s}\t{body.Replace("\r", " ").Replace("\n", " ")}\n", Program.Utf8);
                Json(ctx, new JObject { ["Received"] = body.Length });
            }
            else if (get && path == "updateinfo.json") Offer(ctx, false);
            else if (get && path == "forcedupdate") Offer(ctx, true);
            else if (get && path == "news") News(ctx);
            else if (get && path == "banners") Banners(ctx);
            else if (get && path.StartsWith("banners/")) SendFile(ctx, Dir("banners"), path.Substring(8));
            else if (get) SendFile(ctx, Dir("updates"), path);
            else Program.Send(ctx, 404, "text/plain; charset=utf-8", "Unknown request " + path);
        }

        /// <summary>updateinfo.json: Version, Package, Date, ReleaseNotes, DataBaseVersionServer; forcedupdate: ForcedUpdate, Version, Package.</summary>
        private void Offer(HttpListenerContext ctx, bool forced)
        {
            var latest = new DirectoryInfo(Dir("updates")).GetFiles().Select(f => (File: f, Match: Package.Match(f.Name)))
                .Where(p => p.Match.Success).OrderBy(p => new Version(p.Match.Groups[1].Value)).LastOrDefault();
            if (latest.File == null)
            {
                Program.Send(ctx, 404, "text/plain; charset=utf-8", "No EgaiskaSetup-<version>.exe in " + Dir("updates"));
                return;
            }
            var notesFile = Path.ChangeExtension(latest.File.FullName, ".json");
            var notes = File.Exists(notesFile) ? JObject.Parse(File.ReadAllText(notesFile)) : new JObject();
            var answer = new JObject { ["Version"] = latest.Match.Groups[1].Value, ["Package"] = latest.File.Name };
            if (forced) answer["ForcedUpdate"] = notes.Value<bool?>("ForcedUpdate") ?? false;
            else
            {
                answer["Date"] = latest.File.LastWriteTime.ToString("s", CultureInfo.InvariantCulture);
                answer["ReleaseNotes"] = notes.Value<string>("ReleaseNotes") ?? "";
                answer["DataBaseVersionServer"] = notes.Value<string>("DataBaseVersionServer") ?? "";
            }
            Json(ctx, answer);
        }

        /// <summary>The last item of news.json whose delivery window holds now: UniqueIdNews, UrlNews, TextNews.</summary>
        private void News(HttpListenerContext ctx)
        {
            var now = DateTime.Now;
            var news = Registration.LoadNews(_state).Children<JObject>().LastOrDefault(n =>
                (n.Value<DateTime?>("StartOfDelivery") ?? now) <= now && now <= (n.Value<DateTime?>("EndOfDelivery") ?? now));
            if (news == null) Program.Send(ctx, 404, "text/plain; charset=utf-8", "No current news in news.json");
            else Json(ctx, new JObject { ["UniqueIdNews"] = news["UniqueIdNews"], ["UrlNews"] = news["UrlNews"] ?? "", ["TextNews"] = news["TextNews"] ?? "" });
        }

        /// <summary>BannersConfig: {"Banners": [{Name, Img, Link, IsActive}]}, one active banner per image.</summary>
        private void Banners(HttpListenerContext ctx)
        {
            var dir = Dir("banners");
            var banners = new DirectoryInfo(dir).GetFiles().Where(f => Images.Contains(f.Extension.ToLowerInvariant())).OrderBy(f => f.Name)
                .Select(f =>
                {
                    var name = Path.GetFileNameWithoutExtension(f.Name);
                    var link = Path.Combine(dir, name + ".txt");
                    return new JObject
                    {
                        ["Name"] = name,
                        ["Img"] = $"http://{ctx.Request.Url.Authority}/banners/{Uri.EscapeDataString(f.Name)}",
                        ["Link"] = File.Exists(link) ? File.ReadAllText(link).Trim() : null,
                        ["IsActive"] = true
                    };
                });
            Json(ctx, new JObject { ["Banners"] = new JArray(banners) });
        }

        private static void SendFile(HttpListenerContext ctx, string dir, string name)
        {
            var path = Path.Combine(dir, name);
            if (name.Length == 0 || name.IndexOfAny(new[] { '/', '\\' }) >= 0 || name.StartsWith("..") || !File.Exists(path))
                Program.Send(ctx, 404, "text/plain; charset=utf-8", "No file " + name);
            else
            {
                var ext = Path.GetExtension(name).ToLowerInvariant().TrimStart('.');
                Program.Send(ctx, 200, Images.Contains("." + ext) ? "image/" + (ext == "jpg" ? "jpeg" : ext) : "application/octet-stream", File.ReadAllBytes(path));
            }
        }

        private static void Json(HttpListenerContext ctx, JObject answer) =>
            Program.Send(ctx, 200, "application/json; charset=utf-8", answer.ToString());
    }
}
