/*
 * Product record in the CombinedProducts table. It gathers the product's names, codes, volume,
 * price and barcode together with producer and importer details and optional links to a Department
 * and a ProductGroup. Producer and importer data are kept as plain columns on the row rather than
 * as references to the Producer and Importer entities.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace DataService.Model
{
    [Table("CombinedProducts")]
    public class Product : Entity
    {
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public string DetailProduct { get; set; }
        public string VendorCodeProduct { get; set; }
        /// <summary>
        /// New products count as alcohol unless this is set to false.
        /// </summary>
        public bool IsAlcohol { get; set; } = true;
        public string AlcCode { get; set; }
        public decimal? AlcVolume { get; set; }
        public string Capacity { get; set; }
        public string UnitOfMeasure { get; set; }
        public string CodeUnits { get; set; }
        public string ProductVCode { get; set; }
        public string Barcode { get; set; }
        public decimal Price { get; set; }

        public UtmWbUnitType UnitType { get; set; }

        public CompanyType ProducerType { get; set; }
        public string ProducerName { get; set; }
        public string ProducerShortName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string ProducerClientRegId { get; set; }
        public string ProducerTsNum { get; set; }
        public string ProducerCountry { get; set; }
        public string ProducerRegionCode { get; set; }
        public string ProducerAddrDescription { get; set; }
        public string ImporterName { get; set; }
        public string InnImporter { get; set; }
        public string KppImporter { get; set; }
        public int Tax { get; set; }

        /// <summary>
        /// This nullable key and the Department navigation below form a pair. Null means the
        /// product has no department.
        /// </summary>
        public int? DepartmentId { get; set; }

        public virtual Department Department { get; set; }

        /// <summary>
        /// This is the nullable key paired with the ProductGroup navigation.
        /// </summary>
        public int? ProductGroupId { get; set; }

        public virtual ProductGroup ProductGroup { get; set; }

        public bool IsGeneratedBarcode { get; set; }

        public DateTime? CreatedOnRecord { get; set; }

        /// <summary>
        /// Returns true when ProductVCode is not one of the six listed codes. For example, "261"
        /// gives false, while "200" or null give true. The array is rebuilt on each call.
        /// </summary>
        public bool IsStrongAlcohol()
        {
            var strongAlcocodes = new[] {"261", "262", "263", "500", "510", "520"};
            return !strongAlcocodes.Contains(this.ProductVCode);
        }
    }
}
