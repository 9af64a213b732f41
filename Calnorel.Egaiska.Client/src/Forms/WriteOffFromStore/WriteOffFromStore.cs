using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Forms.WriteOffFromStore
{
    /// <summary>
    /// Write-off act of warehouse positions without marks: reason, note, and the quantity and
    /// price of each line.
    /// </summary>
    public partial class WriteOffFromStore : Form
    {
        private readonly List<StockItemVm> _items;
        private readonly CompanyInfoVm _companyInfo;

        public WriteOffFromStore(List<StockItemVm> items, CompanyInfoVm companyInfo)
        {
            InitializeComponent();
            _items = items;
            _companyInfo = companyInfo;
            dropDownListReason.Items.AddRange(EgaisConstants.WriteOffReasons);
            dropDownListReason.SelectedIndex = 0;
            // Grid edits change the same items that are later checked and sent.
            dataGridViewItems.DataSource = new BindingList<StockItemVm>(_items);
        }

        /// <summary>
        /// Reason index 0 (sale) needs a bottle price on every line, as the shop write-off does.
        /// </summary>
        internal static string CheckItems(IEnumerable<StockItemVm> items, int reasonIndex)
        {
            // Checked before the price, so a bad quantity is reported first whatever the reason.
            if (items.Any(x => x.Quantity <= 0))
                return "Количество должно быть больше нуля";
            return reasonIndex == 0 && items.Any(x => x.Price == 0m) ? "Цена за бутылку не может быть равной 0." : null;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so the value typed last is in _items before the
            // check and the send.
            dataGridViewItems.EndEdit();
            var error = CheckItems(_items, dropDownListReason.SelectedIndex);
            if (error != null)
            {
                Notification.Error(error);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                Program.Utm.WriteOffFromStore(new StoreWriteOffVm
                {
                    WriteOffType = dropDownListReason.SelectedIndex,
                    Note = textBoxNote.Text,
                    Items = _items.ToArray()
                }, _companyInfo.Id);
                // Set only after a successful send, so a failed send leaves the form open with its
                // lines intact.
                DialogResult = DialogResult.OK;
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
    }
}
