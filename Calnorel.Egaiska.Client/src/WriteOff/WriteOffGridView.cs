/*
 * Keeps the write-off lines and the grid in step through bindingSource. ProcessBarcode validates a
 * scan, then either removes its mark or looks up the mark's register-B id through the service and
 * adds it to the matching line or a new one, with Quantity set to the mark count. Scans, cell
 * edits and row deletions all end in OnItemsEdited, which rebinds and raises GridUpdated, then
 * GridChanged. SetItems loads lines from service models and raises GridChanged alone. After each
 * binding, every column except Price is read-only.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.WriteOff
{
    /// <summary>
    /// Grid of the catering write-off. Scanned marks are grouped by alcohol code and register-B
    /// id; GridUpdated asks the owner to store the list, GridChanged to refresh its controls.
    /// </summary>
    public partial class WriteOffGridView : UserControl
    {
        /// <summary>
        /// Never null: the Items setter replaces null with an empty list.
        /// </summary>
        private IList<WriteOffGridItem> _items = new List<WriteOffGridItem>();

        public event EventHandler GridChanged;

        public event EventHandler GridUpdated;

        public WriteOffGridView()
        {
            InitializeComponent();
            dataGridView.DoubleBuffered(true);
        }

        public IList<WriteOffGridItem> Items
        {
            get => _items;
            set
            {
                _items = value ?? new List<WriteOffGridItem>();
                bindingSource.DataSource = _items;
                // ResetBindings(false) redraws the rows while keeping the column layout.
                bindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// A scan adds its mark when true and takes it away when false.
        /// </summary>
        public bool IsInAppendScanMode { get; set; } = true;

        /// <summary>
        /// Lines flagged not valid; these are painted MistyRose.
        /// </summary>
        public int NumberOfInvalidEntries => _items.Count(x => !x.IsValid);

        /// <summary>
        /// Some lines have more marks than the rests hold.
        /// </summary>
        public bool SomeItemsMissing => _items.Any(x => x.Shortage > 0);

        public void SetItems(CateringWriteOffItemVm[] source)
        {
            // Each line's marks go into a new list, so removing marks here leaves the source
            // arrays as they were.
            Items = (source ?? new CateringWriteOffItemVm[0]).Select(x => new WriteOffGridItem
            {
                AlcCode = x.AlcCode,
                FullName = x.FullName,
                Capacity = x.Capacity,
                Quantity = x.Quantity,
                Shortage = x.Shortage,
                Price = x.Price,
                IsValid = x.IsValid,
                IsNewMark = x.IsNewMark,
                F2RegId = x.F2RegId,
                Marks = x.Marks?.ToList() ?? new List<string>()
            }).ToList();
            // Only GridChanged is raised, so the owner is not asked to store the list it has just
            // loaded.
            GridChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds (or, out of append mode, removes) one scanned mark. errorStatus stays true when the
        /// mark is not valid, not known, or already in the list.
        /// </summary>
        public void ProcessBarcode(string data, int companyId, bool isShowError, out bool errorStatus)
        {
            // errorStatus starts true, so every path that sets an error reports failure.
            errorStatus = true;
            var mark = Barcode.CreateNewFsrarMark(data, companyId);
            string error = null;
            // The lookup runs before the validity check, and both modes use it.
            var item = _items.FirstOrDefault(x => x.Marks.Contains(mark.MarkSource));
            if (!mark.IsValid)
                error = $"Марка \"{data}\" не является корректной";
            else if (!IsInAppendScanMode)
            {
                if (item == null)
                    error = "Марки нет в списке";
                else
                {
                    // The line's quantity follows its marks, and a line is dropped once its last
                    // mark is removed. For example, a line of 2 marks disappears after both are
                    // scanned out.
                    item.Marks.Remove(mark.MarkSource);
                    item.Quantity = item.Marks.Count;
                    if (item.Marks.Count == 0) _items.Remove(item);
                }
            }
            else if (item != null)
                error = "Марка уже есть в списке";
            else if (string.IsNullOrEmpty(mark.AlcCode) || mark.AlcCode == "-")
                error = "Не удалось определить алкокод марки";
            else
            {
                try
                {
                    // Any exception from the lookup becomes the shown error. The mark is added
                    // only after the lookup succeeds, so a failed lookup adds nothing.
                    var f2RegId = Program.Utm.GetF2RegIdByMark(companyId, mark.MarkSource);
                    // Lines are keyed by alcohol code and register-B id together, so one code
                    // under two ids gives two lines.
                    item = _items.FirstOrDefault(x => x.AlcCode == mark.AlcCode && x.F2RegId == f2RegId);
                    if (item == null)
                    {
                        // IsNewMark is true only for a raw read of exactly 150 characters.
                        item = new WriteOffGridItem { AlcCode = mark.AlcCode, F2RegId = f2RegId, IsNewMark = data.Length == 150 };
                        _items.Add(item);
                    }
                    item.Marks.Add(mark.MarkSource);
                    item.Quantity = item.Marks.Count;
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }

            if (error != null)
            {
                // With isShowError false, the error stays silent, but errorStatus still reports
                // it.
                if (isShowError) Notification.Error(error);
                return;
            }
            errorStatus = false;
            // Only a scan that changed the list reaches OnItemsEdited.
            OnItemsEdited();
        }

        public void EnableGrid()
        {
            // Even when the grid is enabled, cells other than Price stay read-only through the
            // column flags set after binding.
            dataGridView.ReadOnly = false;
            dataGridView.AllowUserToDeleteRows = true;
        }

        public void DisableGrid()
        {
            dataGridView.ReadOnly = true;
            dataGridView.AllowUserToDeleteRows = false;
        }

        private void OnItemsEdited()
        {
            // Rebinding comes first, so owners handling either event see the grid already showing
            // the current lines.
            bindingSource.ResetBindings(false);
            GridUpdated?.Invoke(this, EventArgs.Empty);
            GridChanged?.Invoke(this, EventArgs.Empty);
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            OnItemsEdited();
        }

        private void dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            OnItemsEdited();
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn column in dataGridView.Columns)
                column.ReadOnly = column.DataPropertyName != nameof(WriteOffGridItem.Price);
        }

        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var row = dataGridView.Rows[e.RowIndex];
            if (row.DataBoundItem is WriteOffGridItem item)
                row.DefaultCellStyle.BackColor = !item.IsValid ? Color.MistyRose : item.Shortage > 0 ? Color.LemonChiffon : Color.White;
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the default grid error dialog with this message, for
            // example when a non-numeric price is typed.
            Notification.Error("Значение введено некорректно");
        }
    }
}
