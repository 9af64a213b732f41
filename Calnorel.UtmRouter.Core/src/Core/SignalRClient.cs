using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR.Client;
using Calnorel.UtmRouter.Core.Core.Exceptions;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Model;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Hubs;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Microsoft.AspNet.SignalR.Infrastructure;
using Calnorel.UtmRouter.Core.ViewModel;

namespace Calnorel.UtmRouter.Core.Core
{
    /// <summary>
    /// The constructor stores itself in Current, and Create returns Current when it is already set.
    /// After the first Create, later calls therefore return that same instance and ignore the
    /// service they pass in.
    /// </summary>
    public class SignalRClient
    {
        /// <summary>
        /// Supplies the server URL, app GUID, license key, UTM addresses and the stored endpoint
        /// lists. These values are read again on every call rather than cached here, so a changed
        /// setting applies to the next call.
        /// </summary>
        private readonly ClientService _service;
        /// <summary>
        /// Guards only the check-and-set of _isInitializing inside Init.
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// Replaced by each InitHub call and set to null by ShutDownInternal. Start leaves its
        /// retry loop when it finds this null.
        /// </summary>
        private HubConnection _hubConnection;
        /// <summary>
        /// Created per ExecuteInit run and disposed in that run's finally block. Init and ShutDown
        /// may call Cancel after disposal, which is why both catch ObjectDisposedException.
        /// </summary>
        private CancellationTokenSource _initTokenSource;
        /// <summary>
        /// Volatile because it is read without the lock from SignalR event threads (Closed), from
        /// ShutDown and from GetClientConnectionStatus.
        /// </summary>
        private volatile bool _isInitializing;
        /// <summary>
        /// The raw body of the last successful login response. It is sent as the Bearer value on
        /// the hub headers and on every REST call, and stays null until the first login succeeds.
        /// </summary>
        private string _securityToken;


        private SignalRClient(ClientService service)
        {
            _service = service;
            Current = this;
        }

        /// <summary>
        /// Set by the constructor. Because Create reuses it, this holds the only instance built
        /// through Create.
        /// </summary>
        public static SignalRClient Current { get; private set; }

        public string ErrorMessage { get; private set; }

        public IHubProxy Hub { get; private set; }


        public static SignalRClient Create(ClientService service)
        {
            return Current ?? (new SignalRClient(service));
        }

        /// <summary>
        /// Sends a GET with this installation's GUID, the UTM id, the service and the command. It
        /// waits at most 60 seconds; Wait returns false on timeout without throwing, so this method
        /// then returns while the request keeps running. The response status is not checked here.
        /// </summary>
        internal void ExecRemoteServiceCommand(Guid utmId, UtmServiceName utmService, ServiceCommand serviceCommand)
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                throw new InvalidOperationException("Адрес сервера не может быть пустым");

            var appGuid = _service.GetAppGuid();
            try
            {
                Rest.GetAsync(serverUrl + $"/api/publishedutms/status/exec/{appGuid}/{utmId}/{utmService}/{serviceCommand}", CreateAuthorizationHeaders())
                    .Wait(60000);
            }
            catch (AggregateException ex)
            {
                // Unwraps the AggregateException so that callers see the original HTTP or network
                // exception.
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        #region Connection

        /// <summary>
        /// Only logs the error. Reconnection is left to SignalR itself and, after the connection
        /// closes, to the Closed handler.
        /// </summary>
        private void _hubConnection_Error(Exception ex)
        {
            Console.WriteLine($"Connection error occured: {ex.Message}");
        }

        private void _hubConnection_Reconnecting()
        {
            Console.WriteLine("Reconnecting...");
        }

        /// <summary>
        /// When the connection closes outside an init run, the whole sequence restarts, including a
        /// new login. ShutDownInternal unsubscribes this handler before it stops a connection, so
        /// shutting down does not loop back into Init.
        /// </summary>
        private void _hubConnection_Closed()
        {
            if (_isInitializing)
                return;

            Console.WriteLine("Connection closed");
            Init();
        }

        /// <summary>
        /// Handler for the server's RegisterSelf call. Connect announces this installation's GUID,
        /// but only if the hub is already connected.
        /// </summary>
        private void ConnectClient()
        {
            Connect();
        }

        /// <summary>
        /// Returns immediately; the work runs on a dedicated long-running task. If another run is
        /// in progress, its token is cancelled and this call pauses before taking over, so the
        /// newest Init call wins.
        /// </summary>
        public void Init()
        {
            Task.Factory.StartNew(() =>
            {
                lock (_locker)
                {
                    if (_isInitializing)
                    {
                        try
                        {
                            _initTokenSource?.Cancel();
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                        // The pause gives the cancelled run time to see cancellation before this
                        // run's ShutDownInternal replaces the shared connection fields. The lock
                        // is held during the pause, so a third Init queues behind this one.
                        Task.Delay(1000).Wait();
                    }
                    // Set while still inside the lock so the next Init sees a run in progress and
                    // cancels it.
                    _isInitializing = true;
                }
                ExecuteInit();
                _isInitializing = false;
            }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// The order of steps matters. The old connection goes first so its Closed handler is
        /// detached. Handlers are registered in InitHub before Start, as SignalR hub proxies
        /// require. The token must exist before the Authorization header is added. Cancellation is
        /// checked between each blocking step.
        /// </summary>
        private void ExecuteInit()
        {
            // The local copy lets the finally block dispose this run's own source even if a later
            // Init has already replaced the field.
            var cts = _initTokenSource = new CancellationTokenSource();
            try
            {
                var ct = _initTokenSource.Token;

                ShutDownInternal();
                if (ct.IsCancellationRequested)
                    return;

                if (!InitHub())
                    return;
                if (ct.IsCancellationRequested)
                    return;

                if (!Login(ct))
                    return;
                if (ct.IsCancellationRequested)
                    return;

                // Authorize connection
                _hubConnection.Headers.Add("Authorization", $"Bearer {_securityToken}");

                // Blocks until the connection is established, the token is cancelled or the
                // connection is removed.
                Start(ct);
            }
            finally
            {
                cts?.Dispose();
            }
        }

        /// <summary>
        /// Retries Start every 5 seconds. The loop ends on success, on cancellation, or when
        /// _hubConnection has become null. A failure only updates ErrorMessage, which
        /// GetClientConnectionStatus then reports.
        /// </summary>
        private void Start(CancellationToken ct)
        {
            while (true)
            {
                try
                {
                    Console.WriteLine("Trying to connect...");
                    if (_hubConnection == null)
                        break;
                    _hubConnection.Start().Wait(ct);
                    Console.WriteLine("Connection established");
                }
                catch (Exception ex)
                {
                    // Both forms are checked. Wait(ct) throws OperationCanceledException directly
                    // when the token fires, while a failed or cancelled start task arrives wrapped
                    // in an AggregateException.
                    if (ex is OperationCanceledException || ex.InnerException is OperationCanceledException)
                        break;

                    // The outer and inner messages are joined with no separator.
                    ErrorMessage = ex.Message + ex.InnerException?.Message;
                    Console.WriteLine($"Waiting...");
                    try
                    {
                        // If the token fires during the pause, Wait(ct) throws
                        // OperationCanceledException and the loop ends. A cancelled delay task can
                        // instead surface as an AggregateException, which is handled below.
                        Task.Delay(5000, ct).Wait(ct);
                    }
                    catch (OperationCanceledException)
                    {
                        break;
                    }
                    catch (AggregateException ae)
                    {
                        if (ae.InnerException is OperationCanceledException)
                            break;
                        ErrorMessage = ae.Message + ae.InnerException?.Message;
                    }
                    // Goes back for another connection attempt. The break after the catch is
                    // reached only after Start succeeded.
                    continue;
                }
                break;
            }
        }

        /// <summary>
        /// Returns false without retrying when the key is missing or the server answers 401. Other
        /// failures, such as network errors or any other non-success status, are retried every 5
        /// seconds until login succeeds or the token is cancelled.
        /// </summary>
        private bool Login(CancellationToken ct)
        {
            try
            {
                var url = _service.GetServerUrl() + "/api/security/loginwithkey";
                var key = _service.GetLicenseKey();
                if (string.IsNullOrWhiteSpace(key))
                {
                    ErrorMessage = "Авторизация была неуспешной. Отсутствует лицензионный ключ для входа на сервер";
                    Console.WriteLine(ErrorMessage);
                    return false;
                }

                while (true)
                {
                    try
                    {
                        Console.WriteLine("Logging in...");
                        // Headers are null because no token exists yet. Blocking on Result wraps
                        // failures in an AggregateException, which is unwrapped in the catch
                        // below.
                        var result = Rest.PostJsonAsync(url, new LoginUser { LicenseKey = key }, null).Result;
                        if (result.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            ErrorMessage = "Авторизация была неуспешной. Проверьте срок действия лицензионного ключа, а также количество разрешённых одновременных подключений";
                            Console.WriteLine(ErrorMessage);
                            return false;
                        }
                        if (!result.IsSuccessStatusCode)
                            throw new Exception($"Произошла ошибка {result.StatusCode} при обращении к серверу для авторизации. Подробности: {result.Content.ReadAsStringAsync().Result}");

                        Console.WriteLine("Logged in successfully");
                        // The whole response body is stored verbatim as the token, with no
                        // parsing.
                        _securityToken = result.Content.ReadAsStringAsync().Result;
                        return true;
                    }
                    catch (Exception ex)
                    {
                        if (ex is AggregateException)
                            ex = ex.InnerException;

                        ErrorMessage = ex?.Message + (ex?.InnerException != null ? Environment.NewLine + ex.InnerException.Message : string.Empty);
                        Console.WriteLine(ErrorMessage);
                        try
                        {
                            // On cancellation, Wait(ct) throws OperationCanceledException rather
                            // than AggregateException. That exception skips the inner catch and
                            // reaches the outer one, which returns false.
                            Task.Delay(5000, ct).Wait(ct);
                        }
                        catch (AggregateException ae)
                        {
                            if (ae.InnerException is TaskCanceledException)
                                return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Also reached when cancellation interrupts the retry pause, so ErrorMessage then
                // holds the cancellation message.
                Console.WriteLine(ex.Message);
                ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Only triggers the server call for this installation's GUID. Nothing from the response is
        /// read, and a timeout after 60 seconds passes silently because Wait's result is ignored.
        /// </summary>
        public void SendRemoteUtmsStatus()
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                throw new InvalidOperationException("Адрес сервера не может быть пустым");

            var appGuid = _service.GetAppGuid();
            try
            {
                Rest.GetAsync(serverUrl + $"/api/publishedutms/status/{appGuid}", CreateAuthorizationHeaders()).Wait(60000);
            }
            catch (AggregateException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// A new header is built per call, so each request uses the token current at that moment.
        /// Before login the token is null.
        /// </summary>
        private AuthenticationHeaderValue CreateAuthorizationHeaders()
        {
            return new AuthenticationHeaderValue("Bearer", _securityToken);
        }

        /// <summary>
        /// Returns false, with ErrorMessage set, when no server address is configured or building
        /// the connection throws. Every server-to-client handler is attached here, before Start
        /// runs.
        /// </summary>
        private bool InitHub()
        {
            try
            {
                var url = _service.GetServerUrl();
                if (string.IsNullOrWhiteSpace(url))
                {
                    ErrorMessage = "Отсутствует адрес для подключения к серверу";
                    return false;
                }

                // The server URL is read at this moment, so a changed address takes effect on the
                // next init.
                _hubConnection = new HubConnection(url);
                // These three subscriptions are removed again in ShutDownInternal before Stop is
                // called.
                _hubConnection.Closed += _hubConnection_Closed;
                _hubConnection.Reconnecting += _hubConnection_Reconnecting;
                _hubConnection.Error += _hubConnection_Error;

                Hub = _hubConnection.CreateHubProxy("router");

                // Для вызова с сервера
                Hub.On("RegisterSelf", ConnectClient);

                // Server -> Client: Запрос из другого экземпляра
                Hub.On<string, string, string, string, string>("PickupRequest", async (requestGuid, utmUniqueId, requestHttpMethod, requestContentType, requestUrl) =>
                {
                    // ProcessClientRequestAsync catches its own errors and reports them back to
                    // the server as the response for requestGuid.
                    await ProcessClientRequestAsync(requestGuid, utmUniqueId, requestHttpMethod, requestContentType, requestUrl);
                });

                // Exceptions from UpdateEndpoints are rethrown unwrapped inside the SignalR
                // handler call.
                Hub.On("PublishedEdpointsChanged", UpdateEndpoints);
                // Refreshes the remote endpoints first and then republishes the local ones.
                Hub.On("RequestPublished", RegisterClient);

                // Необходимость передачи статуса точек другому экземпляру
                Hub.On<IEnumerable<RemoteUtmStatusVm>>("ReceiveUtmStatuses", ReceiveUtmStatuses);
                Hub.On<string>("RequestUtmStatuses", RequestUtmStatuses);

                // Запрос выполнения команды над службой в текущем экземпляре 
                Hub.On<Guid, Guid, UtmServiceName, ServiceCommand>("ExecServiceCommand", ExecServiceCommand);
                // Ответ о статусе выполнения команды на другом экземпляре
                Hub.On<Guid, UtmServiceName, ServiceState>("ReceiveServiceExecResult", ReceiveServiceExecResult);
                
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message + ex.InnerException?.Message;
                Console.WriteLine(ErrorMessage);
                return false;
            }
        }

        /// <summary>
        /// Runs the command locally for each selected service in turn and reports each outcome to
        /// the installation that asked (destAppGuid). The URL embeds the result value as text.
        /// Returns without doing anything when no server address is set.
        /// </summary>
        private async void ExecServiceCommand(Guid destAppGuid, Guid utmId, UtmServiceName serviceName, ServiceCommand command)
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                return;

            // UtmServiceName.All means "all services": the command runs on the transport, updater
            // and monitoring services one after another.
            var services = serviceName != UtmServiceName.All ? new List<UtmServiceName> { serviceName } : new List<UtmServiceName>
            {
                UtmServiceName.Transport, UtmServiceName.Updater, UtmServiceName.Monitoring
            };

            foreach (var srv in services)
            {
                // Awaited one service at a time, so with All the updater command starts only after
                // the transport command has finished.
                var result = await UtmMonitor.Current.ExecServiceCommand(utmId, srv, command);

                try
                {
                    // Each service's outcome is reported to the requesting installation
                    // (destAppGuid) as soon as it finishes. Because this is async void, a
                    // failure here is only logged.
                    Rest.PostJsonAsync(serverUrl + $"/api/publishedutms/status/exec/{destAppGuid}/{utmId}/{srv}/{result}", CreateAuthorizationHeaders())
                        .Wait(60000);
                }
                catch (AggregateException ex)
                {
                    // A failed report is only logged, and the loop continues with the next
                    // service.
                    Console.WriteLine(ex.InnerException?.Message ?? ex.Message);
                }
            }

            try
            {
                // Runs once after all commands have finished, so the recheck sees the final
                // service states. A failure is only logged.
                UtmMonitor.Current.CheckUtm(utmId);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.InnerException?.Message ?? ex.Message);
            }
        }

        /// <summary>
        /// Pushes another installation's command result to every browser client connected to the
        /// local RouterClientHub. The hub context is resolved from GlobalHost on each call.
        /// </summary>
        private void ReceiveServiceExecResult(Guid utmId, UtmServiceName serviceName, ServiceState serviceState)
        {
            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>().GetHubContext<RouterClientHub>();
            context.Clients.All.UpdateUtmServiceStatus(utmId, serviceName, serviceState);
        }

        /// <summary>
        /// Answers another installation's status request by posting this installation's UTM states
        /// to the server, addressed to destAppGuid. Nothing is sent when there are no states.
        /// Failures are rethrown unwrapped into the SignalR handler.
        /// </summary>
        private void RequestUtmStatuses(string destAppGuid)
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                return;

            var stat = UtmMonitor.Current.GetUtmsState();
            if (stat == null || !stat.Any())
                return;

            try
            {
                Rest.PostJsonAsync(serverUrl + $"/api/publishedutms/status/{destAppGuid}", stat, CreateAuthorizationHeaders())
                    .Wait(60000);
            }
            catch (AggregateException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Forwards the received statuses unchanged to all local hub clients.
        /// </summary>
        private void ReceiveUtmStatuses(IEnumerable<RemoteUtmStatusVm> statuses)
        {
            var context = GlobalHost.DependencyResolver.Resolve<IConnectionManager>().GetHubContext<RouterClientHub>();
            context.Clients.All.UpdateUtmsStatus(statuses);
        }

        /// <summary>
        /// Cancels a running init first so that its login and start loops stop, then tears down the
        /// current connection.
        /// </summary>
        public void ShutDown()
        {
            if (_isInitializing)
            {
                try
                {
                    _initTokenSource?.Cancel();
                }
                catch (ObjectDisposedException)
                {
                }
            }
            ShutDownInternal();
        }

        /// <summary>
        /// Does nothing when no connection exists. Disconnect needs both Hub and a connected state,
        /// so it runs before Hub is cleared and the connection is stopped. Unsubscribing before
        /// Stop keeps the Closed handler from calling Init again.
        /// </summary>
        private void ShutDownInternal()
        {
            if (_hubConnection == null)
                return;

            // The Disconnect invocation is not awaited, and Stop follows immediately.
            Disconnect();

            _hubConnection.Closed -= _hubConnection_Closed;
            _hubConnection.Reconnecting -= _hubConnection_Reconnecting;
            _hubConnection.Error -= _hubConnection_Error;
            Hub = null;

            _hubConnection.Stop();
            _hubConnection.Dispose();
            _hubConnection = null;
        }

        /// <summary>
        /// Skipped unless the connection is connected. The invocation is fire-and-forget; its
        /// continuation logs either the error or success.
        /// </summary>
        private void Connect()
        {
            if (_hubConnection?.State != ConnectionState.Connected)
                return;

            Hub?.Invoke("Connect", _service.GetAppGuid())
                .ContinueWith(t => Console.WriteLine(t.IsFaulted ? $"Error: {t.Exception?.InnerException?.Message}" : "Client connected"));
        }

        /// <summary>
        /// The continuation prints the same message whether the invocation succeeded or failed.
        /// </summary>
        private void Disconnect()
        {
            if (_hubConnection?.State != ConnectionState.Connected)
                return;

            Hub?.Invoke("Disconnect", _service.GetAppGuid())
                .ContinueWith(t => Console.WriteLine("Client disconnected"));
        }

        /// <summary>
        /// Posts the UTM's body to the server, with the numeric status in the path. For example, a
        /// NotFound result goes to sendresponse/{requestGuid}/404. A non-success reply from the
        /// server is raised as HttpInfoException carrying that reply.
        /// </summary>
        private async Task SendResponse(string requestGuid, string serverUrl, Tuple<HttpContent, HttpStatusCode> result)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = CreateAuthorizationHeaders();
                // -1 ms is an infinite timeout, so large bodies are not cut off by the default
                // 100-second limit.
                client.Timeout = TimeSpan.FromMilliseconds(-1);

                var resp = await client.PostAsync($"{serverUrl}/api/router/sendresponse/{requestGuid}/{(int)result.Item2}", result.Item1);
                if (!resp.IsSuccessStatusCode)
                    throw new HttpInfoException(resp.Content, resp.StatusCode);
            }
        }

        /// <summary>
        /// Runs when the server relays a request from another installation (PickupRequest): it
        /// executes the request against the local UTM and posts the result back under requestGuid.
        /// </summary>
        public async Task ProcessClientRequestAsync(string requestGuid, string utmUniqueId,
            string requestHttpMethod, string requestContentType, string requestUrl)
        {
            // Declared outside the try so that the error branch can reuse the address to send the
            // failure back.
            string serverUrl = null;
            using (var client = new HttpClient())
            {
                try
                {
                    serverUrl = _service.GetServerUrl();
                    if (string.IsNullOrWhiteSpace(serverUrl))
                        throw new InvalidOperationException($"Invalid server address: {serverUrl}");

                    var result = await ExecuteUtmRequest(client, requestGuid, utmUniqueId, requestHttpMethod, requestContentType, requestUrl, serverUrl);

                    // A status of 400 or above takes the HttpInfoException branch, which still
                    // sends the same content and status to the server. For example, a UTM reply of
                    // 500 is relayed as 500, and so is the error tuple built by ExecuteUtmRequest.
                    if ((int)result.Item2 >= 400)
                        throw new HttpInfoException(result.Item1, result.Item2);

                    await SendResponse(requestGuid, serverUrl, result);
                }
                catch (HttpInfoException hex)
                {
                    Console.WriteLine(hex);
                    try
                    {
                        await SendResponse(requestGuid, serverUrl, Tuple.Create(hex.Content, hex.Status));
                    }
                    catch (HttpInfoException ex)
                    {
                        var st = ex.Status;
                        var content = await ex.Content.ReadAsStringAsync();

                        // Reached when reporting the error itself fails; the server's status and
                        // body are only written to the console.
                        Console.Write($"Request error code: {st}, Response info: {content}");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// Builds the target URL by appending requestUrl to the stored UTM address. Any failure
        /// becomes a 500 tuple instead of an exception.
        /// </summary>
        private async Task<Tuple<HttpContent, HttpStatusCode>> ExecuteUtmRequest(HttpClient client,
            string requestGuid, string utmUniqueId, string requestHttpMethod, string requestContentType,
            string requestUrl, string serverUrl)
        {
            try
            {
                var utmAddress = _service.GetUtmAddress(utmUniqueId);
                var url = utmAddress + requestUrl;
                if (!IsSameOrigin(utmAddress, url))
                    throw new InvalidOperationException($"Invalid request address: {requestUrl}");
                HttpResponseMessage response;
                if (requestHttpMethod.ToUpper() == "GET")
                {
                    // GET carries no body, so it goes straight to the UTM.
                    response = await client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                }
                else
                {
                    client.DefaultRequestHeaders.Authorization = CreateAuthorizationHeaders();
                    // For other methods, the original request body is first fetched from the
                    // server under requestGuid, using the bearer token.
                    var tmpResponse = await client.GetAsync($"{serverUrl}/api/router/pickuprequest/{requestGuid}", HttpCompletionOption.ResponseHeadersRead);

                    tmpResponse.EnsureSuccessStatusCode();
                    MediaTypeHeaderValue ht;
                    // An empty or unparsable content type leaves the server's content type on the
                    // body.
                    if (MediaTypeHeaderValue.TryParse(requestContentType, out ht))
                    {
                        tmpResponse.Content.Headers.ContentType = ht;
                    }

                    // The fetched body is forwarded unchanged with the original HTTP method.
                    response = await client.SendAsync(
                        new HttpRequestMessage(new HttpMethod(requestHttpMethod), url) { Content = tmpResponse.Content }
                    );
                }

                return Tuple.Create(response.Content, response.StatusCode);
            }
            catch (Exception ex)
            {
                // Covers a rejected origin, a failed pickup and UTM connection errors alike, so
                // the caller always receives a tuple.
                return Tuple.Create((HttpContent)new StringContent($"Request error: {ex.Message}"), HttpStatusCode.InternalServerError);
            }
        }

        /// <summary>
        /// Compares scheme, host, port and user info, ignoring case. Returns false if either string
        /// is not an absolute URI.
        /// </summary>
        private static bool IsSameOrigin(string baseAddress, string url)
        {
            Uri baseUri, target;
            return Uri.TryCreate(baseAddress, UriKind.Absolute, out baseUri)
                && Uri.TryCreate(url, UriKind.Absolute, out target)
                && Uri.Compare(baseUri, target, UriComponents.SchemeAndServer | UriComponents.UserInfo,
                    UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }
        #endregion

        #region Endpoints

        /// <summary>
        /// The stored remote UTMs serve as the previous state for the merge.
        /// </summary>
        public void UpdateEndpoints()
        {
            UpdateEndpointsInternal(_service.GetStoredRemoteUtms());
        }

        /// <summary>
        /// Fetches the UTMs that other installations have published for this GUID and hands them to
        /// EndpointsServer together with the stored list. It then saves EndpointsServer's resulting
        /// list, so the next update starts from it. Returns early when no server address is set.
        /// </summary>
        private void UpdateEndpointsInternal(IEnumerable<RemoteUtm> storedUtms)
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                return;

            var appGuid = _service.GetAppGuid();
            try
            {
                // Result blocks until the call finishes; failures arrive as an AggregateException
                // and are unwrapped below.
                var remotes = Rest.GetJsonAsync<IEnumerable<Utm>>(serverUrl + $"/api/publishedutms/{appGuid}", CreateAuthorizationHeaders()).Result;

                EndpointsServer.Current.UpdateEndpoints(remotes, storedUtms);
                _service.StoreRemoteUtms(EndpointsServer.Current.GetCurrentRemoteUtms());

                Console.WriteLine("Remote endpoints retrieved");
            }
            catch (AggregateException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Does nothing when uniqueId is not in the stored list. Otherwise it sets that entry's
        /// port to 0 and passes the modified list directly into the update.
        /// </summary>
        public void ReassignRemotePort(Guid uniqueId)
        {
            var storedUtms = _service.GetStoredRemoteUtms();
            var targetStored = storedUtms.FirstOrDefault(x => x.UniqueId == uniqueId);
            if (targetStored == null)
                return;

            targetStored.Port = 0;
            UpdateEndpointsInternal(storedUtms);
        }

        /// <summary>
        /// Any exception propagates, so "Endpoints published" is printed only when both steps
        /// succeed.
        /// </summary>
        public void RegisterClient()
        {
            UpdateEndpoints();
            PublishLocalEndpoints();
            Console.WriteLine("Endpoints published");
        }

        /// <summary>
        /// IsConnected is false when there is no connection object.
        /// </summary>
        public ClientConnectionStatusVm GetClientConnectionStatus()
        {
            return new ClientConnectionStatusVm
            {
                IsConnecting = _isInitializing,
                IsConnected = _hubConnection?.State == ConnectionState.Connected,
                Error = ErrorMessage
            };
        }

        internal void PublishLocalEndpoints()
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                return;

            var localUtms = _service.GetLocalUtms();
            var appGuid = _service.GetAppGuid();

            try
            {
                // Unlike the other REST calls here, this wait has no timeout.
                Rest.PostJsonAsync(serverUrl + $"/api/publishedutms/{appGuid}", localUtms, CreateAuthorizationHeaders()).Wait();
            }
            catch (AggregateException ex)
            {
                if (ex.InnerException != null)
                    throw ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Handles a request that arrived on a local listener port mapped to a remote UTM. The
        /// request is forwarded through the server, and the status, content type and body are
        /// copied back. Any failure becomes a 500 plain-text reply.
        /// </summary>
        public async Task ProcessEnpointRequestAsync(HttpListenerContext context)
        {
            try
            {
                RemoteUtm point;
                if (!EndpointsServer.RemoteUtms.TryGetValue(context.Request.Url.Port, out point))
                    throw new EndpointNotFoundException("Соответствующая указанному порту удалённая точка не найдена в " +
                                                        "списке опубликованных");

                using (var client = new HttpClient())
                using (var resp = await RouteRequestAsync(client,
                    point.UniqueId,
                    context.Request.RawUrl,
                    context.Request.HttpMethod, context.Request.ContentType, context.Request.InputStream)
                )
                {
                    // The response was requested headers-first, so the body is streamed rather
                    // than buffered.
                    var stream = await resp.Content.ReadAsStreamAsync();
                    context.Response.StatusCode = (int)resp.StatusCode;
                    context.Response.Headers["Content-Type"] = resp.Content.Headers.ContentType?.ToString();

                    // HACK: АРМ не использует относительные адреса перенаправлений
                    if (resp.IsSuccessStatusCode && IsSpecialUrl(context.Request.RawUrl))
                        stream = TransformContent(stream, context.Request.Url.Port);

                    // Disposing the output stream completes the listener response.
                    using (var stm = context.Response.OutputStream)
                    {
                        await stream.CopyToAsync(stm);
                        stream.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                var err = "Request error: " + ex.Message;
                Console.WriteLine(err);
                try
                {
                    context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                    context.Response.Headers["Content-Type"] = "text/plain; charset=utf-8";
                    // If headers were already sent before the failure, setting StatusCode throws,
                    // and the inner catch only logs it.
                    using (var sw = new StreamWriter(context.Response.OutputStream))
                        sw.Write(err);
                }
                catch (Exception ex1)
                {
                    Console.WriteLine(ex1.Message + ex1.InnerException?.Message);
                }
            }
        }

        private Stream TransformContent(Stream inputStream, int port)
        {
            Console.WriteLine("Substituting remote host address");
            using (var sr = new StreamReader(inputStream))
            {
                var content = sr.ReadToEnd();
                content = Regex.Replace(content, "(http://)(.+?)(/)", $"$1localhost:{port}$3");
                return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(content));
            }
        }

        private bool IsSpecialUrl(string url)
        {
            // Matches /opt/in or /opt/out exactly or followed by a query. For example, /opt/in?x=1
            // matches, while /opt/out/123 and /opt/inbox do not.
            return Regex.IsMatch(url, @"^/opt/(?:in|out)(?:(?:$)|(?:\?.*))");
        }

        /// <summary>
        /// Always POSTs to the server, with the target UTM id and original method in the path and
        /// the original URL and content type URL-encoded in the query. For example, GET
        /// /opt/out?a=1 becomes sendrequest/{id}/GET/?url=%2Fopt%2Fout%3Fa%3D1&amp;ct=. A null
        /// content type yields an empty ct. The caller disposes the returned response.
        /// </summary>
        private async Task<HttpResponseMessage> RouteRequestAsync(HttpClient client, Guid utmUniqueId,
            string requestRawUrl, string requestHttpMethod, string requestContentType, Stream requestInputStream)
        {
            var serverUrl = _service.GetServerUrl();
            if (string.IsNullOrWhiteSpace(serverUrl))
                throw new InvalidOperationException($"Invalid server address: {serverUrl}");

            var content = new StreamContent(requestInputStream);
            client.DefaultRequestHeaders.Authorization = CreateAuthorizationHeaders();
            return await client.SendAsync(
                new HttpRequestMessage(HttpMethod.Post,
                    $"{serverUrl}/api/router/sendrequest/{utmUniqueId}/{requestHttpMethod}/" +
                    $"?url={WebUtility.UrlEncode(requestRawUrl)}&ct={WebUtility.UrlEncode(requestContentType)}")
                { Content = content },
                HttpCompletionOption.ResponseHeadersRead
            );
        }
        #endregion
    }
}
