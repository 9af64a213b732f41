/*
 * Catches requests under /api/router/sendresponse and passes their body, content type and status
 * to a waiting record that ServerService finds by id. All other requests go on to the next
 * middleware. The handoff sets StartSignal, then blocks until EndSignal fires or two minutes pass,
 * so the request body stays readable while the waiting side uses it. UseUtmRouter registers the
 * middleware with a ServerService resolved from the current TinyIoC container.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Core.Core.Services;
using Microsoft.Owin;
using Owin;

namespace Calnorel.UtmRouter.Core.Core.Middleware
{
    public class UtmRouterMiddleware : OwinMiddleware
    {
        private readonly ServerService _service;

        public UtmRouterMiddleware(OwinMiddleware next, ServerService service) : base(next)
        {
            this._service = service;
        }


        public override Task Invoke(IOwinContext context)
        {
            return Task.Factory.StartNew(() =>
            {
                if (!context.Request.Path.StartsWithSegments(PathString.FromUriComponent("/api/router/sendresponse")))
                {
                    Next.Invoke(context).Wait();
                    return;
                }

                // A path of /api/router/sendresponse/{id}/{status} splits into an empty first
                // entry plus five segments, so index 4 is the id and index 5 is the status code. A
                // malformed id or number throws here.
                var pathStrings = context.Request.Path.ToString().Split('/');
                Guid id = Guid.Parse(pathStrings[4]);

                var status = (HttpStatusCode) int.Parse(pathStrings[5]);

                var service = _service.GetSignal(id);
                // With no record or no start signal, nothing is waiting for this id, so the caller
                // gets 408.
                if (service?.StartSignal == null)
                {
                    context.Response.StatusCode = 408;
                    return;
                }

                try
                {
                    service.ResponseStream = context.Request.Body;
                    if (MediaTypeHeaderValue.TryParse(context.Request.Headers["Content-Type"], out var content))
                    {
                        service.ContentType = content;
                    }

                    service.StatusCode = status;

                    service.StartSignal.Set();

                    service.EndSignal.WaitOne(120000);
                    service.EndSignal.Close();
                    context.Response.StatusCode = 200;
                }
                catch (Exception e)
                {
                    // On failure the waiting side is still released, with the exception text as a
                    // 500 body.
                    service.ResponseStream = new MemoryStream(Encoding.UTF8.GetBytes(e.ToString()));
                    service.StatusCode = HttpStatusCode.InternalServerError;
                    service.StartSignal.Set();

                    throw;
                }
            }, TaskCreationOptions.LongRunning);
        }
    }

    public static class UtmRouterMiddlewareHandler
    {
        public static IAppBuilder UseUtmRouter(this IAppBuilder app)
        {
            app.Use<UtmRouterMiddleware>(Nancy.TinyIoc.TinyIoCContainer.Current.Resolve<ServerService>());
            return app;
        }
    }
}
