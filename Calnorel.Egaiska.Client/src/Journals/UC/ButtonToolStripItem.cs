/*
 * Hosts a fixed-size button inside a transparent panel so it can sit as an item in a tool strip or
 * drop-down. Clicking the button closes the owning drop-down, and every text change reapplies the
 * fixed layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Calnorel.Egaiska.Client.Journals.UC
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class ButtonToolStripItem : ToolStripControlHost
    {
        private readonly Panel _controlPanel;
        private readonly Button _button = new Button();
        public ButtonToolStripItem() : base(new Panel())
        {
            // Control is the panel passed to the base constructor, so this cast always succeeds.
            _controlPanel = (Panel)Control;
            _controlPanel.BackColor = Color.Transparent;

            _button.Margin = new Padding(0, 0, 0, 0);
            _button.Click += _button_Click;
            _controlPanel.Controls.Add(_button);
            ResizeControl();
        }

        private void _button_Click(object sender, EventArgs e)
        {
            if (this.Parent == null)
                return;
            (this.Parent as ToolStripDropDown)?.Close();
        }

        public override string Text
        {
            get => _button.Text;
            set
            {
                _button.Text = value;
                ResizeControl();
            }
        }

        private void ResizeControl()
        {
            // The button is 168 wide at x=52, so the panel is 168+52=220 by 25. Pinning
            // MinimumSize to that keeps the host from shrinking it.
            _button.Size = new Size(168, _button.Size.Height);
            _button.Location = new Point(52, 0);
            _controlPanel.AutoSize = false;
            _controlPanel.Size = new Size(_button.Size.Width + 52, 25);
            _controlPanel.MinimumSize = _controlPanel.Size;
        }
    }
}
