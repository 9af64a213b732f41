/*
 * Holds a user's name and a role list; Roles returns null until AssignRoles copies the caller's
 * sequence into a new list.
 */
using System.Collections.Generic;

namespace Calnorel.UtmRouter.Core.Model {
    public class User {
        private List<string> _roles;

        public string Name { get; private set; }

        public IEnumerable<string> Roles { get { return _roles; } }

        public User(string name) {
            Name = name;
        }

        public void AssignRoles(IEnumerable<string> roles) {
            // Each call replaces any earlier roles, and a null argument throws
            // ArgumentNullException.
            _roles = new List<string>(roles);
        }
    }
}
