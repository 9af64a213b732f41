/*
 * A product record: names, codes, alcohol volume, capacity, unit of measure, barcode, price,
 * producer and importer details, tax, department and group. It also has a static table that maps
 * numeric unit codes to short unit names.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    using System;

    public class ProductVm 
    {
        /// <summary>
        /// Keyed by numeric unit code, for example 796 gives "шт". Using the indexer with a code
        /// not listed throws KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<int, string > _mapCodeUnitsForUnitOfMeasure = new Dictionary<int, string >
        {
            { 796, "шт" },
            { 166, "кг" },
            { 163, "гр" },
            { 168, "т" },
            { 112, "л" },
            { 118, "дл" }
        };

        public int Id { get; set; }

        public string FullName { get; set; }

        public string ShortName { get; set; }

        public string DetailProduct { get; set; }

        public string VendorCodeProduct { get; set; }

        public string AlcCode { get; set; }

        public decimal? AlcVolume { get; set; }

        public string Capacity { get; set; }

        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// CodeUnits is a string while the map keys are ints, so looking it up in the map needs a
        /// parse first.
        /// </summary>
        public string CodeUnits { get; set; }

        public string ProductVCode { get; set; }

        public string Barcode { get; set; }

        public decimal Price { get; set; }

        public string ProducerName { get; set; }

        public string Inn { get; set; }

        public string Kpp{ get; set; }

        public string ImporterName { get; set; }

        public string InnImporter { get; set; }

        public string KppImporter{ get; set; }

        public int Tax { get; set; }

        public int? DepartmentId { get; set; }

        public virtual DepartmentVm Department { get; set; }

        public int? ProductGroupId { get; set; }

        public virtual ProductGroupVm ProductGroup { get; set; }

        /// <summary>
        /// New products count as alcohol unless this is set to false.
        /// </summary>
        public bool IsAlcohol { get; set; } = true;

        public bool IsGeneratedBarcode { get; set; }

        public DateTime? CreatedOnRecord { get; set; } 

        public bool IsNew { get; set; }


        /// <summary>
        /// Returns the static dictionary itself, so any change a caller makes is seen by every user
        /// of ProductVm.
        /// </summary>
        public static Dictionary<int, string> MapCodeUnitsForUnitOfMeasure => _mapCodeUnitsForUnitOfMeasure;
    }
}
