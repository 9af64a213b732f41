using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Row of the list of shop transfer and write-off documents.
    /// </summary>
    public class RestsDocListItemVm
    {
        public int Id { get; set; }
        public DocumentTypeVm DocType { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Number { get; set; }
        public DocumentStatusVm Status { get; set; }
        public string WriteOffReason { get; set; }
        public string Comment { get; set; }
    }
}
