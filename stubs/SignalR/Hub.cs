// Stand-in for the SignalR 2 server (Microsoft.AspNet.SignalR), which is not served. It does not speak
// the wire protocol: MapSignalR maps nothing, no hub is ever built, and calls on clients reach nobody.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Security.Principal;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;

namespace Microsoft.AspNet.SignalR
{
    public abstract class Hub : IHub
    {
        public HubCallerContext Context { get; set; }
        public IHubCallerConnectionContext<dynamic> Clients { get; set; }

        public virtual Task OnConnected() => Task.FromResult(0);
        public virtual Task OnDisconnected(bool stopCalled) => Task.FromResult(0);
        public virtual Task OnReconnected() => Task.FromResult(0);
    }

    /// <summary>
    /// Unlike SignalR's attribute, this one has no Roles, Users or RequireOutgoing properties and
    /// checks nothing, so no caller is ever refused.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeAttribute : Attribute
    {
    }

    public interface IDependencyResolver
    {
        object GetService(Type serviceType);
    }

    public static class DependencyResolverExtensions
    {
        public static T Resolve<T>(this IDependencyResolver resolver) => (T)resolver.GetService(typeof(T));
    }

    public static class GlobalHost
    {
        public static IDependencyResolver DependencyResolver { get; set; } = new DefaultDependencyResolver();

        private class DefaultDependencyResolver : IDependencyResolver, IConnectionManager
        {
            /// <summary>
            /// Gives null for every service except IConnectionManager, unlike SignalR's default
            /// resolver, which also supplies the services registered with it.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IConnectionManager) ? this : null;

            public IHubContext GetHubContext<T>() where T : IHub => new HubContext();
        }
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }
    }

    internal class HubContext : IHubContext
    {
        public IHubConnectionContext<dynamic> Clients { get; } = new NoClients();
    }

    /// <summary>Any selection of clients takes any method call and completes it at once.</summary>
    internal class NoClients : DynamicObject, IHubConnectionContext<object>
    {
        public object All => this;
        public object AllExcept(params string[] excludeConnectionIds) => this;
        public object Client(string connectionId) => this;
        public object Clients(IList<string> connectionIds) => this;

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = Task.FromResult(0);
            return true;
        }
    }
}

namespace Microsoft.AspNet.SignalR.Hubs
{
    public interface IHub
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class HubNameAttribute : Attribute
    {
        public HubNameAttribute(string hubName)
        {
            HubName = hubName;
        }

        public string HubName { get; }
    }

    public class HubCallerContext
    {
        public IPrincipal User { get; set; }
        public string ConnectionId { get; set; }
    }

    public interface IHubConnectionContext<out T>
    {
        T All { get; }
        T AllExcept(params string[] excludeConnectionIds);
        T Client(string connectionId);
        T Clients(IList<string> connectionIds);
    }

    public interface IHubCallerConnectionContext<out T> : IHubConnectionContext<T>
    {
        T Caller { get; }
    }
}

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    public interface IConnectionManager
    {
        IHubContext GetHubContext<T>() where T : IHub;
    }
}

namespace Owin
{
    public static class OwinExtensions
    {
        public static IAppBuilder MapSignalR(this IAppBuilder app) => app;
    }
}
