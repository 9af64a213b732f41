/*
 * Validates logins through IUserValidator and caps each user's concurrent connections. The last
 * result is kept in a field, so GetUserName and GetRoles reflect whichever validation call ran
 * most recently on this instance.
 */
#region

using System.Collections.Generic;
using System.Linq;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Core.Hubs;
using Calnorel.UtmRouter.Core.Model;

#endregion

namespace Calnorel.UtmRouter.Core.Core.Services
{
    public class UserService
    {
        private UserValidationResult _result;
        private readonly IUserValidator _userValidator;

        /// <summary>
        /// A negative allowance rejects outright. Otherwise the user passes only while current
        /// connections stay below the allowance: with an allowance of 2, one connection passes and
        /// two fail, and an allowance of 0 never passes.
        /// </summary>
        private bool ProcessValidationResult(string userName)
        {
            if (_result.AllowedConnections < 0) return false;

            var currentUserConnections = RouterHub.ClientConnections
                .Where(x => x.Value.User.Name == userName).Count();

            return currentUserConnections < _result.AllowedConnections;
        }

        public UserService(IUserValidator userValidator)
        {
            _userValidator = userValidator;
        }

        public bool ValidateUser(LoginUser login)
        {
            _result = _userValidator.ValidateUser(login.UserName, login.Password);
            // Copies the login name into the result so GetUserName works for password logins as
            // well as key logins.
            _result.UserName = login.UserName;

            return ProcessValidationResult(login.UserName);

        }

        public bool ValidateUserWithKey(string key)
        {
            _result = _userValidator.ValidateUserWithKey(key);
            return ProcessValidationResult(_result.UserName);
        }

        public string GetUserName()
        {
            return _result.UserName;
        }

        public IEnumerable<string> GetRoles()
        {
            return _result.Roles;
        }
    }
}
