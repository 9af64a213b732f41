/*
 * Starts the UTM service's WCF host and the router web app from the test process and calls them
 * the way outside callers would. IServiceUtm and CompanyVm form the client side of the contract.
 * Their names and namespaces must match the service's so that calls and replies bind. TestDatabase
 * points DataDirectory and the logger path at one temp folder before each test, so Repository, the
 * host and the router share that database. ProgramHost is built inside a second AppDomain, which
 * lets the service run under a rewritten copy of the program's own config file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using Calnorel.Egaiska.ServiceUtm.RoterService;
using Calnorel.Egaiska.ServiceUtm.Services;
using DataService.Data;
using DataService.Model;
using Xunit;

namespace ServiceUtm.Tests
{
    /// <summary>
    /// The operations these tests call, in the client's form of the service contract.
    /// </summary>
    [ServiceContract(Namespace = "http://Calnorel.DocAssist.ServiceUtm", Name = "ServiceUtm")]
    public interface IServiceUtm
    {
        /// <summary>
        /// Each operation must match one the service exposes. The contract's Namespace and Name
        /// attributes decide the SOAP action the channel sends.
        /// </summary>
        [OperationContract] string GetUtmAddress();
        [OperationContract] bool DataBaseConnection();
        [OperationContract] List<CompanyVm> GetCompanies();
        [OperationContract] void CancelInventory(int companyId);
    }

    /// <summary>
    /// Name and Namespace are the ones the service's own view model serializes under, so the items
    /// in the GetCompanies reply deserialize into this class.
    /// </summary>
    [System.Runtime.Serialization.DataContract(Name = "CompanyInfoVm", Namespace = "http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel")]
    public class CompanyVm
    {
        [System.Runtime.Serialization.DataMember] public string FsrarId { get; set; }
        [System.Runtime.Serialization.DataMember] public string CompanyName { get; set; }
    }

    /// <summary>
    /// The service hosted in an AppDomain of its own under the program's own config.
    /// </summary>
    public sealed class ProgramHost : MarshalByRefObject
    {
        /// <summary>
        /// Set by Open, so Close can only be called after Open.
        /// </summary>
        private ServiceHost _host;

        /// <summary>
        /// Runs inside the program AppDomain. SetData and the static logger path therefore change
        /// only that domain's state, not the test domain's.
        /// </summary>
        public void Open(string folder)
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            DataService.Misc.Logger.LogPath = Path.Combine(folder, "EgaiskaService.log");
            _host = Service.InitServiceHost();
        }

        /// <summary>
        /// Called through the MarshalByRefObject proxy, while the host itself stays in the program
        /// domain.
        /// </summary>
        public void Close() => _host.Close();
    }

    /// <summary>
    /// Shares the "Service" collection with StockTests, so xUnit runs them one at a time. Both
    /// change the same DataDirectory value and logger path.
    /// </summary>
    [Collection("Service")]
    public class ServiceStartTests
    {
        public ServiceStartTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one. The folder
            // stays the same for the whole run.
            TestDatabase.Use();
        }

        [Fact]
        public void HostAnswersThroughWcf()
        {
            // Seeds a company directly through the data layer so that GetCompanies has a known row
            // to return.
            using (var repo = new Repository())
            {
                repo.CompanyInfos.Add(new CompanyInfo { FsrarId = "030000000009", CompanyName = "Ромашка" });
                repo.SaveChanges();
            }

            // Hosted in the test's own AppDomain, so it shares the DataDirectory and logger path
            // set by TestDatabase.
            var host = Service.InitServiceHost();
            Assert.NotNull(host);
            try
            {
                var factory = new ChannelFactory<IServiceUtm>(new BasicHttpBinding(), "http://localhost:8711/ServiceUtm");
                var client = factory.CreateChannel();
                // Compares against the program's own settings value, so the test holds whatever
                // that setting is.
                Assert.Equal(Calnorel.Egaiska.ServiceUtm.Properties.Settings.Default.UtmUrl, client.GetUtmAddress());
                Assert.True(client.DataBaseConnection());
                Assert.Contains(client.GetCompanies(), x => x.FsrarId == "030000000009" && x.CompanyName == "Ромашка");
                factory.Close();
            }
            finally
            {
                host.Close();
            }
        }

        /// <summary>
        /// The program's config, its endpoint moved to a free port: the caller gets the service's own message.
        /// </summary>
        [Fact]
        public void ServiceMessageReachesTheCaller()
        {
            // FreePort releases the port before returning, so the service can bind it here.
            var url = $"http://localhost:{UtmStandIn.FreePort()}/ServiceUtm";
            // A temp folder separate from TestDatabase's, so this service gets its own database
            // and log.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"))).FullName;
            var setup = AppDomain.CurrentDomain.SetupInformation;
            setup.ConfigurationFile = Path.Combine(folder, "service.config");
            // Copies the program's exe.config and swaps only its endpoint address. The replace
            // needs an exact text match; otherwise the file is written unchanged and the service
            // listens at the old address.
            File.WriteAllText(setup.ConfigurationFile, File.ReadAllText(Path.Combine(setup.ApplicationBase, "Calnorel.Egaiska.ServiceUtm.exe.config")).Replace("http://localhost:8701/ServiceUtm", url));
            // ProgramHost derives from MarshalByRefObject, so CreateInstanceAndUnwrap builds it in
            // the new domain and returns a proxy to it.
            var host = (ProgramHost)AppDomain.CreateDomain("program", null, setup).CreateInstanceAndUnwrap(typeof(ProgramHost).Assembly.FullName, typeof(ProgramHost).FullName);
            host.Open(folder);
            try
            {
                var client = new ChannelFactory<IServiceUtm>(new BasicHttpBinding(), url).CreateChannel();
                // Company id 999999 has no row in the new database. The service therefore raises a
                // fault, and its message must reach the caller unchanged.
                var fault = Assert.ThrowsAny<FaultException>(() => client.CancelInventory(999999));
                Assert.Equal("Организация с идентификатором 999999 в базе данных не обнаружена", fault.Message);
            }
            finally
            {
                // Closes the host through the proxy; the program domain itself is not unloaded.
                host.Close();
            }
        }

        [Fact]
        public void RouterKeepsLocalUtmsInTheServiceDatabase()
        {
            // The router app serves its pages and API under this base URL on a free port.
            var url = $"http://localhost:{UtmStandIn.FreePort()}/";
            // The WebClient is disposed first and RouterApp after it when the block ends.
            using (new RouterApp(url))
            using (var web = new WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                // Posts a list holding one local UTM. The next lines check both the router's JSON
                // answer and the service database's Utms table.
                web.UploadString(url + "api/localutms", "[{\"address\":\"http://localhost:8080\",\"name\":\"Касса\"}]");
                Assert.Contains("\"name\":\"Касса\"", web.DownloadString(url + "api/localutms"));
                using (var repo = new Repository())
                    Assert.Contains(repo.Utms, x => x.Name == "Касса");

                // Reads the stored list back and flips _destroy to true on every item. Posting
                // that list again must leave the list empty.
                var saved = web.DownloadString(url + "api/localutms").Replace("\"_destroy\":false", "\"_destroy\":true");
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(url + "api/localutms", saved);
                Assert.Equal("[]", web.DownloadString(url + "api/localutms"));

                // The root URL serves an HTML page, settings come back with serverAddress, and the
                // remote list is empty.
                Assert.Contains("<html", web.DownloadString(url));
                Assert.Contains("serverAddress", web.DownloadString(url + "api/serversettings"));
                Assert.Equal("[]", web.DownloadString(url + "api/remoteutms"));
            }
        }
    }

    /// <summary>
    /// One fresh database in a temp folder for the test run, created by the program's own code path.
    /// </summary>
    internal static class TestDatabase
    {
        /// <summary>
        /// Static, so every test in the run uses this one folder, and its database keeps rows from
        /// earlier tests.
        /// </summary>
        private static readonly string Folder = Path.Combine(Path.GetTempPath(), "svc-" + Guid.NewGuid().ToString("N"));

        internal static void Use()
        {
            // CreateDirectory succeeds when the folder already exists, so Use can run before every
            // test.
            Directory.CreateDirectory(Folder);
            // Sets the AppDomain value and logger path the service code reads, so the database and
            // log land in Folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            DataService.Misc.Logger.LogPath = Path.Combine(Folder, "EgaiskaService.log");
        }
    }
}
