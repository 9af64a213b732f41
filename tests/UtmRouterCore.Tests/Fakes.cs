/*
 * In-memory fakes of the router's IUserValidator and IRepository. Validator returns one fixed
 * result for any credentials or key. Repository keeps local UTMs in a list and answers every other
 * member with a fixed empty value or NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;

namespace UtmRouterCore.Tests
{
    /// <summary>Answers every check with the result it is given.</summary>
    public class Validator : IUserValidator
    {
        private readonly UserValidationResult _result;

        public Validator(UserValidationResult result)
        {
            _result = result;
        }

        public UserValidationResult ValidateUser(string userName, string password) => _result;

        public UserValidationResult ValidateUserWithKey(string key) => _result;
    }

    /// <summary>Keeps the local UTMs in memory.</summary>
    public class Repository : IRepository
    {
        private List<Utm> _utms = new List<Utm>();

        /// <summary>
        /// Returns a copy, so callers cannot change the stored list.
        /// </summary>
        public IEnumerable<Utm> GetLocalUtms() => _utms.ToList();

        public IEnumerable<Utm> UpdateLocalUtms(IEnumerable<Utm> localUtms)
        {
            // Replaces the whole list rather than merging: items flagged _destroy are dropped and
            // every other item from the call is kept.
            _utms = localUtms.Where(x => !x._destroy).ToList();
            return GetLocalUtms();
        }

        public string GetServerUrl() => null;
        public void SetServerUrl(string url) => throw new NotImplementedException();
        public Guid GetAppGuid() => Guid.Empty;
        public void SetAppGuid(Guid appGuid) => throw new NotImplementedException();
        public UserCredentials GetUserCredentials() => new UserCredentials();
        public void SetUserCredentials(string userName, string password) => throw new NotImplementedException();
        public IEnumerable<RemoteUtm> GetStoredRemoteUtms() => new RemoteUtm[0];
        public void StoreRemoteUtms(IEnumerable<RemoteUtm> utms) => throw new NotImplementedException();
        public void DeleteRemoteUtm(Guid uniqueId) => throw new NotImplementedException();
        public string GetLicenseKey() => null;
    }
}
