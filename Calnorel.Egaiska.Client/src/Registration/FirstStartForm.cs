/*
 * Offers the first-start choice between registering and demo mode. Both paths end in SaveAndClose,
 * which stores the statistics checkbox and saves the settings before closing.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.Registration
{
    /// <summary>
    /// First start: register now or work in the demo mode; and whether statistics may be sent.
    /// </summary>
    public partial class FirstStartForm : Form
    {
        public FirstStartForm()
        {
            InitializeComponent();
            checkBoxStatistics.Checked = Settings.Default.PermissionToCollectStatistics;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            using (var form = new RegistrationForm())
            {
                // Anything but OK, such as Cancel, returns with this form still open and nothing
                // saved, so the user can choose again.
                if (form.ShowDialog() != DialogResult.OK)
                    return;
            }
            SaveAndClose();
        }

        private void buttonDemo_Click(object sender, EventArgs e)
        {
            Settings.Default.IsDemo = true;
            SaveAndClose();
        }

        private void SaveAndClose()
        {
            Settings.Default.PermissionToCollectStatistics = checkBoxStatistics.Checked;
            Settings.Default.Save();
            Close();
        }
    }
}
