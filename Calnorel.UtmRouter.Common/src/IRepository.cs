/*
 * Declares the store for local and remote UTM entries, the server URL, application GUID, user
 * credentials and license key. Every value has a getter, and all except the license key also have
 * a setter, update or store call.
 */
using System;
using System.Collections.Generic;
using Calnorel.UtmRouter.Common.Model;

namespace Calnorel.UtmRouter.Common
{
    /// <summary>
    /// Хранилище данных об УТМ
    /// </summary>
    public interface IRepository 
    {
        IEnumerable<Utm> GetLocalUtms();

        IEnumerable<Utm> UpdateLocalUtms(IEnumerable<Utm> localUtms);

        string GetServerUrl();

        void SetServerUrl(string url);

        Guid GetAppGuid();

        void SetAppGuid(Guid appGuid);

        UserCredentials GetUserCredentials();

        void SetUserCredentials(string userName, string password);

        IEnumerable<RemoteUtm> GetStoredRemoteUtms();

        void StoreRemoteUtms(IEnumerable<RemoteUtm> utms);

        /// <summary>
        /// Remote entries are removed by their UniqueId, not by an integer Id.
        /// </summary>
        void DeleteRemoteUtm(Guid uniqueId);

        string GetLicenseKey();
    }
}
