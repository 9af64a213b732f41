/*
 * Tracks which authenticated user owns each application id over SignalR, keeping the map in a
 * static dictionary shared by every hub instance. On connect or reconnect the hub asks the caller
 * to RegisterSelf. Connect then claims an id unless a different user already holds it, and a
 * successful claim asks the caller to RequestPublished. A Disconnect call by the owning user, or
 * the loss of the connection that holds an id, removes the entry and calls UnpublishUtms for that
 * id.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Model;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;

namespace Calnorel.UtmRouter.Core.Hubs
{
    [HubName("router")]
    public class RouterHub : Hub
    {
        /// <summary>
        /// Static because SignalR creates a new hub instance for each call; keyed by application
        /// id, so an id maps to one connection at a time.
        /// </summary>
        public static ConcurrentDictionary<Guid, ClientConnection> ClientConnections = new ConcurrentDictionary<Guid, ClientConnection>();
        private readonly ServerService _service;

        public RouterHub(ServerService service)
        {
            _service = service;
        }

        [Authorize]
        public void Connect(Guid appGuid)
        {
            String name = Context.User.Identity.Name;
            var roles = ((System.Security.Claims.ClaimsIdentity)Context.User.Identity).Claims.Where(x => x.Type == System.Security.Claims.ClaimTypes.Role)
                .Select(x => x.Value);
            var clientUser = new User(name);
            clientUser.AssignRoles(roles);
            var clientConn = new ClientConnection
            {
                User = clientUser,
                UserName = name,
                ConnectionId = Context.ConnectionId
            };
            // A new id is simply added; an existing entry is replaced only when its stored user
            // name equals the caller's under ordinal comparison, so if user B connects with an id
            // held by user A, A's entry stays.
            var registered = ClientConnections.AddOrUpdate(appGuid, clientConn,
                (key, oldValue) => String.Equals(oldValue.UserName, name, StringComparison.Ordinal) ? clientConn : oldValue);
            // AddOrUpdate returns the stored value, which is the caller's new object only when the
            // claim succeeded.
            if (!ReferenceEquals(registered, clientConn))
            {
                Trace.WriteLine($"Client {appGuid} is registered by another user");
                return;
            }
            Clients.Caller.RequestPublished();
            Trace.WriteLine($"Client {appGuid} connected");
        }

        [Authorize]
        public void Disconnect(Guid appGuid)
        {
            ClientConnection existing;
            if (ClientConnections.TryGetValue(appGuid, out existing)
                && String.Equals(existing.UserName, Context.User.Identity.Name, StringComparison.Ordinal))
            {
                UnregisterClient(appGuid);
            }
        }

        public override System.Threading.Tasks.Task OnDisconnected(bool stopCalled)
        {
            // FirstOrDefault on no match yields a default pair whose key is Guid.Empty, which the
            // check below skips; a connection that never claimed an id therefore unregisters
            // nothing.
            var appGuid = ClientConnections.FirstOrDefault(x => x.Value.ConnectionId == Context.ConnectionId).Key;
            if (appGuid != Guid.Empty)
            {
                UnregisterClient(appGuid);
            }
            return base.OnDisconnected(stopCalled);
        }

        public override System.Threading.Tasks.Task OnConnected()
        {
            Clients.Caller.RegisterSelf();
            return base.OnConnected();
        }

        public override System.Threading.Tasks.Task OnReconnected()
        {
            Clients.Caller.RegisterSelf();
            return base.OnReconnected();
        }

        /// <summary>
        /// TryRemove does nothing if the id is already gone, but UnpublishUtms and the trace still
        /// run for it.
        /// </summary>
        private void UnregisterClient(Guid appGuid)
        {
            ClientConnection conn;
            ClientConnections.TryRemove(appGuid, out conn);
            _service.UnpublishUtms(appGuid);
            Trace.WriteLine($"Client {appGuid} disconnected");
        }
    }
}
