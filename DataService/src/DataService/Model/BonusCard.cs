using System;

namespace DataService.Model
{
    /// <summary>
    /// A customer's bonus or discount card, found by its barcode.
    /// </summary>
    public class BonusCard
    {
        public Guid Id { get; set; }
        public string Barcode { get; set; }
        public string LastNameOwner { get; set; }
        public string EmailOwner { get; set; }
        public decimal Amount { get; set; }
        public decimal Discount { get; set; }
        /// <summary>
        /// Name of a TypeBonusCard member.
        /// </summary>
        public string Type { get; set; }
        public DateTime CreatedOn { get; set; }
        public int? CompanyId { get; set; }
        public CompanyInfo Company { get; set; }
    }
}
