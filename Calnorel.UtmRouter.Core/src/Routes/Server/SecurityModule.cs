/*
 * Issues tokens from JwtManager after checking either a user name and password or a license key
 * through UserService; a failed check or an unbound body returns 401.
 */
using Calnorel.UtmRouter.Core.Core.Security;
using Calnorel.UtmRouter.Core.Core.Services;
using Calnorel.UtmRouter.Core.Model;
using Nancy;
using Nancy.ModelBinding;

namespace Calnorel.UtmRouter.Core.Routes.Server
{
   public class SecurityModule : NancyModule
   {
      public SecurityModule(UserService service) : base("/api/security")
      {
         this.Post["/login"] = _ =>
         {
            LoginUser login = this.Bind<LoginUser>();

            if (login == null)
               return HttpStatusCode.Unauthorized;

            if (!service.ValidateUser(login))
               return HttpStatusCode.Unauthorized;

            return JwtManager.IssueToken(login.UserName, service.GetRoles());
         };

         this.Post["/loginwithkey"] = _ =>
         {
            LoginUser login = this.Bind<LoginUser>();

            if (login == null)
               return HttpStatusCode.Unauthorized;

            if (!service.ValidateUserWithKey(login.LicenseKey))
               return HttpStatusCode.Unauthorized;

            // With a license key, the token's user name comes from the service, not from the
            // request body.
            return JwtManager.IssueToken(service.GetUserName(), service.GetRoles());
         };

         // Logout always answers 501.
         this.Get["/logout"] = _ => HttpStatusCode.NotImplemented;
      }
   }
}
