/*
 * Holds a client connection's connected and connecting flags plus an error message.
 */
namespace Calnorel.UtmRouter.Core.ViewModel {

public class ClientConnectionStatusVm
{
    public string Error { get; set; }
    public bool IsConnected { get; set; }
    public bool IsConnecting { get; set; }
}
}
