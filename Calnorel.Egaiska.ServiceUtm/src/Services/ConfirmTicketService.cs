/*
 * Handles confirmation tickets for waybills in both directions. Incoming tickets from the UTM are
 * saved as documents only when a waybill with the same WbRegId exists, and a rejection can cancel
 * that waybill. Outgoing tickets are first saved as an empty row to obtain an id, then sent
 * through App.UtmClient and completed with the reply, while the outgoing waybill's status is set
 * to Accepted or Rejected. A ticket's company comes from any document sharing its WbRegId, and
 * MatchCompany(int) can set it again later for a ticket already stored.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    

    internal class ConfirmTicketService
    {
        public static bool Import(ConfirmTicketType ctt)
        {
            var confirmTicket = (ConfirmTicket)DocumentService.Map(Create(ctt), ctt.ParentDoc);

            // When ProcessTicket finds no waybill for this WbRegId, the import reports failure and
            // the mapped ticket is never saved.
            if (!ProcessTicket(ctt))
                return false;

            using (var repo = new Repository())
            {
                repo.Documents.Add(confirmTicket);

                MatchCompany(ctt, confirmTicket, repo);

                repo.SaveChanges();
            }

            return true;
        }

        private static void MatchCompany(ConfirmTicketType utmTicket, ConfirmTicket ticket, Repository repo)
        {
            // The int? cast makes a missing document and a document without a company both give
            // null, which GetValueOrDefault turns into 0.
            var companyId = repo.Documents.Where(x => x.WbRegId == utmTicket.Header.WBRegId).Select(x => (int?)x.Company.Id).FirstOrDefault().GetValueOrDefault();

            CompanyInfo company;

            if (companyId == 0)
            {
                // With no company found, one is built from App.UtmRegInfo; if EnsureCompanyExists
                // returns null the ticket is saved with no company.
                company = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repo);

                if (company == null)
                    return;
            }
            else
            {
                company = new CompanyInfo {Id = companyId};
                // A stub with only Id, attached as Unchanged, lets EF set the relationship without
                // loading or inserting the company row.
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;
            }

            ticket.Company = company;
        }

        /// <summary>
        /// Re-links a stored ticket by parsing its Body for the WbRegId, and returns silently when
        /// the ticket, its body, the parse or the company lookup gives nothing.
        /// </summary>
        internal static void MatchCompany(int id)
        {
            using (var repo = new Repository())
            {
                var body = repo.Documents
                          .OfType<ConfirmTicket>()
                          .Where(x => x.Id == id)
                          .Select(x => x.Body)
                          .FirstOrDefault();

                if (body == null) return;

                var utmTicket = DocumentService.FromBody<ConfirmTicketType>(body);

                if (utmTicket == null) return;

                var companyId = repo.Documents.Where(x => x.WbRegId == utmTicket.Header.WBRegId).Select(x => (int?)x.Company.Id).FirstOrDefault().GetValueOrDefault();

                if (companyId == 0) return;

                var ticket = new ConfirmTicket { Id = id };
                repo.Documents.Attach(ticket);
                // Both ends are stubs attached as Unchanged, so SaveChanges writes only the new
                // company reference of the ticket.
                repo.Entry(ticket).State = System.Data.Entity.EntityState.Unchanged;

                var company = new CompanyInfo { Id = companyId };
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;

                ticket.Company = company;

                repo.SaveChanges();
            }
        }

        private static bool ProcessTicket(ConfirmTicketType ctt)
        {
            WayBill waybill;

            using (var repo = new Repository())
            {
                waybill =
                    repo.Documents.OfType<WayBill>().FirstOrDefault(x => x.WbRegId == ctt.Header.WBRegId);

                // Returns false when no waybill exists, and true for any conclusion other than
                // Rejected.
                if (waybill == null) return false;

                if (ctt.Header.IsConfirm != ConclusionType1.Rejected) return true;
            }

            // The repository is already disposed here, so the waybill is a detached copy; only a
            // New waybill is cancelled, and a waybill in any other status is left as is while the
            // ticket still counts as processed.
            if (waybill.Status == DocumentStatus.New)
                WayBillService.MarkWayBillAsCancelled(waybill, ctt.Header.Note);

            return true;
        }

        private static ConfirmTicket Create(ConfirmTicketType ctt) => new ConfirmTicket();

        public static void ConfirmWaybillAct(string wbRegId, string note, bool isConfirm)
        {
            using (var repo = new Repository())
            {
                var waybill = repo.Documents.OfType<WayBill>().Include(x => x.Company)
                              .FirstOrDefault(x => x.WbRegId == wbRegId && x.Direction == Direction.Outgoing);

                if (waybill == null) return;

                Service.EnsureCurrentCompany(waybill.Company?.FsrarId);

                var record = new ConfirmTicket();

                // The row is saved first so its database Id exists and can become the ticket's
                // Identity in the next step.
                Store(record, repo);

                var ctt = CreateConfirmTicket(record.Id, wbRegId, note, isConfirm);

                UtmReplyTicket reply;

                try
                {
                    reply = SendConfirmTicket(ctt);

                }
                catch (Exception)
                {
                    // A failed send removes the placeholder row through a separate repository and
                    // rethrows the original exception.
                    Delete(record.Id);

                    throw;
                }

                // A reply without a Url (null from SendConfirmTicket) counts as a failed send: the
                // placeholder row is removed and the waybill keeps its status.
                if (reply == null)
                {
                    Delete(record.Id);
                    return;
                }

                // The async UTM call is blocked on, so this method holds the calling thread until
                // the reply arrives.
                record.UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(reply.Url).GetAwaiter().GetResult();

                record.CreatedOn = record.SentOn = DateTime.Now;
                record.Company = waybill.Company;
                record.Direction = Direction.Outgoing;
                record.DocumentType = DocumentType.ConfirmTicketType;
                record.OwnerFsrarId = waybill.Company.FsrarId;
                record.WbRegId = waybill.WbRegId;
                record.Body = Map(ctt).Serialize();
                record.ReplyId = reply.Url;

                // The waybill is tracked by repo, so its new status is saved together with the
                // completed ticket in one SaveChanges.
                waybill.Status = isConfirm ? DocumentStatus.Accepted : DocumentStatus.Rejected;

                repo.SaveChanges();
            }
        }

        private static ConfirmTicketType CreateConfirmTicket(int id, string wbRegId, string note, bool isConfirm) =>
            new ConfirmTicketType
            {
                Identity = id.ToString(),
                Header = new ConfirmTicketTypeHeader
                {
                    Note = note,
                    TicketDate = DateTime.Now,
                    WBRegId = wbRegId,
                    TicketNumber = DocumentService.GetNextDocNumber().ToString(),
                    IsConfirm = isConfirm ? ConclusionType1.Accepted : ConclusionType1.Rejected
                }
            };

        /// <summary>
        /// Deletes by key alone: a stub marked Deleted produces a DELETE without reading the row.
        /// </summary>
        private static void Delete(int id)
        {
            using (var repo = new Repository())
            {
                var record = new ConfirmTicket { Id = id };

                repo.Entry(record).State = System.Data.Entity.EntityState.Deleted;

                repo.SaveChanges();
            }
        }

        private static int Store(ConfirmTicket ct, Repository repo)
        {
            repo.Documents.Add(ct);
            repo.SaveChanges();
            return ct.Id;
        }

        private static UtmReplyTicket SendConfirmTicket(ConfirmTicketType ctt)
        {
            var reply = App.UtmClient.SendConfirmTicketAsync(Map(ctt)).GetAwaiter().GetResult();

            // A null reply or a blank Url both become null, which the caller treats as a failed
            // send.
            return string.IsNullOrWhiteSpace(reply?.Url) ? null : reply;
        }

        /// <summary>
        /// Wraps the ticket in a version "1.0" Documents envelope whose owner is
        /// App.UtmRegInfo.FsrarId, not the waybill's company.
        /// </summary>
        private static Documents Map(ConfirmTicketType ctt) => new Documents
        {
            Owner = new SenderInfo
            {
                FSRAR_ID = App.UtmRegInfo.FsrarId
            },
            Version = "1.0",
            Document = new Utm.DocBody
            {
                ItemElementName = ItemChoiceType.ConfirmTicket,
                Item = ctt
            }
        };

        /// <summary>
        /// Compares the ticket against stored ConfirmTicket bodies that share its parent document's
        /// UtmDocId.
        /// </summary>
        public static bool IsAlreadyLoaded(ConfirmTicketType ctt) =>
            DocumentService.Has(DocumentService.GetBodies<ConfirmTicket>(ctt.ParentDoc.UtmDocId), ctt);
    }
}
