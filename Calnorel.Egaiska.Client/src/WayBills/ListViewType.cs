/*
 * Distinguishes whether a waybill list shows incoming or outgoing documents.
 */
namespace Calnorel.Egaiska.Client.WayBills
{
    enum ListViewType
    {
        Incoming,
        Outgoing
    }
}
