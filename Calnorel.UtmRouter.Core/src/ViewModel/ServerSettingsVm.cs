/*
 * Holds a server address with the user name and password for it.
 */
namespace Calnorel.UtmRouter.Core.ViewModel {
public class ServerSettingsVm
{
    public string ServerAddress { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
}
