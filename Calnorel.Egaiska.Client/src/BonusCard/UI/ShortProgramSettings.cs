/*
 * Loads and saves the accumulative program's percent, kept in the settings as a plain number
 * string. The same calls work as for the own program: load records the company id and fills the
 * field, and save overwrites the type and value, persists them and runs the callback. It tells the
 * bonus card service only when the stored type was not Accumulative before.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    /// <summary>
    /// Accumulative program: a percentage of each purchase is added to the card's points; stored
    /// as the percentage alone in SettingsBonusCard.
    /// </summary>
    public partial class ShortProgramSettings : UserControl
    {
        private int _companyId;

        public Delegate SaveSettings { get; set; }

        public ShortProgramSettings()
        {
            InitializeComponent();
        }

        public void ShortProgramSettings_Load(int companyId)
        {
            _companyId = companyId;
            // Both checks must pass. Otherwise the field keeps its designer default, in the range
            // 0 to 100 with one decimal place.
            if (Settings.Default.TypeBonusCard == TypeBonusCard.Accumulative.ToString() && decimal.TryParse(Settings.Default.SettingsBonusCard, out var percent))
                numericPercent.Value = Math.Min(percent, numericPercent.Maximum);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            var changed = Settings.Default.TypeBonusCard != TypeBonusCard.Accumulative.ToString();
            Settings.Default.TypeBonusCard = TypeBonusCard.Accumulative.ToString();
            // The value is written with decimal.ToString and read back with decimal.TryParse, both
            // under the current culture.
            Settings.Default.SettingsBonusCard = numericPercent.TypedValue().ToString();
            Settings.Default.Save();
            SaveSettings?.DynamicInvoke();
            if (changed)
                BonusCardService.ChangeBonusCardType(_companyId, TypeBonusCard.Accumulative);
        }
    }
}
