// Stand-in for Nancy 1.x, which is not served: modules, their routes ("/a/{capture}") and views.
using System;
using System.Collections.Generic;
using System.Linq;
using Nancy.ViewEngines;

namespace Nancy
{
    /// <summary>
    /// Each module keeps its routes as method, pattern and handler, and the middleware looks them
    /// up through Match.
    /// </summary>
    public abstract class NancyModule
    {
        internal readonly List<Tuple<string, string, Func<dynamic, dynamic>>> Routes = new List<Tuple<string, string, Func<dynamic, dynamic>>>();
        internal readonly List<Func<NancyContext, Response>> Before = new List<Func<NancyContext, Response>>();

        protected NancyModule() : this("")
        {
        }

        protected NancyModule(string modulePath)
        {
            ModulePath = modulePath;
            Get = new RouteBuilder(this, "GET");
            Post = new RouteBuilder(this, "POST");
            Delete = new RouteBuilder(this, "DELETE");
        }

        public string ModulePath { get; }
        public RouteBuilder Get { get; }
        public RouteBuilder Post { get; }
        public RouteBuilder Delete { get; }
        public ViewRenderer View { get; } = new ViewRenderer();
        public NancyContext Context { get; internal set; }
        public Request Request => Context.Request;

        /// <summary>The route whose pattern matches the path segment by segment (a trailing slash aside), with its captures.</summary>
        internal Func<dynamic, dynamic> Match(string method, string path, out DynamicDictionary args)
        {
            var segments = Split(path);
            // Routes are tried in the order they were added, and the first that fits wins; Nancy
            // scores all candidate routes and picks the best.
            foreach (var route in Routes.Where(r => r.Item1 == method))
            {
                var pattern = Split(ModulePath + "/" + route.Item2);
                if (pattern.Length != segments.Length) continue;
                args = new DynamicDictionary();
                var i = 0;
                for (; i < segments.Length; i++)
                {
                    if (pattern[i].StartsWith("{")) args[pattern[i].Trim('{', '}')] = segments[i];
                    else if (!string.Equals(pattern[i], segments[i], StringComparison.OrdinalIgnoreCase)) break;
                }
                if (i == segments.Length) return route.Item3;
            }
            args = null;
            return null;
        }

        private static string[] Split(string path) => path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
    }

    public class RouteBuilder
    {
        private readonly NancyModule _module;
        private readonly string _method;

        public RouteBuilder(NancyModule module, string method)
        {
            _module = module;
            _method = method;
        }

        public Func<dynamic, dynamic> this[string path]
        {
            set { _module.Routes.Add(Tuple.Create(_method, path, value)); }
        }
    }

    public class ViewRenderer
    {
        /// <summary>The view file of that name (any extension) under the namespaces of ResourceViewLocationProvider.</summary>
        public Response this[string viewName] => ResourceViewLocationProvider.Find(viewName);
    }
}
