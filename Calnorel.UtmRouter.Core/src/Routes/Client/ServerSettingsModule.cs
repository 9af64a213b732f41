/*
 * Nancy routes under /api/serversettings that read and change the router server address and
 * credentials through ClientService and restart the SignalR client. POST stores the URL first,
 * then requires a current SignalR client, stores credentials only when both name and password are
 * non-blank, and calls Init. A missing client, an HttpRequestException or an
 * InvalidOperationException each reset the server endpoints and return a Russian error message in
 * an ErrorWrapper instead of OK.
 */
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.ViewModel;
using Nancy;
using Nancy.ModelBinding;
using System;
using System.Net.Http;

namespace Calnorel.UtmRouter.Core.Routes.Client
{
    public class ServerSettingsModule : NancyModule
    {
        public ServerSettingsModule(ClientService service) : base("/api/serversettings")
        {
            Get["/"] = _ =>
            {
                // Only the user name goes back to the caller; the password is never put into the
                // view model.
                var credentials = service.GetUserCredentials();
                var settings = new ServerSettingsVm()
                {
                    ServerAddress = service.GetServerUrl(),
                    UserName = credentials.UserName
                };
                return settings;
            };

            Post["/"] = _ =>
            {
                var settings = this.Bind<ServerSettingsVm>();

                try
                {
                    service.SetServerUrl(settings.ServerAddress);
                    // Checked after SetServerUrl has already stored the URL, so this path also
                    // resets the endpoints before reporting the error.
                    if (Core.SignalRClient.Current == null)
                    {
                        service.ResetEndpointsServer();
                        return new ErrorWrapper<string>("Клиент УТМ роутера не найден");
                    }
                    // If either field is blank the stored credentials stay unchanged, so the
                    // address can be saved without re-entering the password.
                    if (!String.IsNullOrWhiteSpace(settings.Password) && !String.IsNullOrWhiteSpace(settings.UserName))
                    {
                        service.SetUserCredentials(settings.UserName, settings.Password);
                    }
                    Core.SignalRClient.Current.Init();
                }
                catch (HttpRequestException)
                {
                    service.ResetEndpointsServer();
                    return new ErrorWrapper<string>("Невозможно подключиться к серверу по указанному адресу");
                }
                catch (InvalidOperationException)
                {
                    service.ResetEndpointsServer();
                    return new ErrorWrapper<string>("Указан недопустимый адрес сервера");
                }
                return HttpStatusCode.OK;
            };

            Get["/connectionstatus"] = _ =>
            {
                return service.GetClientConnectionStatus();
            };
        }
    }
}
