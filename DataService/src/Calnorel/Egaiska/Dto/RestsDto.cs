using System;
using System.Collections.Generic;

namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Stock rests at one moment (warehouse or shop floor), for the rests and inventory reports.
    /// </summary>
    public class RestsDto
    {
        public DateTime CreatedOn { get; set; }
        public IEnumerable<StockItemDto> Items { get; set; }
    }
}
