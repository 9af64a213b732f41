using System;
using System.Globalization;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Payment of a receipt: cash received and the payment type (0 cash, 1 cashless). Cash must cover
    /// the total unless isService is set; a cashless payment is the total. Any close other than payment
    /// answers No, which the cashier takes as a cancel.
    /// </summary>
    public partial class RegisterReceiptForm : Form, IRegisterReceiptForm
    {
        protected readonly decimal _total;
        private readonly bool _isService;

        public RegisterReceiptForm(decimal total, bool isService)
        {
            InitializeComponent();
            _total = total;
            _isService = isService;
            totalLabel.Text = total.ToString("N2");
            cashTextBox.Text = total.ToString("F2");
            paymentTypeComboBox.SelectedIndex = 0;
        }

        public string Cash => cashTextBox.Text;

        public string Delivery { get; private set; }

        public virtual string BonusCard => "0";

        public int PaymentType => paymentTypeComboBox.SelectedIndex;

        /// <summary>
        /// Reads an amount typed with either '.' or ',' as the decimal mark.
        /// </summary>
        internal static bool TryParseAmount(string text, out decimal value)
        {
            var mark = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            return decimal.TryParse(text.Trim().Replace(".", mark).Replace(",", mark), NumberStyles.Number, CultureInfo.CurrentCulture, out value);
        }

        internal static void Amount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar == 8);
        }

        private void cashTextBox_TextChanged(object sender, EventArgs e)
        {
            deliveryLabel.Text = TryParseAmount(cashTextBox.Text, out var cash) && cash >= _total ? (cash - _total).ToString("N2") : string.Empty;
        }

        private void paymentTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            cashTextBox.Enabled = PaymentType == 0;
            if (PaymentType != 0)
                cashTextBox.Text = _total.ToString("F2");
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (!TryParseAmount(cashTextBox.Text, out var cash) || !_isService && cash < _total)
            {
                MessageBox.Show(@"Полученная сумма меньше суммы чека", @"Оплата", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!Accept())
                return;
            cashTextBox.Text = cash.ToString("F2");
            Delivery = (cash - _total).ToString("N2");
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Last word before the form answers OK; false keeps it open.
        /// </summary>
        protected virtual bool Accept() => true;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                DialogResult = DialogResult.No;
            base.OnFormClosing(e);
        }
    }
}
