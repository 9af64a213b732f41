using System.Security.Claims;
using Microsoft.Owin;
using Nancy;
using Nancy.Authentication.Stateless;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.Owin;
using Nancy.TinyIoc;
using Nancy.ViewEngines;

namespace Calnorel.UtmRouter.Core.Core
{
    /// <summary>
    /// Nancy bootstrapper that serves scripts, styles, fonts and views from resources embedded in
    /// this assembly, and takes the user identity from the OWIN authentication layer.
    /// </summary>
    public class Bootstrapper : DefaultNancyBootstrapper
    {

        protected override void ConfigureConventions(NancyConventions nancyConventions)
        {
            base.ConfigureConventions(nancyConventions);

            // Each URL folder maps to an embedded-resource namespace prefix, so files must be
            // built as embedded resources to be found.
            nancyConventions.StaticContentsConventions.Add(
                StaticResourceConventionBuilder.AddDirectory("/Scripts", GetType().Assembly, "Calnorel.UtmRouter.Core.Scripts")
                );

            nancyConventions.StaticContentsConventions.Add(
                StaticResourceConventionBuilder.AddDirectory("/Content", GetType().Assembly, "Calnorel.UtmRouter.Core.Content")
            );

            nancyConventions.StaticContentsConventions.Add(
                StaticResourceConventionBuilder.AddDirectory("/fonts", GetType().Assembly, "Calnorel.UtmRouter.Core.fonts")
            );

        }

        protected override void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
           base.ApplicationStartup(container, pipelines);
           // Error traces stay enabled, so Nancy puts exception details into its error responses.
           StaticConfiguration.DisableErrorTraces = false;
        }

        protected override void RequestStartup(TinyIoCContainer container, IPipelines pipelines, NancyContext context)
        {
            base.RequestStartup(container, pipelines, context);

            // Runs on every request. An authenticated OWIN user becomes a Nancy identity, and
            // returning null leaves the request anonymous.
            var statelessAuthConfiguration = new StatelessAuthenticationConfiguration(ctx =>
            {
                var owinContext = new OwinContext(ctx.GetOwinEnvironment());
                var  user = owinContext.Authentication.User;
                if (user?.Identity?.IsAuthenticated == true)
                {
                    return (new UserIdentity(user.Identity.Name));
                }

                return null;
            });

            StatelessAuthentication.Enable(pipelines, statelessAuthConfiguration);
        }

        protected override NancyInternalConfiguration InternalConfiguration
        {
            get
            {
                return NancyInternalConfiguration.WithOverrides(
                    x =>
                    {
                        // Views are resolved from embedded resources under the namespace
                        // registered below, not from disk.
                        x.ViewLocationProvider = typeof(ResourceViewLocationProvider);
                    });
            }
        }

        protected override void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            base.ConfigureApplicationContainer(container);

            ResourceViewLocationProvider.RootNamespaces.Add(GetType().Assembly,"Calnorel.UtmRouter.Core.Views");
         }


    }

}
