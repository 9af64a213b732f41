/*
 * Empty SignalR hub exposed to clients under the name routerClient; it declares no server methods.
 */
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;

namespace Calnorel.UtmRouter.Core.Hubs
{
    [HubName("routerClient")]
    public class RouterClientHub : Hub
    {
    }
}
