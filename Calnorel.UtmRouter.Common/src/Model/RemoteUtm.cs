/*
 * Remote UTM keyed by UniqueId instead of an Entity Id, with a name, a port and two status flags.
 */
using System;

namespace Calnorel.UtmRouter.Common.Model
{
    public class RemoteUtm
    {
        public Guid UniqueId { get; set; }

        public string Name { get; set; }

        public int Port { get; set; }

        public bool IsActive { get; set; }

        public bool IsPortError { get; set; }
    }
}
