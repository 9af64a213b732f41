using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Forms.TransffromShop
{
    /// <summary>
    /// Return of shop-floor goods to the warehouse. Each line needs the register-B id it goes back
    /// to, chosen among those of the company's waybills for the same alcohol code; until then the
    /// line shows the prompt held in ProductCode.
    /// </summary>
    public partial class TransffromShopForm : Form
    {
        private readonly List<StockItemVm> _items;
        private readonly CompanyInfoVm _companyInfo;

        public TransffromShopForm(List<StockItemVm> items, CompanyInfoVm companyInfo)
        {
            InitializeComponent();
            _items = items;
            _companyInfo = companyInfo;
            foreach (var item in _items)
                item.InformBRegId = item.ProductCode;
            dataGridViewItems.DataSource = new BindingList<StockItemVm>(_items);
        }

        private async void TransffromShopForm_Load(object sender, EventArgs e)
        {
            AddRegIdChoices(_items.ToLookup(x => x.AlcCode, x => x.ProductCode));
            Cursor = Cursors.WaitCursor;
            try
            {
                AddRegIdChoices(await Task.Run(LoadRegIds));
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

        /// <summary>
        /// Register-B ids of the company's waybill positions, by alcohol code.
        /// </summary>
        private ILookup<string, string> LoadRegIds()
        {
            var alcCodes = new HashSet<string>(_items.Select(x => x.AlcCode));
            var count = Program.Utm.GetInvoiceListCountByCompany(_companyInfo.Id);
            return Program.Utm.GetInvoiceList(0, count, _companyInfo.Id)
                .SelectMany(x => Program.Utm.GetInvoice(x.Id).Positions)
                .Where(x => alcCodes.Contains(x.AlcCode) && !string.IsNullOrEmpty(x.InformBRegId))
                .Select(x => new { x.AlcCode, x.InformBRegId })
                .Distinct()
                .ToLookup(x => x.AlcCode, x => x.InformBRegId);
        }

        private void AddRegIdChoices(ILookup<string, string> regIds)
        {
            foreach (DataGridViewRow row in dataGridViewItems.Rows)
            {
                var cell = (DataGridViewComboBoxCell)row.Cells[informBRegIdColumn.Index];
                cell.Items.AddRange(regIds[((StockItemVm)row.DataBoundItem).AlcCode].Distinct().Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// Lines still without a register-B id, or with a quantity not above zero, stop the send.
        /// </summary>
        internal static string CheckItems(IEnumerable<StockItemVm> items)
        {
            if (items.Any(x => string.IsNullOrEmpty(x.InformBRegId) || x.InformBRegId == x.ProductCode))
                return "Для каждой позиции выберите справку Б из ТТН";
            return items.Any(x => x.Quantity <= 0) ? "Количество должно быть больше нуля" : null;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            dataGridViewItems.EndEdit();
            var error = CheckItems(_items);
            if (error != null)
            {
                Notification.Error(error);
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                Program.Utm.SendTransfromShopDoc(_items.ToArray(), _companyInfo.FsrarId);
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

        private void dataGridViewItems_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridViewItems[e.ColumnIndex, e.RowIndex].ErrorText = "Значение введено некорректно";
        }
    }
}
