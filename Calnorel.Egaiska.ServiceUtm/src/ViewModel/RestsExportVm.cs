/*
 * A snapshot of exported stock items with its creation time.
 */
using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class RestsExportVm
    {
        public DateTime CreatedOn { get; set; }

        public IEnumerable<StockItemExportVm> Items { get; set; }
    }
}
