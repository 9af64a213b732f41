/*
 * Runs UtmStandIn.exe under mono as a child process. It answers HTTP on a free localhost port and
 * keeps documents in per-instance in and out subfolders. The constructor returns once the process
 * answers, or after its retries run out. Drop writes into in, Outgoing lists out, and Dispose
 * kills the process. ReplyAp builds a product information reply as a string.
 */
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

        /// <summary>
        /// A new Guid per instance keeps runs apart. The path is passed to the process and read
        /// back by Drop and Outgoing.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "utm-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Picked when the instance is built and passed on the command line.
        /// </summary>
        public int Port { get; } = FreePort();

        public string Url => $"http://localhost:{Port}";

        public UtmStandIn()
        {
            // The working directory is the test output folder, where UtmStandIn.exe is looked up.
            _process = Process.Start(new ProcessStartInfo("mono", $"UtmStandIn.exe {Port} {Folder}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // Output is read asynchronously with an empty handler, so the redirected pipe is
            // drained and cannot fill up and block the process.
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            // Polls up to 100 times, 100 ms apart, about 10 s in all. It returns without error
            // even if the process never answers.
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    // Any answer that raises no WebException counts as ready.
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

        /// <summary>A product information reply for one alcohol code, from a legal-entity producer.</summary>
        public static string ReplyAp(string alcCode, string name) =>
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?><ns:Documents Version=\"1.0\" xmlns:ns=\"http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01\" " +
            "xmlns:rap=\"http://fsrar.ru/WEGAIS/ReplyAP_v2\" xmlns:pref=\"http://fsrar.ru/WEGAIS/ProductRef_v2\" xmlns:oref=\"http://fsrar.ru/WEGAIS/ClientRef_v2\">" +
            "<ns:Owner><ns:FSRAR_ID>030000000001</ns:FSRAR_ID></ns:Owner><ns:Document><ns:ReplyAP_v2><rap:Products><rap:Product>" +
            $"<pref:FullName>{name}</pref:FullName><pref:AlcCode>{alcCode}</pref:AlcCode><pref:Capacity>0.5000</pref:Capacity>" +
            "<pref:UnitType>Packed</pref:UnitType><pref:AlcVolume>40.000</pref:AlcVolume><pref:ProductVCode>200</pref:ProductVCode>" +
            "<pref:Producer><oref:UL><oref:ClientRegId>010000000301</oref:ClientRegId><oref:INN>7700000301</oref:INN><oref:KPP>770001301</oref:KPP>" +
            "<oref:FullName>ООО Завод</oref:FullName><oref:ShortName>Завод</oref:ShortName><oref:address><oref:Country>643</oref:Country>" +
            "<oref:RegionCode>77</oref:RegionCode><oref:description>Москва</oref:description></oref:address></oref:UL></pref:Producer>" +
            "</rap:Product></rap:Products></ns:ReplyAP_v2></ns:Document></ns:Documents>";

        /// <summary>
        /// Full paths of every file posted so far. GetFiles throws if the out folder does not
        /// exist.
        /// </summary>
        public string[] Outgoing => Directory.GetFiles(Path.Combine(Folder, "out"));

        public void Dispose()
        {
            // Waiting for exit releases the port and files before the next test starts.
            _process.Kill();
            _process.WaitForExit();
        }

        internal static int FreePort()
        {
            // Port 0 lets the OS pick a free port. It is read back and the listener stopped so the
            // caller can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
