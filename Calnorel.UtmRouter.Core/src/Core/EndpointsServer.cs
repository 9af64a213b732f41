using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Common.Model;

namespace Calnorel.UtmRouter.Core.Core
{

    /// <summary>
    /// One HttpListener serves every remote UTM, with one localhost prefix per assigned port. The
    /// single instance is obtained through Create.
    /// </summary>
    public class EndpointsServer
    {
        private readonly int _initialPortNumber;

        /// <summary>
        /// Static and keyed by local port, so the map is shared regardless of instance.
        /// </summary>
        public static ConcurrentDictionary<int, RemoteUtm> RemoteUtms { get; } = new ConcurrentDictionary<int, RemoteUtm>();

        private readonly HttpListener _listener;

        /// <summary>
        /// Volatile because the accept loop reads it while Stop and Close write it from other
        /// threads.
        /// </summary>
        private volatile bool _stop = true;


        private EndpointsServer(int initialPortNumber)
        {
            _initialPortNumber = initialPortNumber;
            _listener = new HttpListener();
            Current = this;
        }

        public static EndpointsServer Current { get; private set; }

        public event EventHandler<HttpRequestEventArgs> RequestReceived;

        protected virtual void OnRequestReceived(HttpListenerContext context)
        {
            RequestReceived?.Invoke(this, new HttpRequestEventArgs(context));
        }

        private void AddUriPrefix(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        /// <summary>
        /// async void returns at the first await. The loop ends when a stopped or closed listener
        /// throws out of GetContextAsync.
        /// </summary>
        private async void Start()
        {
            _stop = false;
            _listener.Start();

            while (!_stop)
            {
                try
                {
                    var context = await _listener.GetContextAsync();
                    // The next request is accepted only after the event handlers have returned
                    // control.
                    await Task.Run(() => { this.ProcessRequestAsync(context); });

                }
                catch (HttpListenerException)
                {
                    break;
                }
                catch (InvalidOperationException)
                {
                    break;
                }
            }

        }

        private void ProcessRequestAsync(HttpListenerContext context)
        {
            OnRequestReceived(context);
        }

        private void Stop()
        {
            _stop = true;
            if (_listener.IsListening)
                _listener.Stop();
        }

        public static EndpointsServer Create(int initialPortNumber)
        {
            // After the first call, initialPortNumber is ignored.
            return Current == null ? new EndpointsServer(initialPortNumber) : Current;
        }

        public  void UpdateEndpoints(IEnumerable<Utm> utms, IEnumerable<RemoteUtm> stored)
        {
            var utmList = utms as IList<Utm> ?? utms?.ToList();
            if (utmList == null)
                return;

            // Stored ports are excluded from new assignments, so an absent UTM keeps its port for
            // later runs.
            var currentUniqueIds = stored.Select(x => x.Port).ToList();
            Reset();
            var sortedUtms = PrepareUtmsList(utms, stored);

            var currentPort = _initialPortNumber;
            var unusedPort = 0;
            foreach (var utm in sortedUtms)
            {
                if (utm.Port != 0)
                {
                    // Inactive stored entries get no prefix but stay in RemoteUtms, so their port
                    // remains reserved.
                    if (utm.IsActive)
                    {
                        // A stored port is reused only if exactly that port is free. Otherwise the
                        // entry is flagged with IsPortError but still recorded.
                        if (TryGetUnusedPort(utm.Port, null, ref unusedPort) && unusedPort == utm.Port)
                        {
                            AddUriPrefix($"http://localhost:{unusedPort}/");
                        }
                        else
                        {
                            utm.IsPortError = true;
                        }
                    }
                    RemoteUtms.AddOrUpdate(utm.Port, utm, (key,oldValue)=> utm);
                }
                else 
                {
                    // Searches upward from currentPort. For example, if 8090 is stored and 8091 is
                    // in use, the UTM gets 8092 and the next search starts at 8093.
                    if (TryGetUnusedPort(currentPort, currentUniqueIds, ref currentPort))
                    {
                        AddUriPrefix($"http://localhost:{currentPort}/");
                        utm.Port = currentPort;
                        RemoteUtms.AddOrUpdate(currentPort, utm, (key, oldValue) => utm);

                        currentPort++;
                    }
                    else
                    {
                        // If no port up to 65535 is free, this UTM and all later unassigned ones
                        // are left out.
                        break;
                    }

                }



            }

           
            // With no reported UTMs the listener is not started, even when stored entries exist.
            if (utmList.Count == 0)
                return;

              Start();
        }

        private static IEnumerable<RemoteUtm> PrepareUtmsList(IEnumerable<Utm> utms, IEnumerable<RemoteUtm> stored)
        {
            var storedUtms = stored as IList<RemoteUtm> ?? stored.ToList();
            // Reported UTMs are active. Each takes the port of the stored entry with the same
            // UniqueId, or 0 if there is none.
            var left = utms.Select(x => new RemoteUtm()
            {
                UniqueId = x.UniqueId,
                Name = x.Name,
                Port = storedUtms.FirstOrDefault(p => p.UniqueId == x.UniqueId)?.Port ?? 0,
                IsActive = true
            }).ToList();

            // Stored entries that are no longer reported are kept as stored. Ordering by name
            // makes the port assignment order repeatable.
            var right = from x in storedUtms
                let xUniqueId = x.UniqueId
                where left.All(a =>
                    string.CompareOrdinal($"{a.UniqueId}", $"{xUniqueId}") != 0)
                select x;

            var rs = left.Concat(right);
            return rs.OrderBy(x => x.Name);


        }

        private static bool TryGetUnusedPort(int startingPort, IEnumerable<int> blackList, ref int port)
        {

            // The set of listening ports is read once per call, so a port taken after this
            // snapshot is not detected here.
            var currentPorts = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();

            for (var i = startingPort; i <= 65535; i++)
            {
                if (currentPorts.Any(x => x.Port == i)) continue;

                if (blackList != null && blackList.Any(x => x == i)) continue;
                port = i;
                return true;
            }

            return false;
        }

        public  void Reset()
        {
            Stop();
            _listener.Prefixes.Clear();
            RemoteUtms.Clear();
        }

        public  void Close()
        {
            _stop = true;
            _listener.Close();
        }

        public IEnumerable<RemoteUtm> GetCurrentRemoteUtms()
        {
            return RemoteUtms.Select(x => x.Value);
        }
    }
}
