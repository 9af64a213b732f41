/*
 * Holds a user name and password pair as plain strings.
 */
namespace Calnorel.UtmRouter.Common.Model
{
    public class UserCredentials
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
