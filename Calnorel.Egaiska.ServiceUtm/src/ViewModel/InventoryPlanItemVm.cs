namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Position in inventory plan
    /// </summary>
    public class InventoryPlanItemVm
    {
        /// <summary>
        /// FSAR product code (12 digits)
        /// </summary>
        public string AlcCode { get; set; }

        /// <summary>
        /// Product full name
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Alcohol volume
        /// </summary>
        public decimal AlcVolume { get; set; }

        /// <summary>
        /// Capacity
        /// </summary>
        public string Capacity { get; set; }

        /// <summary>
        /// Quantity in stock
        /// </summary>
        public decimal QuantityInStock { get; set; }

        /// <summary>
        /// Quantity on sales floor
        /// </summary>
        public decimal QuantityInShop { get; set; }

        /// <summary>
        /// Quantity to transfer to sales floor
        /// </summary>
        public decimal QuantityToTransfer { get; set; }

        /// <summary>
        /// Quantity to charge on
        /// </summary>
        public decimal QuantityToChargeOn { get; set; }

        /// <summary>
        /// Quantity to write off
        /// </summary>
        public decimal QuantityToWriteOff { get; set; }
    }
}
