/*
 * Exception holding only the message given to its single constructor.
 */
using System;

namespace Calnorel.UtmRouter.Core.Core.Exceptions
{
    [Serializable]
    public class ClientConnectionNotFoundException : Exception
    {
        public ClientConnectionNotFoundException(string message) : base(message)
        {
        }
    }
}
