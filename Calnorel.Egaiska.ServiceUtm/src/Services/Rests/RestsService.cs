/*
 * Talks to the UTM client to request stock rests, shop rests and per-form-2 mark rests, and stores
 * the replies. Each request method first makes the given company current, builds a Documents
 * envelope with the registered FSRAR id, and blocks while the async send runs. Each Import
 * overload saves the reply as a document tied to the company and updates products, inventory and
 * write-offs. It then rebuilds a flat company table (RestsStore, RestsShop or RestsMarksList) in a
 * separate repository and ignores any failure of that last step. FillNewMarksFromInvoicesByCompany
 * fills the same mark tables from received waybills rather than from UTM replies, and the
 * IsAlreadyLoaded overloads detect replies that are already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using System.Data.Entity;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        /// <summary>
        /// Sends the stock rests query, then the shop rests query, one after the other.
        /// </summary>
        internal static void RequestRests(int companyId)
        {
            // Called before the envelopes are built; they read the FSRAR id from App.UtmRegInfo at
            // build time.
            Service.EnsureCurrentCompany(companyId);
            try
            {
                // Wait(60000) blocks up to 60 seconds per request. If that time runs out, Wait
                // returns false without throwing, the result is not checked, and the next request
                // is sent anyway.
                App.UtmClient.RequestStockRestsAsync(CreateStockRestsRequest()).Wait(60000);
                App.UtmClient.RequestShopRestsAsync(CreateShopRestsRequest()).Wait(60000);
            }
            catch (AggregateException e)
            {
                // Task failures arrive wrapped in AggregateException; rethrowing the first inner
                // exception lets callers catch the underlying error type.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends one rest-by-barcode query for a single form-2 registration id, with the same
        /// timeout and unwrapping as RequestRests.
        /// </summary>
        internal static void RequestQueryRestBCodeByInformBRegId(int companyId, string InformBRegId)
        {
            Service.EnsureCurrentCompany(companyId);
            try
            {
                App.UtmClient.RequestQueryRestBCodeAsync(CreateQueryRestBCodeRequest(InformBRegId)).Wait(60000);
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sends one rest-by-barcode query per invoice position, using each position's
        /// InformBRegId.
        /// </summary>
        internal static void RequestQueryRestBCode(int companyId, InvoiceVm invoice)
        {
            Service.EnsureCurrentCompany(companyId);
            try
            {
                // Positions are sent in order, each waiting up to 60 seconds. An exception from
                // any position ends the loop, so later positions are not queried.
                foreach (var position in invoice.Positions)
                {
                    App.UtmClient.RequestQueryRestBCodeAsync(CreateQueryRestBCodeRequest(position.InformBRegId)).Wait(60000);
                }
            }
            catch (AggregateException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Walks the company's waybills. For every position that carries marks, it stamps mark
        /// counts onto matching RestsStore rows and adds missing rows to RestsMarksList and
        /// MarkAlcoList. All steps share one repository, so after a failed step DiscardChanges
        /// resets the tracked entries before the next position is tried.
        /// </summary>
        internal static void FillNewMarksFromInvoicesByCompany(int companyId)
        {
            using (var repository = new Repository())
            {
                var csd = repository.Documents.OfType<WayBill>();
                // A companyId of 0 selects waybills that have no company, not all waybills.
                if (companyId != 0)
                    csd = csd.Where(x => x.Company.Id == companyId);
                else
                    csd = csd.Where(x => x.Company == null);

                // Only waybills received on or after the cutoff in this filter are taken. ToList
                // loads them into memory, ordered by Id, before the Select, because body parsing
                // and the service calls inside it cannot run as a database query.
                var invoices = csd.Where(x => x.ReceivedOn >= new DateTime(2018, 1, 1)).OrderBy(x => x.Id).ToList()
                    .Select(x =>
                    {
                        int marksCount = 0;
                        // Marks are counted only for version 3 waybills; other types keep 0.
                        // Example: box mark lists of 3 and 2 codes on one position, plus a
                        // position with no InformF2, give 3 + 2 + 0 = 5.
                        if (x.DocumentType == DocumentType.WayBillType_v3)
                        {
                            var doc = x.Body.FromBody<WayBillType_v3>();
                            marksCount = doc.Content.
                                Sum(p => p.InformF2?.MarkInfo?.Sum(b => b.amclist?.Count() ?? 0) ?? 0);
                        }

                        // Each waybill must have CreatedOn set, since .Value is read.
                        // UnloadingPoint takes element 1 of the list returned by GetLoadingPoints.
                        return new InvoiceListItemVm
                        {
                            Id = x.Id,
                            ReceivedOn = x.ReceivedOn,
                            SentOn = x.SentOn,
                            UtmDocId = x.UtmDocId,
                            Direction = Convert.ToInt32(x.Direction),
                            ShippedOn = x.ShippedOn,
                            Number = x.Number,
                            CreatedOn = x.CreatedOn.Value,
                            Sender = x.ShipperName,
                            Consignee = x.ConsigneeName,
                            Total = x.Total,
                            Status = x.Status.ToDocumentStatus(),
                            ConfirmStatus = x.ConfirmationStatus.ToInvoiceConfirmStatus(),
                            UnloadingPoint = WayBillService.GetLoadingPoints(x)[1],
                            MarksCount = marksCount,
                        };
                    }).ToList();

                foreach (var inv in invoices)
                {

                    // Reloads the waybill by Id in its extended form, which supplies the
                    // per-position Marks and the InformBClOutRegId used below.
                    var doc = DocumentService.GetExtendedWayBill(inv.Id);

                    // Positions whose MarksCount text is null or empty are skipped.
                    foreach (var pos in doc.Positions.Where(x => x.MarksCount != "" && x.MarksCount != null))
                    {
                        try
                        {

                            // Matching is by registration id alone, so RestsStore rows of any
                            // company with this InformBRegId are updated.
                            foreach (var r in repository.RestsStores.Where(x => x.InformBRegId == pos.InformBClOutRegId).ToList())
                            {
                                // Only rows whose MarksRequestDate is exactly the empty string are
                                // touched; rows holding a date or null keep their values. When the
                                // position has no marks, both fields stay empty.
                                if (r.MarksRequestDate == "")
                                {
                                    if (pos.Marks.Count > 0)
                                    {
                                        r.MarksRequestDate = DateTime.Now.ToString();
                                        r.MarksCount = pos.Marks.Count.ToString();
                                    }
                                    else
                                    {
                                        r.MarksRequestDate = "";
                                        r.MarksCount = "";
                                    }
                                }
                            }


                            // Saves the counts before the mark rows are added, so a failure in the
                            // later steps does not undo them.
                            repository.SaveChanges();

                            // Mark rows are added for this registration id only when none exist
                            // for it under any company, so running the method again adds no
                            // duplicates.
                            if (repository.RestsMarksLists.Where(x => x.Inform2RegId == pos.InformBClOutRegId).ToList().Count == 0)
                            {
                                foreach (var m in pos.Marks)
                                {
                                    var M = new RestsMarksList();
                                    repository.RestsMarksLists.Add(M);
                                    M.Id = Guid.NewGuid();
                                    M.Company_Id = companyId;
                                    M.Inform2RegId = pos.InformBClOutRegId;
                                    M.Mark = m.ToString();
                                    M.MarksRequestDate = DateTime.Now;
                                }
                            }

                            repository.SaveChanges();

                            // The inner try isolates the MarkAlcoList step. If it fails, only its
                            // pending additions are discarded, and the rows already saved above
                            // stay.
                            try
                            {
                                foreach (var Markitems in pos.Marks)
                                {
                                    // A mark is added, with the position's AlcCode, only if that
                                    // mark text is not yet stored under any company.
                                    if (repository.MarkAlcoList.Where(x => x.Mark == Markitems).ToList().Count == 0)
                                    {
                                        var MarkAlco = new MarkAlcoList();
                                        repository.MarkAlcoList.Add(MarkAlco);
                                        MarkAlco.Id = Guid.NewGuid();
                                        MarkAlco.Company_Id = companyId;
                                        MarkAlco.AlcCode = pos.AlcCode;
                                        MarkAlco.Mark = Markitems;
                                        MarkAlco.InitDate = DateTime.Now;
                                    }
                                }
                                repository.SaveChanges();
                            }
                            catch
                            {
                                // Dropping the pending entries stops the failed additions from
                                // being sent again by the next SaveChanges on this shared
                                // repository.
                                DiscardChanges(repository);
                            }
                        }
                        catch
                        {
                            // Failures in the count or mark-list steps are also swallowed, and the
                            // loop goes on with the next position.
                            DiscardChanges(repository);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the change tracker after a failed save. Entries in the Added state are detached,
        /// so they are dropped. Modified or Deleted entries are reloaded from the database, which
        /// restores their stored values and sets them to Unchanged.
        /// </summary>
        private static void DiscardChanges(Repository repository)
        {
            foreach (var entry in repository.ChangeTracker.Entries()
                .Where(e => e.State != EntityState.Unchanged && e.State != EntityState.Detached).ToList())
            {
                if (entry.State == EntityState.Added)
                    entry.State = EntityState.Detached;
                else
                    entry.Reload();
            }
        }

        /// <summary>
        /// Builds the QueryRests_v2 envelope: version "1.0", the registered FSRAR id as owner, and
        /// an empty parameter set.
        /// </summary>
        private static Documents CreateStockRestsRequest()
        {
            return new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo
                {
                    FSRAR_ID = App.UtmRegInfo.FsrarId
                },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.QueryRests_v2,
                    Item = new QueryParameters()
                }
            };
        }

        /// <summary>
        /// Same envelope as CreateStockRestsRequest; only the element choice differs
        /// (QueryRestsShop_v2).
        /// </summary>
        private static Documents CreateShopRestsRequest()
        {
            return new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo
                {
                    FSRAR_ID = App.UtmRegInfo.FsrarId
                },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.QueryRestsShop_v2,
                    Item = new QueryParameters()
                }
            };
        }

        /// <summary>
        /// Builds a QueryRestBCode envelope carrying one parameter whose value is the given form-2
        /// registration id.
        /// </summary>
        private static Documents CreateQueryRestBCodeRequest(string ParamValue)
        {
            return new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo
                {
                    FSRAR_ID = App.UtmRegInfo.FsrarId
                },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.QueryRestBCode,
                    Item = new QueryParameters()
                    {
                        Parameters = new List<Parameter>
                        {
                            new Parameter
                            {
                                // The value is passed through unchanged, including null or empty.
                                Name = "ФОРМА2",
                                Value = ParamValue
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Stores a stock rests reply. The mapped document is saved under the company, bodies of
        /// earlier replies are cleared, products are imported, inventory and write-offs react, and
        /// RestsStore is rebuilt. Returns true whenever it reaches the end; exceptions raised
        /// before the final step reach the caller.
        /// </summary>
        internal static bool Import(ReplyRests_v2 rr2)
        {
            //запись в базу данных
            var document = (ReplyRestsV2)DocumentService.Map(new ReplyRestsV2(), rr2.ParentDoc);
            using (var repository = new Repository())
            {
                // The company is resolved within this repository, so the document refers to an
                // entity tracked by the same context.
                var company = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repository);
                repository.Documents.Add(document);
                document.Company = company;
                // UpdatedOn takes the reply's rests date.
                document.UpdatedOn = rr2.RestsDate;

                //очистить тела старых документов
                foreach (var doc in repository.Documents.OfType<ReplyRestsV2>()
                    .Where(x => x.Body != null && x.Company.Id == company.Id).ToList())
                    doc.Body = null;
                // The clearing query above reads from the database, where the new document is not
                // yet stored. So only older replies of this company lose their bodies, and the new
                // one keeps its body. This save persists both changes before the services below
                // receive document.Id.
                repository.SaveChanges();

                //импортировать номенклатуры и бд справок
                ProductService.ImportProducts(rr2.Products.Select(x =>
                    new ProductImportAdapter(() => x.Product.AlcCode, p => ProductService.Map(x.Product, p))));

                //запись в таблицу остатков
                InventoryService.StockRestsReceived(company.Id, document.Id);
                // Write-off handling runs after InventoryService has processed the new rests.
                WriteOffService.CreateWriteOffService(company.Id).OnStockRestsReceived();


                // Builds the RestsStore item list for the company after the new document has been
                // saved.
                IEnumerable<StockItemVm> stock = GetStockRestsItemsFromDoc(company.Id);

                // A failure while rebuilding RestsStore is ignored, so the document, product and
                // inventory changes already made still count as a successful import.
                try
                {
                    RestsStoreImport(stock, company.Id);
                }
                catch
                {

                }

                return true;
            }
        }

        /// <summary>
        /// Replaces all RestsStore rows of the company with one row per stock item, copying the
        /// item fields, including marks count and request date.
        /// </summary>
        internal static void RestsStoreImport(IEnumerable<StockItemVm> stock, int companyId)
        {
            // A null list returns before anything is deleted, so the existing rows are kept; an
            // empty list still clears them.
            if (stock == null)
                return;

            using (var repository = new Repository())
            {

                {

                    // Old rows are deleted and committed first, separately from the new rows.
                    var NewItems = repository.RestsStores.Where(x => x.Company_Id == companyId);
                    repository.RestsStores.RemoveRange(NewItems);
                    repository.SaveChanges();
                }

                foreach (var s in stock)
                {
                    var NewItem = new RestsStore();
                    {

                        repository.RestsStores.Add(NewItem);
                        NewItem.Id = Guid.NewGuid();
                        NewItem.Company_Id = companyId;
                        NewItem.AlcCode = s.AlcCode;
                        NewItem.FullName = s.FullName;
                        NewItem.Capacity = s.Capacity;
                        NewItem.InformBRegId = s.InformBRegId;
                        NewItem.InformARegId = s.InformARegId;
                        NewItem.Quantity = s.Quantity;
                        NewItem.UnitOfMeasure = s.UnitOfMeasure;
                        NewItem.ProductCode = s.ProductCode;
                        NewItem.MarksCount = s.MarksCount;
                        NewItem.MarksRequestDate = s.MarksRequestDate;
                        NewItem.AlcVolume = s.AlcVolume;
                        NewItem.Barcode = s.Barcode;
                        NewItem.Price = s.Price;


                        // Each row is saved on its own. If one fails, the rows saved before it
                        // remain and the table is left partly filled.
                        repository.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Stores a shop rests reply along the same path as the stock overload, using the shop
        /// document type, ShopRestsReceived, OnShopRestsReceived and the RestsShop table.
        /// </summary>
        internal static bool Import(ReplyRestsShop_v2 rrs2)
        {
            //запись в базу данных
            var document = (ReplyRestsShopV2)DocumentService.Map(new ReplyRestsShopV2(), rrs2.ParentDoc);
            using (var repository = new Repository())
            {
                var company = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repository);
                repository.Documents.Add(document);
                document.Company = company;
                document.UpdatedOn = rrs2.RestsDate;

                //очистить тела старых документов
                foreach (var doc in repository.Documents.OfType<ReplyRestsShopV2>()
                    .Where(x => x.Body != null && x.Company.Id == company.Id).ToList())
                    doc.Body = null;
                // As in the stock overload, the unsaved new document is not returned by the
                // clearing query, so it keeps its body.
                repository.SaveChanges();

                //импортировать номенклатуры и бд справок
                ProductService.ImportProducts(rrs2.Products.Select(x =>
                    new ProductImportAdapter(() => x.Product.AlcCode, p => ProductService.Map(x.Product, p))));

                //запись в таблицу остатков
                InventoryService.ShopRestsReceived(company.Id, document.Id);
                WriteOffService.CreateWriteOffService(company.Id).OnShopRestsReceived();


                IEnumerable<StockItemVm> stock = GetShopRestsItemsFromDoc(company.Id);
                //попытаться внести данные в бд RestsShop
                try
                {
                    // Failures here are ignored, and the method still returns true.
                    RestsShopImport(stock, company.Id);
                }
                catch
                {

                }

                return true;
            }
        }

        /// <summary>
        /// Replaces all RestsShop rows of the company with one row per shop item; the item's
        /// ProductCode goes into ProductVCode.
        /// </summary>
        internal static void RestsShopImport(IEnumerable<StockItemVm> stocks, int companyId)
        {
            using (var repository = new Repository())
            {

                {
                    // Deletion happens before the list is read, so a null list, passed through
                    // EmptyIfNull, still leaves the company with no rows, unlike RestsStoreImport.
                    var NewItems = repository.RestsShops.Where(x => x.Company_Id == companyId);
                    repository.RestsShops.RemoveRange(NewItems);
                    repository.SaveChanges();
                }
                foreach (var s in stocks.EmptyIfNull())
                {
                    var NewItem = new RestsShop();
                    {

                        repository.RestsShops.Add(NewItem);
                        NewItem.Id = Guid.NewGuid();
                        NewItem.Company_Id = companyId;
                        NewItem.AlcCode = s.AlcCode;
                        NewItem.FullName = s.FullName;
                        NewItem.Capacity = s.Capacity;
                        NewItem.Quantity = s.Quantity;
                        NewItem.UnitOfMeasure = s.UnitOfMeasure;
                        NewItem.ProductVCode = s.ProductCode;
                        NewItem.AlcVolume = s.AlcVolume;
                        NewItem.Barcode = s.Barcode;
                        NewItem.Price = s.Price;

                        // Rows are saved one at a time, so a failure leaves the table partly
                        // filled.
                        repository.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Stores a rest-by-barcode reply, keeping only the latest stored reply per form-2
        /// registration id for the company, and rebuilds the mark rows for that id.
        /// </summary>
        internal static bool Import(ReplyRestBCode rr2)
        {
            //запись в базу данных
            var document = (ReplyRestBCodeV1)DocumentService.Map(new ReplyRestBCodeV1(), rr2.ParentDoc);
            using (var repository = new Repository())
            {
                var company = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repository);

                // The form-2 registration id is read from the mapped document's body, not from the
                // reply object passed in.
                ReplyRestBCode doc = document.Body.FromBody<ReplyRestBCode>();
                // Body parsing cannot run in SQL, so the company's replies are loaded first and
                // then filtered in memory by the parsed Inform2RegId.
                var oldDox = repository.Documents.OfType<ReplyRestBCodeV1>()
                    .Where(x => x.Company_Id == company.Id && x.DocumentType == DocumentType.ReplyRestBCode).ToList()
                    .Where(x => x.Body.FromBody<ReplyRestBCode>().Inform2RegId == doc.Inform2RegId).ToList();
                // Old replies are removed and saved before the new one is added, so the new
                // document is never among those removed.
                repository.Documents.RemoveRange(oldDox);
                repository.SaveChanges();
                repository.Documents.Add(document);
                document.Company = company;
                // UpdatedOn comes from the RestsDate of the reply passed in.
                document.UpdatedOn = rr2.RestsDate;
                repository.SaveChanges();

                try
                {
                    // Failures in the mark rebuild are ignored, and true is still returned.
                    RestsMarksListImport(doc, company.Id);
                }
                catch
                {

                }

                return true;
            }
        }

        /// <summary>
        /// Rebuilds the mark data for one form-2 registration id. It deletes the company's
        /// RestsMarksList rows for that id, writes the reply's mark count and date onto matching
        /// RestsStore rows, then adds one RestsMarksList row per mark.
        /// </summary>
        internal static void RestsMarksListImport(ReplyRestBCode doc, int companyId)
        {
            using (var repository = new Repository())
            {
                {
                    var NewItems = repository.RestsMarksLists.Where(x => x.Company_Id == companyId && x.Inform2RegId == doc.Inform2RegId);
                    repository.RestsMarksLists.RemoveRange(NewItems);
                    repository.SaveChanges();


                    // Unlike FillNewMarksFromInvoicesByCompany, rows are overwritten whatever date
                    // they held, and the match is by registration id across all companies.
                    // Example: a reply with 4 marks sets MarksCount to "4" and MarksRequestDate to
                    // the reply's rests date as text; a reply with no marks sets both to "".
                    foreach (var r in repository.RestsStores.Where(x => x.InformBRegId == doc.Inform2RegId).ToList())
                    {
                        if (doc.MarkInfo.Count > 0)
                        {
                            r.MarksRequestDate = doc.RestsDate.ToString();
                            r.MarksCount = doc.MarkInfo.Count.ToString();
                        }
                        else
                        {
                            r.MarksRequestDate = "";
                            r.MarksCount = "";
                        }
                    }

                    repository.SaveChanges();

                    foreach (var m in doc.MarkInfo)
                    {
                        var M = new RestsMarksList();
                        {

                            repository.RestsMarksLists.Add(M);
                            M.Id = Guid.NewGuid();
                            M.Company_Id = companyId;
                            M.Inform2RegId = doc.Inform2RegId;
                            M.Mark = m.ToString();
                            M.MarksRequestDate = doc.RestsDate;
                            // Each mark row is saved separately, so a failure keeps the rows saved
                            // before it.
                            repository.SaveChanges();
                        }
                    }
                }


            }
        }

        /// <summary>
        /// True when a stock rests reply with the same UTM document id and a transport id equal to
        /// the reply id is already stored, so a caller can avoid importing it twice.
        /// </summary>
        internal static bool IsAlreadyLoaded(ReplyRests_v2 rr2)
        {
            using (Repository rep = new Repository())
            {
                return rep.Documents.OfType<ReplyRestsV2>()
                    .Any(x => x.UtmDocId == rr2.ParentDoc.UtmDocId
                    && x.TransportId == rr2.ParentDoc.ReplyId);
            }
        }

        /// <summary>
        /// Same check for shop rests replies.
        /// </summary>
        internal static bool IsAlreadyLoaded(ReplyRestsShop_v2 rrs2)
        {
            using (Repository rep = new Repository())
            {
                return rep.Documents.OfType<ReplyRestsShopV2>()
                    .Any(x => x.UtmDocId == rrs2.ParentDoc.UtmDocId
                    && x.TransportId == rrs2.ParentDoc.ReplyId);
            }
        }


        /// <summary>
        /// Same check for rest-by-barcode replies. A stored reply is removed when a newer one for
        /// the same form-2 id is imported, after which this returns false for the old reply.
        /// </summary>
        internal static bool IsAlreadyLoaded(ReplyRestBCode rr2)
        {
            using (Repository rep = new Repository())
            {
                return rep.Documents.OfType<ReplyRestBCodeV1>()
                    .Any(x => x.UtmDocId == rr2.ParentDoc.UtmDocId
                    && x.TransportId == rr2.ParentDoc.ReplyId);
            }
        }
        /// <summary>
        /// Returns the rests date of the document that GetOriginalStockRests finds for the company,
        /// or null when that call returns null.
        /// </summary>
        public static DateTime? GetLastStockRestsTime(int companyId)
        {
            var documents = GetOriginalStockRests(companyId);
            return documents?.RestsDate;
        }

        /// <summary>
        /// Shop counterpart of GetLastStockRestsTime, using GetOriginalShopRests.
        /// </summary>
        public static DateTime? GetLastShopRestsTime(int companyId)
        {
            var documents = GetOriginalShopRests(companyId);
            return documents?.RestsDate;
        }
    }
}
