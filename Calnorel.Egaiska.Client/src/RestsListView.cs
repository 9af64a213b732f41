/*
 * Lets the user work with stock rests and the documents built from them. The stock tab edits a
 * draft transfer to the shop floor, the shop tab edits a draft shop write-off, and the docs tab
 * lists sent documents with their items. SendDocument, CancelDocument and DeleteCurrentPosition
 * act on whichever draft belongs to the selected tab. Tab switches and draft changes decide which
 * Program.MainForm ribbon buttons are enabled. Any call that sends something or requests rests or
 * barcodes first checks the license from the UTM registration info, then asks for confirmation.
 * Calls to Program.Utm run synchronously on the UI thread, except ReloadRestDocs and
 * RequestBarcodesAsync.
 */
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.Licensing;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Subscription;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Dto;
using Calnorel.Egaiska.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client
{
    public partial class RestsListView : UserControl, ISectionSelectable, IKeyboardListener
    {
        /// <summary>
        /// Builds a new StockItemVm from seven of the item's properties and adds it to the transfer
        /// draft, so later edits to the draft row never touch the source item. Returns without
        /// adding if _transferList already has an entry with the same InformBRegId, so duplicating
        /// one document twice adds no repeated rows.
        /// </summary>
        internal void AddTransferItem(StockItemVm item)
        {
            if (_transferList.Any(x => x.InformBRegId == item.InformBRegId))
            {
                return;
            }

            stockItemVmBindingSourceTransfer.Add(new StockItemVm()
            {
                AlcCode = item.AlcCode,
                Capacity = item.Capacity,
                FullName = item.FullName,
                InformBRegId = item.InformBRegId,
                Quantity = item.Quantity,
                Price = item.Price,
                ProductCode = item.ProductCode
            });
        }

        /// <summary>
        /// Clears only the draft of the active tab, so on the docs tab nothing changes.
        /// SendDocument calls it after a send succeeds.
        /// </summary>
        internal void CancelDocument()
        {
            if (tabControl.SelectedTab == tabPageStock)
            {
                stockItemVmBindingSourceTransfer.Clear();
            }
            else if (tabControl.SelectedTab == tabPageShop)
            {
                stockItemVmBindingSourceShopWriteOff.Clear();
            }
        }

        /// <summary>
        /// Shows the subscription form and sends nothing when the license check fails. Otherwise it
        /// asks for confirmation and sends the active tab's draft. The wait cursor set below is
        /// restored in the finally block, even on the early returns inside try. Any exception from
        /// a send is reported and leaves the draft in place, because CancelDocument is reached only
        /// after the send call returns.
        /// </summary>
        internal void SendDocument()
        {
            var regInfo = Program.Utm.GetUtmRegInfo();
            if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
            {
                using (var subscriptionForm = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
                {
                    subscriptionForm.ShowDialog();
                }
            }
            else
            {
                if (
                    MessageBox.Show("Отправить документ в ЕГАИС?", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;

                try
                {
                    if (tabControl.SelectedTab == tabPageStock)
                    {
                        dataGridViewTransfer.EndEdit();
                        // GridContainsErrors only sees ErrorText set by the DataError handlers, so
                        // EndEdit has to commit any cell still being edited first.
                        if (GridContainsErrors(dataGridViewTransfer))
                        {
                            Notification.Error("Документ содержит ошибки. Попробуйте ещё раз после их устранения");
                            return;
                        }

                        // The transfer is addressed by _companyInfo.FsrarId, while the shop
                        // write-off below uses _companyInfo.Id.
                        Program.Utm.TransferToShop(_transferList.ToArray(), _companyInfo.FsrarId);
                    }
                    else if (tabControl.SelectedTab == tabPageShop)
                    {
                        dataGridViewShopWriteOff.EndEdit();
                        // Prices are checked and pushed only for write-off type index 0. The loop
                        // issues a price update for each item before it reaches a zero price. For
                        // example, with prices 100 then 0, the first item's update is already
                        // issued, then the error shows and nothing is sent.
                        if (dropDownListWriteOffType.SelectedIndex == 0)
                        {
                            foreach (var item in _shopWriteOffList)
                            {
                                if (item.Price == 0.00m)
                                {
                                    MessageBox.Show("Цена за бутылку не может быть равной 0.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                Program.Utm.UpdateProductPriceByAlcCodeAsync(item.AlcCode, item.Price);
                            }
                        }

                        // Absent goods are write-off rows whose AlcCode matches no row in the shop
                        // grid. Answering No keeps the draft unchanged and sends nothing.
                        if (ShopContainsAbsentGoods())
                        {
                            var isSend = MessageBox.Show("Документ содержит позиции, отсутствующие в торговом зале, которые будут исключены при отправке." +
                                "\nОтправить акт в любом случае?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (isSend == DialogResult.No)
                            {
                                return;
                            }
                        }

                        // EndEdit commits the cell being edited, so a DataError from that value
                        // sets ErrorText before GridContainsErrors runs. It also runs before the
                        // price loop, so prices are read after the last edit is committed.
                        dataGridViewShopWriteOff.EndEdit();

                        if (GridContainsErrors(dataGridViewShopWriteOff))
                        {
                            Notification.Error("Документ содержит ошибки. Попробуйте ещё раз после их устранения");
                            return;
                        }

                        // WriteOffType is the raw index from the drop-down, so the order of its
                        // entries sets the value that is sent.
                        Program.Utm.ShopWriteOff(new ShopWriteOffVm()
                        {
                            WriteOffType = dropDownListWriteOffType.SelectedIndex,
                            Note = textBoxWriteOffComment.Text,
                            Items = _shopWriteOffList.ToArray()
                        }, _companyInfo.Id);
                    }
                    // Reached only when the send call did not throw. The list is reloaded
                    // synchronously before the draft is cleared, so the new document is visible at
                    // once.
                    var docsList = Program.Utm.GetRestsDocs(_companyInfo.Id);
                    dataGridViewDocs.DataSource = docsList;
                    CancelDocument();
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

        /// <summary>
        /// Returns true as soon as any cell in any row has non-empty ErrorText. An empty grid
        /// returns false.
        /// </summary>
        private bool GridContainsErrors(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Any(x => x.Cells.Cast<DataGridViewCell>().Any(c => !string.IsNullOrEmpty(c.ErrorText)));
        }

        /// <summary>
        /// Refills a draft from the selected document. Transfers go to the stock draft through
        /// AddTransferItem, which skips InformBRegIds already present. Shop write-offs go through
        /// AddWriteOffItem. Warehouse write-offs V2 and V3 go to the main form's write-off section.
        /// Any other type, such as TransferFromShop, is fetched and then ignored. The confirmation
        /// comes before the selection check, so it appears even with no row selected.
        /// </summary>
        internal void DuplicateDocument()
        {
            if (MessageBox.Show("Дублировать данный документ?", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            var doc = GetSelectedDoc();

            if (doc == null)
            {
                return;
            }

            try
            {
                var restsDoc = Program.Utm.GetRestsDoc(doc.Id);

                if (restsDoc == null)
                {
                    return;
                }

                if (doc.DocType == DocumentTypeVm.TransferToShop)
                {
                    foreach (var item in restsDoc.Items)
                    {
                        AddTransferItem(item);
                    }

                    ActivateStockTab();
                }
                else if (doc.DocType == DocumentTypeVm.ActWriteOffShopV2)
                {
                    foreach (var item in restsDoc.Items)
                    {
                        AddWriteOffItem(item);
                    }

                    ActivateShopTab();
                }
                else if (doc.DocType == DocumentTypeVm.ActWriteOffV3 || doc.DocType == DocumentTypeVm.ActWriteOffV2)
                {
                    AddActWriteOffV3Items(restsDoc.Items);
                    Program.MainForm.ActivateWriteOffSection();
                }
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        /// <summary>
        /// Only ActWriteOffV3 and ActWriteOffShopV2 documents are handed to the main form. For any
        /// other type the document is fetched and the method returns silently.
        /// </summary>
        internal void ImportPositionsToWriteOff()
        {
            if (MessageBox.Show("Перенести позиции данного документа к текущим позициям на поштучном списании?", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            var doc = GetSelectedDoc();

            if (doc == null)
            {
                return;
            }

            try
            {
                var restsDoc = Program.Utm.GetRestsDoc(doc.Id);

                if (restsDoc == null)
                {
                    return;
                }

                if (doc.DocType == DocumentTypeVm.ActWriteOffV3 || doc.DocType == DocumentTypeVm.ActWriteOffShopV2)
                {
                    Program.MainForm.ActivateWriteOffSection();
                    Program.MainForm.ImportPositionsToWriteOffFromRestDocs(restsDoc.Items);
                    Program.MainForm.ActivateWriteOffSection();
                }
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        /// <summary>
        /// Stores the status returned by Program.Utm on the selected list item, then reloads the
        /// list and reselects the current row's position. An exception from the check is reported,
        /// but the reload still runs.
        /// </summary>
        internal void RestDocResultCheck()
        {
            if (MessageBox.Show("Проверить ответ на документ?", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            var doc = GetSelectedDoc();
            if (doc == null)
            {
                Cursor = Cursors.Default;
                return;
            }

            try
            {
                doc.Status = Program.Utm.RestDocResultCheck(_companyInfo.Id, doc);
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            ReloadRestDocs(dataGridViewDocs.CurrentRow.Index);
        }

        /// <summary>
        /// Because this is async void, callers continue without waiting for it. A failed fetch
        /// leaves the old DataSource bound. The row is then reselected by position, not by
        /// document, so a reordered list selects whatever document now sits at that index.
        /// </summary>
        internal async void ReloadRestDocs(int index)
        {
            try
            {
                var docsList = await Program.Utm.GetRestsDocsAsync(_companyInfo.Id);

                dataGridViewDocs.DataSource = docsList;
            }
            catch (Exception)
            {
            }

            dataGridViewDocs.Rows[index].Selected = true;
        }

        internal void ActivateShopTab()
        {
            tabControl.SelectedTab = tabPageShop;
        }

        internal void ActivateStockTab()
        {
            tabControl.SelectedTab = tabPageStock;
        }

        /// <summary>
        /// The lower panel is shown only while _transferList has items, and the action buttons are
        /// refreshed on every change to the list.
        /// </summary>
        private void stockItemVmBindingSourceTransfer_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_transferList.Any())
            {
                splitContainerStock.Panel2Collapsed = false;
            }
            else
            {
                splitContainerStock.Panel2Collapsed = true;
            }

            UpdateDocActionsControls(tabControl.SelectedTab);
        }

        private void stockItemVmBindingSourceShopWriteOff_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (_shopWriteOffList.Any())
            {
                splitContainerShop.Panel2Collapsed = false;
            }
            else
            {
                splitContainerShop.Panel2Collapsed = true;
            }

            UpdateDocActionsControls(tabControl.SelectedTab);
        }

        /// <summary>
        /// Both values come from the row's bound RestsDocListItemVm rather than the cell's own
        /// value. The type column shows a readable name and the status column shows an icon.
        /// </summary>
        private void dataGridViewDocs_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridViewDocs.Columns[e.ColumnIndex] == docTypeDataGridViewTextBoxColumn)
            {
                e.Value = GetDocumentName(((RestsDocListItemVm)dataGridViewDocs.Rows[e.RowIndex].DataBoundItem).DocType);
            }
            else if (dataGridViewDocs.Columns[e.ColumnIndex] == statusDataGridViewTextBoxColumn)
            {
                e.Value = GetStatusIcon(((RestsDocListItemVm)dataGridViewDocs.Rows[e.RowIndex].DataBoundItem).Status);
            }
        }

        /// <summary>
        /// Only Accepted, Error and Rejected get an icon. Every other status shows _stub.
        /// </summary>
        private Image GetStatusIcon(DocumentStatusVm status)
        {
            switch (status)
            {
                case DocumentStatusVm.Accepted:
                    return Resources.BlueCheck12;
                case DocumentStatusVm.Error:
                    return Resources.YellowExclam12;
                case DocumentStatusVm.Rejected:
                    return Resources.RedCross12;
                default:
                    return _stub;
            }
        }

        /// <summary>
        /// Warehouse write-offs V2 and V3 share one name. Unknown types put the enum value into the
        /// text.
        /// </summary>
        private string GetDocumentName(DocumentTypeVm docType)
        {
            switch (docType)
            {
                case DocumentTypeVm.ActWriteOffShopV2:
                    return "Акт списания из торгового зала";
                case DocumentTypeVm.TransferToShop:
                    return "Передача в торговый зал";
                case DocumentTypeVm.TransferFromShop:
                    return "Передача из ТЗ на склад";
                case DocumentTypeVm.ActWriteOffV2:
                    return "Акт списания со склада";
                case DocumentTypeVm.ActWriteOffV3:
                    return "Акт списания со склада";
                default:
                    return $"Неизвестный тип документа {docType}";
            }
        }

        /// <summary>
        /// Caches the selection in _selectedDoc, which becomes null when nothing is selected. For a
        /// selected document it loads the full document synchronously to fill the items grid and
        /// the error box. Exceptions are ignored, so the previous document's items stay visible.
        /// </summary>
        private void dataGridViewDocs_SelectionChanged(object sender, EventArgs e)
        {
            var doc = GetSelectedDoc();
            _selectedDoc = doc;

            if (doc == null)
            {
                return;
            }

            try
            {
                var restsDoc = Program.Utm.GetRestsDoc(doc.Id);

                dataGridViewRestsDocItems.DataSource = restsDoc.Items;
                textBoxRestsDocError.Text = restsDoc.Error;

                // InformBRegId is hidden for shop write-offs and price is hidden for transfers to
                // the shop. MarksCount shows only for types other than the three named.
                informBRegIdDataGridViewTextBoxColumn2.Visible = doc.DocType != DocumentTypeVm.ActWriteOffShopV2;
                PricedataDataGridViewTextBoxColumn.Visible = doc.DocType != DocumentTypeVm.TransferToShop;
                MarksCount.Visible = doc.DocType != DocumentTypeVm.TransferToShop && doc.DocType != DocumentTypeVm.ActWriteOffShopV2 && doc.DocType != DocumentTypeVm.TransferFromShop;

                // The import button stays enabled only for V3 and shop V2 write-offs while the
                // docs tab is open. This overrides the unconditional enable in
                // ActivatePanelForTab.
                if ((doc.DocType == DocumentTypeVm.ActWriteOffV3 || doc.DocType == DocumentTypeVm.ActWriteOffShopV2) &&
                    tabControl.SelectedTab == tabPageDocs)
                {
                    Program.MainForm.EnableImportPosButton();
                }
                else
                {
                    Program.MainForm.DisableImportPosButton();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the first entry of SelectedRows and returns null when no row is selected.
        /// </summary>
        private RestsDocListItemVm GetSelectedDoc()
        {
            if (dataGridViewDocs.SelectedRows.Count <= 0)
            {
                return null;
            }

            return
                (RestsDocListItemVm)
                dataGridViewDocs.Rows[dataGridViewDocs.SelectedRows[0].Index].DataBoundItem;
        }

        /// <summary>
        /// Colours every newly added write-off row MistyRose when its AlcCode is absent from the
        /// shop grid, and white otherwise. For example, RowIndex 3 and RowCount 2 check rows 3 and
        /// 4. The colour is set only when rows are added, so a later change to the shop grid does
        /// not recolour them.
        /// </summary>
        private void dataGridViewShopWriteOff_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < e.RowCount + e.RowIndex; i++)
            {
                if (NotInRestsShop((StockItemVm)dataGridViewShopWriteOff.Rows[i].DataBoundItem))
                {
                    MarkRowAsInvalid(i);
                }
                else
                {
                    MarkRowAsValid(i);
                }
            }
        }

        private void MarkRowAsValid(int rowIndex)
        {
            foreach (var cell in dataGridViewShopWriteOff.Rows[rowIndex].Cells)
            {
                ((DataGridViewCell)cell).Style.BackColor = Color.White;
            }
        }

        private void MarkRowAsInvalid(int rowIndex)
        {
            foreach (var cell in dataGridViewShopWriteOff.Rows[rowIndex].Cells)
            {
                ((DataGridViewCell)cell).Style.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// Matches by AlcCode only. Returns true when no shop row has the same AlcCode, including
        /// when the shop grid is empty.
        /// </summary>
        private bool NotInRestsShop(StockItemVm item)
        {
            return dataGridViewShop.Rows.Cast<DataGridViewRow>().All(x => ((StockItemVm)x.DataBoundItem).AlcCode != item.AlcCode);
        }

        /// <summary>
        /// Runs the same test as NotInRestsShop for every write-off row. The nested scan costs
        /// write-off rows times shop rows comparisons.
        /// </summary>
        private bool ShopContainsAbsentGoods()
        {
            return dataGridViewShopWriteOff.Rows.Cast<DataGridViewRow>().Any(x => dataGridViewShop.Rows.Cast<DataGridViewRow>().All(r => ((StockItemVm)x.DataBoundItem).AlcCode != ((StockItemVm)r.DataBoundItem).AlcCode));
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            ActivatePanelForTab(e.TabPage);
        }

        /// <summary>
        /// The order matters. The main form first switches to the rests and marks panels, then
        /// every rests control is disabled, then only the buttons for this tab are enabled.
        /// UpdateDocActionsControls runs last, so its result is the final state.
        /// </summary>
        private void ActivatePanelForTab(TabPage tabPage)
        {
            Program.MainForm.ActivateRestsPanel();
            Program.MainForm.ActivateMarksPanel();

            DisableRestsControls();

            if (tabPage == tabPageStock)
            {
                Program.MainForm.EnableTransferButton();
                Program.MainForm.EnableribbonPanelMarks();
                Program.MainForm.EnableribbonButtonRequestBarcodeButton();
                Program.MainForm.EnableribbonButtonMarksViewButton();
                Program.MainForm.EnableribbonButtonRequestAllBarcodeButton();
                Program.MainForm.DisableTransferfromShopButton();
                Program.MainForm.EnableWriteOffMarksButton();
            }
            else if (tabPage == tabPageShop)
            {
                Program.MainForm.EnableWriteOffButton();
                Program.MainForm.EnableTransferfromShopButton();
            }
            else if (tabPage == tabPageDocs)
            {
                Program.MainForm.EnableDuplicateButton();
                Program.MainForm.EnableImportPosButton();
                Program.MainForm.EnableRibbonButtonResultCheck();
            }

            UpdateDocActionsControls(tabPage);
        }

        /// <summary>
        /// Document actions are enabled only when the active tab's own draft is non-empty. For
        /// example, the stock tab with 0 transfer items disables them even if the shop draft holds
        /// rows. The stock tab also re-enables the two write-off buttons.
        /// </summary>
        private void UpdateDocActionsControls(TabPage tabPage)
        {
            if ((tabPage == tabPageStock && _transferList.Count > 0) ||
                (tabPage == tabPageShop && _shopWriteOffList.Count > 0))
            {
                Program.MainForm.EnableDocActionsButtons();
            }
            else
            {
                Program.MainForm.DisableDocActionsButtons();
            }

            if (tabPage == tabPageStock)
            {
                Program.MainForm.EnableWriteOffButton();
                Program.MainForm.EnableWriteOffMarksButton();
            }
        }

        private void DisableRestsControls()
        {
            Program.MainForm.DisableRestsControls();
        }

        /// <summary>
        /// Puts error text on the cell that failed to parse, which GridContainsErrors then sees and
        /// uses to block sending.
        /// </summary>
        private void dataGridViewShopWriteOff_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridViewShopWriteOff[e.ColumnIndex, e.RowIndex].ErrorText = "Значение введено некорректно";
            e.Cancel = false;
        }

        /// <summary>
        /// Only the quantity column's ErrorText is cleared here, so an error on any other column of
        /// this grid is not cleared by this handler.
        /// </summary>
        private void dataGridViewShopWriteOff_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (quantityDataGridViewTextBoxColumn3.Index == e.ColumnIndex)
            {
                dataGridViewShopWriteOff[e.ColumnIndex, e.RowIndex].ErrorText = null;
            }
        }

        /// <summary>
        /// Same error marking as the shop write-off grid, applied to the transfer draft.
        /// </summary>
        private void dataGridViewTransfer_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridViewTransfer[e.ColumnIndex, e.RowIndex].ErrorText = "Значение введено некорректно";
            e.Cancel = false;
        }

        /// <summary>
        /// Clears only the quantity column's error once that cell validates.
        /// </summary>
        private void dataGridViewTransfer_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (quantityDataGridViewTextBoxColumn2.Index == e.ColumnIndex)
            {
                dataGridViewTransfer[e.ColumnIndex, e.RowIndex].ErrorText = null;
            }
        }

        /// <summary>
        /// Hands the host this control's key handler. Pressing Delete removes the current row of
        /// the active tab's draft.
        /// </summary>
        public KeyEventHandler GetKeyDownHandler()
        {
            return RestsView_KeyDown;
        }

        private void RestsView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete)
            {
                DeleteCurrentPosition();
            }
        }

        /// <summary>
        /// Removes the binding source's Current item, which raises ListChanged and refreshes the
        /// panel and buttons. On the docs tab nothing is removed.
        /// </summary>
        private void DeleteCurrentPosition()
        {
            if (tabControl.SelectedTab == tabPageStock)
            {
                stockItemVmBindingSourceTransfer.Remove(stockItemVmBindingSourceTransfer.Current);
            }
            else if (tabControl.SelectedTab == tabPageShop)
            {
                stockItemVmBindingSourceShopWriteOff.Remove(stockItemVmBindingSourceShopWriteOff.Current);
            }
        }

        /// <summary>
        /// A failure to get the registration info shows an error and stops. Null fields are logged
        /// as a placeholder word instead of an empty value. The wait cursor is set on the main form
        /// rather than on this control, and the finally block restores it even when the request
        /// throws.
        /// </summary>
        internal void RequestRests()
        {
            UtmRegInfoVm regInfo = null;
            try
            {
                regInfo = Program.Utm.GetUtmRegInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка получения UtmRegInfo - \n " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            if (regInfo == null)
            {
                return;
            }
            LoggerService.WriteLogToFile("\tregInfo: " + (regInfo.FsrarId ?? "нулл") + "|" + (regInfo.Inn ?? "нулл") + "|" + (regInfo.Kpp ?? "нулл"), LevelOfLogging.Info);
            if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
            {
                using (var subscriptionForm = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
                {
                    subscriptionForm.ShowDialog();
                }
            }
            else
            {
                if (
                    MessageBox.Show("Запросить в ЕГАИС текущие остатки для активного ключа?\nПроцесс может занять длительное время", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Program.MainForm.Cursor = Cursors.WaitCursor;

                try
                {
                    Program.Utm.RequestRests(_companyInfo.Id);
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
                finally
                {
                    Program.MainForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Fetches and maps the stock and shop rests, and stops when both mappings are null.
        /// Exactly one of them may be null. Cancelling the save dialog writes nothing. After the
        /// export the saved file is opened with Browser.Open.
        /// </summary>
        internal void SaveRestsToExcel()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                var rests = DtoService.MapRests(Program.Utm.GetExportStockRests(_companyInfo.Id));
                var shopRests = DtoService.MapRests(Program.Utm.GetExportShopRests(_companyInfo.Id));

                if (rests == null && shopRests == null) return;

                // If rests is null, the check above guarantees shopRests is not, so the fallback
                // never reads a null.
                DateTime createdOn = rests?.CreatedOn ?? shopRests.CreatedOn;
                
                using (var saveFileDialog = new SaveFileDialog
                {
                    FileName = "Остатки_" + Misc.ValidateFileName(_companyInfo.CompanyName) + "-" + _companyInfo.Inn + "-" + _companyInfo.Kpp +
                               "-" + $"{createdOn:yyyy-MM-dd-HH-mm-ss}",
                    Filter = @"(*.xlsx)|*.xlsx"
                })
                {

                    if (saveFileDialog.ShowDialog() != DialogResult.OK) return;

                    new Rests(rests, shopRests, new RestsInfoDto
                    {
                        CompanyName = _companyInfo.CompanyName,
                        Kpp = _companyInfo.Kpp,
                        Inn = _companyInfo.Inn,
                        Address = _companyInfo.AddressPlaceBusiness,
                        FsrarId = _companyInfo.FsrarId,
                        CreatedOn = createdOn
                    }, saveFileDialog.FileName).ExportToExcel();

                    Browser.Open(saveFileDialog.FileName);

                }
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
        /// FillNewMarksFromInvoicesAsync is awaited first, so it runs even when the registration
        /// lookup, license check or confirmation later stops the method. Passing false for
        /// isShowDialog skips the confirmation.
        /// </summary>
        internal async Task RequestBarcodesAsync(bool isShowDialog)
        {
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
            if (regInfo == null)
            {
                return;
            }
            LoggerService.WriteLogToFile("\tregInfo: " + (regInfo.FsrarId ?? "нулл") + "|" + (regInfo.Inn ?? "нулл") + "|" + (regInfo.Kpp ?? "нулл"), LevelOfLogging.Info);
            if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
            {
                using (var subscriptionForm = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
                {
                    subscriptionForm.ShowDialog();
                }
            }
            else
            {
                if (isShowDialog && MessageBox.Show("Запросить в ЕГАИС выбранные марки для активного ключа ?\nПроцесс может занять длительное время", "Подтверждение", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                try
                {
                    // The selected rows are copied with ToList before the loop, so changing the
                    // selection during the long waits does not change which rows are requested. An
                    // exception stops every row after the one that failed.
                    foreach (var rows in dataGridViewStock.SelectedRows.Cast<DataGridViewRow>().Select(x => (StockItemVm)x.DataBoundItem).ToList())
                    {
                        if (Misc.IsStrongAlcohol(rows.ProductCode))
                        {
                            Program.Utm.RequestQueryRestBCodeByInformBRegId(_companyInfo.Id, rows.InformBRegId);
                            // Waits 670000 ms, about 11 minutes, after each strong-alcohol
                            // request, without blocking the calling thread while it waits.
                            // Selecting 3 such rows takes about 33 minutes. Rows that
                            // fail Misc.IsStrongAlcohol are skipped and cause no wait.
                            await Task.Delay(670000);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
                finally
                {
                    Program.MainForm.Cursor = Cursors.Default;
                }
            }
        }
    }
}
