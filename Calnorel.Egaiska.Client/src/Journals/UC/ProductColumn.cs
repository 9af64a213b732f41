/*
 * Defines a grid column whose cells hold ProductVm values, show the product's FullName as text and
 * edit through ProductEditingControl. The cell copies its value into that control when editing
 * starts, and again whenever the value is set while the control is active. Enter or a double-click
 * on content starts editing and then runs the control's select action.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Journals.UC
{
    /// <summary> Колонка выбора товара</summary>
    public class ProductColumn : DataGridViewColumn
    {
        public ProductColumn() : base(new ProductCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Ensure that the cell used for the template is a ProductCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(ProductCell)))
                {
                    throw new InvalidCastException("Must be a ProductCell");
                }

                base.CellTemplate = value;
            }
        }
    }

    public class ProductCell : DataGridViewTextBoxCell
    {
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text-box cell swaps its own text box in as the editing control, so there the
            // product box stays and the text-box part is left out.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue,
                    dataGridViewCellStyle);

            // If the grid's current editor is not a ProductEditingControl, nothing is copied into
            // it.
            if (!(DataGridView.EditingControl is ProductEditingControl control)) return;

            if (Value == null || Value == DBNull.Value)
            {
                // Empty cells, null or DBNull, get DefaultNewRowValue, which is null, so the
                // editor starts with no product.
                control.Value = (ProductVm)DefaultNewRowValue;
            }
            else
            {
                control.Value = (ProductVm)Value;
            }
        }

        /// <summary>
        /// The grid uses this type for its EditingControl, which the casts below check for.
        /// </summary>
        public override Type EditType => typeof(ProductEditingControl);

        public override Type ValueType => typeof(ProductVm);

        public override object DefaultNewRowValue => null;

        protected override bool SetValue(int rowIndex, object value)
        {
            // Outside editing, only the stored value changes.
            if (!(DataGridView?.EditingControl is ProductEditingControl control))
                return base.SetValue(rowIndex, value);

            // DBNull is mapped to null, so the editor only ever receives a ProductVm or null.
            if (value != null && value != DBNull.Value)
                control.Value = (ProductVm)value;
            else
                control.Value = null;

            return base.SetValue(rowIndex, value);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Only a ProductVm replaces the cell value; for any other input the current Value is
            // returned unchanged.
            if (formattedValue is ProductVm option) Value = formattedValue;
            return Value;
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            try
            {
                // Empty cells display as an empty string; a value that is not a ProductVm makes
                // the cast throw, and the catch returns null.
                if (value == null || value == DBNull.Value) return "";
                return ((ProductVm)value).FullName;
            }
            catch
            {
                return null;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Opens the editor without selecting its text, then immediately runs its select
                // action; other keys keep the default handling.
                DataGridView.BeginEdit(false);
                (DataGridView.EditingControl as ProductEditingControl)?.PerformClickSelect();
            }
            else
            {
                base.OnKeyDown(e, rowIndex);
            }
        }
        protected override void OnContentDoubleClick(DataGridViewCellEventArgs e)
        {
            DataGridView.BeginEdit(false);
            (DataGridView.EditingControl as ProductEditingControl)?.PerformClickSelect();
        }
    }
}
