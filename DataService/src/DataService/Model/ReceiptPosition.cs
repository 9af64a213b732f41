/*
 * One receipt line: Product, decimal Price, double Quantity and a PDF417Mark string.
 */
namespace DataService.Model
{
    public class ReceiptPosition : Entity
    {
        public decimal Price { get; set; }
        public Product Product { get; set; }
        public double Quantity { get; set; }
        public string PDF417Mark { get; set; }
    }
}
