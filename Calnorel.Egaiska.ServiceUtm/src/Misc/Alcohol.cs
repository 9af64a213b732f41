using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Misc
{
    /// <summary>
    /// Kinds of alcohol by the product's kind code (ProductVCode), by the same rule as Product.IsStrongAlcohol.
    /// </summary>
    public static class Alcohol
    {
        public static bool IsStrongAlcohol(string productVCode)
        {
            return new Product { ProductVCode = productVCode }.IsStrongAlcohol();
        }
    }
}
