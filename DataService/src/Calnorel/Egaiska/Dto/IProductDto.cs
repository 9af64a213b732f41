namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// A product handed to the product list report.
    /// </summary>
    public interface IProductDto
    {
    }
}
