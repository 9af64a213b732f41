namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Inventory item
    /// For transition documents
    /// </summary>
    public class InventoryItemVm
    {
        /// <summary>
        /// Alcohol code from FSRAR
        /// 12 digits
        /// </summary>
        public string AlcCode { get; set; }

        /// <summary>
        /// Full name 
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Capacity for bottled product (0.5, 0.25)
        /// </summary>
        public decimal? AlcVolume { get; set; }

        /// <summary>
        /// Volume fot per unit product
        /// </summary>
        public string Capacity { get; set; }

        /// <summary>
        /// Vendor (producer) code
        /// </summary>
        public string ProductVCode { get; set; }

        /// <summary>
        /// Filter for compliance verification of products in the database
        /// If IsValid = false - there is no AlcCode or ProductVCode for product in catalog alco products (_catalog.xml)
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// Quantity of product inventoried
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Имя производителя
        /// </summary>
        public string ProducerName { get; set; }

        /// <summary>
        /// INN производителя продукции
        /// </summary>
        public string ProducerInn { get; set; }

        /// <summary>
        /// Producer KPP, sent together with ProducerInn.
        /// </summary>
        public string ProducerKpp { get; set; }
    }
}
