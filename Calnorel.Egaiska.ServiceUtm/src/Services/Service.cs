/*
 * Keeps the local database in step with the UTM and offers helper operations to the rest of the
 * service. InitServiceUtmAsync prepares the database once, does a first read, then starts a timer
 * whose callback repeats the read and the scheduled tasks, stopping the timer while they run. Each
 * read refreshes the key's registration info, loads incoming documents only when the UTM list hash
 * changed or a deep scan was requested, switches to a deep scan when renumbering is detected, then
 * sends the daily documents for all companies. Polling and CleanupUtm share the _utmIsBusy flag:
 * polling skips a round while it is set, and cleanup waits for it to clear. Changing the UTM
 * address restarts the whole loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using Timer = System.Timers.Timer;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal static class Service
    {
        /// <summary>
        /// Recreated by each SetPollTimer call. TimerCallback stops it for the length of a poll, so
        /// polls never overlap even when one takes longer than the interval.
        /// </summary>
        private static Timer _timer;
        /// <summary>
        /// Set while incoming documents are loaded or the UTM is being cleaned. CheckUtmForDocs
        /// skips the round when it is set, and CleanupUtm waits for it to clear.
        /// </summary>
        private static volatile bool _utmIsBusy;
        private static volatile bool _deepScanScheduled; // Запросить полное сканирование (независимо от контрольной суммы XML-документа)
        internal static bool IsUtmBusy => _utmIsBusy;
        private static object _key = new object();
        /// <summary>
        /// Held in memory only, so it starts at DateTime.MinValue (year 1) after every process
        /// start.
        /// </summary>
        private static DateTime _LastSendDocsTomarketDate;
        internal static DateTime LastSendDocsTomarketDate => _LastSendDocsTomarketDate;
        /// <summary>
        /// The || short-circuits, so the random-document check, which downloads a document from the
        /// UTM, runs only when the list comparison finds no conflict.
        /// </summary>
        internal static bool UtmNumberingResetDetected(
            ICollection<UtmDocListItem> list)
        {
            return DetectResetByListConsistency(list) || DetectResetByRandomDoc(list);
        }
        /// <summary>
        /// Picks at random one listed UTM document whose id is already stored as incoming,
        /// downloads it, and reports a reset when IsAlreadyLoaded returns false for it. If no
        /// listed id is known to the database, there is nothing to compare and the result is false.
        /// </summary>
        private static bool DetectResetByRandomDoc(IEnumerable<UtmDocListItem> list)
        {
            using (var rep = new Repository())
            {
                var dbList = rep.Documents
                    .Where(x => x.Direction == Direction.Incoming)
                    .Select(x => x.UtmDocId)
                    .Distinct()
                    .OrderBy(x => x)
                    .ToList();
                var filteredList = list.Where(x => dbList.Any(a => a == x.UtmDocId)).ToList();
                if (filteredList.Count == 0) return false;
                var rnd = new Random();
                var utmDocListItem = filteredList[rnd.Next(filteredList.Count)];
                var utmDocxml = App.UtmClient.GetDocumentAsync(utmDocListItem).GetAwaiter().GetResult();
                return !utmDocxml.IsAlreadyLoaded();
            }
        }
        /// <summary>
        /// Takes the newest row (highest Id) for each incoming UtmDocId, keeps the 50 lowest ids,
        /// and reports a reset when the UTM now lists one of those ids with a different type.
        /// Example: the database holds id 5 as one type and the UTM lists id 5 as another known
        /// type, so the result is true. Items whose type parses to Unknown are ignored.
        /// </summary>
        private static bool DetectResetByListConsistency(IEnumerable<UtmDocListItem> list)
        {
            using (var rep = new Repository())
            {
                var dbList = rep.Documents
                    .Where(x => x.Direction == Direction.Incoming)
                    .GroupBy(x => x.UtmDocId).SelectMany(g => g.Where(w => w.Id == g.Max(m => m.Id)))
                    .OrderBy(x => x.UtmDocId)
                    .Take(50)
                    .Select(x => new {x.UtmDocId, x.DocumentType})
                    .ToList();
                return list
                    .Select(x => new
                    {
                        x.UtmDocId,
                        DocumentType = DocumentService.ParseUtmDocumentType(x.UtmDocTypeName)
                    }).Where(x => x.DocumentType != DocumentType.Unknown)
                    .Any(x => dbList.Any(a => a.UtmDocId == x.UtmDocId && 
                                              x.DocumentType != a.DocumentType));
            }
        }
        /// <summary>
        /// Resolves the company by database id and passes its FsrarId to the string overload. That
        /// overload throws if the id does not match the key currently in the UTM.
        /// </summary>
        internal static void EnsureCurrentCompany(int companyId)
        {
            using (var rep = new Repository())
            {
                var company = rep.CompanyInfos.FirstOrDefault(x => x.Id == companyId);
                if (company == null)
                {
                    throw new Exception($"Организация с идентификатором {companyId} в базе данных не обнаружена");
                }
                EnsureCurrentCompany(company.FsrarId);
            }
        }
        /// <summary>
        /// Called at the end of every poll, including polls that loaded nothing. It sends at most
        /// once per calendar day, between 9:00 and 22:59.
        /// </summary>
        internal static void SendDocsTomarketForAllCompany()
        {
            // Nothing is sent at 8:59 or earlier.
            if (DateTime.Now.Hour <= 8)
            {
                return;
            }

            if (DateTime.Now.Hour > 22)
            {
                // After 22:59 each poll moves the stored date back one day, so the next day's
                // check sees an earlier date.
                _LastSendDocsTomarketDate = _LastSendDocsTomarketDate.AddDays(-1);
                return;
            }

            if (DateTime.Now.Hour >= 9)
            {
                // The year check lets the first send after a process start go through, because the
                // default date has year 1.
                if (_LastSendDocsTomarketDate.Year == DateTime.Now.Year)
                {
                    // The stored date is set to today's midnight after a send, so a send today
                    // makes every later poll of the day return here. Example: a send at 9:15
                    // stores 00:00 today, and the 9:20 poll returns here.
                    if (_LastSendDocsTomarketDate >= new DateTime(
                            DateTime.Now.Year,
                            DateTime.Now.Month,
                            DateTime.Now.Day))
                    {
                        return;
                    }
                }
            }
            // Only the columns shown are copied into the view models handed to SendDocsTomarket.
            CompanyInfoVm[] companies = CompanyInfoService.GetCompanies().Select(x => new CompanyInfoVm
            {
                Id = x.Id, 
                FsrarId = x.FsrarId, 
                CompanyName = x.CompanyName,
                Inn = x.Inn,
                Kpp = x.Kpp,
                AddressPlaceBusiness = x.AddressPlaceBusiness,
                Tax = x.Tax
            }).ToArray();
            ServiceUtm serviceUtm = new ServiceUtm();
            serviceUtm.SendDocsTomarket(companies);
            // The date is stored only after SendDocsTomarket returns. If it throws, the exception
            // reaches ReadDataFromUtm's catch and the send is retried on the next poll.
            _LastSendDocsTomarketDate = new DateTime(
                                            DateTime.Now.Year, 
                                            DateTime.Now.Month, 
                                            DateTime.Now.Day);
        }
        /// <summary>
        /// Checks run in order: a blank id throws, then the UTM must have reported some FsrarId,
        /// then the two ids must be equal.
        /// </summary>
        internal static void EnsureCurrentCompany(string fsrarId)
        {
            if (string.IsNullOrWhiteSpace(fsrarId)) 
            {
                throw new Exception("Недопустимый ФСРАР ИД");
            }
            EnsureCurrentCompany();
            if (fsrarId != App.UtmRegInfo.FsrarId)
            {
                throw new Exception($"ФСРАР ИД {fsrarId} не соответствует текущему ключу в УТМ {App.UtmRegInfo.FsrarId}. Возможно вы используете ключ другой организации.");
            }
        }
        internal static void EnsureCurrentCompany()
        {
            if (string.IsNullOrWhiteSpace(App.UtmRegInfo?.FsrarId)) 
            {
                throw new Exception("Невозможно определить текущий ФСРАР ИД организации в ключе в УТМ. Проверьте подключение к УТМ.");
            }
        }
        /// <summary>
        /// Returns null until the first successful GetUtmRegInfo call. Otherwise it returns a copy
        /// of the fields the view model needs.
        /// </summary>
        internal static UtmRegInfoVm GetUtmRegInfo()
        {
            if (App.UtmRegInfo == null) return null;
            return new UtmRegInfoVm
            {
                FsrarId = App.UtmRegInfo.FsrarId, 
                CompanyName = App.UtmRegInfo.CompanyName,
                Inn = App.UtmRegInfo.Inn,
                Kpp = App.UtmRegInfo.Kpp,
                CompanyAddress = App.UtmRegInfo.CompanyAddress,
                GostValidTo = App.UtmRegInfo.GostValidTo
            };
        }
        /// <summary>
        /// The interval comes from the PollInterval setting and is in milliseconds, as
        /// System.Timers.Timer expects.
        /// </summary>
        private static void SetPollTimer(int interval)
        {
            _timer = new Timer(interval);
            _timer.Elapsed += TimerCallback;
            _timer.Start();
        }
        private static void DeletePollTimer()
        {
            if (_timer == null) return;
            _timer.Stop();
            _timer.Close();
        }
        /// <summary>
        /// The steps run in order. Registration info is refreshed first because the company checks
        /// and key updates read App.UtmRegInfo. An exception in any step skips the later steps for
        /// this poll and is only logged.
        /// </summary>
        private static async Task ReadDataFromUtm()
        {
            try
            {
                App.UtmRegInfo = App.UtmClient.GetUtmRegInfo();
                await CheckUtmForDocs();
                CompanyInfoService.AddCurrentCompanyIfNotExists();
                RegistrationService.SendUpdatedKeys(App.UtmRegInfo, Properties.Settings.Default.UserEmail);
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
        }
        /// <summary>
        /// RunTasks is synchronous, so it runs on the thread pool. Awaiting the task keeps the
        /// timer stopped until it finishes.
        /// </summary>
        private static Task PerformScheduledTasks()
        {
            return Task.Run(() =>
            {
                SchedulerService.RunTasks();
            });
        }
        /// <summary>
        /// The timer is stopped before the work and restarted after it, so the interval counts from
        /// the end of one poll to the start of the next.
        /// </summary>
        private static async void TimerCallback(object state, ElapsedEventArgs elapsedEventArgs)
        {
            _timer.Stop();
            await ReadDataFromUtm();
            await PerformScheduledTasks();
            _timer.Start();
        }
        /// <summary>
        /// Being async void, the method returns to its caller at the first await. The timer is
        /// created only after the first read completes.
        /// </summary>
        internal static async void InitServiceUtmAsync()
        {
            Logger.LogMessage("InitServiceUtmAsync before PrepareDatabase");
            PrepareDatabase();
            Logger.LogMessage("InitServiceUtmAsync before ReadDataFromUtm");
            await ReadDataFromUtm();
            SetPollTimer(Properties.Settings.Default.PollInterval);
        }
        internal static void CloseServiceUtm()
        {
            DeletePollTimer();
        }
        /// <summary>
        /// Returns before the new initial read finishes, because InitServiceUtmAsync is async void.
        /// </summary>
        internal static void RestartServiceUtm()
        {
            CloseServiceUtm();
            InitServiceUtmAsync();
        }
        /// <summary>
        /// Opens the WCF host for ServiceUtm. Returns null if opening fails, and the caller must
        /// handle that.
        /// </summary>
        internal static ServiceHost InitServiceHost()
        {
            try
            {
                var host = new ServiceHost(typeof(ServiceUtm));
                host.Open();
                Console.WriteLine("WCF Service is running.");
                return host;
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                return null;
            }
        }
        internal static void PauseServiceUtm()
        {
            _timer.Stop();
        }
        internal static void ContinueServiceUtm()
        {
            _timer.Start();
        }
        internal static string GetUtmAddress()
        {
            return Properties.Settings.Default.UtmUrl;
        }
        internal static void SetUtmAddress(string utmAddr)
        {
            if (string.IsNullOrWhiteSpace(utmAddr)) return;
            if (!Uri.TryCreate(utmAddr, UriKind.Absolute, out var uri) ||
                !(uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                throw new UriFormatException(utmAddr);
            }
            if (Properties.Settings.Default.UtmUrl == utmAddr) return;
            Properties.Settings.Default.UtmUrl = utmAddr;
            Properties.Settings.Default.Save();
            App.UtmClient.SetUtmAddress(utmAddr);
            RestartServiceUtm();
        }
        /// <summary>
        /// One-time migration, guarded by the CompanyMatchingDone setting. The flag is written only
        /// after both steps succeed, so a failure is logged and retried on the next start.
        /// </summary>
        private static void PrepareDatabase()
        {
            try
            {
                if (SettingsService.GetBool("CompanyMatchingDone")) return;
                CompanyInfoService.MatchDocsToCompanies();
                CompanyInfoService.DeleteUnusedCompanies();
                SettingsService.Set("CompanyMatchingDone", true);
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
        }
        /// <summary>
        /// Checking and setting the busy flag happen inside the lock, so two polls cannot both pass
        /// the check. When the flag is already set, the method returns at once and the daily send
        /// is skipped for this round.
        /// </summary>
        private static async Task CheckUtmForDocs()
        {
            lock (_key)
            {
                if (_utmIsBusy) return;
                _utmIsBusy = true;
            }
            try
            {
                var newList = DocumentService.SelectSupported(await DocumentService.GetIncomingDocsAsync());
                // A stored hash equal to the UTM list hash means nothing changed, and no load
                // happens. The deep-scan flag is cleared only by ResetDeepScanRequest, so it
                // forces deep scans until then.
                if (_deepScanScheduled || HashHasChanged())
                {
                    if (_deepScanScheduled || UtmNumberingResetDetected(newList))
                    {
                        await DocumentService.DeepScanLoadIncomingDocsAsync(newList);
                    }
                    else
                    {
                        await DocumentService.LoadIncomingDocsAsync(newList);
                    }
                    // Reached only after a successful load. If loading throws, the old hash stays
                    // stored and the next poll tries again.
                    UpdateCurrentHash();
                    Console.WriteLine("Data loaded.");
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
            finally
            {
                _utmIsBusy = false;
            }
            SendDocsTomarketForAllCompany();
        }
        private static void UpdateCurrentHash()
        {
            SettingsService.Set("LastReadHash", App.UtmClient.LastReadHash);
        }
        /// <summary>
        /// A missing stored hash, as on the first run, counts as changed.
        /// </summary>
        private static bool HashHasChanged()
        {
            var prev = SettingsService.GetBytes("LastReadHash");
            return prev == null || !App.UtmClient.LastReadHash.SequenceEqual(prev);
        }
        internal static UtmSettingsVm GetUtmSettings()
        {
            return new UtmSettingsVm
            {
                UtmAddress = Properties.Settings.Default.UtmUrl,
                DeleteProcessedDocs = Properties.Settings.Default.UtmDeleteDocs
            };
        }
        /// <summary>
        /// The address is applied first, so an invalid address throws before the delete flag is
        /// saved.
        /// </summary>
        internal static void SetUtmSettings(UtmSettingsVm settings)
        {
            SetUtmAddress(settings.UtmAddress);
            Properties.Settings.Default.UtmDeleteDocs = settings.DeleteProcessedDocs;
            Properties.Settings.Default.Save();
        }
        internal static void DeleteOutgoingDocument(string replyId)
        {
            var url = GetOutgoingUtmUrl(replyId);
            if (string.IsNullOrWhiteSpace(url)) return;
            DeleteUtmDocumentAsync(url).GetAwaiter().GetResult();
        }
        /// <summary>
        /// Does nothing unless the UtmDeleteDocs setting is on.
        /// </summary>
        internal static async Task DeleteUtmDocumentAsync(string url)
        {
            if (Properties.Settings.Default.UtmDeleteDocs)
            {
                await App.UtmClient.DeleteDocumentAsync(url);
            }
        }
        internal static string GetOutgoingUtmUrl(string replyId)
        {
            if (string.IsNullOrWhiteSpace(replyId)) throw new Exception("Недопустимый код ответа УТМ исходящего документа");
            var outgoingDocUrl = App.UtmClient.GetOutgoingUtmUrlAsync(replyId).GetAwaiter().GetResult();
            return outgoingDocUrl;
        }
        internal static string CreateOutgoingUtmUrl(WayBillAct act)
        {
            // Null UtmAddress makes the ?. yield null, which concatenation treats as empty, giving
            // a relative "opt/out/..." path. Replace removes every "Type" in the enum name.
            if (act == null || act.UtmDocId == 0) throw new Exception("Недопустимый номер УТМ исходящего акта");
            // The outgoing list names its documents opt/out/<Type>/<id>, e.g. opt/out/WayBillAct_v3/12.
            return App.UtmClient.UtmAddress?.ToString() + "opt/out/" + act.DocumentType.ToString().Replace("Type", "") + "/" + act.UtmDocId;
        }
        /// <summary>
        /// Deletes regardless of the UtmDeleteDocs setting.
        /// </summary>
        internal static void CleanupUtm(UtmCleanupVm vm)
        {
            // Allows three 10-second sleeps. If the UTM stays busy, the counter goes 3, 2, 1, 0,
            // and the method throws after about 30 seconds.
            var timeOutLocal = 3;
            while (_utmIsBusy)
            {
                if (timeOutLocal == 0)
                    throw new TimeoutException("Не удалось выполнить удаление. УТМ занят другим процессом");
                Thread.Sleep(TimeSpan.FromSeconds(10));
                timeOutLocal--;
            }

            try
            {
                _utmIsBusy = true;
                if (vm.DelIncoming)
                {
                    var list = DocumentService.GetIncomingDocsAsync().Result;
                    if (vm.DelOnlyOwnIncoming)
                    {
                        list = DocumentService.SelectByCurrentCompany(list);
                    }
                    foreach (var item in list)
                    {
                        // Waits at most 30 seconds per document and then moves on. A failed
                        // deletion surfaces here as an exception that stops the remaining
                        // deletions.
                        App.UtmClient.DeleteDocumentAsync(item.Url).Wait(30000);
                    }
                }
                if (vm.DelOutgoing)
                {
                    var list = DocumentService.GetOutgoingDocsAsync().Result;
                    if (vm.DelOnlyOwnOutgoing)
                    {
                        list = DocumentService.SelectByReplyId(list);
                    }
                    foreach (var item in list)
                    {
                        App.UtmClient.DeleteDocumentAsync(item.Url).Wait(30000);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e);
            }
            finally
            {
                // Always cleared, so polling resumes even after a failed cleanup.
                _utmIsBusy = false;
            }
        }
        public static void RequestDeepScan()
        {
            _deepScanScheduled = true;
        }
        public static void ResetDeepScanRequest()
        {
            _deepScanScheduled = false;
        }
        /// <summary>
        /// Asks the UTM for its buffer age only when IsNewerThan reports that the production
        /// version is past 2.0.2 or the test version is past 1.0.11. Otherwise it returns the
        /// current time.
        /// </summary>
        internal static async Task<DateTimeOffset> GetUtmBufferAgeAsync()
        {
            if ((App.UtmRegInfo.UtmType == UtmType.Production && 
                 App.UtmRegInfo.UtmVer.IsNewerThan("2.0.2")) ||
                (App.UtmRegInfo.UtmType == UtmType.Test && 
                 App.UtmRegInfo.UtmVer.IsNewerThan("1.0.11"))) 
                return await App.UtmClient.GetBufferAgeAsync();
            return DateTimeOffset.Now;
        }
    }
}
