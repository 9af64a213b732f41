/*
 * Reads, stores and clears a single license key kept in settings under a fixed name. Clearing
 * writes an empty string rather than removing the setting, and both writes then restart
 * App.UtmRouter.
 */
using System;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public class LicenseService
    {
        private const string LicenseKey = "LicenseKey";

        public string GetLicenseKey()
        {
            return SettingsService.GetString(LicenseKey);
        }

        public void StoreLicenseKey(string key)
        {
            SettingsService.Set(LicenseKey, key);
            App.UtmRouter.Restart();
        }

        public void DeleteLicenseKey()
        {
            SettingsService.Set(LicenseKey, String.Empty);
            App.UtmRouter.Restart();
        }
    }
}
