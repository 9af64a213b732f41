/*
 * An outgoing invoice: header, contractor and consignee with addresses, positions, statuses, act
 * data, loading and unloading points, transport details and FSRAR ids.
 */
using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class OutInvoiceVm
    {
        public int Id { get; set; }
        public string Number { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Base { get; set; }
        public string Note { get; set; }
        public string Contractor { get; set; }
        public string ContractorAddress { get; set; }
        public string Consignee { get; set; }
        public string ConsigneeAddress { get; set; }
        public DateTime ShippedOn { get; set; }
        /// <summary>
        /// Works the same way as InvoiceVm.Positions. A null backing field is replaced by an empty
        /// list on read, so the getter never returns null.
        /// </summary>
        private ICollection<PositionVm> _positions;
        public ICollection<PositionVm> Positions {
            get { return _positions ?? (_positions = new List<PositionVm>()); }
            set { _positions = value; } }
        public InvoiceConfirmStatus ConfirmStatus { get; set; }
        public DocumentStatusVm Status { get; set; }
        public string Error { get; set; }
        public string ActNumber { get; set; }
        public DateTime ActCreatedOn { get; set; }
        public string ActNote { get; set; }
        public bool IsDiffAct { get; set; }
        public string WbRegId { get; set; }
        public string UnloadingPoint { get; set; }
        public string LoadingPoint { get; set; }
        /// <summary>
        /// The transport fields below hold free text, except TranType, which is an enum.
        /// </summary>
        public TranType TranType { get; set; }
        public string Car { get; set; }
        public string Driver { get; set; }
        public string Forwarder { get; set; }
        public string TranCompany { get; set; }
        public string TranCustomer { get; set; }
        public string TranRegNumber { get; set; }
        public string TranRedirect { get; set; }
        public string TranTrailer { get; set; }
        public string OwnerFsrarId { get; set; }
        public string ShipperFsrarId { get; set; }
    }
}
