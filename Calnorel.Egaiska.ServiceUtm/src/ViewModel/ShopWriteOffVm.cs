using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Write-off products from shop
    /// for transition document
    /// </summary>
    public class ShopWriteOffVm
    {
        /// <summary>
        /// Type of write-off (FSRAR-reason for write-off)
        /// 1 = "Порча тары"
        /// 2 = "Недолив"
        /// 3 = "Истек срок годности пива"
        /// 4 = "Боем"
        /// </summary>
        public int WriteOffType { get; set; }

        /// <summary>
        /// Note for write-off products from shop
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Products for write-off from shop
        /// </summary>
        public IEnumerable<StockItemVm> Items { get; set; }
    }
}
