/*
 * Nancy user identity holding a user name and an optional set of claims.
 */
using Nancy.Security;
using System.Collections.Generic;

namespace Calnorel.UtmRouter.Core.Core
{
    public class UserIdentity : IUserIdentity
    {
        public UserIdentity(string userName, IEnumerable<string> claims)
        {
            UserName = userName;
            Claims = claims;
        }

        /// <summary>
        /// Claims stays null with this constructor.
        /// </summary>
        public UserIdentity(string userName)
        {
            UserName = userName;
        }

        public string UserName { get; }

        public IEnumerable<string> Claims { get; }
    }
}
