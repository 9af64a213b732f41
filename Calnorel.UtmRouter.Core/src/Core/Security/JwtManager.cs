/*
 * Issues HS256 tokens signed with a base64 key from app settings, carrying the claims that the
 * authentication middleware later checks.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using Jose;

#endregion

namespace Calnorel.UtmRouter.Core.Core.Security
{
    public static class JwtManager
    {
        public static byte[] SecretKey
        {
            get
            {
                var encodedKey = ConfigurationManager.AppSettings["JwtKey"];
                // The key is re-read on every access: a missing setting yields null, and a value
                // that is not base64 throws FormatException.
                return encodedKey == null ? null : Convert.FromBase64String(encodedKey);
            }
        }

        public static string IssueToken(string userName, IEnumerable<string> roles)
        {
            var payload = new Dictionary<string, object>
            {
                { "sub", userName },
                { "exp", DateTime.UtcNow.AddHours(3).Ticks },
                { "iss", "utmrouter" },
                { "aud", "all" },
                { "roles", roles }
            };

            return JWT.Encode(payload, SecretKey, JwsAlgorithm.HS256);
        }
    }
}
