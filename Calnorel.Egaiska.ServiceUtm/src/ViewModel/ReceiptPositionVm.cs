namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Position of a cheque sent to the UTM; PDF417Mark is empty for unmarked goods.
    /// </summary>
    public class ReceiptPositionVm
    {
        public int Id { get; set; }
        public int ProductId { get; set; }
        public decimal Price { get; set; }
        public double Quantity { get; set; }
        public string PDF417Mark { get; set; }
    }
}
