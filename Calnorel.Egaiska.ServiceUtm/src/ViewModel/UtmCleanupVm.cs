/*
 * Four flags selecting which incoming and outgoing documents a cleanup deletes.
 */
namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class UtmCleanupVm
    {
        public bool DelIncoming { get; set; }

        public bool DelOnlyOwnIncoming { get; set; }

        public bool DelOutgoing { get; set; }

        public bool DelOnlyOwnOutgoing { get; set; }
    }
}
