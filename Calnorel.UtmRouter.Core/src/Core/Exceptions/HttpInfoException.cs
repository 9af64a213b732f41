/*
 * Exception that carries an HTTP status code and a body content, both settable after construction;
 * it sets no message of its own.
 */
using System;
using System.Net;
using System.Net.Http;

namespace Calnorel.UtmRouter.Core.Core.Exceptions
{
    [Serializable]
    public class HttpInfoException : Exception
    {
        public HttpInfoException(HttpContent content, HttpStatusCode status)
        {
            Content = content;
            Status = status;
        }

        public HttpStatusCode Status { get; set; }
        public HttpContent Content { get; set; }
    }
}
