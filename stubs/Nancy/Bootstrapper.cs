// Stand-in for Nancy 1.x, which is not served: the bootstrapper hooks, conventions, request pipelines
// and the embedded-resource view location.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.Responses;
using Nancy.TinyIoc;
using Nancy.ViewEngines;

namespace Nancy
{
    /// <summary>UseNancy takes the first subclass found in the loaded assemblies, or this class.</summary>
    public class DefaultNancyBootstrapper
    {
        protected virtual NancyInternalConfiguration InternalConfiguration => NancyInternalConfiguration.WithOverrides(x => { });

        /// <summary>Registers the loaded assemblies' interface implementations for the modules' constructors.</summary>
        protected virtual void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            container.AutoRegister();
        }

        protected virtual void ConfigureConventions(NancyConventions nancyConventions)
        {
        }

        protected virtual void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
        }

        protected virtual void RequestStartup(TinyIoCContainer container, IPipelines pipelines, NancyContext context)
        {
        }

        internal void Initialise(TinyIoCContainer container, NancyConventions conventions, IPipelines pipelines)
        {
            ConfigureApplicationContainer(container);
            ConfigureConventions(conventions);
            ApplicationStartup(container, pipelines);
        }

        internal void StartRequest(TinyIoCContainer container, IPipelines pipelines, NancyContext context)
        {
            RequestStartup(container, pipelines, context);
        }
    }

    /// <summary>Views are always found by ResourceViewLocationProvider here, the only provider there is.</summary>
    public class NancyInternalConfiguration
    {
        public Type ViewLocationProvider { get; set; } = typeof(ResourceViewLocationProvider);

        public static NancyInternalConfiguration WithOverrides(Action<NancyInternalConfiguration> builder)
        {
            var configuration = new NancyInternalConfiguration();
            builder(configuration);
            return configuration;
        }
    }
}

namespace Nancy.Bootstrapper
{
    public interface IPipelines
    {
        /// <summary>Run in order before the route; the first one that returns a response answers the request.</summary>
        IList<Func<NancyContext, Response>> BeforeRequest { get; }
    }

    internal class Pipelines : IPipelines
    {
        public IList<Func<NancyContext, Response>> BeforeRequest { get; } = new List<Func<NancyContext, Response>>();
    }
}

namespace Nancy.Conventions
{
    public class NancyConventions
    {
        /// <summary>Tried in order before routing, with the request and the application's root folder; null passes on.</summary>
        public IList<Func<NancyContext, string, Response>> StaticContentsConventions { get; } = new List<Func<NancyContext, string, Response>>();
    }
}

namespace Nancy.ViewEngines
{
    public class ResourceViewLocationProvider
    {
        public static IDictionary<Assembly, string> RootNamespaces { get; } = new Dictionary<Assembly, string>();

        internal static Response Find(string viewName)
        {
            foreach (var root in RootNamespaces)
            {
                var resource = root.Key.GetManifestResourceNames()
                    .FirstOrDefault(n => n.StartsWith(root.Value + "." + viewName + ".", StringComparison.OrdinalIgnoreCase));
                if (resource != null)
                    return new EmbeddedFileResponse(root.Key, root.Value, resource.Substring(root.Value.Length + 1));
            }
            throw new InvalidOperationException($"View '{viewName}' not found");
        }
    }
}
