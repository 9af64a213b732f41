namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Waybill details: transport type, shipper client registration id and shipper address.
    /// </summary>
    public interface IWayBillType
    {
        TransportType Transport { get; }

        string ShipperClientRegId { get; }

        string ShipperAddress { get; }
    }
}
