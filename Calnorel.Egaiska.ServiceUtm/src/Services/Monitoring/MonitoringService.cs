/*
 * Posts objects as JSON to MonitoringUrl/api/{docType} through one shared HttpClient, blocking
 * until each response arrives. For a logged send, the post happens first. After it, the newest
 * WebApiSendLog row with the same company, doc type and reference id is marked sent or failed. No
 * row is created on that path, so the row must already exist, for example from
 * Add_WebApiSendLog_data, or the outcome goes unrecorded. Waybill sends skip the log entirely. A
 * failed row can be re-posted later from its stored JSON body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.ServiceUtm.Services.Monitoring
{
    /// <summary>
    /// Uploads rests, documents and journals to the monitoring web API (setting MonitoringUrl) as JSON; each
    /// logged upload is kept in WebApiSendLog with its status: 0 pending, 1 sent, 2 failed.
    /// </summary>
    public class MonitoringService
    {
        private const int Sent = 1;
        private const int Failed = 2;

        /// <summary>
        /// This single static instance is shared by all MonitoringService objects, so connections
        /// are reused.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient();

        public bool TodayAlreadySendWebApiDoc(int companyId, string docType, int referenceId)
        {
            using (var repo = new Repository())
            {
                var today = DateTime.Today;
                // today is local midnight, so only rows marked sent since the start of the current
                // day count.
                return repo.WebApiSendLog.Any(x => x.Company_Id == companyId && x.DocType == docType
                    && x.ReferenceID == referenceId && x.StatusID == Sent && x.SendDate >= today);
            }
        }

        public void Add_WebApiSendLog_data(int companyId, string docType, string json, string comment, int referenceId)
        {
            using (var repo = new Repository())
            {
                // StatusID is not set here; it keeps the entity's default until a send updates the
                // row.
                repo.WebApiSendLog.Add(new WebApiSendLog
                {
                    Id = Guid.NewGuid(), Company_Id = companyId, DocType = docType, SendDate = DateTime.Now,
                    SendDataBodyJson = json, Comment = comment, ReferenceID = referenceId
                });
                repo.SaveChanges();
            }
        }

        public void SendRestsAsync_v3_to1C(CompanyInfoVm companyInfo, IEnumerable<StockItemVm> rests, int restType,
            DateTime? requestDate, string versionInfo)
        {
            // restType 1 selects ReplyRestsV2, and any other value selects ReplyRestsShopV2. The
            // doc type is also the final segment of the URL.
            var docType = restType == 1 ? "ReplyRestsV2" : "ReplyRestsShopV2";
            var dto = new RestsDto
            {
                CompanyInfo = companyInfo, RestType = restType, RequestDate = requestDate,
                EgaisVersionInfo = "Версия " + versionInfo, Positions = rests
            };
            // Rests are logged under reference id 0.
            SendLogged(companyInfo.Id, docType, 0, dto);
        }

        /// <summary>
        /// The doc type is the enum member's name, and it serves both as the log key and as the API
        /// path.
        /// </summary>
        public void SendRestDocsAsync_to1C(Document doc, int companyId, int referenceId)
            => SendLogged(companyId, doc.DocumentType.ToString(), referenceId, doc);

        public void SendJournalEntriesAsync_to1C(JournalEntryVm entry, int companyId, int referenceId)
            => SendLogged(companyId, "JournalEntries", referenceId, entry);

        public void SendUnConfirmedWayBillAsync_v3_to1C(WayBillType_v3 wayBill, int companyId, int referenceId)
            => SendLogged(companyId, "WayBillType_v3", referenceId, wayBill);

        /// <summary>
        /// Nothing is logged and the outcome is discarded; failures show up only in the error log.
        /// </summary>
        public void SendWayBillAsync_v2_to1C(WayBillType_v2 wayBill) => Post("WayBillType_v2", JsonConvert.SerializeObject(wayBill));

        public void SendWayBillAsync_v3_to1C(WayBillType_v3 wayBill) => Post("WayBillType_v3", JsonConvert.SerializeObject(wayBill));

        /// <summary>
        /// Sends a failed upload's stored body again and records the outcome on the same log entry.
        /// </summary>
        public void SendErrorDocsAgain_to1C(Guid logId, CompanyInfoVm companyInfo)
        {
            using (var repo = new Repository())
            {
                // Single throws when no row has this id.
                var log = repo.WebApiSendLog.Single(x => x.Id == logId);
                // Only a 2xx status counts as sent.
                log.StatusID = Post(log.DocType, log.SendDataBodyJson) ? Sent : Failed;
                log.SendDate = DateTime.Now;
                repo.SaveChanges();
            }
        }

        private void SendLogged(int companyId, string docType, int referenceId, object data)
        {
            var ok = Post(docType, JsonConvert.SerializeObject(data));
            using (var repo = new Repository())
            {
                // When several rows share the key, only the newest by SendDate gets the status.
                var log = repo.WebApiSendLog
                    .Where(x => x.Company_Id == companyId && x.DocType == docType && x.ReferenceID == referenceId)
                    .OrderByDescending(x => x.SendDate).FirstOrDefault();
                // The post has already been made even when no log row exists to record its
                // outcome.
                if (log == null) return;
                log.StatusID = ok ? Sent : Failed;
                repo.SaveChanges();
            }
        }

        private static bool Post(string docType, string json)
        {
            try
            {
                var url = Properties.Settings.Default.MonitoringUrl.TrimEnd('/') + "/api/" + docType;
                // .Result blocks the calling thread; a timeout or network failure arrives as an
                // exception, which the catch below handles.
                using (var response = Client.PostAsync(url, new StringContent(json, Encoding.UTF8, "application/json")).Result)
                    return response.IsSuccessStatusCode;
            }
            catch (Exception e)
            {
                // Any exception, including one from a null MonitoringUrl, is logged and reported
                // as false, so no exception reaches the caller.
                Logger.LogError(e);
                return false;
            }
        }
    }
}
