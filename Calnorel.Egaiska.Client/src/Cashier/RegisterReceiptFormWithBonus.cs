/*
 * Lets the cashier attach a bonus card to a payment, either typed into the box or read by the
 * shared barcode reader. Each entry looks the card up through the service and shows its owner and
 * sums. Accept is called by the base form just before it answers OK; it settles the card and adds
 * the receipt total to it. The form subscribes to the reader when created and unsubscribes when
 * closed.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.BonusCard;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Payment with a bonus card, typed or scanned. A card that is entered must be found; on payment the
    /// receipt total is added to it by the bonus program of the settings.
    /// </summary>
    public partial class RegisterReceiptFormWithBonus : RegisterReceiptForm
    {
        private BonusCardVm _card;

        public RegisterReceiptFormWithBonus(decimal total, bool isService)
            : base(total, isService)
        {
            // Runs after the base constructor, so the base controls that place the new ones
            // already exist.
            InitializeComponent();
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead += OnBarcodeRead;
        }

        public override string BonusCard => _card?.Barcode ?? "0";

        private void OnBarcodeRead(string data)
        {
            // Only the active form takes a scan, and Invoke needs a window handle; the read is
            // marshalled to the UI thread.
            if (ActiveForm != this || !IsHandleCreated)
                return;
            Invoke(new Action(() =>
            {
                bonusCardTextBox.Text = data.TranslateFromCyrillic();
                FindCard();
            }));
        }

        private void FindCard()
        {
            var barcode = bonusCardTextBox.Text.Trim();
            try
            {
                _card = barcode.Length == 0 ? null : Program.Utm.FindBonusCardByBarcode(barcode);
            }
            catch (Exception ex)
            {
                _card = null;
                Notification.Error(ex);
            }
            cardInfoLabel.Text = _card != null ? $"{_card.LastNameOwner}: сумма покупок {_card.Amount:N2}, скидка/баллы {_card.Discount:N2}"
                : barcode.Length == 0 ? string.Empty : "Карта не найдена";
        }

        private void bonusCardTextBox_Leave(object sender, EventArgs e) => FindCard();

        protected override bool Accept()
        {
            // A barcode that was typed but not yet looked up, because the box was never left, is
            // looked up here.
            if (bonusCardTextBox.Text.Trim() != (_card?.Barcode ?? string.Empty))
                FindCard();
            // With no card, blank text pays without one, while a number that was not found keeps
            // the form open.
            if (_card == null)
                return bonusCardTextBox.Text.Trim().Length == 0;
            BonusCardService.CalculateBonus(_card, _total);
            return true;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead -= OnBarcodeRead;
            base.OnFormClosed(e);
        }
    }
}
