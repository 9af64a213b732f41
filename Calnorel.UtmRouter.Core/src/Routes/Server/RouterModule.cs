/*
 * Relays an HTTP request for a published UTM to the client application that serves it, and streams
 * that client's answer back to the caller. Requests to sendrequest store a StreamReadyContext in
 * the service under a new request Guid and notify the client over the RouterHub. The client then
 * downloads the original request body through pickuprequest, using that Guid. Sendrequest waits on
 * the context's StartSignal and returns whatever ResponseStream, StatusCode and ContentType the
 * shared context holds by then. Every route requires an authenticated user.
 */
using System;
using System.Threading;
using Calnorel.UtmRouter.Core.Core.Exceptions;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Hubs;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Infrastructure;
using Nancy;
using Nancy.Security;

namespace Calnorel.UtmRouter.Core.Routes.Server
{
   public class RouterModule : NancyModule
   {
      public RouterModule(ServerService service) : base("/api/router")
      {
         this.RequiresAuthentication();

         // The utmUniqueId segment must be a valid Guid, or Guid.Parse throws; the target sub-URL
         // and content type come from the "url" and "ct" query parameters.
         this.Post["/sendrequest/{utmUniqueId}/{requestHttpMethod}"] = args =>
         {
            // Запрос на доступ к странице
            Guid utmUniqueId = Guid.Parse(args.utmUniqueId);
            string requestHttpMethod = args.requestHttpMethod;
            string subUrl = this.Request.Query["url"];
            string contentType = this.Request.Query["ct"];

            // Отыскиваем пул приложений и определяем соединение клиента
            var appUniqueId = service.GetPublishedUtm(utmUniqueId)?.AppGuid;

            // The null-conditional yields null both when no published UTM exists and when it has
            // no AppGuid, and either case throws.
            if (appUniqueId == null)
               throw new PublishedUtmNotFoundException($"Опубликованная точка с идентификатором {utmUniqueId} не найдена");

            string clientConnectionId = service.GetClientConnectionId(appUniqueId.Value);

            if (clientConnectionId == null)
               throw new ClientConnectionNotFoundException($"Клиент с идентификатором приложения {appUniqueId.Value} не найден");

            // Генерируем идентификатор запроса, сохраняем контекст запроса в сервисе, отправляем запрос на сторону клиента
            var requestGuid = Guid.NewGuid();
            // The request body is not read here; it is handed over through this context so that
            // pickuprequest can stream it to the client under the same requestGuid.
            var context = new StreamReadyContext()
            {
               StartSignal = new ManualResetEvent(false),
               EndSignal = new ManualResetEvent(false),
               RequestStream = this.Request.Body
            };
            service.SetSignal(requestGuid, context);

            var hubContext = DependencyResolverExtensions.Resolve<IConnectionManager>(GlobalHost.DependencyResolver).GetHubContext<RouterHub>();
            ((dynamic)hubContext.Clients.Client(clientConnectionId)).PickupRequest(requestGuid, utmUniqueId, requestHttpMethod, contentType, subUrl);

            // Ждем установки сигнала запуска потока данных
            context.StartSignal.WaitOne(2 * 60 * 1000);
            // The result of WaitOne is ignored, so after the 120000 ms limit the code continues
            // either way; the ResponseStream check below is what tells success from timeout.
            context.StartSignal.Close();

            // Убираем из памяти сигнал
            service.RemoveSignal(requestGuid);

            if (context.ResponseStream == null)
               return HttpStatusCode.RequestTimeout;

            return new Response()
            {
               ContentType = context.ContentType?.ToString(),
               StatusCode = (HttpStatusCode)context.StatusCode,
               Contents = stream =>
               {
                  using (var dest = stream)
                  {
                     // Each read takes at most 61440 bytes, and every block is flushed so the
                     // caller receives data as it arrives.
                     const int blockSize = 1024 * 60;

                     var buffer = new byte[blockSize];
                     int bytesRead;
                     while ((bytesRead = context.ResponseStream.Read(buffer, 0, buffer.Length)) > 0)
                     {
                        dest.Write(buffer, 0, bytesRead);
                        dest.Flush();
                     }

                     context.ResponseStream.Dispose();
                     // EndSignal is set only after the whole response has been copied and its
                     // stream disposed.
                     context.EndSignal.Set();
                  }
               }
            };
         };

         // The client calls this with the Guid it received in PickupRequest; the Guid must parse,
         // or Guid.Parse throws.
         this.Get["/pickuprequest/{requestGuid}"] = args =>
         {
            var requestGuid = Guid.Parse((string)args.requestGuid);
            var context = service.GetSignal(requestGuid);

            // Если сигнала не существует, это значит, что пула приложений не существует или истекло ожидание ответа сервера
            if (context?.StartSignal == null)
               return HttpStatusCode.RequestTimeout;

            return new Response
            {
               Contents = stream =>
               {
                  using (stream)
                  {
                     // Copies the original caller's request body to the client, then disposes it.
                     context.RequestStream.CopyTo(stream);
                     context.RequestStream.Dispose();
                  }
               }
            };
         };
      }
   }
}
