/*
 * Stores, queries and maps EGAIS documents exchanged with the UTM. Every database method opens its
 * own Repository and disposes it before returning, so any entity it returns is no longer tracked.
 * Incoming items from GetIncomingDocsAsync are narrowed by SelectNewDocs, then
 * LoadIncomingDocsAsync fetches each one, dispatches it and deletes it from the UTM when dispatch
 * reports success. Map turns a parsed Documents envelope into a Document row holding its XML body,
 * and GetExtendedWayBill later re-parses that body into an invoice view model. In the company
 * filters, a companyId of 0 selects documents with no company, not all documents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public static class DocumentService
    {
        /// <summary>
        /// Copies the envelope header onto the row as an incoming document and takes its type from
        /// the item's class name. Prepare runs before Serialize because the body is serialized from
        /// the envelope after that step. If either call throws, the error is logged and the
        /// document is still returned, with Body left as it was.
        /// </summary>
        internal static T Map<T>(T document, Documents doc) where T : Document
        {
            document.OwnerFsrarId   = doc.Owner.FSRAR_ID;
            document.ReceivedOn     = DateTime.Now;
            document.UtmDocId       = doc.UtmDocId;
            document.Direction      = Direction.Incoming;
            document.DocumentType   = MatchDocTypeName(doc.Document.Item);
            document.TransportId    = doc.ReplyId;
            try
            {
                doc.Prepare();
                document.Body = doc.Serialize();
            }
            catch (Exception e)
            {                
                Logger.LogError(e);
            }

            return document;
        }

        /// <summary>
        /// Builds an outgoing envelope whose owner is the current UTM registration's FSRAR id.
        /// docType is stored as ItemElementName, which the XML serializer uses to name the chosen
        /// element, so it has to agree with the runtime type of doc.
        /// </summary>
        public static Documents WrapDocument(DocumentsDocumentBase doc, ItemChoiceType docType)
        {
            return new Documents
            {
                Version = "1.0",
                Owner =
                    new SenderInfo {FSRAR_ID = App.UtmRegInfo.FsrarId},
                Document =
                    new Utm.DocBody {Item = doc, ItemElementName = docType}
            };
        }

        /// <summary>
        /// Matches the item's runtime class name case-sensitively against the enum member names.
        /// For example, an item of class WayBillType_v2 gives DocumentType.WayBillType_v2, while a
        /// class with no member of the same name gives Unknown. A null item throws before any
        /// parsing happens.
        /// </summary>
        static DocumentType MatchDocTypeName(object item)
        {
            DocumentType result;
            return Enum.TryParse(item.GetType().Name, out result)
                ? result
                : DocumentType.Unknown;
        }

        /// <summary>
        /// Counts every stored document, whatever its company.
        /// </summary>
        internal static int GetDocumentListCount()
        {
            using (var repo = new Repository())
                return repo.Documents.Count();
        }

        public static int GetDocumentListCount(int companyId)
        {
            using (var repo = new Repository())
            {
                var query = repo.Documents.AsQueryable();

                // A companyId of 0 counts only documents with no company assigned, not the total.
                query = companyId != 0 ? query.Where(x => x.Company.Id == companyId) : query.Where(x => x.Company == null);

                return query.Count();
            }
        }

        internal static int GetOrphanedDocumentsCount()
        {
            using (var repo = new Repository())
                return repo.Documents.Count(x => x.Company == null);
        }

        internal static ICollection<Document> GetDocumentList(int skip, int take, int companyId)
        {
            using (var repo = new Repository())
            {
                var query = repo.Documents.AsQueryable();

                query = companyId != 0 ? query.Where(x => x.Company.Id == companyId) : query.Where(x => x.Company == null);

                // LINQ to Entities in Entity Framework needs an OrderBy before Skip. Ordering by
                // Id also keeps the pages stable from one call to the next.
                return query
                    .OrderBy(x => x.Id)
                    .Skip(skip)
                    .Take(take)
                    .ToList();
            }
        }

        internal static ICollection<Document> GetDocumentListByParams(DateTime Begdate,DateTime Enddate, string DocumentType, string utmdocnum, int companyId)
        {
            using (var repo = new Repository())
            {
                var query = repo.Documents.AsQueryable();
                // Drops the time part of the end date; the next line moves it to 23:59 of that
                // day. For example, an end of 14:30 becomes 00:00 and then 23:59 of the same day.
                // Begdate is used exactly as passed.
                Enddate = new DateTime(Enddate.Year, Enddate.Month, Enddate.Day);
                Enddate = Enddate.AddDays(1).AddMinutes(-1);

                query = companyId != 0 ? query.Where(x => x.Company.Id == companyId) : query.Where(x => x.Company == null);
                // An empty string means no filter. The stored UtmDocId is compared as text.
                if (utmdocnum != "")
                    query = query.Where(x => x.UtmDocId.ToString() == utmdocnum);
                // An empty string or "All" keeps every type. Any other value must equal the enum
                // member name, as in "WayBillType_v3".
                if (DocumentType != "" && DocumentType != "All")
                    query = query.Where(x => x.DocumentType.ToString() == DocumentType);

                // A document matches when either its received time or its sent time falls within
                // the range.
                return query.Where(x=>(x.ReceivedOn <= Enddate & x.ReceivedOn >= Begdate)||(x.SentOn <= Enddate & x.SentOn >= Begdate))
                    .OrderBy(x => x.Id).ToList();
            }
        }

        public static int GetInvoiceListCount(int companyId)
        {
            using (var repo = new Repository())
            {
                // Narrows the documents to the WayBill subtype before applying the company rule.
                var query = repo.Documents.OfType<WayBill>();

                query = companyId != 0 ? query.Where(x => x.Company.Id == companyId) : query.Where(x => x.Company == null);

                return query.Count();
            }
        }

        public static int GetInvoiceListCount()
        {
            // Counts all waybills across every company and unassigned ones.
            using (var repo = new Repository())
                return repo.Documents.OfType<WayBill>().Count();
        }

        public static ICollection<WayBill> GetInvoiceList(int skip, int take, int companyId)
        {
            using (var repo = new Repository())
            {
                var query = repo.Documents.OfType<WayBill>();

                query = companyId != 0 ? query.Where(x => x.Company.Id == companyId) : query.Where(x => x.Company == null);

                return query
                    .OrderBy(x => x.Id)
                    .Skip(skip)
                    .Take(take)
                    .ToList();
            }
        }

        /// <summary>
        /// Pages through all waybills with no company filter, ordered by Id like the filtered
        /// overload.
        /// </summary>
        public static ICollection<WayBill> GetInvoiceList(int skip, int take)
        {
            using (var repo = new Repository())
                return repo.Documents.OfType<WayBill>()
                    .OrderBy(x => x.Id)
                    .Skip(skip)
                    .Take(take)
                    .ToList();
        }

        /// <summary>
        /// Returns null when no waybill has this id and throws when its stored XML body is missing.
        /// Otherwise it re-parses the body for its version and fills the view model from both the
        /// row and the parsed document.
        /// </summary>
        public static InvoiceVm GetExtendedWayBill(int id)
        {
            var wbActPositions = new List<WayBillActPosition>();
            using (var repo = new Repository())
            {
                // Only the most recent act is paired with the waybill, meaning the one with the
                // highest Id that points at this waybill.
                // SQLite has no APPLY join: the waybill is read first, then its latest act.
                var res = repo.Documents.OfType<WayBill>().Where(x => x.Id == id).ToList()
                    .Select(x => new
                    {
                        x,
                        act = repo.Documents.OfType<WayBillAct>().OrderByDescending(a => a.Id).FirstOrDefault(a => a.WayBill.Id == x.Id)
                    })
                    .FirstOrDefault(x => x.x.Id == id);

                if (res == null)
                    return null;
                
                if (res.x.Body == null)
                    throw new Exception("Отсутствует тело исходного документа XML накладной");

                IWayBillType wb;
                // Each waybill version is deserialized to its own class, and its positions are
                // mapped onto the row. The result is held as IWayBillType so the shipper address
                // and transport fields read the same way for all four versions. Any other document
                // type throws.
                switch (res.x.DocumentType)
                {
                    case DocumentType.WayBillType:
                    {
                        var singleWb = FromBody<WayBillType>(res.x.Body);
                        res.x.Positions = WayBillService.Map(singleWb.Content, res.x).ToList();
                        wb = singleWb;
                        break;
                    }
                    case DocumentType.WayBillType_v2:
                    {
                        var singleWb = FromBody<WayBillType_v2>(res.x.Body);
                        res.x.Positions = WayBillService.Map(singleWb.Content, res.x).ToList();
                        wb = singleWb;
                        break;
                    }
                    case DocumentType.WayBillType_v3:
                    {
                        var singleWb = FromBody<WayBillType_v3>(res.x.Body);
                        res.x.Positions = WayBillService.Map(singleWb.Content, res.x).ToList();
                        wb = singleWb;
                        break;
                    }
                    case DocumentType.WayBillType_v4:
                    {
                        var singleWb = FromBody<WayBillType_v4>(res.x.Body);
                        res.x.Positions = WayBillService.Map(singleWb.Content, res.x).ToList();
                        wb = singleWb;
                        break;
                    }
                    default:
                        throw new ArgumentOutOfRangeException("DocumentType");
                }

                // A missing CreatedOn becomes DateTime.MinValue, and the unloading point and
                // shipper id fall back to empty strings.
                var invoiceVm = new InvoiceVm
                {
                    Id = res.x.Id,
                    Number = res.x.Number,
                    CreatedOn = res.x.CreatedOn ?? DateTime.MinValue,
                    ShippedOn = res.x.ShippedOn,
                    Contractor = res.x.ShipperName,
                    ContractorAddress = wb.ShipperAddress,
                    Status = res.x.Status.ToDocumentStatus(),
                    ConfirmStatus = res.x.ConfirmationStatus.ToInvoiceConfirmStatus(),
                    Error = res.x.Error,                    
                    WbRegId = res.x.WbRegId,
                    UnloadingPoint = wb?.Transport.TRAN_UNLOADPOINT ?? string.Empty,
                    OwnerFsrarId = res.x.OwnerFsrarId,
                    ShipperFsrarId = wb?.ShipperClientRegId ?? string.Empty
                };

                // The act's SentOn becomes the act date, with DateTime.MinValue used when it has
                // none.
                if (res.act != null)
                {
                    invoiceVm.ActNumber = res.act?.Number;
                    invoiceVm.ActCreatedOn = res.act?.SentOn ?? DateTime.MinValue;
                    invoiceVm.ActNote = res.act?.Note;

                    if (res.act.Body != null)
                    {
                        wbActPositions = WayBillActService
                        .GetWayBillActPositions(res.act)
                        .ToList();
                    }

                    // IsDiffAct is set only when the act has a body and that body yields at least
                    // one position. An act without positions leaves it false.
                    if (wbActPositions.Any())
                    {
                        invoiceVm.IsDiffAct = true;
                    }
                }

                // The waybill positions are combined with any act positions, so each PositionVm
                // can show both.
                invoiceVm.Positions = res.x.Body != null ? PositionVm.Map(res.x.Positions, wbActPositions) : new List<PositionVm>();
                return invoiceVm;
            }
        }

        /// <summary>
        /// Fetches every listed item, unlike LoadIncomingDocsAsync, and skips documents that are
        /// already loaded. A UTM copy is deleted only after its dispatch returns true. The
        /// deep-scan request is reset after the loop, so an exception from a fetch or a delete
        /// leaves it set.
        /// </summary>
        internal static async Task DeepScanLoadIncomingDocsAsync(ICollection<UtmDocListItem> list)
        {
            foreach (var item in list)
            {
                var doc = await App.UtmClient.GetDocumentAsync(item);
                if (!doc.IsAlreadyLoaded() && doc.Dispatch())
                    await Service.DeleteUtmDocumentAsync(item.Url);
            }

            Service.ResetDeepScanRequest();
        }

        internal static async Task LoadIncomingDocsAsync(ICollection<UtmDocListItem> list)
        {
            // Fetches only items whose UtmDocId is not already stored as incoming for the current
            // company.
            foreach (var item in list.SelectNewDocs())
            {
                var doc = await App.UtmClient.GetDocumentAsync(item);
                if (doc.Dispatch())
                    await Service.DeleteUtmDocumentAsync(item.Url);
            }
        }

        /// <summary>
        /// If the current FSRAR id matches no company, the whole list is returned and every item
        /// counts as new. Otherwise the method loads that company's distinct incoming UtmDocIds and
        /// keeps the items not among them. For example, list ids 5, 7 and 9 against stored id 7
        /// give 5 and 9. Duplicate list items are all kept.
        /// </summary>
        public static ICollection<UtmDocListItem> SelectNewDocs(this ICollection<UtmDocListItem> list)
        {
            var company = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId, null);
            if (company == null)
                return list;

            using (var repo = new Repository())
            {
                var l = list.Select(x => x.UtmDocId).ToList();
                var dbIds = repo.Documents
                    .Where(x => x.Company_Id == company.Id)
                    .Where(x => x.Direction == Direction.Incoming)
                    .Select(x => x.UtmDocId)
                    .Distinct()
                    .ToList();
                var sel = l.Where(x => dbIds.All(id => id != x)).ToList();

                return list
                    .Where(x => sel.Any(a => a == x.UtmDocId))
                    .ToList();
            }
        }

        internal static async Task<ICollection<UtmDocListItem>> GetIncomingDocsAsync()
        {
            return await App.UtmClient.GetIncomingDocsAsync();
        }

        internal static async Task<ICollection<UtmDocListItem>> GetOutgoingDocsAsync()
        {
            return await App.UtmClient.GetOutgoingDocsAsync();
        }

        /// <summary>
        /// Keeps the documents whose type the service reads; the others stay in the UTM untouched.
        /// </summary>
        internal static ICollection<UtmDocListItem> SelectSupported(ICollection<UtmDocListItem> list)
        {
            // An item whose type name ParseUtmDocumentType maps to Unknown is dropped.
            return list.Where(x => ParseUtmDocumentType(x.UtmDocTypeName) != DocumentType.Unknown).ToList();
        }

        /// <summary>
        /// Upper-cases the name first, so matching ignores case; for example, "WayBill_v3" becomes
        /// WAYBILL_V3 and maps to WayBillType_v3. Names not listed here map to Unknown, and a null
        /// name throws.
        /// </summary>
        internal static DocumentType ParseUtmDocumentType(string utmDocType)
        {
            switch (utmDocType.ToUpperInvariant())
            {
                case "WAYBILL":
                    return DocumentType.WayBillType;

                case "WAYBILL_V2":
                    return DocumentType.WayBillType_v2;

                case "WAYBILL_V3":
                    return DocumentType.WayBillType_v3;

                case "WAYBILL_V4":
                    return DocumentType.WayBillType_v4;

                case "FORMBREGINFO":
                    return DocumentType.WayBillInformBRegType;

                case "FORM2REGINFO":
                    return DocumentType.WayBillInformF2RegType;

                case "TICKET":
                    return DocumentType.Ticket;

                case "CRYPTOTICKET":
                    return DocumentType.CryptoTicket;

                case "WAYBILLTICKET":
                    return DocumentType.ConfirmTicketType;

                case "WAYBILLACT":
                    return DocumentType.WayBillActType;

                case "WAYBILLACT_V2":
                    return DocumentType.WayBillActType_v2;

                case "WAYBILLACT_V3":
                    return DocumentType.WayBillActType_v3;

                case "WAYBILLACT_V4":
                    return DocumentType.WayBillActType_v4;

                case "REPLYAP":
                    return DocumentType.ReplyAP;

                case "REPLYAP_V2":
                    return DocumentType.ReplyAP_v2;

                case "REPLYCLIENT_V2":
                    return DocumentType.ReplyClient_v2;

                case "REPLYNATTN":
                    return DocumentType.ReplyNoAnswerTTN;

                case "REPLYRESTS_V2":
                    return DocumentType.ReplyRests_v2;

                case "REPLYRESTSSHOP_V2":
                    return DocumentType.ReplyRestsShop_v2;

                case "CONFIRMREPEALWB":
                    return DocumentType.ConfirmRepealWB;

                case "REPLYRESTBCODE":
                    return DocumentType.ReplyRestBCode;
                default:
                    return DocumentType.Unknown;
            }
        }

        public static string GetOriginalDocument(int docId)
        {
            using (var repo = new Repository())
            {
                // Passes the stored XML body to XmlFormatter.Format. For an unknown id, or a row
                // without a body, the value passed is null.
                return
                    XmlFormatter.Format(
                        repo.Documents.SingleOrDefault(x => x.Id == docId)?.Body);
            }
        }

        /// <summary>
        /// A null body gives null. Otherwise the envelope is deserialized and its item is cast to
        /// T, so an item of a different type throws InvalidCastException.
        /// </summary>
        internal static T FromBody<T>(this string body) where T : DocumentsDocumentBase =>
            body != null ? (T) Documents.Deserialize(body).Document.Item : null;

        /// <summary>
        /// A null-tolerant wrapper around Documents.Deserialize.
        /// </summary>
        public static Documents Deserialize(string xml)
        {
            return xml != null
                ? Documents.Deserialize(xml)
                : null;
        }

        /// <summary>
        /// Projects the stored rows of type T that carry this UtmDocId into DocBody values with
        /// only the body, the UTM id and the owner. This gives Has plain data to parse instead of
        /// entities.
        /// </summary>
        internal static ICollection<DocBody> GetBodies<T>(int utmDocId) where T : Document
        {
            using (var repo = new Repository())
            {
                return repo.Documents.OfType<T>()
                    .Where(x => x.UtmDocId == utmDocId)
                    .Select(x =>
                        new DocBody {Body = x.Body, UtmDocId = x.UtmDocId, OwnerFsrarId  = x.OwnerFsrarId})
                    .ToList();
            }
        }

        /// <summary>
        /// Returns true when any stored body parses as T and SameAs reports it equal to doc. A body
        /// that is null, fails to parse or holds another item type counts as no match.
        /// </summary>
        internal static bool Has<T>(this ICollection<DocBody> list, T doc) where T : DocumentsDocumentBase
        {
            return list
                .Select(x =>
                {
                    try
                    {
                        var body = FromBody<T>(x.Body);
                        if (body == null)
                            return null;

                        // Before the comparison, gives the parsed item a parent envelope carrying
                        // the stored row's UtmDocId and owner FSRAR id.
                        body.ParentDoc = new Documents
                        {
                            UtmDocId = x.UtmDocId,
                            Owner = new SenderInfo {FSRAR_ID = x.OwnerFsrarId}
                        };

                        return body;
                    }
                    catch
                    {
                        return null;
                    }
                })
                .Any(wbtLocal => wbtLocal?.SameAs(doc) ?? false);
        }

        /// <summary>
        /// Keeps only the list items whose ReplyId already appears on a stored document. For
        /// example, items with ReplyIds A and B, where only A is stored, give just the A item.
        /// </summary>
        internal static ICollection<UtmDocListItem> SelectByReplyId(this ICollection<UtmDocListItem> list)
        {
            using (var repo = new Repository())
            {
                var replyIds = list.Select(x => x.ReplyId).ToList();

                var docs = repo.Documents
                    .Where(x => replyIds.Any(a => a == x.ReplyId))
                    .Select(x => x.ReplyId)
                    .ToList();

                return
                    list.Where(x => docs.Any(a => a == x.ReplyId)).ToList();
            }
        }

        /// <summary>
        /// Returns an empty list when no current FSRAR id is known. Otherwise it keeps items
        /// matching a stored document of the current company on both UtmDocId and type. The type is
        /// parsed in memory, because the stored pairs are loaded with ToList first.
        /// </summary>
        internal static ICollection<UtmDocListItem> SelectByCurrentCompany(this ICollection<UtmDocListItem> list)
        {
            if (string.IsNullOrWhiteSpace(App.UtmRegInfo?.FsrarId))
                return new List<UtmDocListItem>();

            using (var repo = new Repository())
            {
                var docs = repo.Documents
                    .Where(x => x.Company.FsrarId == App.UtmRegInfo.FsrarId)
                    .Select(x => new { x.UtmDocId, x.DocumentType })
                    .ToList();

                return
                    list.Where(x => docs.Any(a => a.UtmDocId == x.UtmDocId && a.DocumentType == ParseUtmDocumentType(x.UtmDocTypeName))).ToList();
            }
        }

        /// <summary>
        /// Changes a document's company without loading the full row. A stub document holding only
        /// its key and current company is attached as Unchanged, so the context starts from the
        /// stored relationship. A stub company is then attached and assigned, and SaveChanges
        /// writes that reassignment.
        /// </summary>
        public static void AssignDocToCompany(int docId, int companyId)
        {
            using (var repo = new Repository())
            {
                int? existingCompanyId = repo.Documents
                    .Where(x => x.Id == docId)
                    .Select(x => (int?) x.Company.Id)
                    .FirstOrDefault();

                var doc = new Document {Id = docId, Company_Id = existingCompanyId, Company = existingCompanyId == null ? null : new CompanyInfo {Id = existingCompanyId.Value}};
                repo.Documents.Attach(doc);
                repo.Entry(doc).State = System.Data.Entity.EntityState.Unchanged;

                var company = new CompanyInfo {Id = companyId};
                repo.CompanyInfos.Attach(company);
                repo.Entry(company).State = System.Data.Entity.EntityState.Unchanged;

                doc.Company = company;

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Produces a number from the database's key generation for Sequence rows. The first
        /// SaveChanges inserts a row so the generated Id is filled in, and the second removes the
        /// row. The Id stays on the detached object and is returned.
        /// </summary>
        public static int GetNextDocNumber()
        {
            var sequence = new Sequence();

            using (var repo = new Repository())
            {
                repo.Sequences.Add(sequence);
                repo.SaveChanges();

                repo.Sequences.Remove(sequence);
                repo.SaveChanges();
            }

            return sequence.Id;
        }

        /// <summary>
        /// Attaches the given instance to a fresh context as Deleted, so the row is removed by its
        /// key without being loaded first.
        /// </summary>
        public static void Delete<T>(T doc) where T : Document
        {
            using (var repo = new Repository())
            {
                repo.Entry(doc).State = System.Data.Entity.EntityState.Deleted;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Marking the entity Modified writes all of its scalar properties, so each column is
        /// overwritten with the instance's current values.
        /// </summary>
        public static void Update<T>(T doc) where T : Document
        {
            using (var repo = new Repository())
            {
                repo.Entry(doc).State = System.Data.Entity.EntityState.Modified;
                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Add marks the document, and any untracked entities it references, as Added. After
        /// SaveChanges the generated Id is set on the returned instance.
        /// </summary>
        public static T Store<T>(T doc) where T : Document
        {
            using (var repo = new Repository())
            {
                repo.Documents.Add(doc);
                repo.SaveChanges();
            }

            return doc;
        }
    }
}
