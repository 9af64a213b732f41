/*
 * Loads and saves the own bonus program's prize threshold and percent, kept in the application
 * settings as one "[threshold;percent]" string and shown in two numeric fields. The load method
 * must run first with the company id, because saving uses that id. Saving overwrites the stored
 * program type and string, persists them and calls the SaveSettings callback. Only when the stored
 * type was different before does it tell the bonus card service about the switch.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    /// <summary>
    /// Own bonus program: points grow by a percentage of each purchase until the prize threshold;
    /// stored as "[threshold;percent]" in SettingsBonusCard.
    /// </summary>
    public partial class OwnBonusProgramSettings : UserControl
    {
        private int _companyId;

        public Delegate SaveSettings { get; set; }

        public OwnBonusProgramSettings()
        {
            InitializeComponent();
        }

        public void OwnBonusProgramSettings_Load(int companyId)
        {
            _companyId = companyId;
            // Settings that belong to another program are ignored, so the fields keep their
            // designer values.
            if (Settings.Default.TypeBonusCard != TypeBonusCard.OwnBonus.ToString())
                return;
            // Example: "[500;5]" becomes "500;5" and splits into "500" and "5". Any other shape,
            // or a part that does not parse, leaves the fields unchanged.
            var parts = Settings.Default.SettingsBonusCard.Replace("[", "").Replace("]", "").Split(';');
            if (parts.Length == 2 && decimal.TryParse(parts[0], out var target) && decimal.TryParse(parts[1], out var percent))
            {
                // Math.Min clamps a stored value above the field's Maximum, because setting
                // NumericUpDown.Value outside its range throws.
                numericTarget.Value = Math.Min(target, numericTarget.Maximum);
                numericPercent.Value = Math.Min(percent, numericPercent.Maximum);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // This is read before the overwrite below, so the service call fires only on a real
            // change of program type.
            var changed = Settings.Default.TypeBonusCard != TypeBonusCard.OwnBonus.ToString();
            Settings.Default.TypeBonusCard = TypeBonusCard.OwnBonus.ToString();
            Settings.Default.SettingsBonusCard = $"[{numericTarget.TypedValue()};{numericPercent.TypedValue()}]";
            Settings.Default.Save();
            SaveSettings?.DynamicInvoke();
            if (changed)
                BonusCardService.ChangeBonusCardType(_companyId, TypeBonusCard.OwnBonus);
        }
    }
}
