using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ServiceUtm.Tests
{
    /// <summary>
    /// The UTM stand-in program run on a free localhost port with its own state folder.
    /// </summary>
    public sealed class UtmStandIn : IDisposable
    {
        private readonly Process _process;

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "utm-" + Guid.NewGuid().ToString("N"));

        public int Port { get; } = FreePort();

        public string Url => $"http://localhost:{Port}";

        public UtmStandIn()
        {
            _process = Process.Start(new ProcessStartInfo("mono", $"UtmStandIn.exe {Port} {Folder}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (var web = new WebClient()) web.DownloadString(Url + "/opt/in");
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Drops a document into the incoming folder, as a user or the transport does.
        /// </summary>
        public void Drop(string fileName, string xml) => File.WriteAllText(Path.Combine(Folder, "in", fileName), xml);

        public string[] Outgoing => Directory.GetFiles(Path.Combine(Folder, "out"));

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit();
        }

        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
