/*
 * Keeps process-wide registries of published UTMs and in-flight requests, and relays messages
 * between connected client apps through the RouterHub SignalR context. Both dictionaries are
 * static, so every instance shares them. Connection and user lookups go through
 * RouterHub.ClientConnections, keyed by app GUID. Publishing replaces an app's set and notifies
 * the other clients. Service commands and status requests are forwarded to the target app's
 * connection, and results are routed back by app GUID.
 */
#region

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Core.Exceptions;
using Calnorel.UtmRouter.Core.Hubs;
using Calnorel.UtmRouter.Core.Model;
using Calnorel.UtmRouter.Core.ViewModel;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Infrastructure;

#endregion

namespace Calnorel.UtmRouter.Core.Core.Services
{
    public class ServerService
    {
        private readonly IRepository _repo;
        /// <summary>
        /// Keyed by UTM unique id, and each entry records its owning app, so an id published by two
        /// apps ends up owned by whichever published last.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, PublishedUtm> PublishedUtms = 
            new ConcurrentDictionary<Guid, PublishedUtm>();
        /// <summary>
        /// Keyed by request GUID, this holds the StreamReadyContext registered for a request until
        /// RemoveSignal drops it.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, StreamReadyContext> ParallelRequests =
            new ConcurrentDictionary<Guid, StreamReadyContext>();

        public ServerService(IRepository repo)
        {
            _repo = repo;
        }

        /// <summary>
        /// Returns null when the calling app is not connected or its user has no name. Otherwise it
        /// lists UTMs published by other apps logged in as the same user.
        /// </summary>
        public IEnumerable<Utm> GetPublishedUtms(Guid appGuid)
        {
            var user = GetClientUser(appGuid);
            if (string.IsNullOrWhiteSpace(user?.Name)) return null;

            var publishedUtms = PublishedUtms
                .Where(x => GetClientUser(x.Value.AppGuid)?.Name == user.Name)
                .Where(x => x.Value.AppGuid != appGuid)
                .Select(x => new Utm
                {
                    UniqueId = x.Key,
                    Name = x.Value.Name
                });

            // Members of the support role also see any other app's UTMs marked IsSupportAllowed,
            // whoever owns them.
            if (user.Roles.Contains("Техподдержка"))
            {
                publishedUtms = publishedUtms.Union(PublishedUtms
                    .Where(x => x.Value.IsSupportAllowed)
                    .Where(x => x.Value.AppGuid != appGuid)
                    .Select(x => new Utm
                    {
                        UniqueId = x.Key,
                        Name = x.Value.Name
                    }));
            }

            // ToList runs the lazy query once, against the dictionary as it is at that moment.
            return publishedUtms.ToList();
        }

        public void PublishUtms(Guid appGuid, IEnumerable<Utm> remoteUtms)
        {
            // These are this app's entries whose id is absent from the new list. remoteUtms is
            // enumerated again for each entry checked, so it needs to be re-readable.
            var toRemove = PublishedUtms.Where(x => x.Value.AppGuid == appGuid)
                .Where(x => remoteUtms.All(r => r.UniqueId != x.Key));

            RemovePublishedUtms(toRemove);

            foreach (var publishedUtm in remoteUtms)
            {
                var newValue = new PublishedUtm
                {
                    AppGuid = appGuid,
                    Name = publishedUtm.Name,
                    IsSupportAllowed = publishedUtm.IsSupportAllowed
                };
                // Overwrites any existing entry, including one owned by another app.
                PublishedUtms.AddOrUpdate(publishedUtm.UniqueId, newValue,
                    (key, oldValue) => newValue);
            }

            NotifyPublishedEndpointsChanged(appGuid);
        }

        public void UnpublishUtms(Guid appGuid)
        {
            // Enumerating a ConcurrentDictionary while TryRemove runs is allowed, so this lazy
            // query can feed the removal directly.
            var toRemove = PublishedUtms.Where(x => x.Value.AppGuid == appGuid);

            RemovePublishedUtms(toRemove);

            NotifyPublishedEndpointsChanged(appGuid);
        }

        private static void RemovePublishedUtms(IEnumerable<KeyValuePair<Guid, PublishedUtm>> removedUtms)
        {
            foreach (var keyValuePair in removedUtms)
            {
                PublishedUtm removedValue;
                PublishedUtms.TryRemove(keyValuePair.Key, out removedValue);
            }
        }

        private void NotifyPublishedEndpointsChanged(Guid appGuid)
        {
            var context = 
                GlobalHost.DependencyResolver.Resolve<IConnectionManager>().GetHubContext<RouterHub>();

            // The app that triggered the change is left out, and if it has no live connection
            // every client is notified.
            var ignoredConnectionId = GetClientConnectionId(appGuid);

            if (ignoredConnectionId == null)
            {
                context.Clients.All.PublishedEdpointsChanged();
            }
            else
            {
                context.Clients.AllExcept(ignoredConnectionId).PublishedEdpointsChanged();
            }
        }

        public void SetSignal(Guid requestGuid, StreamReadyContext signal)
        {
            // The last writer wins for a given request GUID.
            ParallelRequests.AddOrUpdate(requestGuid, signal, (key, oldValue) => signal);
        }

        public StreamReadyContext GetSignal(Guid requestGuid)
        {
            StreamReadyContext streamContext;
            // Returns null when no context is registered for the request.
            ParallelRequests.TryGetValue(requestGuid, out streamContext);
            return streamContext;
        }

        public void RemoveSignal(Guid requestGuid)
        {
            StreamReadyContext streamContext;
            ParallelRequests.TryRemove(requestGuid, out streamContext);
        }

        public User GetClientUser(Guid appGuid)
        {
            ClientConnection clientConnection;
            // Returns null when the app has no entry in RouterHub.ClientConnections, that is, when
            // it is not connected.
            if (!RouterHub.ClientConnections.TryGetValue(appGuid, out clientConnection)) return null;

            return clientConnection.User;
        }

        public string GetClientConnectionId(Guid appGuid)
        {
            ClientConnection clientConnection;
            if (!RouterHub.ClientConnections.TryGetValue(appGuid, out clientConnection)) return null;

            return clientConnection.ConnectionId;
        }

        public PublishedUtm GetPublishedUtm(Guid uniqueId)
        {
            PublishedUtm publishedUtm;
            PublishedUtms.TryGetValue(uniqueId, out publishedUtm);
            return publishedUtm;
        }

        public void RequestRemoteStatusServer(Guid appGuid)
        {
            var connId = GetClientConnectionId(appGuid);
            // Selects every connection of the same user except the caller's own. The caller is
            // expected to be connected, since its user name is read.
            var userClients = GetUserClients(appGuid).Where(x => x != connId).ToList();
            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>()
                .GetHubContext<RouterHub>();

            // The requesting app GUID travels with the request, matching the destAppGuid that
            // RespondRemoteStatusServer sends statuses to.
            context.Clients.Clients(userClients).RequestUtmStatuses(appGuid);
        }

        public void RespondRemoteStatusServer(Guid destAppGuid, IEnumerable<RemoteUtmStatusVm> statuses)
        {
            var connId = GetClientConnectionId(destAppGuid);
            if (connId == null)
            {
                throw new ClientConnectionNotFoundException(
                    $"Клиент с идентификатором приложения {destAppGuid} не найден");
            }

            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>()
                .GetHubContext<RouterHub>();

            context.Clients.Client(connId).ReceiveUtmStatuses(statuses);
        }

        /// <summary>
        /// Forwards a command to the app that published utmId, passing the requester's appGuid
        /// along to it. Throws ArgumentOutOfRangeException for an unpublished UTM and
        /// ClientConnectionNotFoundException when the owner is offline.
        /// </summary>
        internal void ExecRemoteServiceCommand(Guid appGuid, Guid utmId, UtmServiceName utmService, ServiceCommand serviceCommand)
        {
            var publishedUtm = GetPublishedUtm(utmId);
            if (publishedUtm == null) throw new ArgumentOutOfRangeException(nameof(utmId));

            var connId = GetClientConnectionId(publishedUtm.AppGuid);
            if (connId == null)
            {
                throw new ClientConnectionNotFoundException(
                    $"Клиент с идентификатором приложения {publishedUtm.AppGuid} не найден");
            }

            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>()
                .GetHubContext<RouterHub>();

            context.Clients.Client(connId).ExecServiceCommand(appGuid, utmId, utmService, serviceCommand);
        }

        /// <summary>
        /// Delivers a command's outcome to appGuid's connection, throwing
        /// ClientConnectionNotFoundException if that app is offline.
        /// </summary>
        internal void SendServiceExecResult(Guid appGuid, Guid utmId, UtmServiceName utmService, ServiceState serviceState)
        {
            var connId = GetClientConnectionId(appGuid);
            if (connId == null)
            {
                throw new ClientConnectionNotFoundException(
                    $"Клиент с идентификатором приложения {appGuid} не найден");
            }

            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>()
                .GetHubContext<RouterHub>();

            context.Clients.Client(connId).ReceiveServiceExecResult(utmId, utmService, serviceState);
        }


        /// <summary>
        /// Connections are matched by user name, so every app logged in as that user is returned,
        /// including appGuid's own connection.
        /// </summary>
        private IList<string> GetUserClients(Guid appGuid)
        {
            var user = GetClientUser(appGuid);
            return RouterHub.ClientConnections
                .Where(x => x.Value.User.Name == user.Name)
                .Select(x => x.Value.ConnectionId).ToList();
        }
    }
}
