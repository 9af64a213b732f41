using Calnorel.UtmRouter.Common.Model;
using Calnorel.UtmRouter.Core.Core.Services;
using Nancy;
using Nancy.ModelBinding;
using System.Collections.Generic;

namespace Calnorel.UtmRouter.Core.Routes.Client
{
   /// <summary>
   /// Lets the client read and sync its local endpoint list.
   /// </summary>
   public class LocalUtmsModule : NancyModule
   {
      public LocalUtmsModule(ClientService service) : base("/api/localutms")
      {
         this.Get["/"] = _ =>
         {
            // Клиент получает список УТМ из БД и с сервера, если он есть возвращает эти данные для отображения в окне клиента
            return service.GetLocalUtms();
         };

         this.Post["/"] = _ =>
         {
            // Тут мы получаем список УТМ из окна клиента, надо его сравнить с БД, если отличия есть, надо оповестить сервер
            List<Utm> coll = this.Bind<List<Utm>>();
            // The posted list is compared with the stored one, and the server is notified only
            // when they differ.
            return service.UpdateLocalUtms(coll);
         };
      }
   }
}
