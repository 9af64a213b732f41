/*
 * Holds one request's state, stored in ServerService by request GUID: start and end events,
 * request and response streams, content type, and a status code defaulting to 200 OK.
 */
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Threading;

namespace Calnorel.UtmRouter.Core.Core.Services
{
    public class StreamReadyContext
    {
        public ManualResetEvent StartSignal { get; set; }
        public ManualResetEvent EndSignal { get; set; }

        public Stream RequestStream { get; set; }
        public Stream ResponseStream { get; set; }
        public MediaTypeHeaderValue ContentType { get; set; }
        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
    }
}
