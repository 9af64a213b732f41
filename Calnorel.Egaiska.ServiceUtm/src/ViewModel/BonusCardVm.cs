/*
 * Bonus card data passed to and from the service: barcode, owner details, amount, discount, card
 * type and the company it belongs to.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class BonusCardVm
    {
        public Guid Id { get; set; }

        public string Barcode { get; set; }

        public string LastNameOwner { get; set; }

        public string EmailOwner { get; set; }

        public decimal Amount { get; set; }

        public decimal Discount { get; set; }

        public TypeBonusCard Type { get; set; }

        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// The nullable CompanyId sits beside the Company object, so a card may have no company.
        /// </summary>
        public int? CompanyId { get; set; }
        public CompanyInfoVm Company { get; set; }
    }
}
