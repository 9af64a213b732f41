/*
 * One line of a waybill act: the item's identity and registration id, its real, original and
 * waybill quantities, and its excise marks with the total and scanned counts as text.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class WayBillActPositionVm
    {
        public string Name { get; set; }
        public string Identity { get; set; }
        public string InformBRegId { get; set; }
        public decimal RealQuantity { get; set; }
        public decimal OriginalQuantity { get; set; }
        public string Capacity { get; set; }
        public IList<string> Marks { get; set; }
        public decimal WayBillQuantity { get; set; }
        public string MarksCount { get; set; }
        public string ScanedMarksCount { get; set; }
    }
}
