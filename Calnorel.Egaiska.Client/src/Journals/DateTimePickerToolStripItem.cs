/*
 * Puts a caption label and a date-time picker side by side in a flow panel that sits on a tool
 * strip. Text sets the label, and Value reads or sets the picker. When the item is inside a
 * drop-down menu, the menu's AutoClose is turned off while the calendar is open and restored on
 * close-up. Without that, clicking in the calendar would close the menu.
 */
namespace Calnorel.Egaiska.Client.Journals
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class DateTimePickerToolStripItem : ToolStripControlHost
    {
        private readonly DateTimePicker _picker = new DateTimePicker();
        private readonly Label _titleLabl = new Label();
        private readonly FlowLayoutPanel _controlPanel;

        public DateTimePickerToolStripItem() : base(new FlowLayoutPanel())
        {
            // The base constructor stores the panel it was given as Control, and this cast gets it
            // back.
            _controlPanel = (FlowLayoutPanel)this.Control;
            _controlPanel.BackColor = Color.Transparent;

            // AutoSize is off so the fixed width of 52 set in ResizeControl holds.
            _titleLabl.AutoSize = false;
            // A top margin of 6 lowers the caption to line up with the picker's text.
            _titleLabl.Margin = new Padding(0, 6, 0, 0);
            _controlPanel.Controls.Add(_titleLabl);

            _picker.CustomFormat = "dd MMMM yyyy H:mm";
            _picker.Format = DateTimePickerFormat.Custom;
            _picker.Size = new Size(167, _picker.Size.Height);
            _picker.Margin = new Padding(0, 3, 3, 3);
            _controlPanel.Controls.Add(_picker);

            ResizeControl();
            _picker.CloseUp += _picker_CloseUp;
            _picker.DropDown += _picker_DropDown;
        }

        /// <summary>
        /// Holds the menu's AutoClose from DropDown until CloseUp. It is only written when the
        /// parent is a ToolStripDropDown.
        /// </summary>
        private bool _savedAutoClose;

        private void _picker_DropDown(object sender, EventArgs e)
        {
            // Outside a drop-down menu there is no AutoClose to suspend.
            if (!(this.Parent is ToolStripDropDown parentMenu))
            {
                return;
            }

            _savedAutoClose = parentMenu.AutoClose;
            parentMenu.AutoClose = false;
        }

        private void _picker_CloseUp(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown parentMenu)
            {
                parentMenu.AutoClose = _savedAutoClose;
            }
        }

        public DateTime Value
        {
            get => _picker.Value;
            set => _picker.Value = value;
        }

        public override string Text
        {
            get => _titleLabl.Text;
            set
            {
                _titleLabl.Text = value;
                // The width is fixed, so a longer caption is clipped rather than widening the
                // item.
                ResizeControl();
            }
        }

        private void ResizeControl()
        {
            _titleLabl.Size = new Size(52, _titleLabl.Size.Height);
            _controlPanel.AutoSize = false;
            // The width is the label plus the picker, for example 52 + 167 = 219, and the height
            // is fixed at 25.
            _controlPanel.Size = new Size(_titleLabl.Size.Width + _picker.Size.Width, 25);
            // The MinimumSize stops the tool strip from shrinking the panel below that size.
            _controlPanel.MinimumSize = _controlPanel.Size;
        }

        protected override void OnSubscribeControlEvents(Control control)
        {
            base.OnSubscribeControlEvents(control);
        }

        protected override void OnUnsubscribeControlEvents(Control control)
        {
            base.OnUnsubscribeControlEvents(control);
        }
    }
}
