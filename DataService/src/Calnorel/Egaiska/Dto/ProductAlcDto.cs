/*
 * Alcohol product data handed to the product list report through IProductDto; producer fields
 * (name, INN, KPP) and importer fields are kept apart, and IsNew is a plain flag the caller sets.
 */
namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Alcohol product card: EGAIS codes, producer and importer, price.
    /// </summary>
    public class ProductAlcDto : IProductDto
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        /// <summary>
        /// Kept as text, so any leading zeros of the code survive.
        /// </summary>
        public string AlcCode { get; set; }
        public decimal AlcVolume { get; set; }
        public string Capacity { get; set; }
        public string ProductVCode { get; set; }
        public string Barcode { get; set; }
        public decimal Price { get; set; }
        public string ProducerName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string ImporterName { get; set; }
        public string InnImporter { get; set; }
        public string KppImporter { get; set; }
        public bool IsNew { get; set; }
    }
}
