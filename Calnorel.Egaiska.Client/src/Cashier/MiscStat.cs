namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Names of the tax codes the registers take (Tax: 1 — 18%, 2 — 0%, 3 — без НДС, 4 — 18/118).
    /// </summary>
    public static class MiscStat
    {
        public static readonly string[] Taxes = { "Не указан", "НДС 18%", "НДС 0%", "Без НДС", "НДС 18/118" };

        public static string GetTaxes(int tax)
        {
            return tax >= 0 && tax < Taxes.Length ? Taxes[tax] : tax.ToString();
        }
    }
}
