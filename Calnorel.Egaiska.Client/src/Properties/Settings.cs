using System.Configuration;

namespace Calnorel.Egaiska.Client.Properties
{
    /// <summary>
    /// Mono's settings provider saves a user setting that was not assigned in this run as an empty value;
    /// assigning every setting its own value before a save keeps what each one holds.
    /// </summary>
    internal sealed partial class Settings
    {
        public Settings()
        {
            SettingsSaving += (sender, e) =>
            {
                foreach (SettingsProperty property in Properties)
                    this[property.Name] = this[property.Name];
            };
        }
    }
}
