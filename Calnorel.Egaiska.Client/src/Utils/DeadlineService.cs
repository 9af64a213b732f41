/*
 * Keeps an initial date in application settings as JSON, encrypted with a password read from
 * resources. The deadline is always seven days after that date. StoreInitDate writes and saves the
 * settings at once, and GetInitDate decrypts the same setting back.
 */
using System;
using Calnorel.Egaiska.Client.Properties;
using Encryption;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.Client.Utils
{
    public class DeadlineService : IDeadlineService
    {
        public DateTimeOffset GetDeadline()
        {
            return GetInitDate().AddDays(7);
        }

        public DateTimeOffset GetInitDate()
        {
            return JsonConvert.DeserializeObject<DateTimeOffset>(AESThenHMAC.SimpleDecryptWithPassword(Settings.Default.Deadline, Resources.utmDocUrl));
        }

        public void StoreInitDate(DateTimeOffset deadline)
        {
            Settings.Default.Deadline = AESThenHMAC.SimpleEncryptWithPassword(JsonConvert.SerializeObject(deadline), Resources.utmDocUrl);
            Settings.Default.Save();
        }
    }
}
