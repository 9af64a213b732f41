using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products.UC
{
    /// <summary>
    /// Paged list of the product groups of the handbook.
    /// </summary>
    public partial class ProductGroupView : UserControl
    {
        private ProductGroupRetriever _retriever;
        private DataGridViewCacheData _cache;

        public ProductGroupView()
        {
            InitializeComponent();
            gridView.DoubleBuffered(true);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when no row is selected.
        /// </summary>
        public ProductGroupVm GetSelectedRow()
        {
            return (ProductGroupVm)_cache.RetrieveObj(gridView.SelectedRows[0].Index);
        }

        public void UpdateProductGroupsList()
        {
            try
            {
                _retriever = new ProductGroupRetriever();
                _cache = new DataGridViewCacheData(_retriever, 40);
                gridView.Rows.Clear();
                gridView.RowCount = _retriever.RowCount;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void ProductGroupView_Load(object sender, EventArgs e)
        {
            UpdateProductGroupsList();
        }

        private void gridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            e.Value = _cache?.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }
    }
}
