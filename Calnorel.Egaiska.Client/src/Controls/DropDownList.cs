/*
 * A ComboBox drawn item by item. Each text is cut to its row with an ellipsis. When the
 * highlighted row of the open list is too wide, its full text shows in a tooltip, which is hidden
 * again when the list closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// Drop-down list that draws its own items; a text wider than the box shows as a tooltip.
    /// </summary>
    public class DropDownList : ComboBox
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public DropDownList()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, so only the background and the focus are
            // painted.
            if (e.Index >= 0)
            {
                var text = GetItemText(Items[e.Index]);
                TextRenderer.DrawText(e.Graphics, text, e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if ((e.State & DrawItemState.Selected) != 0 && DroppedDown && TextRenderer.MeasureText(text, e.Font).Width > e.Bounds.Width)
                    _toolTip.Show(text, this, e.Bounds.Right, e.Bounds.Bottom);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        protected override void OnDropDownClosed(System.EventArgs e)
        {
            // Without this, the last tooltip would stay on screen after the list closes.
            _toolTip.Hide(this);
            base.OnDropDownClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
