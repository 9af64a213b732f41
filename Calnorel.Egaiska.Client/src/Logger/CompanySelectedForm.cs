using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Lets the user pick one of the companies; CompanyId stays 0 when none is picked.
    /// </summary>
    public partial class CompanySelectedForm : Form
    {
        public int CompanyId { get; private set; }

        public CompanySelectedForm()
        {
            InitializeComponent();
        }

        private void CompanySelectedForm_Load(object sender, EventArgs e)
        {
            try
            {
                comboBoxCompany.DisplayMember = "CompanyName";
                comboBoxCompany.ValueMember = "Id";
                comboBoxCompany.DataSource = Program.Utm.GetCompanies();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (comboBoxCompany.SelectedValue != null)
                CompanyId = (int)comboBoxCompany.SelectedValue;
        }
    }
}
