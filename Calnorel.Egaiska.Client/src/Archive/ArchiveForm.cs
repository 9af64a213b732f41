using System;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Archive
{
    /// <summary>
    /// Receipts of a chosen day, newest first, and the lines of the selected one.
    /// </summary>
    public partial class ArchiveForm : Form
    {
        public ArchiveForm()
        {
            InitializeComponent();
        }

        private void ArchiveForm_Load(object sender, EventArgs e)
        {
            LoadReceipts();
        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            LoadReceipts();
        }

        private void LoadReceipts()
        {
            receiptListBox.Items.Clear();
            dataGridViewPositions.DataSource = null;
            try
            {
                var receipts = Program.Utm.GetSalesReceiptByDate(dateTimePicker.Value.Date) ?? new ServiceUtm.SalesReceiptVm[0];
                foreach (var receipt in receipts.OrderByDescending(x => x.Date))
                {
                    receiptListBox.Items.Add(new ReceiptListBoxItem(receipt.Id, receipt.SalesReceiptId, receipt.Date, receipt.Amount, receipt.Type,
                        Program.Utm.GetReceiptPositionsesBySalesReceiptId(receipt.Id)?.Length ?? 0,
                        int.TryParse(receipt.KKMNumber, out var kkm) ? kkm : 0, receipt.ShiftNumber,
                        receipt.IsSendEgais, receipt.IsPrintedQrCode, receipt.IsBreachedOnKkm));
                }
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void receiptListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(receiptListBox.SelectedItem is ReceiptListBoxItem item))
                return;
            try
            {
                dataGridViewPositions.DataSource = Program.Utm.GetReceiptPositionsesBySalesReceiptId(item.IdDataBase);
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
