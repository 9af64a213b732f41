using System;
using System.Net.Mail;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    /// <summary>
    /// Sender account and text of the e-mail sent to card owners when the program changes.
    /// </summary>
    public partial class EmailSettings : Form
    {
        public EmailSettings()
        {
            InitializeComponent();
        }

        private void EmailSettings_Load(object sender, EventArgs e)
        {
            textBoxEmail.Text = Settings.Default.SenderEmail;
            textBoxPassword.Text = Settings.Default.SenderPassword;
            textBoxSubject.Text = Settings.Default.SubjectEmail;
            textBoxMessage.Text = Settings.Default.MessageTextEmail;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                new MailAddress(textBoxEmail.Text);
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
            {
                Notification.Error("Адрес отправителя указан некорректно");
                return;
            }
            Settings.Default.SenderEmail = textBoxEmail.Text;
            Settings.Default.SenderPassword = textBoxPassword.Text;
            Settings.Default.SubjectEmail = textBoxSubject.Text;
            Settings.Default.MessageTextEmail = textBoxMessage.Text;
            Settings.Default.IsCorrectEmailSettings = !string.IsNullOrEmpty(textBoxPassword.Text);
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
