namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// One rests row: product, producer and quantity in pieces and decalitres.
    /// </summary>
    public class StockItemDto
    {
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public string ProductVCode { get; set; }
        public string InformBRegId { get; set; }
        public decimal Capacity { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityDal { get; set; }
        public string ProducerName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
    }
}
