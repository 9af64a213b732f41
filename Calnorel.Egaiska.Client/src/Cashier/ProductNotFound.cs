/*
 * Handles a scanned barcode that the product handbook lacks. The caller must set Barcode and
 * CashierView before showing the form. Sell builds a one-off non-alcohol piece product from the
 * typed name, price and quantity and routes it to the cashier view. Add opens the product editor
 * for the barcode and, if the edit is confirmed, reloads the saved product by barcode and routes
 * that instead. Sell, a confirmed add and cancel all close the form.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Forms.EditProduct;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// A scanned barcode the handbook lacks: sell the item at a free price, or add it to the
    /// handbook and sell it.
    /// </summary>
    public partial class ProductNotFound : Form
    {
        public string Barcode { get; set; }

        public CashierView CashierView { get; set; }

        public ProductNotFound()
        {
            InitializeComponent();
        }

        private void ProductNotFound_Load(object sender, EventArgs e)
        {
            // The text is built when the form loads, so setting Barcode after Show has no effect
            // on it.
            labelBarcode.Text = $"Товар со штрихкодом {Barcode} не найден.";
        }

        private void sellButton_Click(object sender, EventArgs e)
        {
            // The quantity field's Minimum is 0.001, so the count is never zero. The price field
            // starts at 0 and can stay 0.
            CashierView.Routing(new ProductVm
            {
                FullName = nameTextBox.Text,
                Barcode = Barcode,
                Price = priceNumeric.TypedValue(),
                IsAlcohol = false,
                UnitOfMeasure = UnitOfMeasure.шт.ToString(),
                CodeUnits = "796"
            }, Barcode, (double)countNumeric.TypedValue());
            Close();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            using (var form = new EditProductForm(Barcode))
            {
                // If the editor is cancelled, this form stays open so the cashier can still sell
                // or cancel.
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // The product is read back from the handbook, so the sale uses exactly what the editor
            // saved.
            CashierView.Routing(ProductService.GetProductByBarcode(Barcode), Barcode);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
