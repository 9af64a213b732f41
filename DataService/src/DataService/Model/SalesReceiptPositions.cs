namespace DataService.Model
{
    /// <summary>
    /// Line of a SalesReceipt; ProductId comes from the till and is shared across receipts.
    /// </summary>
    public class SalesReceiptPositions : Entity
    {
        public SalesReceipt SalesReceipt { get; set; }    // Чек

        public string ProductId { get; set; }    // Уникальный ид. На кассе. Общий для нескольких чеков
        public decimal Quantity { get; set; }    // Количество.
        public decimal Amount { get; set; }    // Цена 
        public string FsrarMark { get; set; }    // Акцизная марка
    }
}
