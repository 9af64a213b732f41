using Equipment;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Service operations (F5): a receipt of any type for the current positions, or a cash deposit or
    /// withdrawal of the amount entered.
    /// </summary>
    public partial class RegisterReceiptFormService : RegisterReceiptForm
    {
        public RegisterReceiptFormService(decimal total, bool isService)
            : base(total, isService)
        {
            InitializeComponent();
            receiptTypeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// The list holds the check types in their declared order.
        /// </summary>
        public Register.CheckTypes ReceiptType => (Register.CheckTypes)receiptTypeComboBox.SelectedIndex;
    }
}
