// Stand-in for Nancy.Owin, which is not served: Nancy as the last OWIN middleware. Finds the
// bootstrapper and the modules in the loaded assemblies, builds each module per request through the
// container, and writes the route's answer to the OWIN response.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Owin;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.TinyIoc;
using Owin;

namespace Nancy.Owin
{
    /// <summary>
    /// Each request first goes through the static-content conventions and then the before-request
    /// hooks, including any that RequestStartup adds to a per-request copy. It then goes to the
    /// first module whose route matches, whose own Before hooks run ahead of the handler.
    /// </summary>
    public static class AppBuilderExtensions
    {
        public static IAppBuilder UseNancy(this IAppBuilder app) => app.Use(typeof(NancyMiddleware));
    }

    public static class NancyContextExtensions
    {
        public static IDictionary<string, object> GetOwinEnvironment(this NancyContext context) =>
            (IDictionary<string, object>)context.Items[NancyMiddleware.EnvironmentKey];
    }

    internal class NancyMiddleware : OwinMiddleware
    {
        internal const string EnvironmentKey = "OWIN_REQUEST_ENVIRONMENT";
        private readonly TinyIoCContainer _container = TinyIoCContainer.Current;
        private readonly NancyConventions _conventions = new NancyConventions();
        private readonly Pipelines _pipelines = new Pipelines();
        private readonly DefaultNancyBootstrapper _bootstrapper;
        private readonly List<Type> _modules;

        public NancyMiddleware(OwinMiddleware next) : base(next)
        {
            var types = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(TinyIoCContainer.TypesOf).Where(t => t.IsClass && !t.IsAbstract).ToList();
            _modules = types.Where(t => t.IsSubclassOf(typeof(NancyModule))).ToList();
            var bootstrapper = types.FirstOrDefault(t => t.IsSubclassOf(typeof(DefaultNancyBootstrapper))) ?? typeof(DefaultNancyBootstrapper);
            _bootstrapper = (DefaultNancyBootstrapper)Activator.CreateInstance(bootstrapper);
            _bootstrapper.Initialise(_container, _conventions, _pipelines);
        }

        public override Task Invoke(IOwinContext context)
        {
            var env = context.Environment;
            var nancyContext = new NancyContext
            {
                Request = new Request((string)env["owin.RequestMethod"], (string)env["owin.RequestPath"],
                    (string)env["owin.RequestQueryString"], (Stream)env["owin.RequestBody"])
            };
            nancyContext.Items[EnvironmentKey] = env;

            Response response;
            try
            {
                response = Handle(nancyContext);
            }
            catch (Exception e)
            {
                response = Response.Text(StaticConfiguration.DisableErrorTraces ? "Internal Server Error" : e.ToString(),
                    "text/plain; charset=utf-8", HttpStatusCode.InternalServerError);
            }

            context.Response.StatusCode = (int)response.StatusCode;
            if (response.ContentType != null)
                ((IDictionary<string, string[]>)env["owin.ResponseHeaders"])["Content-Type"] = new[] { response.ContentType };
            response.Contents?.Invoke((Stream)env["owin.ResponseBody"]);
            return Task.FromResult(0);
        }

        private Response Handle(NancyContext context)
        {
            foreach (var convention in _conventions.StaticContentsConventions)
            {
                var file = convention(context, AppDomain.CurrentDomain.BaseDirectory);
                if (file != null) return file;
            }

            var pipelines = new Pipelines();
            foreach (var hook in _pipelines.BeforeRequest)
                pipelines.BeforeRequest.Add(hook);
            _bootstrapper.StartRequest(_container, pipelines, context);
            foreach (var hook in pipelines.BeforeRequest)
            {
                var answer = hook(context);
                if (answer != null) return answer;
            }

            foreach (var type in _modules)
            {
                var module = (NancyModule)_container.Resolve(type);
                var route = module.Match(context.Request.Method, context.Request.Path, out var args);
                if (route == null) continue;

                module.Context = context;
                foreach (var hook in module.Before)
                {
                    var answer = hook(context);
                    if (answer != null) return answer;
                }
                return Response.From(route(args));
            }
            return new Response { StatusCode = HttpStatusCode.NotFound };
        }
    }
}
