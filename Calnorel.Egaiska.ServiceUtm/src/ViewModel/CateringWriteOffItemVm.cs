/*
 * One product line in a catering write-off, with its marks, product details, price, quantity and
 * shortage.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class CateringWriteOffItemVm
    {
        public string AlcCode { get; set; }

        public IEnumerable<string> Marks { get; set; }

        public bool IsNewMark { get; set; }

        public string FullName { get; set; }

        public decimal Price { get; set; }

        public decimal? AlcVolume { get; set; }

        public string Capacity { get; set; }

        public string ProductVCode { get; set; }

        public bool IsValid { get; set; }

        /// <summary>
        /// Quantity and Shortage both start at zero until they are set.
        /// </summary>
        public decimal Quantity { get; set; } = 0;
        public decimal Shortage { get; set; } = 0;

        public string F2RegId { get; set; }
    }
}
