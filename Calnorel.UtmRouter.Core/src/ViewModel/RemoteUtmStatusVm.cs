/*
 * Carries the reported status of a remote UTM: its id and version, company and key data, and the
 * state of three services.
 */
namespace Calnorel.UtmRouter.Core.ViewModel {
using Common;

public class RemoteUtmStatusVm
{
    public string UniqueId { get; set; }
    public string UtmVersion { get; set; }
    public ServiceState TransportStatus { get; set; }
    public ServiceState UpdaterStatus { get; set; }
    public ServiceState MonitoringStatus { get; set; }
    public string Inn { get; set; }
    public string Kpp { get; set; }
    public string CompanyName { get; set; }
    public string Gost { get; set; }
    public string Rsa { get; set; }
    public string FsrarId { get; set; }

    /// <summary>
    /// Copies every field except UniqueId from status onto this instance, so the entry keeps its
    /// identity while its data refreshes, and returns this for chaining; a null status throws
    /// NullReferenceException.
    /// </summary>
    public RemoteUtmStatusVm Update(RemoteUtmStatusVm status)
    {
        CompanyName = status.CompanyName;
        Inn = status.Inn;
        Kpp = status.Kpp;
        Gost = status.Gost;
        Rsa = status.Rsa;
        UtmVersion = status.UtmVersion;
        FsrarId = status.FsrarId;
        MonitoringStatus = status.MonitoringStatus;
        TransportStatus = status.TransportStatus;
        UpdaterStatus = status.UpdaterStatus;

        return this;
    }
}
}
