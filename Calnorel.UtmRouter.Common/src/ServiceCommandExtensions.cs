/*
 * Parses lowercase command text into a ServiceCommand, and defines the enums for service commands,
 * UTM service names and service states.
 */
using System;

namespace Calnorel.UtmRouter.Common
{
    public static class ServiceCommandExtensions
    {
        public static ServiceCommand ToServiceCommand(this string command)
        {
            // Matching is exact and case-sensitive, so "Start", " start" or null fall to the
            // default branch and throw ArgumentOutOfRangeException.
            switch (command)
            {
                case "start":
                    return ServiceCommand.Start;
                case "stop":
                    return ServiceCommand.Stop;
                default:
                    throw new ArgumentOutOfRangeException(nameof(command));
            }
        }
    }

    public enum ServiceCommand
    {
        Start,
        Stop
    }

    public enum UtmServiceName
    {
        All,
        Transport,
        Updater,
        Monitoring
    }

    public enum ServiceState
    {
        Unknown,
        Running,
        Stopped,
        Error,
        NotSupported
    }
}
