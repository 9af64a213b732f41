/*
 * Runs the work as a Windows service. OnStart stores a UTM client and a router in the shared App
 * state, using the URLs from user settings. It then opens the service host and starts the UTM
 * work. OnStop shuts these down: first the UTM work, then the router, the host and the client.
 */
using System.ServiceModel;
using System.ServiceProcess;
using Calnorel.Egaiska.ServiceUtm.RoterService;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm
{
    /// <summary>
    /// The Windows service: starts what the console start starts; pausing and continuing stop and resume
    /// the UTM polling.
    /// </summary>
    internal class ServiceMain : ServiceBase
    {
        private ServiceHost _host;

        public ServiceMain()
        {
            ServiceName = "EgaiskaService";
            // Without this flag, the service control manager does not send the OnPause and
            // OnContinue calls.
            CanPauseAndContinue = true;
        }

        protected override void OnStart(string[] args)
        {
            // Both App fields must be set before the Service calls below, which run against the
            // shared App state.
            App.UtmClient = new UtmClient(Properties.Settings.Default.UtmUrl);
            App.UtmRouter = new RouterApp(Properties.Settings.Default.UtmRouterUrl);
            _host = Service.InitServiceHost();
            // This call is not awaited, so OnStart returns without waiting for the UTM start.
            Service.InitServiceUtmAsync();
        }

        protected override void OnPause() => Service.PauseServiceUtm();

        protected override void OnContinue() => Service.ContinueServiceUtm();

        protected override void OnStop()
        {
            Service.CloseServiceUtm();
            App.UtmRouter.Dispose();
            // The null check covers an OnStart that failed before the host was opened.
            _host?.Close();
            App.UtmClient.Dispose();
        }
    }
}
