/*
 * Checks the string-to-enum extensions: the lower-case words map to UtmServiceName and
 * ServiceCommand, while a capitalized word, an empty string or null throws
 * ArgumentOutOfRangeException. The match is therefore exact and case-sensitive.
 */
using System;
using Calnorel.UtmRouter.Common;
using Xunit;

namespace UtmRouterCommon.Tests
{
    public class ServiceMappingTests
    {
        [Theory]
        [InlineData("transport", UtmServiceName.Transport)]
        [InlineData("updater", UtmServiceName.Updater)]
        [InlineData("monitoring", UtmServiceName.Monitoring)]
        [InlineData("all", UtmServiceName.All)]
        public void RouteTextMapsToService(string text, UtmServiceName expected)
        {
            Assert.Equal(expected, text.ToUtmService());
        }

        [Theory]
        [InlineData("Transport")]
        [InlineData("")]
        [InlineData(null)]
        public void UnknownServiceTextThrows(string text)
        {
            // Extension methods are static calls, so a null receiver reaches the mapping and
            // throws like any other unknown text.
            Assert.Throws<ArgumentOutOfRangeException>(() => text.ToUtmService());
        }

        [Fact]
        public void CommandTextMapsToCommand()
        {
            Assert.Equal(ServiceCommand.Start, "start".ToServiceCommand());
            Assert.Equal(ServiceCommand.Stop, "stop".ToServiceCommand());
            Assert.Throws<ArgumentOutOfRangeException>(() => "Start".ToServiceCommand());
            Assert.Throws<ArgumentOutOfRangeException>(() => ((string)null).ToServiceCommand());
        }
    }
}
