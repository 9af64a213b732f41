using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.WayBills
{
    /// <summary>
    /// Asks for the comment sent with the answer to a discrepancy act.
    /// </summary>
    public partial class ConfirmTicketForm : Form
    {
        public ConfirmTicketForm()
        {
            InitializeComponent();
        }

        public string Comment => textBoxComment.Text;
    }
}
