using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Manager.Custom.Admin
{
    /// <summary>
    /// Sale of goods not in the catalogue at a price the cashier names: on OK, ProductVm carries the
    /// name, price and Barcode, Count the quantity, and with a CashierView set the goods go on its receipt.
    /// </summary>
    public partial class ProductFreePrice : Form
    {
        public ProductFreePrice()
        {
            InitializeComponent();
        }

        public string Barcode { get; set; }

        public CashierView CashierView { get; set; }

        public ProductVm ProductVm { get; private set; }

        public double Count { get; private set; } = 1;

        private void ProductFreePrice_Shown(object sender, EventArgs e)
        {
            priceTextBox.Clear();
            countTextBox.Text = "1";
            priceTextBox.Focus();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(nameTextBox.Text)
                || !RegisterReceiptForm.TryParseAmount(priceTextBox.Text, out var price) || price <= 0
                || !RegisterReceiptForm.TryParseAmount(countTextBox.Text, out var count) || count <= 0)
            {
                MessageBox.Show(@"Укажите наименование, цену и количество больше нуля", @"Товар по свободной цене", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ProductVm = new ProductVm { FullName = nameTextBox.Text.Trim(), Price = price, Barcode = Barcode };
            Count = Convert.ToDouble(count);
            DialogResult = DialogResult.OK;
            CashierView?.Routing(ProductVm, Barcode, Count);
        }
    }
}
