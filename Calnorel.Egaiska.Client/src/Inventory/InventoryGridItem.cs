using System.ComponentModel;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Attributes;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.Inventory {
    /// <summary>
    /// Row of the stock-taking grid. LocalizedEntity takes column headers from Resources keys, and
    /// AlcCode is flagged as required.
    /// </summary>
    public class InventoryGridItem {
        [LocalizedEntity("Item_AlcCode", typeof(Resources), DataGridViewAutoSizeColumnMode.ColumnHeader, isRequare: true)]
        public string AlcCode { get; set; }

        [LocalizedEntity("Item_FullName", typeof(Resources))]
        public string FullName { get; set; }

        [LocalizedEntity("Item_AlcVolume", typeof(Resources), DataGridViewAutoSizeColumnMode.ColumnHeader)]
        public decimal? AlcVolume { get; set; }

        [LocalizedEntity("Item_Capacity", typeof(Resources), DataGridViewAutoSizeColumnMode.ColumnHeader)]
        public string Capacity { get; set; }

        [LocalizedEntity("Item_ProductVCode", typeof(Resources), DataGridViewAutoSizeColumnMode.ColumnHeader)]
        public string ProductVCode { get; set; }

        [LocalizedEntity("Item_Quantity", typeof(Resources), DataGridViewAutoSizeColumnMode.ColumnHeader)]
        public decimal Quantity { get; set; }

        /// <summary>
        /// Browsable(false) keeps these values on the row but out of the automatically generated
        /// grid columns.
        /// </summary>
        [Browsable(false)]
        public bool IsValid { get; set; }

        [Browsable(false)]
        public string ProducerName { get; set; }
        [Browsable(false)]
        public string ProducerInn { get; set; }
        [Browsable(false)]
        public string ProducerKpp { get; set; }
    }
}
