using System;

namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// One sale for the sales report: product, volume in decalitres, and the producer or importer.
    /// </summary>
    public class SalesEntryDto
    {
        public DateTime CreatedOn { get; set; }
        public string ProductName { get; set; }
        public string ProductVCode { get; set; }
        public decimal QuantityDal { get; set; }
        public string ContractorName { get; set; }
        public string ContractorInn { get; set; }
        public string ContractorKpp { get; set; }
    }
}
