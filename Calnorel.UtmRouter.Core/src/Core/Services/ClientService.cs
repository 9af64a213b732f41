/*
 * Application-facing service that routes UTM settings and commands between the repository, the
 * SignalR client, the endpoints server and the UTM monitor. Local UTMs, credentials, license key,
 * server URL, application id and stored remote UTMs are read and written through IRepository.
 * Remote commands, connection status and port reassignment go to SignalRClient.Current, and the
 * list of remote UTMs comes from EndpointsServer. Saving local UTMs reaches the other parts too:
 * after the repository write, the reloaded list is published over SignalR and handed to the
 * monitor, which restarts its checks.
 */
using Calnorel.UtmRouter.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Core.Exceptions;
using Calnorel.UtmRouter.Core.ViewModel;

namespace Calnorel.UtmRouter.Core.Core.Services
{
    public class ClientService
    {
        private readonly IRepository _repo;

        public ClientService(IRepository repo)
        {
            _repo = repo;
        }

        internal IEnumerable<Utm> GetLocalUtms()
        {
            return _repo.GetLocalUtms();
        }

        /// <summary>
        /// Обновить локальные УТМ
        /// </summary>
        internal IEnumerable<Utm> UpdateLocalUtms(IEnumerable<Utm> utms)
        {
            // The sequence is enumerated once, so the GUIDs set below are on the same objects that
            // go to the repository; a lazy query enumerated again could yield new objects without
            // them.
            var localUtms = utms as IList<Utm> ?? utms.ToList();
            // Only unsaved UTMs (Id still 0) that are not marked for deletion get a new UniqueId;
            // saved ones keep theirs.
            foreach (var utm in localUtms.Where(x => x.Id == default(int) && !x._destroy))
            {
                utm.UniqueId = Guid.NewGuid();
            }
            _repo.UpdateLocalUtms(localUtms);

            // The list is reloaded from the repository rather than taken from the input, so the
            // monitor and the caller get the stored state.
            var dbUtms = _repo.GetLocalUtms();
            // The null-conditional calls let saving go ahead when the SignalR client or the
            // monitor has not been created.
            SignalRClient.Current?.PublishLocalEndpoints();
            UtmMonitor.Current?.SetUtmsList(dbUtms);
            return dbUtms;
        }

        internal void ExecRemoteServiceCommand(Guid utmId, string serviceName, string command)
        {
            // The string names are converted to the service and command enums before forwarding;
            // here SignalRClient.Current is used without a null check.
            var name = serviceName.ToUtmService();
            var cmd = command.ToServiceCommand();
            SignalRClient.Current.ExecRemoteServiceCommand(utmId, name, cmd);
        }

        internal ClientConnectionStatusVm GetClientConnectionStatus()
        {
            return SignalRClient.Current.GetClientConnectionStatus();
        }

        public void ResetEndpointsServer()
        {
            EndpointsServer.Current.Reset();
        }

        internal string GetServerUrl()
        {
            return _repo.GetServerUrl();
        }

        internal void SetServerUrl(string url)
        {
            _repo.SetServerUrl(url);
        }

        /// <summary>
        /// Получить уникальный Uid приложения. Если не был сгенерирован, то генерируется новый
        /// </summary>
        internal Guid GetAppGuid()
        {
            var res = _repo.GetAppGuid();
            // Guid.Empty means no id is stored yet; the first call generates one and saves it, so
            // later calls return the same value.
            if (res != Guid.Empty)
            {
                return res;
            }

            res = Guid.NewGuid();
            _repo.SetAppGuid(res);

            return res;
        }

        public IEnumerable<RemoteUtmVm> GetRemoteUtms()
        {
            // Each entry of EndpointsServer.RemoteUtms is keyed by its local port; ToList returns
            // a snapshot, not a live query.
            return EndpointsServer.RemoteUtms.Select(x => new RemoteUtmVm
            {
                Port = x.Key,
                Name = x.Value.Name,
                UniqueId = x.Value.UniqueId,
                IsActive = x.Value.IsActive,
                IsPortError = x.Value.IsPortError
            }).ToList();
        }

        public string GetUtmAddress(string utmUniqueId)
        {
            // Matching uses the GUID's default string form (lowercase, hyphenated), so utmUniqueId
            // must be in that form; no match or a null Address throws UtmNotFoundException.
            var address = GetLocalUtms().FirstOrDefault(x => x.UniqueId.ToString() == utmUniqueId)?.Address;
            if (address == null)
            {
                throw new UtmNotFoundException();
            }

            var uri = new Uri(address);
            return uri.Scheme + "://" + uri.Authority;
        }

        public UserCredentials GetUserCredentials()
        {
            return _repo.GetUserCredentials();
        }

        public string GetLicenseKey()
        {
            return _repo.GetLicenseKey();
        }

        public void SetUserCredentials(string userName, string password)
        {
            _repo.SetUserCredentials(userName, password);
        }

        public IEnumerable<RemoteUtm> GetStoredRemoteUtms()
        {
            return _repo.GetStoredRemoteUtms();
        }

        public void StoreRemoteUtms(IEnumerable<RemoteUtm> utms)
        {
            _repo.StoreRemoteUtms(utms);
        }

        public void ReassignRemotePort(Guid uniqueId)
        {
            SignalRClient.Current.ReassignRemotePort(uniqueId);
        }

        public void DeleteRemoteUtm(Guid uniqueId)
        {
            // The repository entry is removed before SignalR is asked to update the endpoints.
            _repo.DeleteRemoteUtm(uniqueId);
            SignalRClient.Current.UpdateEndpoints();
        }

        /// <summary>
        /// Запросить состояние удаленных УТМ
        /// </summary>
        public void RequestRemoteStatus()
        {
            SignalRClient.Current.SendRemoteUtmsStatus();
        }
    }

    public class PublishedUtm
    {
        public string Name { get; set; }
        public Guid AppGuid { get; set; }
        public bool IsSupportAllowed { get; set; }
    }
}
