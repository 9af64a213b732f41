/*
 * Data carriers for the write-off flow. Rests takes AlcCodeItem lists as input, and
 * RestsRepository stores them as JSON. WriteOffPosition is the per-line input that Rests hands to
 * the write-off act factories.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public class AlcCodeItem
    {
        public string AlcCode { get; set; }
        public decimal Quantity { get; set; }
        public IEnumerable<string> Marks { get; set; }
        public bool IsNewMark { get; set; }
        public decimal Price { get; set; }
        public string F2RegId { get; set; }
    }

    public class WriteOffDistributionItem
    {
        public string AlcCode { get; set; }
        public IEnumerable<string> WriteOffMarks { get; set; }
        public IEnumerable<string> WriteOffShopMarks { get; set; }
        public decimal Price { get; set; }
        public string F2RegId { get; set; }
        public decimal Quantity { get; set; }
    }

    public class WriteOffPosition
    {
        public decimal Quantity { get; set; }
        /// <summary>
        /// Marks and Quantity come from the picked stock item, or straight from the caller's item
        /// in CreateWriteOffDocFromRests.
        /// </summary>
        public IEnumerable<string> Marks { get; set; }
        public string F2RegId { get; set; }
        public decimal Price { get; set; }
        public string AlcCode { get; set; }
    }
}
