/*
 * Login form data: user name, password and license key, with no validation here.
 */
namespace Calnorel.UtmRouter.Core.Model
{
    public class LoginUser
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string LicenseKey { get; set; }
    }
}
