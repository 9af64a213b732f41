using System;

namespace Calnorel.Egaiska.ServiceUtm.Misc
{
    /// <summary>
    /// Sums of a position whose price includes VAT at 20%: the total, the VAT in it and the total without it.
    /// </summary>
    public class Vat
    {
        private const decimal Rate = 20m;
        private decimal _quantity;
        private decimal _price;

        public Vat SetQuantity(decimal quantity)
        {
            _quantity = quantity;
            return this;
        }

        public Vat SetPrice(decimal price)
        {
            _price = price;
            return this;
        }

        public decimal PriceNetto => _price - VatOf(_price);

        public decimal Summ => Math.Round(_quantity * _price, 2);

        public decimal SummVat => VatOf(Summ);

        public decimal SummNetto => Summ - SummVat;

        private static decimal VatOf(decimal gross) => Math.Round(gross * Rate / (100m + Rate), 2);
    }
}
