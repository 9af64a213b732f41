using System;

namespace Calnorel.Egaiska.Dto.Journals
{
    /// <summary>
    /// Journal row of an alcohol product, counted in pieces.
    /// </summary>
    public class JournalEntryDto : IJournalDto
    {
        public DateTime CreatedOn { get; set; }
        public string Barcode { get; set; }
        public string ProductName { get; set; }
        public string ProductVCode { get; set; }
        public string Capacity { get; set; }
        public decimal Quantity { get; set; }
    }
}
