/*
 * Registers JwtAuthenticationMiddleware in the OWIN pipeline, so it runs before any middleware
 * added after this call.
 */
using Owin;

namespace Calnorel.UtmRouter.Core.Core.Security
{
    public static class JwtAuthenticationMiddlewareExtensions
    {
        public static IAppBuilder UseJwtAuthentication(this IAppBuilder app)
        {
            return app.Use(typeof(JwtAuthenticationMiddleware));
        }
    }
}
