using System;

namespace Calnorel.UtmRouter.Common.Model
{
    /// <summary>
    /// UTM или сервер Маршрутизатора
    /// </summary>
    public class Utm : Entity
    {
        /// Network address such as ip, domain name or url.
        public string Address { get; set; }

        /// Custom UTM name given by user.
        public string Name { get; set; }

        public bool IsSupportAllowed { get; set; }
        
        /// <summary>
        /// Links a local record to its remote counterpart, unlike Id, which is only the local key.
        /// </summary>
        public Guid UniqueId { get; set; }

        /// <summary>
        /// Underscore-prefixed name kept as is, because serialized data may depend on it.
        /// </summary>
        public bool _destroy { get; set; }
    }
}
