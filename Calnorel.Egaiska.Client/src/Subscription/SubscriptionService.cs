/*
 * Decides whether the client may run for a taxpayer pair (inn, kpp) through an online SOAP check,
 * falling back to a locally stored grace deadline and a demo period. Deadlines are kept as an
 * encrypted JSON list of DeadLine records in the Deadline user setting. DemoMode, FindDeadLine and
 * SaveDeadline each decrypt that list, and DemoMode and SaveDeadline re-encrypt and save it. A
 * successful online check moves the entry for that pair two days ahead, which lets later runs pass
 * while the service is unreachable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Encryption;
using Newtonsoft.Json;
using Calnorel.Egaiska.Client.Calnorel1C;

namespace Calnorel.Egaiska.Client.Subscription
{
    public static class SubscriptionService
    {
        /// <summary>
        /// Проверка срока действия подписки клиента
        /// </summary>
        /// <param name="inn">ИНН</param>
        /// <param name="kpp">КПП</param>
        /// <returns>Действует ли подписка</returns>
        public static bool CheckSubscription(string inn, string kpp)
        {
            try
            {
                var client = new EGAISkaPortTypeClient("EGAISkaSoap12");
                // This return is inside the try, so a blank inn fails without trying the demo
                // period or the stored deadline.
                if (string.IsNullOrWhiteSpace(inn)) return false;
                var available = client.СashierAvailable(inn, kpp ?? "");
                // When the subscription is unavailable, DemoMode decides; it shows its dialog and
                // returns true while the demo period lasts.
                if (!available.IsAvailable && !DemoMode()) return false;
                // For example, a ContractFin three days ahead is earlier than now plus seven days,
                // so the warning is shown.
                if (available.ContractFin != null && available.ContractFin < DateTime.Now.AddDays(7))
                    MessageBox.Show("Срок подписки истекает менее чем через неделю. Не забудьте оформить новую подписку",
                        "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // This runs also when access came through demo mode, so that case also gets a
                // two-day offline allowance.
                SaveDeadline(inn, kpp, DateTime.Now.AddDays(2));
                return true;
            }
            catch
            {
                // Any failure, such as an unreachable service, passes only if the stored deadline
                // for this pair is still ahead or demo mode allows it; a missing entry yields
                // MinValue and fails the comparison.
                if (DateTime.Now < FindDeadLine(inn, kpp) || DemoMode()) return true;
                return false;
            }
        }

        private static bool DemoMode()
        {
            List<DeadLine> deadlines;
            try
            {
                deadlines = JsonConvert.DeserializeObject<List<DeadLine>>(AESThenHMAC.SimpleDecryptWithPassword(
                    Properties.Settings.Default.Deadline, global::Calnorel.Egaiska.Client.Properties.Resources.utmDocUrl));
            }
            catch
            {
                // An empty or undecryptable setting starts from an empty list; if the demo entry
                // is then created, the saved setting holds only that entry.
                deadlines = new List<DeadLine>();
            }
            var dl = deadlines.FirstOrDefault(x => x.inn == "demo" && x.kpp == "demo");
            if (dl == null)
            {
                // The first call creates a demo entry seven days ahead, and later calls use the
                // stored expiry.
                deadlines.Add(dl = new DeadLine
                {
                    inn = "demo", kpp = "demo", expiresOn = DateTime.Now.AddDays(7)
                });
                Properties.Settings.Default.Deadline = AESThenHMAC.SimpleEncryptWithPassword(
                    JsonConvert.SerializeObject(deadlines), global::Calnorel.Egaiska.Client.Properties.Resources.utmDocUrl);
                Properties.Settings.Default.Save();
            }

            if (DateTime.Now >= dl.expiresOn) return false;
            // TimeSpan.Days truncates, so 6.5 days left shows 6. The dialog appears on every call
            // that passes.
            using (var form = new SubscriptionForm((dl.expiresOn - DateTime.Now).Days))
                form.ShowDialog();
            return true;
        }

        private static DateTime FindDeadLine(string inn, string kpp)
        {
            try
            {
                var dl = JsonConvert.DeserializeObject<List<DeadLine>>(AESThenHMAC.SimpleDecryptWithPassword(
                    Properties.Settings.Default.Deadline, global::Calnorel.Egaiska.Client.Properties.Resources.utmDocUrl))
                    .FirstOrDefault(x => x.inn == inn && x.kpp == kpp);
                // Any failure or missing entry gives MinValue, which is always in the past.
                return dl?.expiresOn ?? DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        private static void SaveDeadline(string inn, string kpp, DateTime expiresOn)
        {
            List<DeadLine> deadlines;
            try
            {
                deadlines = JsonConvert.DeserializeObject<List<DeadLine>>(AESThenHMAC.SimpleDecryptWithPassword(
                    Properties.Settings.Default.Deadline, global::Calnorel.Egaiska.Client.Properties.Resources.utmDocUrl));
            }
            catch
            {
                deadlines = new List<DeadLine>();
            }

            var dl = deadlines.FirstOrDefault(x => x.inn == inn && x.kpp == kpp);
            if (dl == null)
            {
                // One entry per inn/kpp pair; repeat calls update the existing entry instead of
                // adding another.
                deadlines.Add(dl = new DeadLine { inn = inn, kpp = kpp });
            }

            dl.expiresOn = expiresOn;
            Properties.Settings.Default.Deadline = AESThenHMAC.SimpleEncryptWithPassword(
                JsonConvert.SerializeObject(deadlines), global::Calnorel.Egaiska.Client.Properties.Resources.utmDocUrl);
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Json.NET serializes these public fields by name, so renaming them would make saved lists
        /// stop matching.
        /// </summary>
        private class DeadLine
        {
            public string inn;
            public string kpp;
            public DateTime expiresOn;
        }
    }
}
