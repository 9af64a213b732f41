using System;
using System.Configuration;
using System.Net;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Core.Core.Services;
using Nancy.TinyIoc;

namespace Calnorel.UtmRouter.Core.Core
{
    public class Router : IDisposable
    {
        private EndpointsServer _endpointsServer;
        private ClientService _service;


        private void InitEndpointsServer()
        {
            // Local ports for remote UTMs are assigned from 8090 upward.
            _endpointsServer = EndpointsServer.Create(8090);
            _endpointsServer.RequestReceived += _endpointsServer_RequestReceived;
        }


        /// <summary>
        /// Returns to the listener loop at the first await, so forwarding continues while the next
        /// request is accepted.
        /// </summary>
        private async void _endpointsServer_RequestReceived(object sender, HttpRequestEventArgs e)
        {
            await SignalRClient.Current.ProcessEnpointRequestAsync(e.Context);


        }

        public void Dispose()
        {
            _endpointsServer?.Close();
            SignalRClient.Current?.ShutDown();
            UtmMonitor.Current?.Stop();
            UtmMonitor.Current?.Dispose();
        }

        public void Init()
        {
            {
                try
                {
                    TinyIoCContainer.Current.AutoRegister();

                    // In server mode only IoC registration happens, with no endpoints server, hub
                    // connection or UTM monitor.
                    var isServerMode = ConfigurationManager.AppSettings["ServerMode"] == "true";

                    if (isServerMode)
                        return;

                    _service = TinyIoCContainer.Current.Resolve<ClientService>();
                    
                    InitEndpointsServer();

                    Connect();

                    var utmMonitor = UtmMonitor.Create(TinyIoCContainer.Current.Resolve<IUtmController>());
                    utmMonitor.SetUtmsList(_service.GetLocalUtms());


                }
                catch (Exception e)
                {
                    // Startup failures are only written to the console, so Init never throws.
                    Console.WriteLine(e.Message);
                }
            }
        }

        public void Connect()
        {
            SignalRClient.Create(_service).Init();
        }



    }
}
