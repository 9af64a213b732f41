using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Procedures
{
    /// <summary>
    /// Asks for the EGAIS registration number of the waybill to request again.
    /// </summary>
    public partial class QueryResendForm : Form
    {
        public QueryResendForm()
        {
            InitializeComponent();
        }

        public string WbRegId => textBoxWbRegId.Text.Trim();

        private void textBoxWbRegId_TextChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = WbRegId.Length > 0;
        }
    }
}
