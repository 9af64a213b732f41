/*
 * One exported stock line. Capacity is a decimal, and Quantity and QuantityDal are both kept,
 * alongside the registration id, product code and producer details.
 */
namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class StockItemExportVm
    {
        public string AlcCode { get; set; }

        public string FullName { get; set; }

        public decimal Capacity { get; set; }

        public decimal Quantity { get; set; }

        public decimal QuantityDal { get; set; }

        public string InformBRegId { get; set; }

        public string ProductVCode { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string ProducerName { get; set; }
    }
}
