/*
 * Reads UTM info and service statuses, and runs service commands asynchronously, returning the
 * resulting ServiceState.
 */
using System.Threading.Tasks;

namespace Calnorel.UtmRouter.Common
{
    public interface IUtmController
    {
        UtmInfo GetUtmInfo(string address);

        UtmServicesStatus GetServicesStatus();

        Task<ServiceState> ExecServiceCommand(UtmServiceName serviceName, ServiceCommand command);
    }
}
