/*
 * Groups the ServiceState of the transport, updater and monitoring services, with no field for
 * All.
 */
namespace Calnorel.UtmRouter.Common
{
    public class UtmServicesStatus
    {
        public ServiceState TransportStatus { get; set; }

        public ServiceState UpdaterStatus { get; set; }

        public ServiceState MonitoringStatus { get; set; }
    }
}
