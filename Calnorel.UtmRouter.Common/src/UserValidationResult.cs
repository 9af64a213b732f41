using System.Collections.Generic;

namespace Calnorel.UtmRouter.Common
{
    /// <summary>
    /// Result of a user check: the user's name, roles and how many connections the user may hold.
    /// </summary>
    public class UserValidationResult
    {
        public string UserName { get; set; }

        public IEnumerable<string> Roles { get; set; }

        public int AllowedConnections { get; set; }
    }
}
