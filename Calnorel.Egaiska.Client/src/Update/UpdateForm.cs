using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.Update
{
    /// <summary>
    /// Installed and offered versions, installing the offered one, rolling back to a kept
    /// installer, and how often to check.
    /// </summary>
    public partial class UpdateForm : Form
    {
        /// <summary>
        /// Constructing UpdateService rescans the download and backup folders, reads every backup
        /// as an MSI and saves settings, so each new form pays that cost.
        /// </summary>
        private readonly UpdateService _updateService = new UpdateService();

        public UpdateForm()
        {
            InitializeComponent();
            // Each assignment below saves all three settings, so they are read before any is set.
            var periodicity = Settings.Default.PeriadicityCheckUpdate;
            var checkForUpdate = Settings.Default.CheckForUpdate;
            var notify = Settings.Default.Notify;
            // The list holds the names of PeriodicityCheckUpdate, and the setting stores one of
            // those names as a string, not a number.
            comboBoxPeriodicity.Items.AddRange(Enum.GetNames(typeof(PeriodicityCheckUpdate)));
            comboBoxPeriodicity.SelectedItem = periodicity;
            checkBoxCheckForUpdate.Checked = checkForUpdate;
            checkBoxNotify.Checked = notify;
            // Items were filled from the backup folder by the UpdateService constructor; the list
            // is not refreshed later.
            updateListBox.Items.AddRange(_updateService.Items.ToArray());
            ShowVersions();
        }

        private void ShowVersions()
        {
            labelInstalled.Text = $"Установлена версия {Settings.Default.InstalledVersion} от {Settings.Default.InstalledDate:dd.MM.yyyy}";
            // DateTime.MinValue marks "no server data": UpdateService writes it when a check fails
            // or the reply has no date.
            labelServer.Text = Settings.Default.ReleaseDataServer == DateTime.MinValue
                ? "Сведения о новой версии не получены"
                : $"Доступна версия {Settings.Default.VersionServer} от {Settings.Default.ReleaseDataServer:dd.MM.yyyy}";
            textBoxReleaseNotes.Text = Settings.Default.ReleaseNotes;
            buttonInstall.Enabled = Settings.Default.IsPossibleUpdate;
        }

        private async void buttonCheck_Click(object sender, EventArgs e)
        {
            await _updateService.GetLastVersionToUpdateServer();
            // The stamp is written even after a failed check, because GetLastVersionToUpdateServer
            // reports and swallows its own errors.
            Settings.Default.LastCheckUpdate = DateTime.Now;
            Settings.Default.Save();
            ShowVersions();
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            using (var form = new ForceUpdateLoad())
            {
                form.ShowDialog();
            }
        }

        private void buttonRevert_Click(object sender, EventArgs e)
        {
            if (updateListBox.SelectedItem is UpdateListBoxItem item)
                _updateService.RevertApplication(item);
        }

        private void settings_Changed(object sender, EventArgs e)
        {
            Settings.Default.CheckForUpdate = checkBoxCheckForUpdate.Checked;
            Settings.Default.Notify = checkBoxNotify.Checked;
            // A null selection leaves the saved periodicity unchanged.
            if (comboBoxPeriodicity.SelectedItem != null)
                Settings.Default.PeriadicityCheckUpdate = (string)comboBoxPeriodicity.SelectedItem;
            Settings.Default.Save();
        }
    }
}
