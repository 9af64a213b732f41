/*
 * Runs the scheduled work by sending the inventory requests still waiting to be sent.
 */
using Calnorel.Egaiska.ServiceUtm.Services.Rests;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public static class SchedulerService
    {
        public static void RunTasks()
        {
            InventoryService.SendPendingRequests();
        }
    }
}
