/*
 * Plain data holder for one invoice position, with no logic of its own: the Diff fields carry the
 * act's differences next to the invoice's own quantity and sums, and the Netto and Vat sums sit
 * beside the gross ones.
 */
namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Invoice position: product, EGAIS registration ids, quantity and sums, with the differences
    /// from the act.
    /// </summary>
    public class PositionDto
    {
        public int Id { get; set; }
        public string Identity { get; set; }
        public string Name { get; set; }
        public string Capacity { get; set; }
        public string PackId { get; set; }
        public string Party { get; set; }
        public string InformARegId { get; set; }
        public string InformBRegId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal PriceNetto { get; set; }
        public decimal Summ { get; set; }
        public decimal SummNetto { get; set; }
        public decimal SummVat { get; set; }
        /// <summary>
        /// Paired with Quantity, Summ, SummNetto and SummVat; nothing here derives one from
        /// another, so the caller must fill both sides.
        /// </summary>
        public decimal DiffQuantity { get; set; }
        public decimal DiffSumm { get; set; }
        public decimal DiffSummNetto { get; set; }
        public decimal DiffSummVat { get; set; }
    }
}
