/*
 * Tests the router's token sign-in and connection limit. SignIn runs JwtAuthenticationMiddleware
 * over a bare OWIN context holding only a Bearer header, with End as the next step, and returns
 * the user the middleware set, or null. A JwtManager token signs in with its name and role. A
 * token past its exp, or signed with another key, leaves no user. The last test weighs a user's
 * open RouterHub connections against the allowed number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Common;
using Calnorel.UtmRouter.Core.Core.Security;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Hubs;
using Calnorel.UtmRouter.Core.Model;
using Jose;
using Microsoft.Owin;
using Xunit;

namespace UtmRouterCore.Tests
{
    public class SecurityTests
    {
        private static ClaimsPrincipal SignIn(string token)
        {
            var env = new Dictionary<string, object>
            {
                ["owin.RequestHeaders"] = new Dictionary<string, string[]> { ["Authorization"] = new[] { "Bearer " + token } }
            };
            var context = new OwinContext(env);
            // End completes at once, so Invoke finishes after authentication alone; Wait keeps the
            // test synchronous.
            new JwtAuthenticationMiddleware(new End()).Invoke(context).Wait();
            return context.Authentication.User;
        }

        [Fact]
        public void IssuedTokenSignsTheUserIn()
        {
            var user = SignIn(JwtManager.IssueToken("shop", new[] { "Техподдержка" }));

            Assert.True(user.Identity.IsAuthenticated);
            Assert.Equal("shop", user.Identity.Name);
            Assert.True(user.IsInRole("Техподдержка"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ExpiredOrForeignTokenLeavesTheRequestAnonymous(bool expired)
        {
            var payload = new Dictionary<string, object>
            {
                { "sub", "shop" }, { "iss", "utmrouter" }, { "aud", "all" },
                { "exp", (expired ? DateTime.UtcNow.AddMinutes(-1) : DateTime.UtcNow.AddHours(1)).Ticks }
            };
            // The foreign case joins two new Guids into a random 32-byte key and keeps a valid
            // exp.
            var key = expired ? JwtManager.SecretKey : Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray();

            Assert.Null(SignIn(JWT.Encode(payload, key, JwsAlgorithm.HS256)));
        }

        [Theory]
        [InlineData(-1, false)]
        [InlineData(1, false)]
        [InlineData(2, true)]
        public void UserMayConnectWhileUnderTheAllowedConnections(int allowed, bool expected)
        {
            // A negative allowed picks UnauthorizedUserResult.
            var result = allowed < 0 ? new UnauthorizedUserResult() : new UserValidationResult { AllowedConnections = allowed };
            result.UserName = Guid.NewGuid().ToString();
            // Adds one open connection for this user to the static RouterHub list; the Guid name
            // keeps it apart from other tests. With one open, allowed 1 is refused and 2 is
            // accepted.
            RouterHub.ClientConnections[Guid.NewGuid()] = new ClientConnection { User = new User(result.UserName) };

            Assert.Equal(expected, new UserService(new Validator(result)).ValidateUserWithKey("key"));
        }

        private class End : OwinMiddleware
        {
            public End() : base(null) { }

            public override Task Invoke(IOwinContext context) => Task.FromResult(0);
        }
    }
}
