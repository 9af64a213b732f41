/*
 * Answers lookups about excise marks and rest (stock) documents for one company, each call opening
 * and disposing its own Repository. Mark lookups fall back through tiers: a direct mark table,
 * then rest-mark rows joined to rest stores, then deserialized v3 waybill bodies searched for the
 * mark. Summary helpers read rest-barcode lists through GetReplyRestBCodeList and
 * GetReplyRestBCodeListByCompany and turn empty results into empty strings. Document list methods
 * project header rows or document entities into RestsDocListItemVm, running an import once when a
 * company has no headers.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using ActWriteOffShopType = Calnorel.Egaiska.ServiceUtm.Utm.ActWriteOffShopType_v2;
using ActWriteOffType = Calnorel.Egaiska.ServiceUtm.Utm.ActWriteOffType;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        public static string GetMarksRequestLastDate(int companyId, string Inform2RegId)
        {
            var rests = GetReplyRestBCodeList(companyId, Inform2RegId);
            if (rests is null)
                return null;

            // Null list gives null. An empty list makes FirstOrDefault return default(DateTime),
            // year 1, so it falls under the year-2000 check and yields "", as does any real date
            // before 2000; otherwise the date's default string form is returned.
            var lastDate = rests.Select(x => x.MarksRequestDate).FirstOrDefault();
            return lastDate.Year < 2000 ? "" : $"{lastDate}";
        }

        public static DateTime? GetLastMarksDocDate(int companyId)
        {
            var rests = GetReplyRestBCodeListByCompany(companyId);
            if (rests is null)
                return null;

            // On an empty list LastOrDefault gives default(DateTime), 0001-01-01, not null; null
            // comes only when the list itself is null.
            return rests.Select(x => x.MarksRequestDate).LastOrDefault();
        }

        public static string GetMarksCountByInform2RegId(int companyId, string Inform2RegId)
        {
            var rests = GetReplyRestBCodeList(companyId, Inform2RegId);
            if (rests is null)
                return "";

            var count = rests.Count();

            // An unavailable list and a zero count both give "", so callers cannot tell them
            // apart; otherwise the count as text, e.g. 3 marks give "3".
            return count == 0 ? "" : $"{count}";
        }

        public static string GetAlcCodeByMark(int companyId, string Barcode)
        {
            // The mark is upper-cased before every comparison below, so stored marks must be upper
            // case to match; Barcode must not be null.
            Barcode = Barcode.ToUpper();

            using (var repo = new Repository())
            {
                var alccodeInMarks = repo.MarkAlcoList
                                         .Where(x => x.Mark == Barcode)
                                         .Select(x => x.AlcCode)
                                         .FirstOrDefault();

                // First tier: a direct mark-to-AlcCode row; a null or empty code falls through to
                // the next tier.
                if (alccodeInMarks != "" && alccodeInMarks != null)
                    return alccodeInMarks;

                // Second tier: take the Inform2RegId listed with the mark, then the rest-store row
                // whose InformBRegId equals it.
                string vInform2RegId = repo.RestsMarksLists
                                        .Where(x => x.Mark == Barcode)
                                        .Select(x => x.Inform2RegId)
                                        .FirstOrDefault();

                alccodeInMarks = repo.RestsStores
                                     .Where(x => x.InformBRegId == vInform2RegId)
                                     .Select(x => x.AlcCode)
                                     .FirstOrDefault();

                if (alccodeInMarks != "" && alccodeInMarks != null)
                    return alccodeInMarks;


                // Last tier loads every v3 waybill of the company and deserializes the bodies in
                // memory. A position matches when any of its mark lists contains Barcode, since
                // the summed count of those lists is then non-zero. Waybills are sorted newest
                // UpdatedOn first, so the outer LastOrDefault picks the oldest matching waybill
                // and, inside it, the last matching position's AlcCode. No match gives null,
                // returned as "".
                var result = repo.Documents.OfType<WayBill>()
                                 .Where(x => x.Company.Id == companyId && x.DocumentType == DataService.Model.DocumentType.WayBillType_v3)
                                 .OrderByDescending(x => x.UpdatedOn)
                                 .ToList()
                                 .Select(x => x.Body.FromBody<WayBillType_v3>())
                                 .ToList()
                                 .Where(x => x.Content.Any(y => y.InformF2.MarkInfo.Where(b => b.amclist.Contains(Barcode)).Sum(b => b.amclist.Count()) != 0))
                                 .Select(x => x.Content.Where(y => y.InformF2.MarkInfo.Where(b => b.amclist.Contains(Barcode)).Sum(b => b.amclist.Count()) != 0)
                                                       .Select(y => y.Product.AlcCode)
                                                       .LastOrDefault().ToString()).LastOrDefault();



                return string.IsNullOrWhiteSpace(result) ? "" : result.ToString();
            }
        }

        public static string GetF2RegIdByMark(int companyId, string Barcode)
        {
            Barcode = Barcode.ToUpper();

            using (var repo = new Repository())
            {
                // Prefers a mark row whose Inform2RegId also exists in RestsStores; after
                // AsEnumerable that Any runs as a separate store query per row. With
                // MarksRequestDate sorted descending, LastOrDefault returns the row with the
                // earliest request date.
                string infBRegIdInMarks = repo.RestsMarksLists
                                       .Where(x => x.Company.Id == companyId && x.Mark == Barcode)
                                       .AsEnumerable()
                                       .Where(x => repo.RestsStores.Any(y => y.InformBRegId == x.Inform2RegId))
                                       .OrderByDescending(x => x.MarksRequestDate)
                                       .Select(x => x.Inform2RegId)
                                       .LastOrDefault();

                if (infBRegIdInMarks != null && infBRegIdInMarks != "")
                    return infBRegIdInMarks;

                // Second try drops the store check and again takes the earliest-dated row for this
                // company and mark.
                infBRegIdInMarks = repo.RestsMarksLists
                                       .Where(x => x.Company.Id == companyId && x.Mark == Barcode)
                                       .AsEnumerable()
                                       .OrderByDescending(x => x.MarksRequestDate)
                                       .Select(x => x.Inform2RegId)
                                       .LastOrDefault();

                if (infBRegIdInMarks != null && infBRegIdInMarks != "")
                    return infBRegIdInMarks;

                // Final fallback searches the company's v3 waybills, newest UpdatedOn first, using
                // the same mark-matching rule as GetAlcCodeByMark.
                var listDocs = repo.Documents.OfType<WayBill>()
                                      .Where(x => x.Company.Id == companyId && x.DocumentType == DataService.Model.DocumentType.WayBillType_v3)
                                      .OrderByDescending(x => x.UpdatedOn)
                                      .ToList();

                if (listDocs.Count == 0)
                    return "";

                var wayBillBodies = listDocs
                                .Select(x => x.Body.FromBody<WayBillType_v3>())
                                .ToList();

                if (wayBillBodies.Count == 0)
                    return "";

                var wayBillsWithMark = wayBillBodies
                                .Where(x => x.Content.Any(y => y.InformF2.MarkInfo.Where(b => b.amclist.Contains(Barcode)).Sum(b => b.amclist.Count()) != 0))
                                .ToList();

                if (wayBillsWithMark.Count == 0)
                    return "";


                // Both values come from the last element, the oldest matching waybill: its
                // Identity locates the registration document, and the Identity of its last
                // matching position is what that document maps to a registration ID.
                var wayBillIdentity = wayBillsWithMark
                                .Select(y => y.Identity)
                                .LastOrDefault().ToString();

                var result = wayBillsWithMark
                                .Select(x => x.Content.Where(y => y.InformF2.MarkInfo.Where(b => b.amclist.Contains(Barcode)).Sum(b => b.amclist.Count()) != 0)
                                                      .Select(y => y.Identity)
                                                      .LastOrDefault()).LastOrDefault().ToString();


                // The registration document shares the waybill's Identity; its DocumentType
                // decides whether the body is read as the InformB or the InformF2 registration
                // type, both used through IWayBillInformBRegType.
                var doc = repo.Documents.OfType<WayBillInformBReg>().FirstOrDefault(x => x.Identity == wayBillIdentity);
                IWayBillInformBRegType wayBillinformB = doc is null
                            ? null
                            : doc.DocumentType == DataService.Model.DocumentType.WayBillInformBRegType
                              ? (IWayBillInformBRegType)doc.Body.FromBody<WayBillInformBRegType>()
                              : doc.Body.FromBody<WayBillInformF2RegType>();

                // If no registration document has that Identity, wayBillinformB is null and the
                // result is an empty string.
                var alccode = wayBillinformB?.GetInformBRegIdByIdentity(result);

                return string.IsNullOrWhiteSpace(alccode) ? "" : alccode.ToString();
            }
        }

        internal static IEnumerable<RestsDocListItemVm> GetRestsDocs(int companyId)
        {
            using (var repo = new Repository())
            {
                // ToList before Select runs the projection in memory. The enum casts convert by
                // numeric value, so stored DocType and Status numbers must line up with
                // DocumentTypeVm and DocumentStatusVm.
                var queryd = repo.RestDocsHeaders
                                 .Where(x => x.Company.Id == companyId)
                                 .OrderByDescending(x => x.CreatedOn)
                                 .ToList().Select(x => new RestsDocListItemVm
                                 {
                                     Id = x.DocId,
                                     DocType = (DocumentTypeVm)x.DocType,
                                     CreatedOn = x.CreatedOn,
                                     Number = x.Number,
                                     Status = (DocumentStatusVm)x.Status,
                                     WriteOffReason = x.WriteOffReason,
                                     Comment = x.Comment
                                 }).ToList();

                // With no headers for the company, RestsDocsImport runs and the same query is
                // repeated on this repository, so headers present after the import are returned;
                // if there are still none the result is an empty list.
                if (queryd.Count == 0)
                {
                    RestsDocsImport(companyId);

                    queryd = repo.RestDocsHeaders
                                 .Where(x => x.Company.Id == companyId)
                                 .OrderByDescending(x => x.CreatedOn)
                                 .ToList().Select(x => new RestsDocListItemVm
                                 {
                                     Id = x.DocId,
                                     DocType = (DocumentTypeVm)x.DocType,
                                     CreatedOn = x.CreatedOn,
                                     Number = x.Number,
                                     Status = (DocumentStatusVm)x.Status,
                                     WriteOffReason = x.WriteOffReason,
                                     Comment = x.Comment
                                 }).ToList();
                }
                return queryd;
            }
        }

        internal static IEnumerable<RestsDocListItemVm> GetRestsDocsFromDoc(int companyId)
        {
            using (var repo = new Repository())
            {
                return repo.Documents
                  .Where(x => x.Company.Id == companyId)
                  .Where(x => x is TransferToShop || x is ActWriteOffShopV2 || x is ActWriteOffShopV3 || x is ActWriteOffV2 || x is ActWriteOffV3 || x is TransferFromShop)
                  .OrderByDescending(x => x.Id)
                  .ToList()
                  .Select(x => new RestsDocListItemVm
                  {
                      Id = x.Id,
                      DocType = GetDocumentType(x),
                      CreatedOn = x.CreatedOn.Value,
                      Number = x.Number,
                      Status = x.Status.ToDocumentStatus(),
                      WriteOffReason = GetWriteOffReason(x),
                      Comment = x.Comment
                  }).ToList();
            }
        }
    }
}
