/*
 * Checks which published UTMs each connected app is shown, by registering user connections
 * straight into RouterHub.ClientConnections and calling ServerService with the returned app GUIDs.
 * The entries are put in a static dictionary and never removed here, so they stay for the rest of
 * the test process.
 */
using System;
using System.Linq;
using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Hubs;
using Calnorel.UtmRouter.Core.Model;
using Xunit;

namespace UtmRouterCore.Tests
{
    public class ServerServiceTests
    {
        private static Guid Connect(string userName, params string[] roles)
        {
            var user = new User(userName);
            user.AssignRoles(roles);
            var appGuid = Guid.NewGuid();
            // The fresh GUID makes every call a separate app, even when two calls use the same
            // user name.
            RouterHub.ClientConnections[appGuid] = new ClientConnection { User = user, UserName = userName };
            return appGuid;
        }

        [Fact]
        public void UserSeesOwnOtherAppsAndSupportAlsoSeesAllowedOnes()
        {
            var service = new ServerService(new Repository());
            var shop = Connect("shop1");
            var shopOther = Connect("shop1");
            var support = Connect("support1", "Техподдержка");
            var own = new Utm { UniqueId = Guid.NewGuid(), Name = "own" };
            var allowed = new Utm { UniqueId = Guid.NewGuid(), Name = "allowed", IsSupportAllowed = true };
            // Publishing from shopOther means shop is another app of the same user and should see
            // both UTMs.
            service.PublishUtms(shopOther, new[] { own, allowed });
            // Published over HTTP by an app whose hub connection is not registered.
            service.PublishUtms(Guid.NewGuid(), new[] { new Utm { UniqueId = Guid.NewGuid(), Name = "unconnected" } });

            Assert.Equal(new[] { "allowed", "own" }, service.GetPublishedUtms(shop).Select(x => x.Name).OrderBy(x => x));
            // The publishing app gets an empty list, so an app is never shown its own UTMs.
            Assert.Empty(service.GetPublishedUtms(shopOther));
            // The support role only gets the UTM with IsSupportAllowed set, and never the one from
            // the unregistered app.
            Assert.Equal(new[] { "allowed" }, service.GetPublishedUtms(support).Select(x => x.Name));
        }
    }
}
