/*
 * A production journal entry: product reference and name, quantity, vendor code, unit of measure,
 * new-entry flag and company id.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class JournalProductProdEntryVm
    {
        public int Id { get; set; }
        public DateTime CreatedOn { get; set; }
        public ProductVm Product { get; set; }
        public string ProductName { get; set; }
        public decimal Quantity { get; set; }

        public string VendorCodeProduct { get; set; }

        public string UnitOfMeasure { get; set; }

        public bool IsNew { get; set; }
        public int CompanyId { get; set; }
    }
}
