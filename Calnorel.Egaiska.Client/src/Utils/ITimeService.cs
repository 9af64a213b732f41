/*
 * Abstraction over the current time so callers need not read the clock directly.
 */
using System;

namespace Calnorel.Egaiska.Client.Utils
{
    public interface ITimeService
    {
        DateTimeOffset GetCurrentTime();
    }
}
