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
        /// </summary>
        public void ResetBindings()
        {
            var canAdd = dataGridView.AllowUserToAddRows;
            dataGridView.AllowUserToAddRows = false;
            bindingSource.ResetBindings(false);
            dataGridView.AllowUserToAddRows = canAdd;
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
    }
}
