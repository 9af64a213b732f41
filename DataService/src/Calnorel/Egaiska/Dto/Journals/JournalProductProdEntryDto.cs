using System;

namespace Calnorel.Egaiska.Dto.Journals
{
    /// <summary>
    /// Journal row of a non-alcohol product, with its own unit of measure.
    /// </summary>
    public class JournalProductProdEntryDto : IJournalDto
    {
        public DateTime CreatedOn { get; set; }
        public string Barcode { get; set; }
        public string ProductName { get; set; }
        public string VendorCodeProduct { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal Quantity { get; set; }
    }
}
