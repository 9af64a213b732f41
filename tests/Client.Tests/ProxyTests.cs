/*
 * Checks the client's WCF proxies on the wire: the service hosted in process, every client data
 * contract against the service's type of the same name, and the 1C registration call against the
 * stubs server. Write turns an object into XML with DataContractSerializer. Sample fills an
 * instance by reflection, so the contract comparison covers every settable property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml;
using Calnorel.Egaiska.Client.Calnorel1C;
using Calnorel.Egaiska.Client.ServiceUtm;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The client's proxies of the service and of the 1C registration service, on the wire.
    /// </summary>
    public class ProxyTests
    {
        [Fact]
        public async Task ServiceAnswersThroughTheClientProxy()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "client-" + Guid.NewGuid().ToString("N"))).FullName;
            // DataDirectory and the log path point to a fresh folder before the host opens, so the
            // service stores its data there.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            DataService.Misc.Logger.LogPath = Path.Combine(folder, "EgaiskaService.log");
            // Neither the host nor the parameterless client names an address, so both take their
            // endpoints from configuration.
            var host = new ServiceHost(typeof(Calnorel.Egaiska.ServiceUtm.ServiceUtm));
            host.Open();
            var client = new ServiceUtmClient();
            // The finally block closes the proxy and the host even when an assertion fails.
            try
            {
                client.Create(new CompanyInfoVm { FsrarId = "030000000002", CompanyName = "Ромашка", Inn = "7701234567", Tax = 2 });
                var company = (await client.GetCompaniesAsync()).Single(x => x.FsrarId == "030000000002");
                Assert.Equal(("Ромашка", "7701234567", 2), (company.CompanyName, company.Inn, company.Tax));
            }
            finally
            {
                client.Close();
                host.Close();
            }
        }

        /// <summary>
        /// Every data contract reads what the service's type of the same name writes and writes it back unchanged.
        /// </summary>
        [Fact]
        public void DataContractsSerializeAsTheServiceTypes()
        {
            var service = typeof(Calnorel.Egaiska.ServiceUtm.ServiceUtm).Assembly;
            var model = typeof(DataService.Model.Entity).Assembly;
            // Only classes in the proxy's namespace that carry DataContract directly are compared.
            var contracts = typeof(ServiceUtmClient).Assembly.GetTypes()
                .Where(t => t.Namespace == typeof(ServiceUtmClient).Namespace && t.IsClass && t.IsDefined(typeof(DataContractAttribute), false));
            foreach (var contract in contracts)
            {
                // The name relative to the namespace keeps FullName's '+' for nested types, the
                // form GetType expects.
                var name = contract.FullName.Substring(contract.Namespace.Length + 1);
                // Searches the service's ViewModel namespace first, then the model assembly.
                var original = service.GetType("Calnorel.Egaiska.ServiceUtm.ViewModel." + name) ?? model.GetType("DataService.Model." + name);
                Assert.True(original != null, name);
                // Abstract types are skipped, since Sample cannot create them.
                if (original.IsAbstract)
                    continue;
                var written = Write(original, Sample(original, 0));
                // Reads the service's XML as the contract type and writes it again. The strings
                // must be equal, so element names, namespaces, order and values all have to match.
                Assert.Equal(written, Write(contract, new DataContractSerializer(contract).ReadObject(XmlReader.Create(new StringReader(written)))));
            }
        }

        [Fact]
        public void SubscriptionQuestionReachesTheRegistrationServer()
        {
            var state = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"))).FullName;
            // Each listener binds port 0 and gets a port from the OS; the listeners are stopped so
            // the stubs servers can bind those ports.
            var ports = Enumerable.Range(0, 4).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToList();
            ports.ForEach(x => x.Start());
            var port = ports.Select(x => ((IPEndPoint)x.LocalEndpoint).Port).ToArray();
            ports.ForEach(x => x.Stop());
            using (new Calnorel.Stubs.Servers.Program(state, port[0], port[1], port[2], port[3]))
            {
                // Takes the binding from the named configuration endpoint and swaps in the stubs
                // server's address.
                var client = new EGAISkaPortTypeClient("EGAISkaSoap12");
                client.Endpoint.Address = new EndpointAddress($"http://localhost:{port[2]}/EGAISka");
                var answer = client.СashierAvailable("7701234567", "770101001");
                Assert.False(answer.IsAvailable);
                Assert.Null(answer.ContractFin);
                // The server must have written exactly one JSON line for the call, holding the INN
                // and KPP it received.
                var call = JObject.Parse(File.ReadLines(Path.Combine(state, "registration.log")).Single());
                Assert.Equal(("7701234567", "770101001"), ((string)call["Inn"], (string)call["Kpp"]));
            }
        }

        private static string Write(Type type, object value)
        {
            var text = new StringWriter();
            // The writer is disposed before the text is read, so its output is flushed.
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(type).WriteObject(writer, value);
            return text.ToString();
        }

        /// <summary>
        /// An instance with every settable property filled, the last member of each enum and one item in each list.
        /// </summary>
        private static object Sample(Type type, int depth)
        {
            // Nullable types are unwrapped, so an int? property gets a value, not null.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "текст";
            if (type == typeof(bool)) return true;
            if (type == typeof(DateTime)) return new DateTime(2024, 5, 6, 7, 8, 9);
            if (type == typeof(Guid)) return new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
            if (type.IsEnum) return Enum.GetValues(type).Cast<object>().Last();
            // Numbers are 7.5 minus the depth. A property of the root is at depth 1 and gets 6.5,
            // which stays 6.5 as a double and becomes 6 as an int.
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(7.5m - depth, type);
            // Any generic enumerable becomes a List of its first type argument with one sample
            // item.
            if (type.IsGenericType && typeof(IEnumerable).IsAssignableFrom(type))
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type.GetGenericArguments()));
                list.Add(Sample(type.GetGenericArguments()[0], depth + 1));
                return list;
            }
            // Objects below depth 2 are left null, which ends recursion through nested or
            // self-referencing types.
            if (depth > 2) return null;
            var value = Activator.CreateInstance(type);
            // Only properties with a public setter are filled.
            foreach (var property in type.GetProperties().Where(x => x.CanWrite && x.GetSetMethod() != null))
                property.SetValue(value, Sample(property.PropertyType, depth + 1));
            return value;
        }
    }
}
