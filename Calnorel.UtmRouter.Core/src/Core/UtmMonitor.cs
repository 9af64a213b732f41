/*
 * Polls a list of UTMs in the background and keeps the latest status of each in memory, keyed by
 * UniqueId. One shared instance, set as Current on construction, runs one loop at a time. Start
 * stops any running loop and launches CheckState, which queries each UTM through IUtmController
 * every five minutes until its token is cancelled. Stop cancels the token and waits up to a minute
 * for the loop to signal _stopped. SetUtmsList replaces the list, clears the old status and
 * restarts; service commands and the service status query apply only to UTMs whose address host is
 * localhost.
 */
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.ViewModel;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Calnorel.UtmRouter.Core.Core
{
    public class UtmMonitor : IDisposable
    {
        /// <summary>
        /// Written by the loop and by CheckUtm(Guid), and read by GetUtmsState.
        /// </summary>
        private ConcurrentDictionary<Guid, RemoteUtmStatusVm> _utmsState = new ConcurrentDictionary<Guid, RemoteUtmStatusVm>();
        private IUtmController _controller;
        private IEnumerable<Utm> _utms;
        /// <summary>
        /// Reset when a loop begins and set in its finally block, so Stop can wait for the loop to
        /// exit.
        /// </summary>
        private ManualResetEvent _stopped = new ManualResetEvent(false);
        private CancellationTokenSource _tokenSrc;
        private volatile bool _isRunning;
        private readonly object _locker = new object();
        /// <summary>
        /// 5 × 60 × 1000 = 300000 ms between rounds; WAIT_TIMEOUT is 60000 ms.
        /// </summary>
        private const int INTERVAL_MS = 5 * 60 * 1000;
        private const int WAIT_TIMEOUT = 60 * 1000;

        private UtmMonitor(IUtmController controller)
        {
            _controller = controller;
            Current = this;
        }

        private void CheckState()
        {
            // With no UTMs the method returns before any loop starts, so _isRunning stays false
            // and Stop has nothing to wait for.
            if (_utms == null || !_utms.Any())
            {
                return;
            }

            // Checking and setting the flag under the lock lets only one loop run; a second call
            // made while a loop runs returns at once.
            lock (_locker)
            {
                if (_isRunning)
                {
                    return;
                }
                _isRunning = true;
            }

            using (_tokenSrc = new CancellationTokenSource())
            {
                var token = _tokenSrc.Token;
                try
                {
                    _stopped.Reset();
                    while (true)
                    {
                        Console.WriteLine("Проверка состояния УТМ");
                        foreach (var utm in _utms)
                        {
                            try
                            {
                                // When one UTM fails, the error is logged and the round moves on;
                                // cancellation exceptions pass through and end the loop.
                                CheckUtm(utm);
                            }
                            catch (Exception e) when (!(e is OperationCanceledException))
                            {
                                Console.WriteLine("Ошибка проверки УТМ {0}: {1}", utm.Address, e.Message);
                            }
                            // Checked after each UTM so Stop can interrupt a round partway
                            // through.
                            token.ThrowIfCancellationRequested();
                        }
                        Console.WriteLine("Проверка состояния УТМ выполнена");
                        // Cancelling during the delay ends the wait with either
                        // OperationCanceledException or an AggregateException around the cancelled
                        // delay; both are caught below.
                        Task.Delay(INTERVAL_MS, token).Wait(_tokenSrc.Token);
                    }
                }
                catch (OperationCanceledException)
                {
                    Console.WriteLine("Проверка состояния УТМ прервана");
                    return;
                }
                catch (AggregateException e)
                {
                    if (e.InnerException is OperationCanceledException)
                    {
                        Console.WriteLine("Проверка состояния УТМ прервана");
                    }
                    return;
                }
                finally
                {
                    // Runs on every exit, including cancellation, so Stop's wait returns and a
                    // later Start can launch a new loop.
                    _isRunning = false;
                    _stopped.Set();
                }
            }
        }

        private void CheckUtm(Utm utm)
        {
            var utmInfo = _controller.GetUtmInfo(utm.Address);
            // Remote UTMs get an empty UtmServicesStatus; the controller is asked only for their
            // version and company data.
            var servicesStatus = IsLocalUtm(utm) ? _controller.GetServicesStatus() : new UtmServicesStatus();
            var status = new RemoteUtmStatusVm
            {
                UniqueId = utm.UniqueId.ToString(),
                UtmVersion = utmInfo.Version,
                CompanyName = utmInfo.CompanyName,
                Inn = utmInfo.Inn,
                Kpp = utmInfo.Kpp,
                Gost = utmInfo.Gost,
                Rsa = utmInfo.Rsa,
                FsrarId = utmInfo.FsrarId,
                TransportStatus = servicesStatus.TransportStatus,
                MonitoringStatus = servicesStatus.MonitoringStatus,
                UpdaterStatus = servicesStatus.UpdaterStatus
            };

            // A UTM not seen yet adds this status; an existing entry is merged through
            // old.Update(status).
            _utmsState.AddOrUpdate(utm.UniqueId, status, (key, old) => old.Update(status));
        }

        private bool IsLocalUtm(Utm utm)
        {
            return new Uri(utm.Address).Host == "localhost";
        }

        public static UtmMonitor Current { get; private set; }

        public static UtmMonitor Create(IUtmController controller)
        {
            // Returns the existing instance when there is one, so the controller argument has no
            // effect after the first creation.
            return Current ?? new UtmMonitor(controller);
        }

        public void Dispose()
        {
            _stopped?.Close();
            _tokenSrc?.Dispose();
        }

        /// <summary>
        /// Начать мониторить
        /// </summary>
        public Task Start()
        {
            Stop();
            return Task.Factory.StartNew(CheckState, TaskCreationOptions.LongRunning);
        }

        public void Stop()
        {
            if (_isRunning)
            {
                _tokenSrc?.Cancel();
                _stopped.WaitOne(WAIT_TIMEOUT);
            }
        }

        public void SetUtmsList(IEnumerable<Utm> utms)
        {
            Stop();
            _utmsState.Clear();
            _utms = utms;
            Start();
        }

        public IEnumerable<RemoteUtmStatusVm> GetUtmsState()
        {
            return _utmsState.Values.ToList();
        }

        public async Task<ServiceState> ExecServiceCommand(Guid utmId, UtmServiceName serviceName, ServiceCommand command)
        {
            var tcs = new TaskCompletionSource<ServiceState>();
            // Assumes a UTM list has been set; an unknown id yields Unknown and a remote UTM
            // yields NotSupported, without calling the controller.
            var utm = _utms.FirstOrDefault(x => x.UniqueId == utmId);
            if (utm == null)
            {
                tcs.SetResult(ServiceState.Unknown);
                return await tcs.Task;
            }
            if (!IsLocalUtm(utm))
            {
                tcs.SetResult(ServiceState.NotSupported);
                return await tcs.Task;
            }

            return await _controller.ExecServiceCommand(serviceName, command);
        }

        /// <summary>
        /// Проверить состояние одного конкретного локального УТМ
        /// </summary>
        public void CheckUtm(Guid utmId)
        {
            if (_utms == null || !_utms.Any())
            {
                return;
            }

            // Runs on the caller's thread and does not catch exceptions from the check; an unknown
            // id or an empty list is ignored.
            var utm = _utms.FirstOrDefault(x => x.UniqueId == utmId);
            if (utm == null)
            {
                return;
            }

            CheckUtm(utm);
        }
    }
}
