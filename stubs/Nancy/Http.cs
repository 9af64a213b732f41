// Stand-in for Nancy 1.x, which is not served: request, response and the conversion of route results
// (a Response as is, a status code, a string as HTML, any other model as camelCase JSON).
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using Nancy.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Nancy
{
    public static class StaticConfiguration
    {
        /// <summary>When false, a failing route answers 500 with the exception text.</summary>
        public static bool DisableErrorTraces { get; set; } = true;
    }

    public class NancyContext
    {
        public Request Request { get; set; }
        public IUserIdentity CurrentUser { get; set; }
        public IDictionary<string, object> Items { get; } = new Dictionary<string, object>();
    }

    public class Request
    {
        public Request(string method, string path, string queryString, Stream body)
        {
            Method = method;
            Path = path;
            Body = body;
            var query = new DynamicDictionary();
            foreach (var pair in queryString.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(new[] { '=' }, 2)))
                query[Unescape(pair[0])] = pair.Length > 1 ? Unescape(pair[1]) : "";
            Query = query;
        }

        public string Method { get; }
        public string Path { get; }
        public dynamic Query { get; }
        public Stream Body { get; }

        private static string Unescape(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));
    }

    /// <summary>Named values read as args.name or dict["name"]; a missing name reads as null.</summary>
    public class DynamicDictionary : DynamicObject
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public object this[string name]
        {
            // A missing name gives null here, while Nancy's DynamicDictionary gives an empty
            // DynamicDictionaryValue whose HasValue is false; stored values also come back raw
            // here, not wrapped in DynamicDictionaryValue.
            get => _values.TryGetValue(name, out var v) ? v : null;
            set => _values[name] = value;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = this[(string)indexes[0]];
            return true;
        }
    }

    public class Response
    {
        private static readonly JsonSerializerSettings Json = new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() };

        public string ContentType { get; set; }
        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
        public Action<Stream> Contents { get; set; }

        internal static Response From(object result)
        {
            if (result is Response response) return response;
            if (result is HttpStatusCode code) return new Response { StatusCode = code };
            if (result is string text) return Text(text, "text/html; charset=utf-8");
            return Text(JsonConvert.SerializeObject(result, Json), "application/json; charset=utf-8");
        }

        internal static Response Text(string text, string contentType, HttpStatusCode code = HttpStatusCode.OK)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            return new Response { StatusCode = code, ContentType = contentType, Contents = s => s.Write(bytes, 0, bytes.Length) };
        }
    }

    /// <summary>
    /// Only seven codes are named here, while Nancy's HttpStatusCode names the full set of standard
    /// HTTP codes, so any other number cast to it stays unnamed in this stub.
    /// </summary>
    public enum HttpStatusCode
    {
        OK = 200,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        RequestTimeout = 408,
        InternalServerError = 500,
        NotImplemented = 501
    }
}

namespace Nancy.Responses
{
    public class EmbeddedFileResponse : Response
    {
        /// <summary>The resource resourcePath.name of the assembly (names compared ignoring case), or 404.</summary>
        public EmbeddedFileResponse(Assembly assembly, string resourcePath, string name)
        {
            var resource = assembly.GetManifestResourceNames()
                .FirstOrDefault(n => string.Equals(n, resourcePath + "." + name, StringComparison.OrdinalIgnoreCase));
            if (resource == null)
            {
                StatusCode = HttpStatusCode.NotFound;
                return;
            }
            ContentType = MimeMapping.GetMimeMapping(name);
            Contents = s =>
            {
                using (var stream = assembly.GetManifestResourceStream(resource))
                    stream.CopyTo(s);
            };
        }
    }
}
