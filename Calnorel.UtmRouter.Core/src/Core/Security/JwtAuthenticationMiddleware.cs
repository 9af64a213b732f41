/*
 * Authenticates OWIN requests from a bearer JWT. The token is read from the Authorization header
 * and decoded with the key from JwtManager, then checked for expiry, issuer and audience. A valid
 * token becomes a claims principal set on the context. Every failure path passes the request on
 * unauthenticated rather than rejecting it.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Calnorel.UtmRouter.Core.Model;
using Jose;
using Microsoft.Owin;

#endregion

namespace Calnorel.UtmRouter.Core.Core.Security
{
    public class JwtAuthenticationMiddleware : OwinMiddleware
    {
        public JwtAuthenticationMiddleware(OwinMiddleware next) : base(next)
        {
        }

        public override Task Invoke(IOwinContext context)
        {
            return Task.Run(() =>
            {
                var headerValue = context.Request.Headers["Authorization"];

                if (headerValue == null) return Next.Invoke(context);

                // Group 1 is everything after "Bearer" and one whitespace character: for "bearer
                // abc.def.ghi" it is "abc.def.ghi", and when the pattern does not match it is the
                // empty string.
                var tokenString = Regex.Match(headerValue, @"Bearer\s(.+)", RegexOptions.IgnoreCase).Groups[1].Value;

                if (string.IsNullOrWhiteSpace(tokenString)) return Next.Invoke(context);

                JwtToken token;
                try
                {
                    // Decoding into a dictionary first lets the registered claims be checked
                    // before the typed JwtToken is built.
                    var payload = JWT.Decode<IDictionary<string, object>>(tokenString, JwtManager.SecretKey);
                    if (!IsPayloadCurrent(payload)) return Next.Invoke(context);

                    token = JWT.Decode<JwtToken>(tokenString, JwtManager.SecretKey);
                }
                catch (Exception)
                {
                    // Any decoding exception, such as a malformed token or a signature mismatch,
                    // leaves the request anonymous.
                    return Next.Invoke(context);
                }

                var identity = new System.Security.Claims.ClaimsIdentity("Password");
                identity.AddClaim(new System.Security.Claims.Claim(
                    "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name", token.Sub));

                if (token.Roles != null)
                {
                    foreach (var role in token.Roles)
                    {
                        identity.AddClaim(new System.Security.Claims.Claim(
                            "http://schemas.microsoft.com/ws/2008/06/identity/claims/role", role));
                    }
                }

                context.Authentication.User =
                    new System.Security.Claims.ClaimsPrincipal(identity);

                context.Authentication.SignIn(identity);

                return Next.Invoke(context);
            });
        }

        private static bool IsPayloadCurrent(IDictionary<string, object> payload)
        {
            object exp, iss, aud;
            if (payload == null
                || !payload.TryGetValue("exp", out exp)
                || !payload.TryGetValue("iss", out iss)
                || !payload.TryGetValue("aud", out aud)) return false;

            // exp is in DateTime ticks, not Unix seconds, matching what JwtManager.IssueToken
            // writes, and iss and aud must equal the same constants it sets.
            return Convert.ToInt64(exp, CultureInfo.InvariantCulture) > DateTime.UtcNow.Ticks
                   && iss as string == "utmrouter"
                   && aud as string == "all";
        }
    }
}
