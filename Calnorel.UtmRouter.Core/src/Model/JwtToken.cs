/*
 * Token payload shape: subject, numeric expiry and role names, all plain settable properties.
 */
using System.Collections.Generic;

namespace Calnorel.UtmRouter.Core.Model
{
    public class JwtToken
    {
        public string Sub { get; set; }
        public long Exp { get; set; }
        public IEnumerable<string> Roles { get; set; }
    }
}
