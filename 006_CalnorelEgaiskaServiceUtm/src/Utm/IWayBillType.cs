namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Waybill details: transport type and shipper client registration id.
    /// </summary>
    public interface IWayBillType
    {
        TransportType Transport { get; }

        string ShipperClientRegId { get; }
    }
}
