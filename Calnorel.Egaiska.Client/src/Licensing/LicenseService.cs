/*
 * Checks a signed license key for one organization and falls back to a demo period when the check
 * fails. The constructor loads an RSA public key into a LicenseManager that every later check
 * reuses. The instance CheckLicense verifies the signature, the creation time and an expiry entry
 * matching the organization's INN and FSRAR ID. The static CheckLicense reads the key from
 * Program.Utm, warns when expiry is near and offers demo mode with a subscription dialog.
 */
using System;
using System.Linq;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Licensing;

namespace Calnorel.Egaiska.Client.Licensing
{
    public class LicenseService
    {
        private ITimeService _time;
        private IDeadlineService _deadline;

        private LicenseManager _man;

        /// <summary>
        /// The same LicenseManager instance is shared by all checks, so each check imports its
        /// license into it before verifying.
        /// </summary>
        public LicenseService(string publicKey, Calnorel.Egaiska.Client.Utils.ITimeService time, IDeadlineService deadline)
        {
            this._time = time;
            this._deadline = deadline;

            RSAKey key = new RSAKey();
            key.ImportPublicKey(publicKey);
            this._man = new LicenseManager(key);
        }

        /// <summary>
        /// Every failure returns an inactive result with a null expiry; only success carries an
        /// expiry date.
        /// </summary>
        public LicenseCheckInfo CheckLicense(string inn, string fsrarId, string licenseKey)
        {
            if (string.IsNullOrWhiteSpace(licenseKey))
            {
                return new LicenseCheckInfo(false, null);
            }

            // проверка подписи лицензии
            this._man.ImportLicense(licenseKey);
            // VerifyLicense acts on the license just imported, so it must follow ImportLicense.
            if (!this._man.VerifyLicense())
            {
                return new LicenseCheckInfo(false, null);
            }

            // проверка временных меток
            LicenseInfo info = this._man.GetLicenseInfo();

            DateTimeOffset now = this._time.GetCurrentTime();

            // A current time earlier than the creation date is rejected.
            if (now < info.CreatedOn)
            {
                return new LicenseCheckInfo(false, null);
            }

            // проверка данных на соответствие организации
            DateTimeOffset? check = info.Companies.Where(x => x.FsrarId == fsrarId && x.Inn == inn).DefaultIfEmpty().Max(x => x?.ExpiresOn);
            if (check == null)
            {
                return new LicenseCheckInfo(false, null);
            }
            // A current time exactly equal to the expiry still passes.
            if (now > check)
            {
                return new LicenseCheckInfo(false, null);
            }

            return new LicenseCheckInfo(true, check);
        }

        /// <summary>
        /// Проверка на то, что период тестирования еще не кончился.
        /// </summary>
        public bool CanTryDemoMode()
        {
            try
            {
                if (this._deadline.GetDeadline() < this._time.GetCurrentTime())
                {
                    return false;
                }

                return true;
            }
            catch
            {
                // Any exception while reading the deadline or the time stores the current time as
                // the init date and allows the demo.
                this._deadline.StoreInitDate(this._time.GetCurrentTime());

                return true;
            }
        }

        public static bool CheckLicense(string inn, string fsrarId)
        {
            // If reading the key fails, the key stays empty and the instance check rejects it.
            string licenseKey = string.Empty;
            try
            {
                licenseKey = Program.Utm.GetLicenseKey();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }

            TimeService time = new Utils.TimeService();
            DeadlineService deadline = new Utils.DeadlineService();
            LicenseService licenseManager = new LicenseService(Properties.Resources.egaisInfo, time, deadline);
            LicenseCheckInfo checkingResult = licenseManager.CheckLicense(inn, fsrarId, licenseKey);

            // The comparison is false when ExpiresOn is null, so only a valid license warns; one
            // expiring in 10 days warns because now plus 14 days is later.
            if (time.GetCurrentTime().AddDays(14) > checkingResult.ExpiresOn)
            {
                Notification.Info("Внимание! Срок действия лицензионного ключа \"Егаиски\" заканчивается менее чем через 2 недели");
            }

            if (!checkingResult.IsActiveLicense)
            {
                checkingResult.IsActiveLicense = licenseManager.CanTryDemoMode();

                if (checkingResult.IsActiveLicense)
                {
                    // Days truncates, so 2.9 remaining days shows as 2.
                    using (Subscription.SubscriptionForm sf = new Client.Subscription.SubscriptionForm((int)(deadline.GetDeadline() - time.GetCurrentTime()).Days))
                    {
                        sf.ShowDialog();
                    }
                }
            }

            return checkingResult.IsActiveLicense;
        }
    }

    public struct LicenseCheckInfo
    {
        public bool IsActiveLicense;
        public DateTimeOffset? ExpiresOn;

        public LicenseCheckInfo(bool checkResult, DateTimeOffset? expiresOn)
        {
            this.IsActiveLicense = checkResult;
            this.ExpiresOn = expiresOn;
        }
    }
}
