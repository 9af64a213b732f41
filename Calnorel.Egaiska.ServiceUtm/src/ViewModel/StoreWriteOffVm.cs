using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Списание товаров со склада
    /// для создания транспортного документа
    /// </summary>
    public class StoreWriteOffVm
    {
        /// <summary>
        /// Тип списания (причина согласно документации ЕГАИС)
        /// 1 = "Порча"
        /// 2 = "Недостача"
        /// 3 = "Истек срок годности пива"
        /// 4 = "Брак"
        /// </summary>
        public int WriteOffType { get; set; }

        /// <summary>
        /// Note for write-off products from shop
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// Списываемые товары
        /// </summary>
        public IEnumerable<StockItemVm> Items { get; set; }
    }
}
