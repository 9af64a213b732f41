// Stand-in for Microsoft.Owin, which is not served: the context over an OWIN environment dictionary
// (owin.Request*, owin.Response*, server.User keys) and the middleware base class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.Owin
{
    /// <summary>
    /// Every request, response and authentication property reads or writes the shared OWIN
    /// environment dictionary directly, so a change made through one of them shows in the others.
    /// </summary>
    public abstract class OwinMiddleware
    {
        protected OwinMiddleware(OwinMiddleware next)
        {
            Next = next;
        }

        protected OwinMiddleware Next { get; set; }

        public abstract Task Invoke(IOwinContext context);
    }

    public interface IOwinContext
    {
        IDictionary<string, object> Environment { get; }
        OwinRequest Request { get; }
        OwinResponse Response { get; }
        AuthenticationManager Authentication { get; }
    }

    public class OwinContext : IOwinContext
    {
        public OwinContext(IDictionary<string, object> environment)
        {
            Environment = environment;
            Request = new OwinRequest(environment);
            Response = new OwinResponse(environment);
            Authentication = new AuthenticationManager(environment);
        }

        public IDictionary<string, object> Environment { get; }
        public OwinRequest Request { get; }
        public OwinResponse Response { get; }
        public AuthenticationManager Authentication { get; }

        internal static T Get<T>(IDictionary<string, object> env, string key) => env.TryGetValue(key, out var v) ? (T)v : default(T);
    }

    public class OwinRequest
    {
        private readonly IDictionary<string, object> _env;

        public OwinRequest(IDictionary<string, object> environment)
        {
            _env = environment;
        }

        public PathString Path => new PathString(OwinContext.Get<string>(_env, "owin.RequestPath"));
        public Stream Body => OwinContext.Get<Stream>(_env, "owin.RequestBody");
        public HeaderDictionary Headers => new HeaderDictionary(OwinContext.Get<IDictionary<string, string[]>>(_env, "owin.RequestHeaders"));
    }

    public class OwinResponse
    {
        private readonly IDictionary<string, object> _env;

        public OwinResponse(IDictionary<string, object> environment)
        {
            _env = environment;
        }

        public int StatusCode
        {
            get => OwinContext.Get<int?>(_env, "owin.ResponseStatusCode") ?? 200;
            set => _env["owin.ResponseStatusCode"] = value;
        }
    }

    public class AuthenticationManager
    {
        private readonly IDictionary<string, object> _env;

        public AuthenticationManager(IDictionary<string, object> environment)
        {
            _env = environment;
        }

        public ClaimsPrincipal User
        {
            get => OwinContext.Get<ClaimsPrincipal>(_env, "server.User");
            set => _env["server.User"] = value;
        }

        /// <summary>
        /// Here SignIn sets server.User at once, whereas Microsoft.Owin's SignIn only records a
        /// grant for authentication middleware to act on.
        /// </summary>
        public void SignIn(params ClaimsIdentity[] identities)
        {
            User = new ClaimsPrincipal(identities);
        }
    }

    public class HeaderDictionary
    {
        private readonly IDictionary<string, string[]> _headers;

        public HeaderDictionary(IDictionary<string, string[]> headers)
        {
            _headers = headers ?? new Dictionary<string, string[]>();
        }

        /// <summary>The header's values joined by commas, or null when it is absent.</summary>
        public string this[string key] => _headers.TryGetValue(key, out var v) ? string.Join(",", v) : null;
    }

    public struct PathString
    {
        public PathString(string value)
        {
            // Microsoft.Owin's PathString rejects a non-empty value that does not start with '/',
            // but this one accepts any text.
            Value = value;
        }

        public string Value { get; }

        public static PathString FromUriComponent(string uriComponent) => new PathString(Uri.UnescapeDataString(uriComponent));

        /// <summary>True when this path is other or lies below it ("/a/b" starts with "/a", "/ab" does not).</summary>
        public bool StartsWithSegments(PathString other)
        {
            return Value != null && Value.StartsWith(other.Value, StringComparison.OrdinalIgnoreCase)
                   && (Value.Length == other.Value.Length || Value[other.Value.Length] == '/');
        }

        public override string ToString() => Value;
    }
}
