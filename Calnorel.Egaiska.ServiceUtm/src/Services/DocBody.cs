/*
 * Carries a stored document body with its UTM document id and owner.
 */
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal class DocBody
    {
        public string Body { get; set; }
        public int    UtmDocId { get; set; }
        public string OwnerFsrarId { get; set; }
    }
}
