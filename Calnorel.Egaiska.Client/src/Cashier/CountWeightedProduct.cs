using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Asks the quantity (weight) of a product put on the receipt; Count stays 1 unless a positive
    /// amount is entered and confirmed.
    /// </summary>
    public partial class CountWeightedProduct : Form
    {
        public CountWeightedProduct()
        {
            InitializeComponent();
        }

        public string ProductName
        {
            get => productNameLabel.Text;
            set => productNameLabel.Text = value;
        }

        public double Count { get; private set; } = 1;

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!RegisterReceiptForm.TryParseAmount(countTextBox.Text, out var count) || count <= 0)
            {
                MessageBox.Show(@"Введите количество больше нуля", @"Количество", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Count = Convert.ToDouble(count);
            DialogResult = DialogResult.OK;
        }
    }
}
