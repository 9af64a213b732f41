/*
 * Hosts a local UTM router and the services it relies on. RouterApp starts an OWIN web host set up
 * by Startup, then creates and initializes a Router. UtmController starts, stops and queries the
 * three Transport Windows services by name, and reads registration details from a UTM through
 * UtmClient. UtmRouterRepository keeps settings through SettingsService and local and remote UTM
 * endpoints through the Entity Framework context Repository, with RepositoryExtensions converting
 * between the router's Utm model and the stored UtmEndpoint entity. UtmRouterUserValidator throws
 * NotSupportedException from both of its methods.
 */
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;
using DataService.Data;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net.Http.Headers;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Core.Core;
using Calnorel.UtmRouter.Core.Core.Middleware;
using Calnorel.UtmRouter.Core.Core.Security;
using DataService.Misc;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Utm;
using System;
using Entity = Calnorel.UtmRouter.Common.Model.Entity;
using DataService.Model;
using Microsoft.Owin.Hosting;
using Nancy.Owin;
using Owin;

namespace Calnorel.Egaiska.ServiceUtm.RoterService
{
    using Utm = Calnorel.UtmRouter.Common.Model.Utm;

    /// <summary>
    /// Copies the same five fields in each direction between the router model and the stored
    /// entity; UpdateLocalUtms uses the forward Map to build entities that it then attaches with an
    /// explicit state.
    /// </summary>
    public static class RepositoryExtensions
    {
        public static DataService.Model.UtmEndpoint Map(this Utm utm)
        {
            return new DataService.Model.UtmEndpoint
            {
                Id = utm.Id,
                UniqueId = utm.UniqueId,
                Name = utm.Name,
                Address = utm.Address,
                IsSupportAllowed = utm.IsSupportAllowed
            };
        }

        public static Utm Map(this DataService.Model.UtmEndpoint utm)
        {
            return new Utm
            {
                Id = utm.Id,
                UniqueId = utm.UniqueId,
                Name = utm.Name,
                Address = utm.Address,
                IsSupportAllowed = utm.IsSupportAllowed
            };
        }
    }

    /// <summary>
    /// Owns the web host and the router for their whole lifetime. The constructor starts the host
    /// before it creates and initializes the router, and Dispose releases the router first and the
    /// host second.
    /// </summary>
    public class RouterApp : IDisposable
    {
        private readonly Router _router;
        private readonly IDisposable _webApp;

        public RouterApp(string url)
        {
            _webApp = WebApp.Start<Startup>(url);
            _router = new Router();
            _router.Init();
        }

        /// <summary>
        /// Only calls Connect on the existing router; the web host keeps running and no new Router
        /// is created.
        /// </summary>
        internal void Restart()
        {
            _router.Connect();
        }

        public void Dispose()
        {
            _router.Dispose();
            _webApp.Dispose();
        }
    }
    
    public class Startup
    {
        /// <summary>
        /// OWIN middleware runs in the order it is registered, so JWT authentication is in the
        /// pipeline before the router middleware, SignalR and Nancy handle a request.
        /// </summary>
        public void Configuration(IAppBuilder app)
        {
            app.UseJwtAuthentication();
            app.UseUtmRouter();
            app.MapSignalR();
            app.UseNancy();
        }
    }

    public class UtmController : IUtmController
    {
        /// <summary>
        /// Any command other than Start is treated as a stop, so the target status is Running for
        /// Start and Stopped for everything else. If the service is already in that status nothing
        /// is sent. Otherwise the call blocks for up to one minute, and WaitForStatus throws if the
        /// status is not reached in that time.
        /// </summary>
        private void ExecCommand(ServiceController controller, ServiceCommand command)
        {
            var status = command == ServiceCommand.Start ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            if (controller.Status == status)
            {
                return;
            }

            if (command == ServiceCommand.Start)
            {
                controller.Start();
            }
            else
            {
                controller.Stop();
            }

            controller.WaitForStatus(status, TimeSpan.FromMinutes(1));
        }

        public Task<ServiceState> ExecServiceCommand(UtmServiceName serviceName, ServiceCommand command)
        {
            // The work runs as a LongRunning task because ExecCommand can block for up to a
            // minute. The catch-all turns any failure, such as an unknown service, a refused start
            // or a timeout, into ServiceState.Error. For example, Updater with Start targets
            // "Transport-Updater" and returns Running once the service reaches that status.
            return Task.Factory.StartNew(() =>
            {
                using (var controller = new ServiceController())
                {
                    try
                    {
                        // Any name other than Transport and Updater maps to the
                        // monitoring service.
                        controller.ServiceName = serviceName == UtmServiceName.Transport ? "Transport" : 
                            (serviceName == UtmServiceName.Updater ? "Transport-Updater" : 
                                "Transport-Monitoring");
                        ExecCommand(controller, command);
                        return MapStatus(controller.Status);
                    }
                    catch
                    {
                        return ServiceState.Error;
                    }
                }
            }, TaskCreationOptions.LongRunning);
        }

        public UtmServicesStatus GetServicesStatus()
        {
            ServiceState monitoringStatus, transportStatus, updaterStatus;
            // A single controller is reused by changing ServiceName. Each lookup has its own try
            // block, so a failing service is logged and reported as Error without affecting the
            // other two results.
            using (var controller = new ServiceController())
            {
                try
                {
                    controller.ServiceName = "Transport";
                    transportStatus = MapStatus(controller.Status);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    transportStatus = ServiceState.Error;
                }

                try
                {
                    controller.ServiceName = "Transport-Updater";
                    updaterStatus = MapStatus(controller.Status);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    updaterStatus = ServiceState.Error;
                }

                try
                {
                    controller.ServiceName = "Transport-Monitoring";
                    monitoringStatus = MapStatus(controller.Status);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    monitoringStatus = ServiceState.Error;
                }
            }

            return new UtmServicesStatus
            {
                MonitoringStatus = monitoringStatus,
                TransportStatus = transportStatus,
                UpdaterStatus = updaterStatus
            };
        }

        /// <summary>
        /// Running maps to Running, and both Stopped and Paused map to Stopped. Every pending
        /// state, such as StartPending or StopPending, falls through to Unknown.
        /// </summary>
        private ServiceState MapStatus(ServiceControllerStatus status)
        {
            switch (status)
            {
                case ServiceControllerStatus.Running:
                    return ServiceState.Running;
                case ServiceControllerStatus.Stopped:
                case ServiceControllerStatus.Paused:
                    return ServiceState.Stopped;
                default:
                    return ServiceState.Unknown;
            }
        }

        /// <summary>
        /// Nothing is caught here, so an error from UtmClient reaches the caller. Version comes
        /// from UtmVer, and Gost and Rsa come from the validity dates. The client is disposed once
        /// the result has been built.
        /// </summary>
        public UtmInfo GetUtmInfo(string address)
        {
            using (var client = new UtmClient(address))
            { 
                var info = client.GetUtmRegInfo();
                return new UtmInfo
                {
                    CompanyName = info.CompanyName,
                    Inn = info.Inn,
                    Kpp = info.Kpp,
                    Version = info.UtmVer,
                    Gost = info.GostValidTo,
                    Rsa = info.RsaValidTo,
                    FsrarId = info.FsrarId
                };
            }
        }
    }

    /// <summary>
    /// Settings are stored under the four string keys below, while local and remote UTM endpoints
    /// are stored in the database. Each database method opens and disposes its own Repository
    /// context.
    /// </summary>
    public class UtmRouterRepository : IRepository
    {
        private const string AppGuid = "AppGuid";
        private const string ServerUrl = "ServerUrl";
        private const string UserName = "UserName";
        private const string UserPassword = "UserPassword";

        public Guid GetAppGuid()
        {
            var value = SettingsService.GetString(AppGuid);
            // A missing, empty or whitespace value gives Guid.Empty. A non-empty value that is not
            // a GUID makes Guid.Parse throw FormatException.
            return !string.IsNullOrWhiteSpace(value) ? Guid.Parse(value) : Guid.Empty;
        }

        public void SetAppGuid(Guid appGuid)
        {
            SettingsService.Set(AppGuid, appGuid.ToString());
        }

        public IEnumerable<Utm> GetLocalUtms()
        {
            using (var db = new Repository())
            {
                // ToList loads the rows before the context is disposed. Returning the query
                // without it would run against a context that has already been disposed.
                return db
                    .Utms
                    .Select(
                        x =>
                            new Utm
                            {
                                Id = x.Id, UniqueId = x.UniqueId, Name = x.Name, Address = x.Address,
                                IsSupportAllowed = x.IsSupportAllowed
                            })
                    .ToList();
            }
        }

        /// <summary>
        /// Id 0 marks a new endpoint and _destroy marks one to delete. Items that are both new and
        /// marked for destruction are filtered out, because they were never saved. Examples: {Id 0,
        /// not destroyed} is added; {Id 5, destroyed} is attached and deleted; {Id 5, not
        /// destroyed} is updated. All changes go through one SaveChanges, and the method returns a
        /// fresh read from the database.
        /// </summary>
        public IEnumerable<Utm> UpdateLocalUtms(
            IEnumerable<Utm> localUtms
        ) {
            var utms = localUtms.Where(x => x.Id != 0 || !x._destroy).ToList();
            using (var db = new Repository())
            {
                foreach (var utm in utms)
                {
                    var dbUtm = utm.Map();
                    if (utm.Id == 0)
                    {
                        db.Utms.Add(dbUtm);
                        continue;
                    }
                    
                    if (utm._destroy)
                    {
                        db.Entry(dbUtm).State = EntityState.Deleted;
                        continue;
                    }

                    db.Entry(dbUtm).State = EntityState.Modified;
                    // UniqueId is left out of the update, so an existing endpoint keeps its stored
                    // UniqueId whatever value the caller sent.
                    db.Entry(dbUtm).Property(x => x.UniqueId).IsModified = false;
                }

                db.SaveChanges();
            }
            return GetLocalUtms();
        }

        public string GetServerUrl()
        {
            var url = SettingsService.GetString(ServerUrl);
            // When the stored URL is missing, empty or whitespace, the DefaultRouterServerUrl
            // application setting is used instead.
            return !string.IsNullOrWhiteSpace(url) ? url : Properties.Settings.Default.DefaultRouterServerUrl;
        }

        public void SetServerUrl(string url)
        {
            SettingsService.Set(ServerUrl, url);
        }

        public UserCredentials GetUserCredentials()
        {
            return new UserCredentials
            {
                UserName = SettingsService.GetString(UserName),
                Password = SettingsService.GetString(UserPassword)
            };
        }

        public void SetUserCredentials(string userName, string password)
        {
            SettingsService.Set(UserName, userName);
            SettingsService.Set(UserPassword, password);
        }

        public IEnumerable<RemoteUtm> GetStoredRemoteUtms()
        {
            using (var db = new Repository())
            {
                return db.RemoteUtms
                    .Select(x => new RemoteUtm { UniqueId = x.UniqueId, Name = x.Name, Port = x.Port })
                    .ToList();
            }
        }

        /// <summary>
        /// Upserts by UniqueId with one database lookup per item. Existing rows get their Name and
        /// Port overwritten, unmatched items are added, and stored rows that are absent from the
        /// input are left in place.
        /// </summary>
        public void StoreRemoteUtms(IEnumerable<RemoteUtm> utms)
        {
            using (var db = new Repository())
            {
                foreach (var utm in utms)
                {
                    var dbUtm = db.RemoteUtms.FirstOrDefault(x => x.UniqueId == utm.UniqueId);
                    if (dbUtm == null)
                    {
                        db.RemoteUtms.Add(
                            new RemoteUtmEndpoint
                            {
                                UniqueId = utm.UniqueId,
                                Name = utm.Name,
                                Port = utm.Port,
                            }
                        );
                    }
                    else
                    {
                        dbUtm.Name = utm.Name;
                        dbUtm.Port = utm.Port;
                    }
                }

                db.SaveChanges();
            }
        }

        public void DeleteRemoteUtm(Guid uniqueId)
        {
            // Attaches a stub that carries only UniqueId, marks it Deleted and saves it, so the
            // row is never read before it is deleted.
            using (var db = new Repository())
            {
                var utm = new RemoteUtmEndpoint { UniqueId = uniqueId };
                db.Entry(utm).State = EntityState.Deleted;
                db.SaveChanges();
            }
        }

        public string GetLicenseKey()
        {
            // A new LicenseService is created on every call, and the key comes from it.
            return new LicenseService().GetLicenseKey();
        }
    }

    /// <summary>
    /// Both validation methods throw NotSupportedException, so any caller that reaches them gets
    /// that exception.
    /// </summary>
    public class UtmRouterUserValidator : IUserValidator
    {
        public UserValidationResult ValidateUser(string userName, string password)
        {
            throw new NotSupportedException();
        }

        public UserValidationResult ValidateUserWithKey(string key)
        {
            throw new NotSupportedException();
        }
    }
}
