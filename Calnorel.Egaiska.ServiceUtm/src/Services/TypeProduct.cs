namespace Calnorel.Egaiska.ServiceUtm.Services
{
    /// <summary>
    /// Alcohol or food product; its name is appended to a product id in sales receipt positions.
    /// </summary>
    public enum TypeProduct
    {
        Alc,
        Prod
    }
}
