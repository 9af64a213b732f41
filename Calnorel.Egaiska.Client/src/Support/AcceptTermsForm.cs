using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Support
{
    /// <summary>
    /// Terms of the report service; OK is possible only once they are accepted.
    /// </summary>
    public partial class AcceptTermsForm : Form
    {
        public AcceptTermsForm()
        {
            InitializeComponent();
        }

        private void checkBoxAccept_CheckedChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = checkBoxAccept.Checked;
        }
    }
}
