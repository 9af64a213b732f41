/*
 * Summary row for a document list: identifiers, received and sent times, owner FSRAR id, direction
 * as an int and document type as a string.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class DocumentListItemVm
    {
        public int Id { get; set; }

        public int UtmDocId { get; set; }

        public DateTime? ReceivedOn { get; set; }

        public DateTime? SentOn { get; set; }

        public string OwnerFsrarId { get; set; }

        public int Direction { get; set; }

        public string DocumentType { get; set; }
    }
}
