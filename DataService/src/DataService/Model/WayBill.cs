/*
 * Waybill document that adds shipping, shipper and consignee details, a Total and a
 * ConfirmationStatus to Document. It exposes two members that are not mapped to the database: a
 * confirmability check based on Status and a position list created on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace DataService.Model
{
    public class WayBill : Document
    {
        private List<WayBillPosition> _positions;

        /// <summary>
        /// Defaults to local DateTime.Now at construction.
        /// </summary>
        public DateTime ShippedOn { get; set; } = DateTime.Now;

        public UtmWbType Type { get; set; }

        public string ShipperName { get; set; }

        public string ShipperClientRegId { get; set; }

        public string ConsigneeName { get; set; }

        public string Base { get; set; }

        public decimal Total { get; set; }

        public ConfirmationStatus ConfirmationStatus { get; set; }

        /// <summary>
        /// True only for the statuses New, Error, MarkedAsNew, MarkedAsAccepted and
        /// MarkedAsRejected. For any other Status it is false.
        /// </summary>
        [NotMapped]
        public bool CanBeConfirmed => Status == DocumentStatus.New
                                      || Status == DocumentStatus.Error
                                      || Status == DocumentStatus.MarkedAsNew
                                      || Status == DocumentStatus.MarkedAsAccepted
                                      || Status == DocumentStatus.MarkedAsRejected;

        /// <summary>
        /// The getter never returns null. It creates an empty list on first access, and after the
        /// list is set to null the next get creates a new one.
        /// </summary>
        [NotMapped]
        public List<WayBillPosition> Positions
        {
           get => _positions ?? (_positions = new List<WayBillPosition>());
           set => _positions = value;
        }
    }
}
