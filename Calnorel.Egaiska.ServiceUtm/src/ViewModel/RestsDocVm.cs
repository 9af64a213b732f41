/*
 * Stock items from a rests document, with error text.
 */
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class RestsDocVm
    {
        public IEnumerable<StockItemVm> Items { get; set; }

        public string Error { get; set; }
    }
}
