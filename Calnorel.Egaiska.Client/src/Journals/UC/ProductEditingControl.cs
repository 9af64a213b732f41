using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC;

namespace Calnorel.Egaiska.Client.Journals.UC
{
    /// <summary>
    /// Product box hosted as the editing control of a ProductCell; a product picked in the
    /// selection form is handed to the grid as the cell's new value.
    /// </summary>
    public class ProductEditingControl : ProductBoxUc, IDataGridViewEditingControl
    {
        public ProductEditingControl()
        {
            ValueChanged += (o, e) =>
            {
                EditingControlValueChanged = true;
                EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            };
        }

        public DataGridView EditingControlDataGridView { get; set; }

        public object EditingControlFormattedValue
        {
            get => Value;
            set { }
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor => Cursor;

        public bool RepositionEditingControlOnValueChange => false;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            return (keyData & Keys.KeyCode) == Keys.Return || !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Value;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }
    }
}
