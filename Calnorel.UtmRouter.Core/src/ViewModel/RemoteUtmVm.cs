/*
 * Describes a remote UTM entry by port, name and unique id, with active and port-error flags.
 */
namespace Calnorel.UtmRouter.Core.ViewModel {
using System;

public class RemoteUtmVm
{
       public int Port { get; set; }
    public string Name { get; set; }
    public Guid UniqueId { get; set; }
    public bool IsActive { get; set; }
       public bool IsPortError { get; set; }
}
}
