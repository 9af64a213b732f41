/*
 * View models for invoices: a flat list row and a detailed invoice with positions, statuses and
 * act data.
 */
using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// A list row carries the sender, consignee, total, both statuses and the mark count, without
    /// positions.
    /// </summary>
    public class InvoiceListItemVm
    {
        public int Id { get; set; }

        public int UtmDocId { get; set; }

        public DateTime? ReceivedOn { get; set; }

        public DateTime? SentOn { get; set; }

        public int Direction { get; set; }

        public string Number { get; set; }

        public DateTime CreatedOn { get; set; }

        public DateTime ShippedOn { get; set; }

        public string Sender { get; set; }

        public string Consignee { get; set; }

        public decimal Total { get; set; }

        public DocumentStatusVm Status { get; set; }

        public InvoiceConfirmStatus ConfirmStatus { get; set; }

        public string UnloadingPoint { get; set; }

        public int MarksCount { get; set; }
    }

    /// <summary>
    /// A detailed invoice holds the contractor, positions, confirmation and document status, error
    /// text, act fields, registration id and the FSRAR ids of owner and shipper.
    /// </summary>
    public class InvoiceVm
    {
        public int Id { get; set; }

        public string Number { get; set; }

        public DateTime CreatedOn { get; set; }

        public string Contractor { get; set; }

        public string ContractorAddress { get; set; }

        public DateTime ShippedOn { get; set; }

        /// <summary>
        /// Positions is created lazily. The first read of a null backing field creates an empty
        /// list, so the getter never returns null. Assigning null makes the next read create a new
        /// empty list.
        /// </summary>
        private ICollection<PositionVm> _positions;
        public ICollection<PositionVm> Positions
        {
            get { return _positions ?? (_positions = new List<PositionVm>()); }
            set { _positions = value; }
        }

        public InvoiceConfirmStatus ConfirmStatus { get; set; }

        public DocumentStatusVm Status { get; set; }

        public string Error { get; set; }

        public string ActNumber { get; set; }

        public DateTime ActCreatedOn { get; set; }

        public string ActNote { get; set; }

        public bool IsDiffAct { get; set; }

        public string WbRegId { get; set; }

        public string UnloadingPoint { get; set; }

        public string OwnerFsrarId { get; set; }

        public string ShipperFsrarId { get; set; }
    }
}
