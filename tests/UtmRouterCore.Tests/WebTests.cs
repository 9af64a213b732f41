/*
 * Hosts the service's OWIN pipeline in-process on a loopback port and checks it over HTTP. WebHost
 * picks the port, starts the app and owns the HttpClient; xUnit creates it once as a class
 * fixture, so every test in WebTests shares one running host, which is disposed after the last
 * test. The tests cover the token-gated published UTM list, saving local UTMs, and the root page
 * with its script.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Core.Middleware;
using Calnorel.UtmRouter.Core.Core.Security;
using Calnorel.UtmRouter.Core.Hubs;
using Calnorel.UtmRouter.Core.Model;
using Microsoft.Owin.Hosting;
using Nancy.Owin;
using Newtonsoft.Json;
using Owin;
using Xunit;

namespace UtmRouterCore.Tests
{
    /// <summary>The service's pipeline, on a free localhost port.</summary>
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            // OWIN middleware runs in registration order, so JWT handling sees each request before
            // the router, SignalR and Nancy.
            app.UseJwtAuthentication();
            app.UseUtmRouter();
            app.MapSignalR();
            app.UseNancy();
        }
    }

    public class WebHost : IDisposable
    {
        private readonly IDisposable _app;

        public WebHost()
        {
            // Binding port 0 makes the OS choose a free port; the listener is stopped only so
            // WebApp can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The trailing slash lets relative paths such as "api/localutms" resolve beneath the
            // base address.
            Client.BaseAddress = new Uri($"http://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/");
            listener.Stop();
            _app = WebApp.Start<Startup>(Client.BaseAddress.ToString());
        }

        public HttpClient Client { get; } = new HttpClient();

        public void Dispose() => _app.Dispose();
    }

    public class WebTests : IClassFixture<WebHost>
    {
        private readonly HttpClient _client;

        public WebTests(WebHost host)
        {
            _client = host.Client;
        }

        [Fact]
        public async Task PublishedUtmsAnswerOnlyWithAToken()
        {
            var appGuid = Guid.NewGuid();
            var user = new User("web");
            user.AssignRoles(new string[0]);
            // Records the new app guid in the hub's static connection table as belonging to user
            // "web", which the POST checks below depend on.
            RouterHub.ClientConnections[appGuid] = new ClientConnection { User = user, UserName = "web" };
            // No Authorization header is sent, so the pipeline must answer 401.
            Assert.Equal(HttpStatusCode.Unauthorized, (await _client.GetAsync($"api/publishedutms/{appGuid}")).StatusCode);

            var request = new HttpRequestMessage(HttpMethod.Get, $"api/publishedutms/{appGuid}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JwtManager.IssueToken("web", new string[0]));
            var response = await _client.SendAsync(request);

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // A fresh guid has nothing published yet, so the list is the empty JSON array.
            Assert.Equal("[]", await response.Content.ReadAsStringAsync());

            // Another user may not publish a list for this user's app; its own user may.
            foreach (var (name, status) in new[] { ("other", HttpStatusCode.Forbidden), ("web", HttpStatusCode.OK) })
            {
                var post = new HttpRequestMessage(HttpMethod.Post, $"api/publishedutms/{appGuid}") { Content = new StringContent("[]", Encoding.UTF8, "application/json") };
                post.Headers.Authorization = new AuthenticationHeaderValue("Bearer", JwtManager.IssueToken(name, new string[0]));
                Assert.Equal(status, (await _client.SendAsync(post)).StatusCode);
            }
        }

        [Fact]
        public async Task SavedLocalUtmsGetUniqueIds()
        {
            // The second entry is marked _destroy, so only the first should come back; Single
            // throws if the response has any other count.
            var body = new StringContent("[{\"name\":\"Склад\",\"address\":\"http://localhost:8080\"},{\"name\":\"Старый\",\"_destroy\":true}]", Encoding.UTF8, "application/json");
            var response = await _client.PostAsync("api/localutms/", body);
            var saved = JsonConvert.DeserializeObject<Utm[]>(await response.Content.ReadAsStringAsync()).Single();

            Assert.Equal("Склад", saved.Name);
            Assert.NotEqual(Guid.Empty, saved.UniqueId);
            // Reading the list back returns the same id, which shows the id was stored and not
            // only generated for the response.
            Assert.Equal(saved.UniqueId, JsonConvert.DeserializeObject<Utm[]>(await _client.GetStringAsync("api/localutms")).Single().UniqueId);
        }

        [Fact]
        public async Task RootServesThePageAndItsScript()
        {
            Assert.Contains("Scripts/router.js", await _client.GetStringAsync(""));
            var script = await _client.GetAsync("Scripts/router.js");

            Assert.Equal(HttpStatusCode.OK, script.StatusCode);
            // The script must contain the same endpoint path that the tests post to.
            Assert.Contains("api/localutms/", await script.Content.ReadAsStringAsync());
        }
    }
}
