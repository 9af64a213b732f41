using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Cash, Delivery and BonusCard come back as unparsed strings after ShowDialog.
    /// </summary>
    internal interface IRegisterReceiptForm
    {
        string Cash { get; }
        string Delivery { get; }
        string BonusCard { get; }

        DialogResult ShowDialog();

        int PaymentType { get; }
    }
}
