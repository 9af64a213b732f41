/*
 * Record of one registered application client: its SignalR connection id, user object and user
 * name.
 */
using System;
using Calnorel.UtmRouter.Core.Model;

namespace Calnorel.UtmRouter.Core.Hubs
{
    public class ClientConnection
    {
        public String ConnectionId { get; set; }
        public User User { get; set; }
        public String UserName { get; set; }
    }
}
