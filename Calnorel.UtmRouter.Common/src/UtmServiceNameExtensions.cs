/*
 * Maps lowercase service-name text to a UtmServiceName, where "all" maps to All and each other
 * accepted word maps to one service.
 */
using System;

namespace Calnorel.UtmRouter.Common
{
    public static class UtmServiceNameExtensions
    {
        public static UtmServiceName ToUtmService(this string serviceName)
        {
            // Matching is exact and case-sensitive, so "Transport", "ALL" or null throw
            // ArgumentOutOfRangeException naming serviceName.
            switch (serviceName)
            {
                case "transport":
                    return UtmServiceName.Transport;
                case "updater":
                    return UtmServiceName.Updater;
                case "monitoring":
                    return UtmServiceName.Monitoring;
                case "all":
                    return UtmServiceName.All;
                default:
                    throw new ArgumentOutOfRangeException(nameof(serviceName));
            }
        }
    }
}
