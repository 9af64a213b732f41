using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Update;

namespace Calnorel.Egaiska.Client.Support
{
    /// <summary>
    /// Checks the update server and offers to install a newer version.
    /// </summary>
    public partial class UpdaterForm : Form
    {
        public UpdaterForm()
        {
            InitializeComponent();
        }

        private async void UpdaterForm_Shown(object sender, EventArgs e)
        {
            labelState.Text = "Проверка обновлений...";
            await new UpdateService().PossibleUpdate();
            Settings.Default.LastCheckUpdate = DateTime.Now;
            Settings.Default.Save();
            labelState.Text = Settings.Default.IsPossibleUpdate
                ? $"Доступна версия {Settings.Default.VersionServer}, установлена {Settings.Default.InstalledVersion}"
                : $"Установлена последняя версия {Settings.Default.InstalledVersion}";
            textBoxReleaseNotes.Text = Settings.Default.IsPossibleUpdate ? Settings.Default.ReleaseNotes : "";
            buttonInstall.Enabled = Settings.Default.IsPossibleUpdate;
        }

        private void buttonInstall_Click(object sender, EventArgs e)
        {
            using (var form = new ForceUpdateLoad())
            {
                form.ShowDialog();
            }
        }
    }
}
