/*
 * Nancy routes under /api/remoteutms that pass each request to ClientService: listing remote UTMs,
 * reassigning one's port, deleting one, requesting status, and running a named command on a named
 * service of one UTM.
 */
using Calnorel.UtmRouter.Core.Core.Services;
using Nancy;
using System;
using System.Linq;

namespace Calnorel.UtmRouter.Core.Routes.Client
{
    public class RemoteUtmsModule : NancyModule
    {
        public RemoteUtmsModule(ClientService service) : base("/api/remoteutms")
        {
            Get["/"] = _ =>
            {
                var utms = service.GetRemoteUtms();
                // Sorted by Port ascending before Nancy serializes the list.
                return utms.OrderBy(x => x.Port);
            };

            Get["/reassign/{uniqueId}"] = args =>
            {
                // Guid.Parse throws FormatException on a malformed id, and this route does not
                // catch it.
                Guid uniqueId = Guid.Parse(args.uniqueId);
                service.ReassignRemotePort(uniqueId);
                return HttpStatusCode.OK;
            };

            Delete["/{uniqueId}"] = args =>
            {
                Guid uniqueId = Guid.Parse(args.uniqueId);
                service.DeleteRemoteUtm(uniqueId);
                return HttpStatusCode.OK;
            };

            Get["/status"] = _ =>
            {
                service.RequestRemoteStatus();
                return HttpStatusCode.OK;
            };

            // Service name and command are taken from the URL segments as strings and passed on
            // unchanged.
            Post["/status/exec/{uniqueId}/{serviceName}/{command}"] = args =>
            {
                Guid uniqueId = Guid.Parse(args.uniqueId);
                string serviceName = args.serviceName;
                string command = args.command;
                service.ExecRemoteServiceCommand(uniqueId, serviceName, command);
                return HttpStatusCode.OK;
            };
        }
    }
}
