using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Forms.EditProduct;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct
{
    /// <summary>
    /// The products handbook, paged from the service, filtered by text and sorted by the clicked
    /// column. In select mode a double click picks a product; otherwise it opens the product.
    /// </summary>
    public partial class ProductListView : UserControl
    {
        private readonly ProductDataRetriever _retriever = new ProductDataRetriever();
        private DataGridViewCacheData _cache;
        private bool _isModeSelect;

        public event EventHandler<DoubleClickSelectValueEventArgs> DoubleClickSelectValue;

        public ProductListView()
        {
            InitializeComponent();
            productsGridView.DoubleBuffered(true);
        }

        /// <summary>
        /// In select mode the editing buttons are hidden.
        /// </summary>
        public bool IsModeSelect
        {
            get => _isModeSelect;
            set
            {
                _isModeSelect = value;
                addButton.Visible = editButton.Visible = deleteButton.Visible = importButton.Visible = !value;
            }
        }

        public bool IsFocusFilterTextBox => textFilterTextBox.Focused;

        public void SetVisibleFreePriceButton()
        {
            freePriceButton.Visible = true;
        }

        public void SetBarcodeToFilter(string barcode)
        {
            textFilterTextBox.Text = barcode;
        }

        public ProductVm GetSelectedProduct()
        {
            var row = productsGridView.CurrentRow;
            return row == null ? null : _cache?.RetrieveObj(row.Index) as ProductVm;
        }

        public void SetSelectedProduct(ProductVm product)
        {
            // Before the first load RowCount is zero, so every index would be rejected below.
            if (_cache == null)
                ReloadData();
            // The index is computed with the same filter and sort as the grid, so it matches the
            // row order shown.
            var index = ProductService.GetIndexFromProductList(product, _retriever.Filter, _retriever.SortProperty);
            if (index < 0 || index >= productsGridView.RowCount)
                return;
            productsGridView.CurrentCell = productsGridView.Rows[index].Cells[0];
        }

        /// <summary>
        /// Fills the handbook from the products of the stored waybills.
        /// </summary>
        public async void ImportData()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // The method is async void, so no caller can observe its exceptions; they are
                // caught and shown here.
                var count = await ProductService.ImportProductOfDatabaseInvoiceAsync();
                MessageBox.Show("Выполнено успешно. Импортировано номенклатур: " + count, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ReloadData();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void ReloadData()
        {
            // A fresh cache drops rows fetched under the previous filter or sort.
            _cache = new DataGridViewCacheData(_retriever, 40);
            productsGridView.Rows.Clear();
            // In virtual mode the grid holds no data, only this count; cell values arrive through
            // CellValueNeeded.
            productsGridView.RowCount = ProductService.GetCount(_retriever.Filter);
            productsGridView.Invalidate();
        }

        private void ProductListView_Load(object sender, EventArgs e)
        {
            ReloadData();
        }

        private void textFilterTextBox_TextChanged(object sender, EventArgs e)
        {
            _retriever.Filter = textFilterTextBox.Text;
            ReloadData();
        }

        private void productsGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Stays null until the first ReloadData creates the cache.
            e.Value = _cache?.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }

        private void productsGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The sort follows the column's DataPropertyName, and clicking the same column again
            // sets the same value.
            _retriever.SortProperty = productsGridView.Columns[e.ColumnIndex].DataPropertyName;
            ReloadData();
        }

        private void productsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row.
            if (e.RowIndex < 0)
                return;
            if (IsModeSelect)
                DoubleClickSelectValue?.Invoke(this, new DoubleClickSelectValueEventArgs(GetSelectedProduct()));
            else
                editButton_Click(sender, e);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Only numeric filter text is handed to the new product form; other filter text is
            // ignored.
            using (var form = new EditProductForm(textFilterTextBox.Text.IsNumeric() ? textFilterTextBox.Text : null))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    ReloadData();
            }
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            var product = GetSelectedProduct();
            if (product == null)
                return;
            using (var form = new EditProductForm(product))
            {
                if (form.ShowDialog() == DialogResult.OK)
                    ReloadData();
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            var product = GetSelectedProduct();
            if (product == null || Notification.Question($"Удалить товар \"{product.FullName}\"?", "Удаление товара") != DialogResult.Yes)
                return;
            ProductService.Delete(product);
            ReloadData();
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            ImportData();
        }

        private void freePriceButton_Click(object sender, EventArgs e)
        {
            // The owning picker sells at a free price on F9.
            productsGridView.Focus();
            // SendKeys goes to the focused control, which is why the grid gets focus first.
            SendKeys.Send("{F9}");
        }

        /// <summary>
        /// Pages of products for the grid; the last column carries the product itself.
        /// </summary>
        private class ProductDataRetriever : IDataPageRetriever
        {
            private static readonly DataTable TableSample;

            public string Filter { get; set; } = string.Empty;

            public string SortProperty { get; set; }

            static ProductDataRetriever()
            {
                // The column order must match the grid's column order, because CellValueNeeded
                // looks values up by the grid's column index.
                TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
                TableSample.Columns.Add("FullName");
                TableSample.Columns.Add("AlcCode");
                TableSample.Columns.Add("Barcode");
                TableSample.Columns.Add("ProductVCode");
                TableSample.Columns.Add("Capacity");
                TableSample.Columns.Add("AlcVolume");
                TableSample.Columns.Add("Price");
                // Extra column with no grid column; it holds the product object, which
                // GetSelectedProduct reads back through RetrieveObj.
                TableSample.Columns.Add("LinkData", typeof(ProductVm));
            }

            public int ColumnCount => TableSample.Columns.Count;

            public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
            {
                // Clone copies only the schema, so a null result from the service gives an empty
                // page rather than null.
                var table = TableSample.Clone();
                var products = ProductService.GetProductList(lowerPageBoundary, rowsPerPage, Filter, SortProperty);
                if (products == null)
                    return table;
                foreach (var p in products)
                    table.Rows.Add(p.FullName, p.AlcCode, p.Barcode, p.ProductVCode, p.Capacity, p.AlcVolume, p.Price, p);
                return table;
            }
        }
    }
}
