/*
 * One stock line: product codes, name, capacity, quantity, registration ids, marks, unit, alcohol
 * volume, barcode and price.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class StockItemVm
    {
        public string AlcCode { get; set; }

        public string FullName { get; set; }

        public decimal Capacity { get; set; }

        public decimal Quantity { get; set; }

        public string InformBRegId { get; set; }

        /// <summary>
        /// Only for export from FSARAR
        /// </summary>
        public IEnumerable<string> Marks { get; set; }

        public string InformARegId { get; set; }

        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// MarksCount and MarksRequestDate are plain strings, so they need parsing before any
        /// numeric or date use.
        /// </summary>
        public string MarksCount { get; set; }

        public string ProductCode { get; set; }

        public string MarksRequestDate { get; set; }

        public decimal AlcVolume { get; set; }

        public string Barcode { get; set; }

        public decimal Price { get; set; }
    }
}
