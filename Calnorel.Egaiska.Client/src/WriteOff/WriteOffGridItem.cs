using System.Collections.Generic;
using System.ComponentModel;

namespace Calnorel.Egaiska.Client.WriteOff
{
    /// <summary>
    /// One product line of the catering write-off: the marks scanned for one alcohol code and one
    /// register-B id. Quantity follows the number of marks.
    /// </summary>
    public class WriteOffGridItem
    {
        [DisplayName("Алкокод")]
        public string AlcCode { get; set; }

        [DisplayName("Наименование")]
        public string FullName { get; set; }

        [DisplayName("Объём")]
        public string Capacity { get; set; }

        [DisplayName("Количество")]
        public decimal Quantity { get; set; }

        [DisplayName("Нехватка")]
        public decimal Shortage { get; set; }

        [DisplayName("Цена")]
        public decimal Price { get; set; }

        [Browsable(false)]
        public bool IsValid { get; set; }

        [Browsable(false)]
        public bool IsNewMark { get; set; }

        [Browsable(false)]
        public string F2RegId { get; set; }

        [Browsable(false)]
        public List<string> Marks { get; set; } = new List<string>();
    }
}
