using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Attributes;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Inventory
{
    /// <summary>
    /// Editable grid of inventory rows. Columns come from the bound item's properties and take
    /// their header and sizing from LocalizedEntity; rows of products unknown to EGAIS are tinted.
    /// </summary>
    public partial class InventoryGridView : UserControl
    {
        /// <summary>
        /// Raised when the user removes rows, since the list under the grid changed.
        /// </summary>
        public event EventHandler ListUpdated;

        public DataGridView GridView => dataGridView;

        public BindingSource BindingSource => bindingSource;

        public InventoryGridView()
        {
            InitializeComponent();
            dataGridView.DoubleBuffered(true);
        }

        /// <summary>
        /// Mono's grid throws when an empty list under its new-row line gets items, so the line is off while the bindings reset.
        /// The reset moves the current cell to the binding position, so it is put back where it was.
        /// The other grid may have removed items under this one, so the current cell is let go first;
        /// moving it off a removed row would set a binding position past the list's end, which Mono refuses.
        /// </summary>
        public void ResetBindings()
        {
            var canAdd = dataGridView.AllowUserToAddRows;
            var current = dataGridView.CurrentCellAddress;
            dataGridView.CurrentCell = null;
            dataGridView.AllowUserToAddRows = false;
            bindingSource.ResetBindings(false);
            dataGridView.AllowUserToAddRows = canAdd;
            if (current.Y >= 0 && current.Y < dataGridView.RowCount)
                dataGridView.CurrentCell = dataGridView[current.X, current.Y];
        }

        public void EnableEditing()
        {
            SetEditing(true);
        }

        public void DisableEditing()
        {
            SetEditing(false);
        }

        private void SetEditing(bool enabled)
        {
            dataGridView.ReadOnly = !enabled;
            dataGridView.AllowUserToAddRows = enabled;
            dataGridView.AllowUserToDeleteRows = enabled;
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            var itemType = ListBindingHelper.GetListItemType(bindingSource.DataSource);
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                var attribute = itemType?.GetProperty(column.DataPropertyName)?.GetCustomAttribute<LocalizedEntityAttribute>();
                if (attribute == null) continue;
                column.HeaderText = attribute.HeaderText;
                column.AutoSizeMode = attribute.AutoSizeMode;
            }
        }

        private void dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            var row = dataGridView.Rows[e.RowIndex];
            if (row.DataBoundItem is InventoryGridItem item)
                row.DefaultCellStyle.BackColor = item.IsValid ? Color.White : Color.MistyRose;
        }

        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "Значение введено некорректно";
        }

        private void dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView[e.ColumnIndex, e.RowIndex].ErrorText = null;
        }

        private void dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            ListUpdated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mono's bound grid adds an item as soon as its new-row line becomes current, and removes the
        /// line while it is still current: that move cancels the new row and enters the line again, so
        /// a second, blank item is added, or the typed item is dropped and the grid fails in
        /// OnCellEnter. Here, as on .NET, the item is added when an edit begins on the line, after the
        /// line is left; a move onto the line stays there when the binding position, which cannot
        /// point at the line, pulls the current cell back to the last row. Used on Mono only.
        /// </summary>
        private class NewRowGrid : DeletedRowsGrid
        {
            private bool _addingRow;

            protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
            {
                if (_addingRow || e.RowIndex != NewRowIndex || Rows[e.RowIndex].DataBoundItem != null)
                {
                    base.OnCellBeginEdit(e);
                    return;
                }
                e.Cancel = true;
                _addingRow = true;
                try
                {
                    base.SetCurrentCellAddressCore(-1, -1, true, false, false);
                    SetCurrentCellAddressCore(e.ColumnIndex, e.RowIndex, true, false, false);
                }
                finally
                {
                    _addingRow = false;
                }
                BeginEdit(true);
            }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                var newRow = rowIndex >= 0 && rowIndex == NewRowIndex;
                var moved = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
                if (moved && newRow && CurrentCellAddress.Y != NewRowIndex)
                    base.SetCurrentCellAddressCore(columnIndex, NewRowIndex, setAnchorCellAddress, validateCurrentCell, false);
                return moved;
            }

            protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
            {
                if (!_addingRow)
                    return;
                base.SetCurrentCellAddressCore(-1, -1, true, false, false);
                base.OnUserAddedRow(e);
            }
        }
    }
}
