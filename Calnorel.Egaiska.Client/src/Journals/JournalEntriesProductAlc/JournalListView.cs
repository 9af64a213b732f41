/*
 * Shows product sale journal entries in a virtual-mode grid, filtered by a date period and a text
 * filter that a JournalEntryRetriever holds, with rows paged in through a DataGridViewCacheData of
 * 40. Cell values come from that cache, except for the single row in _editRowIndex, whose values
 * come from and go into the JournalEntryVm kept in the row's Tag. When the grid leaves that row,
 * RowValidating removes a new row that has no product, and RowValidated saves the row through
 * JournalEntryService and then reloads. Barcode reads either add a sale row or become the text
 * filter, depending on the scanner toggle. The toolbar also deletes rows, and toolbar and public
 * methods request journal and sales reports for the current period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.Journals.UC;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc
{
    public partial class JournalListView : UserControl, Controls.ISectionSelectable
    {
        /// <summary>
        /// Holds the current period and text filter. Each UpdateJournal builds a fresh cache over
        /// it, so filter changes take effect only after a reload.
        /// </summary>
        private JournalEntryRetriever _retriever;
        /// <summary>
        /// Replaced on every UpdateJournal. It serves CellValueNeeded for every row except the
        /// edited one.
        /// </summary>
        private DataGridViewCacheData _memoryCache;
        /// <summary>
        /// -1 means no row is being edited. Otherwise it is the row whose cells are read from its
        /// Tag, and the only row that the validation handlers check and save.
        /// </summary>
        private int _editRowIndex = -1;
        /// <summary>
        /// The quantity cell that last got an error text, so the next pushed value can clear it.
        /// </summary>
        private DataGridViewCell _lastErrorCell;
        private readonly CompanyInfoVm _companyInfo;

        public JournalListView()
        {
            Init();
        }

        /// <summary>
        /// Must be assigned before Init, which passes its Id to the retriever.
        /// </summary>
        public JournalListView(CompanyInfoVm companyInfo)
        {
            _companyInfo = companyInfo;
            Init();
        }

        private void Init()
        {
            InitializeComponent();
            // Mono's grid raises no RowValidating or RowValidated, so there a current cell that moves
            // off a row runs the same check and save for it.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // The row the current cell was on before the latest change, kept by the closure
                // across events.
                var currentRow = -1;
                journalDataGridView.CurrentCellChanged += (sender, e) =>
                {
                    var leftRow = currentRow;
                    currentRow = journalDataGridView.CurrentCell?.RowIndex ?? -1;
                    // Nothing to validate when there was no previous row or the cell moved within
                    // the same row.
                    if (leftRow < 0 || leftRow == currentRow) return;
                    var validating = new DataGridViewCellCancelEventArgs(0, leftRow);
                    // Validated follows only if Validating did not cancel, as in the grid's own
                    // event order.
                    journalDataGridView_RowValidating(sender, validating);
                    if (!validating.Cancel) journalDataGridView_RowValidated(sender, new DataGridViewCellEventArgs(0, leftRow));
                };
            }

            startFilterDateTimePicker.Value = DateTime.Now.Date;
            endFilterDateTimePicker.Value = DateTime.Now.Date.AddSeconds(86399); // 24*60*60-1 - 23:59:59

            //borderless dropdown
            ((ToolStripDropDownMenu)filterPeriodToolStripDropDownButton.DropDown).ShowCheckMargin = false;
            ((ToolStripDropDownMenu)filterPeriodToolStripDropDownButton.DropDown).ShowImageMargin = false;
            filterPeriodToolStripDropDownButton.DropDown.AutoSize = false;
            // With AutoSize off, the width is set by hand: the width of the first item (the start
            // picker) plus 12 pixels.
            filterPeriodToolStripDropDownButton.DropDown.Width = filterPeriodToolStripDropDownButton.DropDown.Items[0].Size.Width + 12;
            // The period is applied whenever the dropdown closes, whichever way it closes.
            filterPeriodToolStripDropDownButton.DropDown.Closed += FilterPeriodChange;

            // Built after the pickers are set, so the first load shows today, 00:00:00 to
            // 23:59:59.
            _retriever = new JournalEntryRetriever(startFilterDateTimePicker.Value, endFilterDateTimePicker.Value, _companyInfo.Id);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
                // Unsubscribes so the reader, held by Program, no longer calls into this control
                // after disposal.
                if (Program.BarcodeReader != null)
                {
                    Program.BarcodeReader.OnRead -= OnBarcodeRead;
                }
            }
            base.Dispose(disposing);
        }

        private void JournalListView_Load(object sender, EventArgs e)
        {
            journalDataGridView.DoubleBuffered(true);
            if (Program.BarcodeReader != null)
            {
                Program.BarcodeReader.OnRead += OnBarcodeRead;
            }
            // First load with no row focused.
            UpdateJournal(-1);
        }

        private void JournalListView_Resize(object sender, EventArgs e)
        {
            // Keeps the filter box at 350/890 of the control width, using integer division; for
            // example, a width of 1008 gives 1008*350/890 = 396.
            var width = Size.Width * 350 / 890;
            textFilterTextBox.Size = new System.Drawing.Size(width, textFilterTextBox.Size.Height);
        }

        #region Барcode

        /// <summary>
        /// Reads may arrive on another thread, so the call is marshalled to the UI thread. Reads
        /// are dropped before the handle exists or while another form is active.
        /// </summary>
        private void OnBarcodeRead(string data)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (Form.ActiveForm != FindForm())
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new Action(() => { ProcessBarcode(data); }));
            }
            else
            {
                ProcessBarcode(data);
            }
        }

        private void ProcessBarcode(string data)
        {
            var topForm = Extensions.GetTopMostForm();
            // Acts only when this control's parent form is the top-most form and its manager shows
            // this view as the current content.
            if (topForm != ParentForm || ((MainForm)topForm)?.Manager.Current.Content != this)
            {
                return;
            }
            // Checked means scanner edit mode: add a sale row. Otherwise the code becomes the text
            // filter.
            if (scanerBarcodeModtoolStripButton.Checked)
            {
                AddRowByBarcode(data);
            }
            else
            {
                SetBarcodeToFilter(data);
            }
        }

        #endregion

        #region Отчёт

        /// <summary>
        /// Journal report by log dates.
        /// </summary>
        public async void RequestJournalReport()
        {
            // Validate commits a pending cell edit first. The file opens only when the request
            // returned a file name.
            Validate();
            var report = new JournalReportRequest();
            await report.SendRequestGenerateJournalAsync(startFilterDateTimePicker.Value, endFilterDateTimePicker.Value, _companyInfo);
            if (string.IsNullOrWhiteSpace(report.FileName))
            {
                return;
            }

            Browser.Open(report.FileName);
        }

        private async void RequestSalesReport()
        {
            // Same flow as RequestJournalReport, but for the sales report that the export button
            // asks for.
            Validate();
            var report = new JournalReportRequest();
            await report.SendRequestGenerateSalesAsync(startFilterDateTimePicker.Value, endFilterDateTimePicker.Value, _companyInfo);
            if (string.IsNullOrWhiteSpace(report.FileName))
            {
                return;
            }

            Browser.Open(report.FileName);
        }
        #endregion

        #region События

        private void FilterPeriodChange(object sender, ToolStripDropDownClosedEventArgs e)
        {
            journalDataGridView.CurrentCell = null; //Если нет, то просмотр и редактирование отменяется и затем ошибка перерасчета (Invalid Argument)
            // Applies the new period, then rebuilds the grid with no row focused.
            _retriever.SetDateTimeFilter(startFilterDateTimePicker.Value, endFilterDateTimePicker.Value);
            UpdateJournal(-1);
        }

        #region tool строка
        private void addButton_Click(object sender, EventArgs e)
        {
            if (_editRowIndex > -1)
            {
                // A row already being edited must be savable (it has a Tag and is either not new
                // or has a product). Otherwise the click is ignored.
                if ((journalDataGridView.Rows[_editRowIndex].Tag == null) || !AllowSaveNewJournalRow((JournalEntryVm)journalDataGridView.Rows[_editRowIndex].Tag))
                {
                    return;
                }
            }
            // Column 1 is the product column, so the user picks a product first.
            _editRowIndex = AddRow();
            journalDataGridView.CurrentCell = journalDataGridView[1, _editRowIndex];
            journalDataGridView.Focus();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection or if the user does not confirm.
            if (journalDataGridView.SelectedCells.Count <= 0 ||
                MessageBox.Show("Удалить выбранные элементы ?",
                    "Подтвердите удаление",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The smallest deleted row index is kept so the reload scrolls back to where the
            // deletion was.
            var TopPos = DeleteSelectedProducts();
            UpdateJournal(TopPos);
        }

        private void scanerBarcodeModtoolStripButton_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click runs, so this is the new mode.
            if (scanerBarcodeModtoolStripButton.Checked)
            {
                scanerBarcodeModtoolStripButton.Text = "Редактировать";
                scanerBarcodeModtoolStripButton.Image = Resources.barcodeOn;
            }
            else
            {
                scanerBarcodeModtoolStripButton.Text = "Не редактировать";
                scanerBarcodeModtoolStripButton.Image = Resources.barcodeOff;
            }
        }

        private void filterOnButton_Click(object sender, EventArgs e)
        {
            _retriever.SetFilterProperty(textFilterTextBox.Text);
            UpdateJournal(-1);
        }

        private void filterOffButton_Click(object sender, EventArgs e)
        {
            textFilterTextBox.Clear();
            _retriever.SetFilterProperty(string.Empty);
            UpdateJournal(-1);
        }

        private void filterTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is handled. SuppressKeyPress keeps the key from reaching the box, and an
            // empty box clears the filter instead of applying it.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            e.SuppressKeyPress = true;
            if (textFilterTextBox.TextLength > 0)
            {
                onFilterButton.PerformClick();
            }
            else
            {
                offFilterButton.PerformClick();
            }
            journalDataGridView.Focus();
        }

        private void toolStripButtonExport_Click(object sender, EventArgs e)
        {
            RequestSalesReport();
        }

        #endregion
        #region journalDataGridView

        private void journalDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Insert and Delete behave like the toolbar buttons, including the delete
            // confirmation.
            switch (e.KeyCode)
            {
            case Keys.Insert:
                addButton.PerformClick();
                break;
            case Keys.Delete:
                deleteButton.PerformClick();
                break;
            }
        }

        private void journalDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // The edited row is read from its Tag, because its values may not be stored yet. Cells
            // are matched by column name, not index.
            if (_editRowIndex == e.RowIndex)
            {
                var row = (JournalEntryVm)journalDataGridView.Rows[e.RowIndex].Tag;
                switch (journalDataGridView.Columns[e.ColumnIndex].Name)
                {
                case "createdOnColumn":
                    e.Value = row.CreatedOn;
                    break;
                case "productNameColumn":
                    e.Value = row.Product;
                    break;
                case "productVCodeColumn":
                    e.Value = row.ProductVCode;
                    break;
                case "productCapacityColumn":
                    e.Value = row.ProductCapacity;
                    break;
                case "quantityColumn":
                    e.Value = row.Quantity;
                    break;
                }
            }
            else
            {
                // The Tag is refreshed from the cache on every value request, so deletion,
                // selection and saving see the cached entry for the row.
                journalDataGridView.Rows[e.RowIndex].Tag = _memoryCache.RetrieveObj(e.RowIndex);
                e.Value = _memoryCache.RetrieveElement(e.RowIndex, e.ColumnIndex);
            }
        }

        private void journalDataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Removes the previous error marker before handling the new value.
            if (_lastErrorCell != null)
            {
                _lastErrorCell.ErrorText = null;
                _lastErrorCell = null;
            }
            // A rejected quantity sets validationSuccess, which keeps this push from marking the
            // row as edited.
            var validationSuccess = false;
            var row = (JournalEntryVm)journalDataGridView.Rows[e.RowIndex].Tag;
            switch (journalDataGridView.Columns[e.ColumnIndex].Name)
            {
            case "createdOnColumn":
                row.CreatedOn = (DateTime)e.Value;
                break;
            case "productNameColumn":
                // A product is taken only if the row has none, has the same Id, or the user
                // confirms replacement. Its kind code and capacity are copied with it, and any
                // other value is ignored.
                if ((e.Value is ProductVm product) && ((row.Product == null) || (row.Product.Id == product.Id) || AllowReplaceProduct()))
                {
                    row.Product = product;
                    row.ProductVCode = row.Product.ProductVCode;
                    row.ProductCapacity = row.Product.Capacity;
                }
                break;
            case "quantityColumn":
                var strQuantity = e.Value?.ToString(); // Mono hands the value over already parsed to the cell's value type.
                // A dot is turned into a comma before parsing, so "2.5" becomes "2,5". On failure
                // the old quantity is put back and the cell shows an error.
                if (string.IsNullOrEmpty(strQuantity) || !decimal.TryParse(strQuantity.Replace(".", ","), out _))
                {
                    e.Value = row.Quantity;
                    validationSuccess = true;
                    journalDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "Значение введено некорректно!";
                    _lastErrorCell = journalDataGridView[e.ColumnIndex, e.RowIndex];
                }
                else
                {
                    row.Quantity = decimal.Parse(e.Value.ToString().Replace(".", ","));
                }
                break;
            }
            if (!validationSuccess)
            {
                // Any accepted value makes this the edited row, so reads come from the Tag and
                // leaving the row saves it.
                _editRowIndex = e.RowIndex;
            }
        }

        private void journalDataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the edited row is checked. Other rows come from the cache and need no save.
            if (e.RowIndex != _editRowIndex)
            {
                return;
            }
            var jEntry = journalDataGridView.Rows[e.RowIndex].Tag as JournalEntryVm;
            // A savable row passes. Only a new row with no product goes on to be discarded.
            if (AllowSaveNewJournalRow(jEntry))
            {
                return;
            }

            if (jEntry != null && !jEntry.IsNew)
            {
                return;
            }

            _editRowIndex = -1;
            // Removal is deferred until after the validation event returns. An exception, for
            // example when a reload has already removed the row, is ignored.
            BeginInvoke(new Action(() =>
            {
                try
                {
                    journalDataGridView.Rows.RemoveAt(e.RowIndex);
                } catch
                {
                    // w/e
                }
            }));
        }

        private void journalDataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != _editRowIndex)
            {
                return;
            }
            var jEntry = journalDataGridView.Rows[e.RowIndex].Tag as JournalEntryVm;
            // If the save fails, the edit index stays set, so the row keeps its Tag values and is
            // saved again on the next leave.
            if (!SaveRow(jEntry))
            {
                return;
            }
            journalDataGridView.Rows[e.RowIndex].Tag = jEntry;
            // An entry whose date is now outside the period no longer belongs in the view, so the
            // whole journal is reloaded, focusing a nearby row. Otherwise the cache pages are
            // reloaded and the row is read from the cache again.
            if ((jEntry != null) && ((jEntry.CreatedOn < startFilterDateTimePicker.Value) || (jEntry.CreatedOn > endFilterDateTimePicker.Value)))
            {
                journalDataGridView.BeginInvoke(new Action(() => { UpdateJournal(GetPostFocusIndex()); }));
            }
            else
            {
                _memoryCache.ReloadPages();
                _editRowIndex = -1;
                journalDataGridView.Refresh();
            }
        }

        private void journalDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void journalDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (journalDataGridView.CurrentCell != null)
            {
                // Clearing the current cell also makes the grid run row validation for a row that
                // is being edited.
                journalDataGridView.CurrentCell = null;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// focusRowIndex -1, or an index past the new row count, leaves no row focused.
        /// </summary>
        public void UpdateJournal(int focusRowIndex)
        {
            _editRowIndex = -1;
            _memoryCache = new DataGridViewCacheData(_retriever, 40);
            try
            {
                // Exceptions from clearing are ignored.
                journalDataGridView.Rows.Clear();
            }
            catch
            {
                //ignored
            }
            // In virtual mode, setting RowCount makes the grid request each visible cell through
            // CellValueNeeded.
            journalDataGridView.RowCount = _retriever.RowCount;
            if ((focusRowIndex != -1) && (focusRowIndex < journalDataGridView.RowCount))
            {
                journalDataGridView.CurrentCell = journalDataGridView[0, focusRowIndex];
                journalDataGridView.FirstDisplayedScrollingRowIndex = focusRowIndex;
            }
        }

        /// <summary>
        /// Picks the row to focus after a reload removes the current one. For example, with
        /// RowCount 10 a current row 3 gives 3 and a current row 9 gives 8, while a single-row grid
        /// gives -1.
        /// </summary>
        private int GetPostFocusIndex()
        {
            if (journalDataGridView.CurrentCell == null)
            {
                return -1;
            }
            if (journalDataGridView.CurrentCell.RowIndex < journalDataGridView.RowCount - 1)
            {
                return journalDataGridView.CurrentCell.RowIndex;
            }
            return (journalDataGridView.RowCount > 1) ? journalDataGridView.CurrentCell.RowIndex - 1 : -1;
        }

        private int AddRow()
        {
            // Clearing the current cell first ends any edit on the previous row before the new row
            // is appended.
            journalDataGridView.CurrentCell = null;
            var dgIndex = journalDataGridView.Rows.Add();
            var dgRow = journalDataGridView.Rows[dgIndex];
            // The caller sets _editRowIndex to the returned index, so the grid reads this entry
            // from the Tag.
            var entry = new JournalEntryVm
            {
                CreatedOn = DateTime.Now,
                CompanyId = _companyInfo.Id,
                IsNew = true
            };
            dgRow.Tag = entry;
            return dgRow.Index;
        }

        private void AddRowByBarcode(string barcode)
        {
            var product = ProductService.GetProductByBarcode(barcode);
            // An unknown barcode is ignored.
            if (product == null)
            {
                return;
            }

            journalDataGridView.CurrentCell = null;
            // The index is set before the row becomes current, so CellValueNeeded reads the new
            // entry from its Tag.
            _editRowIndex = journalDataGridView.Rows.Add();
            var dgRow = journalDataGridView.Rows[_editRowIndex];
            var entry = new JournalEntryVm();
            dgRow.Tag = entry;

            journalDataGridView.Focus();
            journalDataGridView.CurrentCell = journalDataGridView[0, _editRowIndex];
            journalDataGridView.BeginEdit(true);
            entry.CreatedOn = DateTime.Now;
            entry.CompanyId = _companyInfo.Id;
            entry.Product = product;
            entry.ProductVCode = product.ProductVCode;
            entry.ProductCapacity = product.Capacity;
            // A scan adds one unit. The user can change the quantity in the quantity column, which
            // becomes current below.
            entry.Quantity = 1;
            entry.IsNew = true;
            journalDataGridView.EndEdit();

            journalDataGridView.CurrentCell = null;
            // Clearing and then setting the current cell moves the grid off the row and lands on
            // column 4, the quantity column.
            journalDataGridView.CurrentCell = journalDataGridView[4, dgRow.Index];
        }

        private int DeleteSelectedProducts()
        {
            // Starts at the first selected cell's row and is lowered to the smallest deleted row.
            // For example, cells in rows 5 and 2 with row 5 listed first return 2.
            var topPos = journalDataGridView.SelectedCells.Count > 0 ? journalDataGridView.SelectedCells[0].RowIndex : -1;
            foreach (DataGridViewCell cell in journalDataGridView.SelectedCells)
            {
                // New unsaved rows and rows whose Tag is already cleared are skipped. Clearing the
                // Tag below keeps a row with several selected cells from being deleted twice.
                if (cell.OwningRow.Tag == null || ((JournalEntryVm)cell.OwningRow.Tag).IsNew)
                {
                    continue;
                }
                JournalEntryService.Delete((JournalEntryVm)cell.OwningRow.Tag);
                cell.OwningRow.Tag = null;
                if (cell.RowIndex < topPos)
                {
                    topPos = cell.RowIndex;
                }
            }
            return topPos;
        }

        private bool SaveRow(JournalEntryVm data)
        {
            // False only when Create returns null. Only that null check uses the object Create
            // returns, and the caller keeps the instance it passed.
            bool res = true;
            data.CompanyId = _companyInfo.Id;
            TrimValues(data);
            if (data.IsNew)
            {
                data = JournalEntryService.Create(data);
                if (data == null)
                {
                    res = false;
                }
            }
            else
            {
                JournalEntryService.Update(data);
            }
            return res;
        }

        private void TrimValues(JournalEntryVm data)
        {
            // Trimming tolerates null values.
            data.ProductCapacity = data.ProductCapacity?.Trim();
            data.ProductName = data.ProductName?.Trim();
            data.ProductVCode = data.ProductVCode?.Trim();
        }

        private void SetBarcodeToFilter(string barcode)
        {
            // The scanned code is applied exactly as if typed and applied with the filter button.
            textFilterTextBox.Text = barcode;
            onFilterButton.PerformClick();
        }

        private static bool AllowReplaceProduct()
        {
            var result = MessageBox.Show("Заменить текущий продукт?",
                "Подтвердите замену",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result == DialogResult.Yes;
        }

        private static bool AllowSaveNewJournalRow(JournalEntryVm row)
        {
            // Existing entries can always be saved. New ones need a product.
            return !row.IsNew || (row.Product != null);
        }

        #region ISectionSelectable

        public void OnSelected()
        {
            // Entering or leaving this section shows or hides the main form's journal panel.
            Program.MainForm.ActivateJournalPanel();
        }

        public void OnDeselected()
        {
            Program.MainForm.HideJournalPanel();
        }
        #endregion

        internal IEnumerable<JournalEntryVm> GetSelectedItems()
        {
            // Gives one entry per selected row, even when several of its cells are selected. A row
            // whose Tag is null gives a null item.
            return journalDataGridView.SelectedCells
                .Cast<DataGridViewCell>()
                .Select(x => x.OwningRow)
                .Distinct()
                .Select(x => (JournalEntryVm)x.Tag)
                .ToList();
        }
    }
}
