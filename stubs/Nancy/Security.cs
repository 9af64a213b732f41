// Stand-in for Nancy 1.x and Nancy.Authentication.Stateless, which are not served: user identity,
// stateless authentication, RequiresAuthentication and JSON model binding.
using System;
using System.Collections.Generic;
using System.IO;
using Nancy.Bootstrapper;
using Nancy.Security;
using Newtonsoft.Json;

namespace Nancy.Security
{
    public interface IUserIdentity
    {
        string UserName { get; }
        IEnumerable<string> Claims { get; }
    }

    public static class ModuleSecurity
    {
        /// <summary>The module's routes answer 401 to a request without a current user.</summary>
        public static void RequiresAuthentication(this NancyModule module)
        {
            module.Before.Add(ctx => string.IsNullOrWhiteSpace(ctx.CurrentUser?.UserName) ? new Response { StatusCode = HttpStatusCode.Unauthorized } : null);
        }
    }
}

namespace Nancy.Authentication.Stateless
{
    public class StatelessAuthenticationConfiguration
    {
        public StatelessAuthenticationConfiguration(Func<NancyContext, IUserIdentity> getUserIdentity)
        {
            GetUserIdentity = getUserIdentity;
        }

        internal Func<NancyContext, IUserIdentity> GetUserIdentity { get; }
    }

    public static class StatelessAuthentication
    {
        /// <summary>Before each request the configuration's function sets the current user (null: anonymous).</summary>
        public static void Enable(IPipelines pipelines, StatelessAuthenticationConfiguration configuration)
        {
            pipelines.BeforeRequest.Add(ctx =>
            {
                ctx.CurrentUser = configuration.GetUserIdentity(ctx);
                return null;
            });
        }
    }
}

namespace Nancy.ModelBinding
{
    public static class ModuleExtensions
    {
        /// <summary>The request body read as JSON.</summary>
        public static T Bind<T>(this NancyModule module)
        {
            using (var reader = new StreamReader(module.Request.Body))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
        }
    }
}
