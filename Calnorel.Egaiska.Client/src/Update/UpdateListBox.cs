/*
 * A ListBox whose rows are painted by the UpdateListBoxItem objects it holds. The control passes
 * each item its own Margin and two fonts. Rows are 50 pixels high, which matches the fixed layout
 * the item draws.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Update
{
    /// <summary>
    /// Класс переопределенного стандартного listbox'a
    /// </summary>
    public class UpdateListBox : ListBox
    {
        private readonly Font _titleFont;
        private readonly Font _detailsFont;
        private IContainer components;

        public UpdateListBox(Font titleFont, Font detailsFont, StringAlignment aligment, StringAlignment lineAligment)
        {
            _titleFont = titleFont;
            _detailsFont = detailsFont;
            // 50 pixels fits the three 14-pixel text rows that DrawItem places at offsets up to
            // 32, plus the separator it draws at offset 49.
            ItemHeight = 50;
            var format = new StringFormat
            {
                Alignment = aligment,
                LineAlignment = lineAligment
            };
            _titleFont = titleFont;
            _detailsFont = detailsFont;
        }

        /// <summary>
        /// Parameterless constructor: both fonts are regular-style copies of the control's own
        /// Font, so titles and details look alike.
        /// </summary>
        public UpdateListBox()
        {
            InitializeComponent();
            ItemHeight = 50;
            var format = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Near
            };
            _titleFont = new Font(this.Font, FontStyle.Regular);
            _detailsFont = new Font(this.Font, FontStyle.Regular);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Each entry is cast to UpdateListBoxItem, so only that type may be added; the count
            // check avoids indexing into an empty list.
            if (Items.Count > 0)
                ((UpdateListBoxItem)Items[e.Index]).DrawItem(e, Margin, _titleFont, _detailsFont);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is created by InitializeComponent, which only the parameterless
            // constructor calls, so it can be null here.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
