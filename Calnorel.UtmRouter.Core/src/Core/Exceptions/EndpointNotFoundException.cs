/*
 * Exception holding only the message given to its constructor.
 */
using System;

namespace Calnorel.UtmRouter.Core.Core.Exceptions
{
    [Serializable]
    public class EndpointNotFoundException : Exception
    {
        public EndpointNotFoundException(string message) : base(message)
        {
        }
    }
}
