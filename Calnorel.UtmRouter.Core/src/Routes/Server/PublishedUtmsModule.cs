/*
 * Exposes, under api/publishedutms, an app's published UTM list plus a relay for remote status and
 * service commands. Each handler parses route segments and hands them to the injected
 * ServerService. Only publishing checks the caller against the app's registered client user.
 */
using System;
using System.Collections.Generic;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Common;
using Nancy;
using Nancy.ModelBinding;
using Nancy.Security;
using Calnorel.UtmRouter.Core.ViewModel;
using Calnorel.UtmRouter.Common.Model;

namespace Calnorel.UtmRouter.Core.Routes.Server
{
    public class PublishedUtmsModule : NancyModule
    {
        public PublishedUtmsModule(ServerService service) : base("api/publishedutms")
        {
            // Registers a before-hook for the whole module, so unauthenticated requests to any
            // route below get 401 without reaching a handler.
            this.RequiresAuthentication();

            Get["/{appGuid}"] = args =>
            {
                // Guid.Parse throws FormatException on a malformed segment, so a bad id fails the
                // request rather than returning an empty list.
                return service.GetPublishedUtms(Guid.Parse(args.appGuid));
            };

            // If GetClientUser returns null, the ?. yields a null Name, which fails to match a
            // non-null user name, so the request gets 403 before the body is bound.
            Post["/{appGuid}"] = args =>
            {
                // Only the user whose client registered the app publishes its list.
                if (service.GetClientUser(Guid.Parse(args.appGuid))?.Name != Context.CurrentUser.UserName)
                    return HttpStatusCode.Forbidden;
                List<Utm> vm = this.Bind<List<Utm>>();
                service.PublishUtms(Guid.Parse(args.appGuid), vm);
                return HttpStatusCode.OK;
            };

            Get["/status/{appGuid}"] = args =>
            {
                service.RequestRemoteStatusServer(Guid.Parse(args.appGuid));
                return HttpStatusCode.OK;
            };

            // This segment names the app the posted status list is addressed to.
            Post["/status/{destAppGuid}"] = args =>
            {
                List<RemoteUtmStatusVm> vm = this.Bind<List<RemoteUtmStatusVm>>();
                service.RespondRemoteStatusServer(Guid.Parse(args.destAppGuid), vm);
                return HttpStatusCode.OK;
            };


            Get["/status/exec/{appGuid}/{utmId}/{utmService}/{serviceCommand}"] = args =>
            {
                Guid destAppGuid = Guid.Parse(args.appGuid);
                Guid utmId = Guid.Parse(args.utmId);
                // Enum.Parse here is case-sensitive and also accepts numeric text, e.g. "1"
                // becomes value 1.
                UtmServiceName utmService = (UtmServiceName)Enum.Parse(typeof(UtmServiceName), args.utmService);
                ServiceCommand serviceCommand = (ServiceCommand)Enum.Parse(typeof(ServiceCommand), args.serviceCommand);
                service.ExecRemoteServiceCommand(destAppGuid, utmId, utmService, serviceCommand);
                return HttpStatusCode.OK;
            };

            // The path mirrors the GET above; the verb separates sending a command from reporting
            // its resulting state.
            Post["/status/exec/{appGuid}/{utmId}/{utmService}/{serviceState}"] = args =>
            {
                Guid destAppGuid = Guid.Parse(args.appGuid);
                Guid utmId = Guid.Parse(args.utmId);
                UtmServiceName utmService = (UtmServiceName)Enum.Parse(typeof(UtmServiceName), args.utmService);
                ServiceState serviceState = (ServiceState)Enum.Parse(typeof(ServiceState), args.serviceState);
                service.SendServiceExecResult(destAppGuid, utmId, utmService, serviceState);
                return HttpStatusCode.OK;
            };
        }
    }
}
