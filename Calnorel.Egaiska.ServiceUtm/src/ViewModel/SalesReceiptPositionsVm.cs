namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Line of a retail sales receipt; ProductId is the till's product id as text.
    /// </summary>
    public class SalesReceiptPositionsVm
    {
        public SalesReceiptVm SalesReceipt { get; set; }
        public string ProductId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Amount { get; set; }
        public string FsrarMark { get; set; }
    }
}
