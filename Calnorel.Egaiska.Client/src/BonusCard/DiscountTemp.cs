namespace Calnorel.Egaiska.Client.BonusCard
{
    /// <summary>
    /// One tier of the discount program: the discount given from a total of purchases on.
    /// </summary>
    public class DiscountTemp
    {
        public int Id { get; set; }

        public decimal Amount { get; set; }

        public decimal Discount { get; set; }

        public string View { get; set; }

        public override string ToString() => View;
    }
}
