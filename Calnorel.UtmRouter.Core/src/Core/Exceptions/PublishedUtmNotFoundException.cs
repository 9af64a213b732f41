/*
 * Exception holding only the message passed to its single constructor.
 */
using System;

namespace Calnorel.UtmRouter.Core.Core.Exceptions
{
    [Serializable]
    public class PublishedUtmNotFoundException : Exception
    {
        public PublishedUtmNotFoundException(string message) : base(message)
        {
        }
    }
}
