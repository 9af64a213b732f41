using System;
using System.Drawing;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    /// <summary>
    /// "Please wait" overlay shown without blocking the caller; while it is up its owner form takes
    /// no input.
    /// </summary>
    public partial class PleaseWaitForm : Form
    {
        private readonly Form _owner;

        public PleaseWaitForm() : this(null)
        {
        }

        public PleaseWaitForm(Form owner)
        {
            InitializeComponent();
            _owner = owner != null && !owner.IsDisposed && owner.Visible ? owner : null;
        }

        public void ShowNonblockingDialog()
        {
            if (_owner == null)
            {
                Show();
            }
            else
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(_owner.Left + (_owner.Width - Width) / 2, _owner.Top + (_owner.Height - Height) / 2);
                Show(_owner);
                _owner.Enabled = false;
            }
            Refresh();
        }

        /// <summary>
        /// On dispose rather than on close: Mono does not close a form while another one is shown
        /// modally, as the owner is.
        /// </summary>
        private void PleaseWaitForm_Disposed(object sender, EventArgs e)
        {
            if (_owner != null && !_owner.IsDisposed)
                _owner.Enabled = true;
        }
    }
}
