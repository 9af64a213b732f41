/*
 * Handles the marks and filter actions of the rests view. It requests marks from the UTM service
 * for strong-alcohol stock items after a license check, and opens dialogs that list marks or set
 * up transfers and write-offs. It also saves a local status or comment on rest documents, and
 * filters and sorts the stock and shop grids. Each action reads the grid's selected or current
 * rows and the bound StockItemVm objects, then passes _companyInfo.Id to Program.Utm. The filters
 * read _StokList and _ShopList and bind a new array to the grid, so they never change the source
 * lists.
 */
using Gma.QrCodeNet.Encoding;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Client.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Forms;
using BarcodeLib;
using Calnorel.Egaiska.Client.Licensing;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Forms.Marks;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Subscription;

namespace Calnorel.Egaiska.Client
{
    public partial class RestsListView : UserControl, ISectionSelectable, IKeyboardListener
    {
        /// <summary>
        /// Refreshes marks from invoices, reads the UTM registration, checks the license,
        /// optionally asks the user to confirm, then sends one rest-barcode query per
        /// strong-alcohol stock item. It stops early on a missing registration, a failed license or
        /// a "No" answer.
        /// </summary>
        internal async Task RequestAllBarcodesAsync(bool isShowDialog)
        {
            // Runs before the registration and license checks, so it happens even when a later
            // step ends the method.
            await FillNewMarksFromInvoicesAsync(true);

            UtmRegInfoVm regInfo = null;
            try
            {
                regInfo = Program.Utm.GetUtmRegInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка получения UtmRegInfo - \n " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // regInfo is still null when GetUtmRegInfo threw, so this single check covers both a
            // failed call and a null result.
            if (regInfo == null)
                return;
            // Null fields are written as a fixed word so the log line shows which of FsrarId, Inn
            // or Kpp was missing.
            LoggerService.WriteLogToFile("\tregInfo: " + (regInfo.FsrarId == null ? "нулл" : regInfo.FsrarId) + "|" + (regInfo.Inn == null ? "нулл" : regInfo.Inn) + "|" + (regInfo.Kpp == null ? "нулл" : regInfo.Kpp), LevelOfLogging.Info, 1);
            // An unlicensed pair of Inn and FsrarId gets the subscription dialog shown modally,
            // and no queries are sent.
            if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
            {
                using (var subscriptionForm = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
                {
                    subscriptionForm.ShowDialog();
                }
                return;
            }


            // Callers that pass false, such as RequestBarcodesWithCheckAsync, skip this
            // confirmation.
            if (isShowDialog && MessageBox.Show("Запросить в ЕГАИС все текущие марки для активного ключа ?\nПроцесс может занять длительное время", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            try
            {
                // Items are ordered by the MarksRequestDate text, so an empty date sorts before
                // any filled one and never-requested items are queried first.
                foreach (var item in _StokList.OrderBy(x => x.MarksRequestDate).ToList())
                {
                    if (Misc.IsStrongAlcohol(item.ProductCode))
                    {
                        // Each query runs on its own long-running task and is awaited before the
                        // next one starts. The queries therefore go out one at a time while the UI
                        // thread stays responsive.
                        await Task.Factory.StartNew(() =>
                        {
                            Program.Utm.RequestQueryRestBCodeByInformBRegId(_companyInfo.Id, item.InformBRegId);
                        }, TaskCreationOptions.LongRunning);
                    }
                }
            }
            catch (Exception ex)
            {
                // The first failing query ends the loop, and the remaining items are not
                // requested.
                Notification.Error(ex);
            }
            finally
            {
                Program.MainForm.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Only content clicks in column 8 of a data row open the marks dialog. Header clicks have
        /// RowIndex -1 and are ignored. The dialog receives the text of cells 3 and 1 of that row.
        /// </summary>
        private void dataGridViewStock_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 8)
            {
                if (e.RowIndex >= 0)
                {
                    var markForm = new MarksListView(_companyInfo, dataGridViewStock.Rows[e.RowIndex].Cells[3].Value.ToString(), dataGridViewStock.Rows[e.RowIndex].Cells[1].Value.ToString());
                    markForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Opens the marks dialog for the first selected row whose MarksCount is not empty. The
        /// break ensures that at most one dialog opens, even when several rows qualify.
        /// </summary>
        internal void MarksListView()
        {
            foreach (var rows in dataGridViewStock.SelectedRows)
            {
                var document = (StockItemVm)((DataGridViewRow)rows).DataBoundItem;

                if (document.MarksCount != "")
                {
                    var markForm = new MarksListView(_companyInfo, document.InformBRegId, document.FullName);
                    markForm.ShowDialog();
                    break;
                }
            }
        }

        private void toolStripMenuItemAccepted_Click(object sender, EventArgs e)
        {
            // The document grid is reloaded whether the user answers yes or no. The current row
            // index is passed so the same position can be restored.
            if (Notification.Question("При пометке принятым не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Вы уверены что ходите пометить документ как принятый?", "Обработка документа") == DialogResult.Yes)
                MarkDocAsAccepted(DocumentStatusVm.Accepted);

            ReloadRestDocs(dataGridViewDocs.CurrentRow.Index);
        }

        private void toolStripMenuItemReject_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке отказанным не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Вы уверены что ходите пометить документ как отказанный?", "Обработка документа") == DialogResult.Yes)
                MarkDocAsAccepted(DocumentStatusVm.Rejected);
            ReloadRestDocs(dataGridViewDocs.CurrentRow.Index);
        }

        private void toolStripMenuItemEmpty_Click(object sender, EventArgs e)
        {
            // The "empty" mark is stored as DocumentStatusVm.New.
            if (Notification.Question("При пометке пустым не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Вы уверены что ходите пометить документ как пустой?", "Обработка документа") == DialogResult.Yes)
                MarkDocAsAccepted(DocumentStatusVm.New);
            ReloadRestDocs(dataGridViewDocs.CurrentRow.Index);
        }

        private void toolStripMenuItemError_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке ошибочным не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Вы уверены что ходите пометить документ как ошибочный?", "Обработка документа") == DialogResult.Yes)
                MarkDocAsAccepted(DocumentStatusVm.Error);
            ReloadRestDocs(dataGridViewDocs.CurrentRow.Index);
        }

        /// <summary>
        /// Sets the status on the selected document object and saves that document through the UTM
        /// service. Because the method is async void, callers cannot await the save.
        /// </summary>
        public async void MarkDocAsAccepted(DocumentStatusVm status)
        {
            var doc = GetSelectedDoc();
            if (doc == null)
                return;

            try
            {
                doc.Status = status;
                await Program.Utm.SaveRestsDocAsync(_companyInfo.Id, doc);
            }
            catch (Exception)
            {
            }
        }

        private void dataGridViewDocs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_selectedDoc == null)
                return;
            // A null cell value is saved as an empty comment. The comment is attached to
            // _selectedDoc, not to the document in the edited row.
            var docComment = dataGridViewDocs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null ? dataGridViewDocs.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() : "";
            try
            {
                Program.Utm.RestDocSaveComment(_companyInfo.Id, _selectedDoc, docComment);
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
        }

        /// <summary>
        /// Copies each selected shop row into a new StockItemVm and opens the transfer dialog with
        /// these copies. The data is reloaded only when the dialog returns OK.
        /// </summary>
        internal async void TransffromShopAsync()
        {
            var selectedShop = new List<StockItemVm>();
            foreach (var rows in dataGridViewShop.SelectedRows)
            {
                var document = (StockItemVm)((DataGridViewRow)rows).DataBoundItem;
                // ProductCode gets a fixed prompt text instead of the row's code. Every other
                // copied field keeps its value from the grid item.
                selectedShop.Add(new StockItemVm
                {
                    AlcCode = document.AlcCode,
                    Capacity = document.Capacity,
                    FullName = document.FullName,
                    InformBRegId = document.InformBRegId,
                    Quantity = document.Quantity,
                    Price = document.Price,
                    ProductCode = "выбрать справку Б из ТТН"
                });
            }
            if (selectedShop == null)
                return;
            Program.MainForm.Cursor = Cursors.WaitCursor;
            using (Forms.TransffromShop.TransffromShopForm form = new Forms.TransffromShop.TransffromShopForm(selectedShop, _companyInfo))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // This control's own cursor shows wait during the reload, while the main
                    // form's cursor stays on wait until the dialog is disposed.
                    Cursor = Cursors.WaitCursor;
                    await LoadDataAsync();
                    Cursor = Cursors.Default;
                }
            }
            Program.MainForm.Cursor = Cursors.Default;


        }

        internal int GetCurTabIndex()
        {
            return tabControl.SelectedIndex;
        }

        /// <summary>
        /// Collects the marks of every selected stock row from UTM by its InformBRegId. Only
        /// MarksCode is filled, and every mark starts unchecked. The marks are shown for selection
        /// and then imported into the write-off section.
        /// </summary>
        internal async void WriteOffMarksFromStore()
        {
            var selectedStore = new List<StockItemVm>();
            var _MarksList = new List<MarksItemVm>();
            foreach (var rows in dataGridViewStock.SelectedRows)
            {
                var document = (StockItemVm)((DataGridViewRow)rows).DataBoundItem;
                try
                {
                    // If loading the marks of one row fails, that row is skipped and the loop
                    // moves on to the next selected row.
                    foreach (var marksitem in await Program.Utm.GetMarksListRestsAsync(_companyInfo.Id, document.InformBRegId))
                    {
                        _MarksList.Add(new MarksItemVm { AlcCode = "", FullName = "", MarksCode = marksitem.MarksCode, Checked = false });
                    }
                }
                catch (Exception)
                {

                }

            }

            if (_MarksList.Count != 0)
            {
                MarksListForWriteOff listMarkForWriteOff = new MarksListForWriteOff(_MarksList);
                listMarkForWriteOff.ShowDialog();

                // The import happens only when the dialog set _SaveSign to true. Closing the
                // dialog without setting it imports nothing.
                if (listMarkForWriteOff._SaveSign == true)
                {
                    Program.MainForm.ActivateWriteOffSection();
                    Program.MainForm.ImportMarksToWriteOff(listMarkForWriteOff._MarksList);
                    Program.MainForm.ActivateWriteOffSection();
                }
            }
            else
                MessageBox.Show("В данной позиции нет марок! Если данная продукция марочная, то выполните запрос марок по данной спраке-Б.", "Ошибка", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// Passes only the selected rows with an empty MarksCount to the write-off dialog. For
        /// example, if three rows are selected and one has MarksCount "12", two items are passed
        /// on.
        /// </summary>
        internal async void WriteOffFromStore()
        {
            var selectedStore = new List<StockItemVm>();
            var _MarksList = new List<MarksItemVm>();
            foreach (var rows in dataGridViewStock.SelectedRows)
            {
                var document = (StockItemVm)((DataGridViewRow)rows).DataBoundItem;
                if (document.MarksCount == "")
                {
                    selectedStore.Add(new StockItemVm { AlcCode = document.AlcCode, Capacity = document.Capacity, FullName = document.FullName, Quantity = document.Quantity, Price = document.Price, ProductCode = document.ProductCode, InformBRegId = document.InformBRegId });
                }
            }

            if (selectedStore.Count != 0)
            {
                Forms.WriteOffFromStore.WriteOffFromStore writeOffFromStore = new Forms.WriteOffFromStore.WriteOffFromStore(selectedStore, _companyInfo);
                writeOffFromStore.ShowDialog();
            }
            else
                MessageBox.Show("Нет позиций без марок для списания!", "Ошибка", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Runs the full barcode request without the confirmation question. The registration and
        /// license checks still apply.
        /// </summary>
        private async Task RequestBarcodesWithCheckAsync()
        {
            await RequestAllBarcodesAsync(false);
        }
        #region Фильтры, строка поиска
        private void onFilterButton_Click(object sender, EventArgs e)
        {
            SetRestsStoreFilter();
        }

        /// <summary>
        /// Keeps the items whose AlcCode, FullName or InformBRegId contains the search text,
        /// ignoring case. An empty search text keeps every item, because Contains("") is true. The
        /// category combo then narrows the list further, and the order combo sorts it.
        /// </summary>
        internal void SetRestsStoreFilter()
        {
            var restsFilter = _StokList.Where(x => x.AlcCode.ToUpper().Contains(textFilterTextBox.Text.ToUpper())
            || x.FullName.ToUpper().Contains(textFilterTextBox.Text.ToUpper())
            || x.InformBRegId.ToUpper().Contains(textFilterTextBox.Text.ToUpper())
            ).ToList();

            // Index 0 keeps every category. Index 1 keeps strong alcohol that has both a request
            // date and a marks count. Index 2 keeps strong alcohol that has neither. An item with
            // a date but an empty count matches neither index 1 nor index 2. Index 3 keeps
            // everything that is not strong alcohol.
            if (RestsStoreTypecomboBox.SelectedIndex == 1)
                restsFilter = restsFilter.Where(x => Misc.IsStrongAlcohol(x.ProductCode) && x.MarksRequestDate != "" && x.MarksCount != "").ToList();
            else if (RestsStoreTypecomboBox.SelectedIndex == 2)
                restsFilter = restsFilter.Where(x => Misc.IsStrongAlcohol(x.ProductCode) && x.MarksRequestDate == "" && x.MarksCount== "").ToList();
            else if (RestsStoreTypecomboBox.SelectedIndex == 3)
                restsFilter = restsFilter.Where(x => !Misc.IsStrongAlcohol(x.ProductCode)).ToList();

            if (RestsStoreOrTypecomboBox.SelectedIndex == 0)
                restsFilter = restsFilter.OrderBy(x => x.AlcCode).ToList();
            else if (RestsStoreOrTypecomboBox.SelectedIndex == 1)
                restsFilter = restsFilter.OrderBy(x => x.FullName).ToList();
            else if (RestsStoreOrTypecomboBox.SelectedIndex == 2)
                restsFilter = restsFilter.OrderBy(x => x.InformBRegId).ToList();
            else if (RestsStoreOrTypecomboBox.SelectedIndex == 3)
                restsFilter = restsFilter.OrderByDescending(x => x.MarksRequestDate).ToList();

            // The grid is bound to a new array, so _StokList keeps its original order and
            // contents.
            dataGridViewStock.DataSource = restsFilter.ToArray();
        }

        internal void ResetRestsStoreFilter()
        {
            textFilterTextBox.Text = "";
            RestsStoreTypecomboBox.SelectedIndex = 0;
            RestsStoreOrTypecomboBox.SelectedIndex = 0;
            // The full list is bound in its stored order, without the AlcCode sort that sort index
            // 0 gives in SetRestsStoreFilter.
            dataGridViewStock.DataSource = _StokList.ToArray();
        }

        private void offFilterButton_Click(object sender, EventArgs e)
        {
            ResetRestsStoreFilter();
        }
        /// <summary>
        /// The filter runs again on every key release, so the grid follows the search text as the
        /// user types.
        /// </summary>
        private void textFilterTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            SetRestsStoreFilter();
        }

        private void onFilterButtonShop_Click(object sender, EventArgs e)
        {
            SetShopFilter();
        }

        /// <summary>
        /// Matches the search text against AlcCode and FullName only, ignoring case. Index 1 keeps
        /// strong alcohol and index 2 keeps the rest. Order index 0 sorts by AlcCode and index 1 by
        /// FullName; any other index leaves the filtered order unchanged.
        /// </summary>
        internal void SetShopFilter()
        {
            var shopFilter = _ShopList.Where(x => x.AlcCode.ToUpper().Contains(textFilterShopTextBox.Text.ToUpper())
            || x.FullName.ToUpper().Contains(textFilterShopTextBox.Text.ToUpper())
            ).ToList();

            if (RestsShopTypecomboBox.SelectedIndex != 0)
            {
                if (RestsShopTypecomboBox.SelectedIndex == 1)
                    shopFilter = shopFilter.Where(x => Misc.IsStrongAlcohol(x.ProductCode)).ToList();
                else if (RestsShopTypecomboBox.SelectedIndex == 2)
                    shopFilter = shopFilter.Where(x => !Misc.IsStrongAlcohol(x.ProductCode)).ToList();
            }

            if (RestsShopOrderTypecomboBox.SelectedIndex == 0)
                shopFilter = shopFilter.OrderBy(x => x.AlcCode).ToList();
            else if (RestsShopOrderTypecomboBox.SelectedIndex == 1)
                shopFilter = shopFilter.OrderBy(x => x.FullName).ToList();

            dataGridViewShop.DataSource = shopFilter.ToArray();
        }

        internal void ResetRestsShopFilter()
        {
            textFilterShopTextBox.Text = "";
            RestsShopTypecomboBox.SelectedIndex = 0;
            RestsShopOrderTypecomboBox.SelectedIndex = 0;
            // Binds the full shop list in its stored order, in the same way as
            // ResetRestsStoreFilter.
            dataGridViewShop.DataSource = _ShopList.ToArray();
        }

        private void offFilterShopButton_Click(object sender, EventArgs e)
        {
            ResetRestsShopFilter();
        }
        private void textFilterShopTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            SetShopFilter();
        }
        private void RestsStoreTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRestsStoreFilter();
        }

        private void RestsShopTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetShopFilter();
        }
        private void onFilterButtonDocs_Click(object sender, EventArgs e)
        {
            SetDocFilter();
        }
        #endregion



    }
}
