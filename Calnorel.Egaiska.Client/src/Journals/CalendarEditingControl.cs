/*
 * A DateTimePicker that edits a date-time cell inside a DataGridView, showing day, month name,
 * year and hour:minute. The grid reads and writes the cell text through the formatted-value
 * members. Every change of the picker's value marks the edit as changed and tells the grid the
 * current cell is dirty, so the new value is committed.
 */
namespace Calnorel.Egaiska.Client.Journals
{
    using System;
    using System.Windows.Forms;

    internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        public CalendarEditingControl()
        {
            // Lets the picker hold dates down to the lowest date it supports, so older cell values
            // can be shown.
            this.MinDate = DateTimePicker.MinimumDateTime;

            // CustomFormat only takes effect while Format is Custom, so both are set together.
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "dd MMMM yyyy H:mm";
        }

        #region IDataGridViewEditingControl Members

        public object EditingControlFormattedValue
        {
            get
            {
                return this.Value.ToString("dd MMMM yyyy H:mm");
            }

            set
            {
                // A value that is not a string is ignored and the picker keeps its current date.
                if (!(value is string strValue))
                {
                    return;
                }

                try
                {
                    // DateTime.Parse reads the text in the current culture.
                    this.Value = DateTime.Parse(strValue);
                }
                catch
                {
                    // Text that fails to parse falls back to the current time instead of throwing.
                    this.Value = DateTime.Now;
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex { get; set; }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops modifier bits, so Shift+Left is treated like Left.
            Keys keyEntered = (key & Keys.KeyCode);

            if (((keyEntered == Keys.Right) || (keyEntered == Keys.Left) ||
                 (keyEntered == Keys.Up) || (keyEntered == Keys.Down))
                || (keyEntered == Keys.Home) || (keyEntered == Keys.End)
                || (keyEntered == Keys.PageUp) || (keyEntered == Keys.PageDown))
            {
                // Arrow, Home, End and page keys stay with the picker so it can step through date
                // parts.
                return true;
            }

            // Other keys go to the picker only when the grid does not claim them.
            return !dataGridViewWantsInputKey;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange => false;

        public DataGridView EditingControlDataGridView { get; set; }

        public bool EditingControlValueChanged { get; set; }

        public Cursor EditingPanelCursor => this.Cursor;

        #endregion

        protected override void OnValueChanged(EventArgs eventargs)
        {
            this.EditingControlValueChanged = true;
            // Needs EditingControlDataGridView to be set before any value change, or this line
            // throws NullReferenceException.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            base.OnValueChanged(eventargs);
        }
    }
}
