using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    public partial class BonusCardsSettings : UserControl
    {
        /// <summary>
        /// Child program panels are handed this delegate so their own save can also store the
        /// notification flag through SaveSettings below.
        /// </summary>
        private delegate void Functioncall();
        private event Functioncall FormFunctionPointer;

        private int _companyId;

        public BonusCardsSettings()
        {
            InitializeComponent();

            // Setting a radio button fires RadioButtons_CheckedChanged, which shows the matching
            // panel. An unknown stored value leaves the designer default "none" checked.
            if (Properties.Settings.Default.TypeBonusCard == ServiceUtm.TypeBonusCard.Discount.ToString())
            {
                discountRadioButton.Checked = true;
            }
            else if (Properties.Settings.Default.TypeBonusCard == ServiceUtm.TypeBonusCard.Accumulative.ToString())
            {
                shortProgramRadioButton.Checked = true;
            }
            else if (Properties.Settings.Default.TypeBonusCard == ServiceUtm.TypeBonusCard.OwnBonus.ToString())
            {
                ownBonusRadioButton.Checked = true;
            }
            else if (Properties.Settings.Default.TypeBonusCard == ServiceUtm.TypeBonusCard.Nope.ToString())
            {
                nopeRadioButton.Checked = true;
            }

            FormFunctionPointer += SaveSettings;
            // Delegates are immutable, so each panel keeps the handler list as it is now. A
            // handler added to FormFunctionPointer later will not reach the panels.
            discountProgramSettings.SaveSettings = FormFunctionPointer;
            ownBonusProgramSettings.SaveSettings = FormFunctionPointer;
            shortProgramSettings.SaveSettings = FormFunctionPointer;

            sendNotificationsCheckBox.Checked = Properties.Settings.Default.IsSendNotifications;
            // Set directly because CheckedChanged does not fire when the stored flag is false and
            // the box is already unchecked.
            settingsNoticeButton.Enabled = Properties.Settings.Default.IsSendNotifications;
        }

        /// <summary>
        /// Must be called after construction so that each program panel loads the settings for this
        /// company.
        /// </summary>
        public void BonusCardsSettings_Load(int companyId)
        {
            _companyId = companyId;
            discountProgramSettings.DiscountProgramSettings_Load(companyId);
            ownBonusProgramSettings.OwnBonusProgramSettings_Load(companyId);
            shortProgramSettings.ShortProgramSettings_Load(companyId);
        }
        
        private void saveSettingsButton_Click(object sender, EventArgs e)
        {
            SaveSettings();

            // This button is visible only while "none" is checked, so saving records Nope and
            // clears the stored program settings.
            Properties.Settings.Default.TypeBonusCard = ServiceUtm.TypeBonusCard.Nope.ToString();
            Properties.Settings.Default.SettingsBonusCard = "";
            Properties.Settings.Default.Save();
        }

        private void SaveSettings()
        {
            Properties.Settings.Default.IsSendNotifications = sendNotificationsCheckBox.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Shared by all four radio buttons. Exactly one program panel is shown, or the save button
        /// when "none" is checked.
        /// </summary>
        private void RadioButtons_CheckedChanged(object sender, EventArgs e)
        {
            if (discountRadioButton.Checked)
            {
                discountProgramSettings.Visible = true;
                shortProgramSettings.Visible = false;
                ownBonusProgramSettings.Visible = false;
                saveSettingsButton.Visible = false;
            }
            else if (shortProgramRadioButton.Checked)
            {
                discountProgramSettings.Visible = false;
                ownBonusProgramSettings.Visible = false;
                shortProgramSettings.Visible = true;
                saveSettingsButton.Visible = false;
            }
            else if (ownBonusRadioButton.Checked)
            {
                discountProgramSettings.Visible = false;
                ownBonusProgramSettings.Visible = true;
                shortProgramSettings.Visible = false;
                saveSettingsButton.Visible = false;
            }
            else if (nopeRadioButton.Checked)
            {
                discountProgramSettings.Visible = false;
                ownBonusProgramSettings.Visible = false;
                shortProgramSettings.Visible = false;
                saveSettingsButton.Visible = true;
            }

        }

        private void sendNotificationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            settingsNoticeButton.Enabled = sendNotificationsCheckBox.Checked;
        }


        private void settingsNoticeButton_Click(object sender, EventArgs e)
        {
            var form = new EmailSettings();
            form.ShowDialog();
        }
    }
}
