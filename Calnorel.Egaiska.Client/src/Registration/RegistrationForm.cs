/*
 * Registers in two steps through the service. Sending a code enables the code box and the register
 * button. Registering confirms the code, then registers the user and the keys, stores the address
 * with demo mode off, and closes with OK.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Registration
{
    /// <summary>
    /// Registers the user: a code is mailed to the address, and once it is confirmed the user and
    /// the companies' keys are registered and the address is kept in the settings.
    /// </summary>
    public partial class RegistrationForm : Form
    {
        public RegistrationForm()
        {
            InitializeComponent();
        }

        private void buttonSendCode_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a result of 1 counts as accepted; any other value shows an error and keeps
                // the code step disabled.
                if (Program.Utm.VerificationEmail(textBoxEmail.Text.Trim()) != 1)
                {
                    Notification.Error("Адрес электронной почты указан некорректно");
                    return;
                }
                Notification.Info("Код подтверждения отправлен на " + textBoxEmail.Text.Trim());
                textBoxCode.Enabled = buttonRegister.Enabled = true;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            var email = textBoxEmail.Text.Trim();
            try
            {
                // A wrong code stops here, before any registration call. An exception in any
                // service call is shown and leaves DialogResult unset, so the form stays open and
                // the settings are not saved.
                if (!Program.Utm.ConfirmationEmail(email, textBoxCode.Text.Trim()))
                {
                    Notification.Error("Код подтверждения неверен");
                    return;
                }
                Program.Utm.UserRegistration(email, textBoxName.Text.Trim(), textBoxPhone.Text.Trim());
                Program.Utm.RegistrationKeys(email);
                Settings.Default.UserEmail = email;
                Settings.Default.IsDemo = false;
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
