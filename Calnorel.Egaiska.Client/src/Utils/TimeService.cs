/*
 * Gives the web-reported time, or the local clock when InternetTime returns null.
 */
using System;

namespace Calnorel.Egaiska.Client.Utils
{
    public class TimeService : ITimeService
    {
        public DateTimeOffset GetCurrentTime()
        {
            return InternetTime.GetCurrentTime() ?? DateTimeOffset.Now;
        }
    }
}
