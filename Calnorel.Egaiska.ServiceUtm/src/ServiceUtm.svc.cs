/*
 * Exposes a single WCF service class. Its operations pass client calls on to domain services for
 * documents, waybills, products, write-offs, inventory, journals, companies, receipts, cash
 * registers, rests, logs and reference data, and map the returned entities to view models. Most
 * operations are one-line delegations. The class declares no fields, so calls do not depend on one
 * another through this class. A few async service methods are exposed through synchronous twins
 * that block on the task. The monitoring operations read through Repository, check and write send
 * logs through MonitoringService, and push rests, rest documents, journal entries and unanswered
 * waybills outward. SendDocsTomarket chains several of these steps for each company and keeps a
 * failure in one step from stopping the rest.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.XPath;
using Calnorel.Egaiska.Dto.Fsrar;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Monitoring;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.ServiceUtm
{
    using Services;

    /// <summary>
    /// The class holds no state of its own. Each operation works only from its arguments and from
    /// static or newly created services, so anything that links one call to a later one lives in
    /// those services.
    /// </summary>
    [ServiceContract(Namespace = "http://Calnorel.DocAssist.ServiceUtm")]
    public class ServiceUtm
    {
        // ─────────────────────────────────────────────────────────────────────
        // 1. Управление документами (DocumentService.cs)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public int GetOrphanedDocumentsCount()
        {
            return DocumentService.GetOrphanedDocumentsCount();
        }

        /// <summary>
        /// Each counting operation has a separate name because a WCF contract cannot expose two
        /// operations under the same name. This one reaches the company-filtered overload of
        /// DocumentService.GetDocumentListCount, and the next reaches the unfiltered overload.
        /// </summary>
        [OperationContract]
        public int GetDocumentListCountByCompany(int companyId)
        {
            return DocumentService.GetDocumentListCount(companyId);
        }

        [OperationContract]
        public int GetDocumentListCount()
        {
            return DocumentService.GetDocumentListCount();
        }

        [OperationContract]
        public List<DocumentListItemVm> GetDocumentList(int skip, int take, int companyId)
        {
            // Flattens each document for transport: the DocumentType enum becomes its name string,
            // and Convert.ToInt32 turns Direction into its underlying integer, so the client
            // receives a number rather than the enum. skip and take go to the service unchanged
            // for paging; for example, skip 20 and take 10 ask for the third page of ten.
            return DocumentService.GetDocumentList(skip, take, companyId)
                .Select(x => new DocumentListItemVm
                {
                    Id = x.Id,
                    OwnerFsrarId = x.OwnerFsrarId,
                    ReceivedOn = x.ReceivedOn,
                    SentOn = x.SentOn,
                    DocumentType = x.DocumentType.ToString(),
                    UtmDocId = x.UtmDocId,
                    Direction = Convert.ToInt32(x.Direction)
                })
                .ToList();
        }

        [OperationContract]
        public List<DocumentListItemVm> GetDocumentListByParams(
            DateTime Begdate, 
            DateTime Enddate, 
            string DocumentType, 
            string utmdocnum, 
            int companyId)
        {
            // Uses the same projection as GetDocumentList. Filtering by the two dates, the
            // DocumentType string, utmdocnum and companyId happens inside DocumentService, and the
            // type arrives here as a string, not as the enum.
            return DocumentService.GetDocumentListByParams(
                    Begdate, Enddate, DocumentType, utmdocnum, companyId)
                .Select(x => new DocumentListItemVm
                {
                    Id = x.Id,
                    OwnerFsrarId = x.OwnerFsrarId,
                    ReceivedOn = x.ReceivedOn,
                    SentOn = x.SentOn,
                    DocumentType = x.DocumentType.ToString(),
                    UtmDocId = x.UtmDocId,
                    Direction = Convert.ToInt32(x.Direction)
                })
                .ToList();
        }

        [OperationContract]
        public void AssignDocToCompany(int docId, int companyId)
        {
            // docId is the database id, the same value that GetDocumentList returns as
            // DocumentListItemVm.Id.
            DocumentService.AssignDocToCompany(docId, companyId);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 2. Работа с накладными
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public int GetInvoiceListCountByCompany(int companyId)
        {
            return DocumentService.GetInvoiceListCount(companyId);
        }

        /// <summary>
        /// Unfiltered twin of GetInvoiceListCountByCompany; it has a separate name for the same
        /// contract reason as the document counts above.
        /// </summary>
        [OperationContract]
        public int GetInvoiceListCount()
        {
            return DocumentService.GetInvoiceListCount();
        }

        [OperationContract]
        public List<InvoiceListItemVm> GetInvoiceList(int skip, int take, int companyId)
        {
            // Each row combines WayBill fields with two derived values. UnloadingPoint is the
            // element at index 1 of WayBillService.GetLoadingPoints(wb), so that result needs at
            // least two entries or the indexer throws. MarksCount comes from CountMarks, which
            // parses the stored body. CreatedOn.Value throws InvalidOperationException when
            // CreatedOn is null, so every waybill returned here must have it set.
            return DocumentService.GetInvoiceList(skip, take, companyId)
                .Select(wb => new InvoiceListItemVm
                {
                    Id = wb.Id,
                    ReceivedOn = wb.ReceivedOn,
                    SentOn = wb.SentOn,
                    UtmDocId = wb.UtmDocId,
                    Direction = Convert.ToInt32(wb.Direction),
                    ShippedOn = wb.ShippedOn,
                    Number = wb.Number,
                    CreatedOn = wb.CreatedOn.Value,
                    Sender = wb.ShipperName,
                    Consignee = wb.ConsigneeName,
                    Total = wb.Total,
                    Status = wb.Status.ToDocumentStatus(),
                    ConfirmStatus = wb.ConfirmationStatus.ToInvoiceConfirmStatus(),
                    UnloadingPoint = WayBillService.GetLoadingPoints(wb)[1],
                    MarksCount = CountMarks(wb)
                })
                .ToList();
        }

        /// <summary>
        /// Факт, что marks Ё total marks, Ёто не факт, что valid/exist marks.
        /// </summary>
        static int CountMarks(WayBill wb)
        {
            // Adds up the amclist entries over three levels: every position in Content, every
            // MarkInfo box of that position, and every mark in each box.
            int mark_count = 0;
            // Only the two waybill versions whose body carries mark data are parsed. Any other
            // DocumentType returns 0 without reading the body.
            switch (wb.DocumentType)
            {
                case DocumentType.WayBillType_v3:
                {
                    // For example, a body with two positions, the first holding boxes of 3 and 2
                    // marks and the second one box of 4, gives 5 + 4 = 9. A position whose
                    // MarkInfo is empty adds 0. A null InformF2 or MarkInfo throws
                    // NullReferenceException during the sum.
                    mark_count = DocumentService
                        .FromBody<WayBillType_v3>(wb.Body)
                        .Content
                        .Select(p => p.InformF2.MarkInfo.Sum(b => b.amclist.Count()))
                        .Sum();
                    break;
                }
                case DocumentType.WayBillType_v4:
                {
                    // This is the same sum as the v3 branch. The two branches differ only in the
                    // type given to DocumentService.FromBody.
                    mark_count = DocumentService
                        .FromBody<WayBillType_v4>(wb.Body)
                        .Content
                        .Select(p => p.InformF2.MarkInfo.Sum(b => b.amclist.Count()))
                        .Sum();
                    break;
                }
                default:
                    return 0;
            }
            return mark_count;
        }

        [OperationContract]
        public InvoiceVm GetInvoice(int id)
        {
            // Returns the view model that DocumentService builds as it is, without the per-row
            // projection GetInvoiceList applies.
            return DocumentService.GetExtendedWayBill(id);
        }

        [OperationContract]
        public bool WayBillCanBeReturned(int id, bool forceRequest)
        {
            // forceRequest goes to WayBillService unchanged, and the decision is made there.
            return WayBillService.WayBillCanBeReturned(id, forceRequest);
        }

        [OperationContract]
        public void AcceptWayBillAct(int wayBillId)
        {
            WayBillActService.AcceptWayBillAct(wayBillId);
        }

        [OperationContract]
        public void RejectWayBillAct(int wayBillId)
        {
            WayBillActService.RejectWayBillAct(wayBillId);
        }

        /// <summary>
        /// The operation is named CreateDiffWayBillAct, but the method it calls is
        /// WayBillActService.DiffWayBillAct; search by the service name when tracing.
        /// </summary>
        [OperationContract]
        public void CreateDiffWayBillAct(WayBillActVm wayBillAct)
        {
            WayBillActService.DiffWayBillAct(wayBillAct);
        }

        [OperationContract]
        public void ConfirmWayBillAct(string wbRegId, string note, bool isConfirm)
        {
            // The act operations above take a database id; this one identifies the waybill by the
            // wbRegId string instead. note and isConfirm go to ConfirmTicketService unchanged.
            ConfirmTicketService.ConfirmWaybillAct(wbRegId, note, isConfirm);
        }

        /// <summary>
        /// The three Mark operations each take the database id and leave the status change to
        /// WayBillService.
        /// </summary>
        [OperationContract]
        public void MarkWayBillAsNew(int wayBillId)
        {
            WayBillService.MarkWayBillAsNew(wayBillId);
        }

        [OperationContract]
        public void MarkWayBillAsAcceptedAndConfirmed(int wayBillId)
        {
            WayBillService.MarkWayBillAsAcceptedAndConfirmed(wayBillId);
        }

        [OperationContract]
        public void MarkWayBillAsRejectedAndConfirmed(int wayBillId)
        {
            WayBillService.MarkWayBillAsRejectedAndConfirmed(wayBillId);
        }

        /// <summary>
        /// This method is not a contract operation itself; RequestRepealWB exposes it.
        /// GetAwaiter().GetResult() there holds the WCF call until the repeal request completes. It
        /// rethrows the original exception, not an AggregateException as Task.Wait would.
        /// </summary>
        public async Task RequestRepealWBAsync(int wayBillId)
        {
            await WayBillService.RequestRepealWBAsync(wayBillId);
        }

        /// <summary>
        /// The operation of RequestRepealWBAsync: Mono's WCF maps no operation that returns a Task.
        /// </summary>
        [OperationContract]
        public void RequestRepealWB(int wayBillId) => RequestRepealWBAsync(wayBillId).GetAwaiter().GetResult();

        [OperationContract]
        public void CreateWayBill(OutInvoiceVm wayBill, int oldInvoiceID)
        {
            // CreateWayBill reaches WayBillService.ReturnWayBill, not a general create method. It
            // passes the outgoing OutInvoiceVm together with oldInvoiceID.
            WayBillService.ReturnWayBill(wayBill, oldInvoiceID);
        }

        [OperationContract]
        public int GetNextWayBillNumber()
        {
            return WayBillService.GetNextWayBillNumber();
        }

        [OperationContract]
        public string[] GetLoadPoints(int invoiceID)
        {
            // This overload takes an invoice database id. GetInvoiceList calls a different
            // overload that takes the WayBill entity and reads index 1 of its result.
            return WayBillService.GetLoadingPoints(invoiceID);
        }

        [OperationContract]
        public void QueryNoAnswerTTN()
        {
            WayBillService.QueryNoAnswerTTN();
        }

        [OperationContract]
        public void QueryResendDoc(string wbRegId)
        {
            // QueryResendDoc calls WayBillService.RequestWayBill with the registration id string,
            // not a database id.
            WayBillService.RequestWayBill(wbRegId);
        }
        
        // ─────────────────────────────────────────────────────────────────────
        // 3. Информация о внешнем УТМ и обращении к ЕГАИС
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public UtmRegInfoVm GetUtmRegInfo()
        {
            return Services.Service.GetUtmRegInfo();
        }

        /// <summary>
        /// Запрос исходного документа по его id.
        /// </summary>
        /// 
        /// <param name="docId">
        /// Идентификатор БД, не УТМ!
        /// </param>
        [OperationContract]
        public string GetOriginalDocument(int docId)
        {
            return DocumentService.GetOriginalDocument(docId);
        }

        [OperationContract]
        public string GetUtmAddress()
        {
            return Services.Service.GetUtmAddress();
        }

        [OperationContract]
        public void SetUtmAddress(string utmAddr)
        {
            Services.Service.SetUtmAddress(utmAddr);
        }

        [OperationContract]
        public UtmSettingsVm GetUtmSettings()
        {
            return Services.Service.GetUtmSettings();
        }

        [OperationContract]
        public void SetUtmSettings(UtmSettingsVm settings)
        {
            Services.Service.SetUtmSettings(settings);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 4. Работа с алкогольной продукцией (ProductService.cs)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public ProductVm GetProductAlcById(int id)
        {
            return ProductService.Map(ProductService.GetProductById(id), new ProductVm());
        }

        [OperationContract]
        public int GetProductListCount(string filter)
        {
            // A null or empty filter selects the unfiltered count overload, so a client may send
            // either to mean "no filter". A filter of only whitespace is not empty and goes to the
            // filtered overload.
            return !string.IsNullOrEmpty(filter) ? 
                ProductService.GetProductListCount(filter) : 
                ProductService.GetProductListCount();
        }

        [OperationContract]
        public List<ProductVm> GetProductList(int skip, int take, string filter, string sortProperty)
        {
            // The two-argument overload runs only when filter and sortProperty are both null or
            // empty. If either one is set, both go to the four-argument overload, so a non-empty
            // sortProperty with a null filter reaches it with filter still null.
            if (string.IsNullOrEmpty(filter) && string.IsNullOrEmpty(sortProperty))
            {
                return ProductService.GetProductList(skip, take)
                    .Select(x => ProductService.Map(x, null))
                    .ToList();
            }
            return ProductService
                .GetProductList(skip, take, filter, sortProperty)
                .Select(x => ProductService.Map(x, null))
                .ToList();
        }

        [OperationContract]
        public ICollection<ProductVm> GetProductsByBarcode(string barcode)
        {
            // ToList makes the result a concrete list inside the operation, rather than a sequence
            // enumerated later during serialization.
            return ProductService
                .GetProductsByBarcode(barcode)
                .Select(x => ProductService.Map(x, null))
                .ToList();
        }

        [OperationContract]
        public ProductVm GetProductByAlcCode(string alcCode)
        {
            // When GetProductByAlcCode finds nothing, the operation returns null and Map is not
            // called.
            var product = ProductService.GetProductByAlcCode(alcCode);
            return product != null ? ProductService.Map(product, null) : null;
        }

        [OperationContract]
        public int GetIndexFromProductList(ProductVm productVm, string filter, string sortProperty)
        {
            return ProductService.GetIndexFromProductList(productVm, filter, sortProperty);
        }

        [OperationContract]
        public ProductVm CreateProduct(ProductVm productVm)
        {
            // Create returns the stored entity, and Map copies it into a new ProductVm, so the
            // caller receives what the service holds after creation rather than its own input.
            return ProductService.Map(ProductService.Create(productVm), new ProductVm());
        }

        [OperationContract]
        public void UpdateProduct(ProductVm productVm)
        {
            ProductService.Update(productVm);
        }

        [OperationContract]
        public void DeleteProduct(int id)
        {
            ProductService.Delete(id);
        }

        [OperationContract]
        public void UpdateProductPriceByAlcCode(string alcCode, decimal price)
        {
            ProductService.UpdateProductPriceByAlcCode(alcCode, price);
        }

        [OperationContract]
        public int FillProductOfDatabaseInvoice(int skipDoc, int takeDoc)
        {
            return ProductService.FillProductOfDatabaseInvoice(skipDoc, takeDoc);
        }

        [OperationContract]
        public void QueryProductsByAlcCode(ICollection<string> alcCodes)
        {
            ProductService.QueryProductsByAlcCodeAsync(alcCodes);
        }

        [OperationContract]
        public void QueryProductsByInn(string inn)
        {
            ProductService.QueryProductsByInn(inn);
        }

        [OperationContract]
        public ICollection<ProductVm> GetProductListForWeigher()
        {
            // This list operation and the two after it map into a new ProductVm for each item,
            // while GetProductList and GetProductsByBarcode pass null as the second Map argument.
            return ProductService
                .GetProductListForWeigher()
                .Select(x => ProductService.Map(x, new ProductVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<ProductVm> GetProductsByFilter(string filter)
        {
            return ProductService
                .GetProductsByFilter(filter)
                .Select(x => ProductService.Map(x, new ProductVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<ProductVm> GetProductsWithGeneratedBarcode()
        {
            return ProductService
                .GetProductsWithGeneratedBarcode()
                .Select(x => ProductService.Map(x, new ProductVm()))
                .ToList();
        }

        [OperationContract]
        public FsrarMark CreateNewFsrarMark(string barcode, int companyId)
        {
            return ProductService.CreateNewFsrarMark(barcode, companyId);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 5. Обмен с УТМ по местным списаниям (WriteOffService)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public void StartCateringWriteOff(CateringWriteOffInfoVm info)
        {
            // The Select is lazy: the items are converted to AlcCodeItem only when Start
            // enumerates converted, and again on every later enumeration. A null info.Items makes
            // Select throw ArgumentNullException before any write-off service is created.
            var converted = info.Items.Select(x => new AlcCodeItem
            {
                AlcCode = x.AlcCode,
                Quantity = x.Quantity,
                Marks = x.Marks,
                IsNewMark = x.IsNewMark,
                Price = x.Price,
                F2RegId = x.F2RegId,
            });
            // WriteOffService.ParseWriteOffReasonVm converts WriteOffReason before Start runs, so
            // Start receives the parsed value together with the free-text WriteOffNote.
            var reason = WriteOffService.ParseWriteOffReasonVm(info.WriteOffReason);
            // Every write-off operation in this group calls CreateWriteOffService(companyId)
            // again. Whether a later Stop, GetState or save for the same company sees this Start
            // depends on what that factory returns.
            WriteOffService
                .CreateWriteOffService(info.CompanyId)
                .Start(converted, reason, info.WriteOffNote);
        }

        [OperationContract]
        public void StopCateringWriteOff(int companyId)
        {
            WriteOffService.CreateWriteOffService(companyId).Stop();
        }

        [OperationContract]
        public IEnumerable<CateringWriteOffItemVm> GetCateringWriteOffItems(int companyId)
        {
            return WriteOffService.CreateWriteOffService(companyId).GetWriteOffItems();
        }

        [OperationContract]
        public void SaveCateringWriteOffItems(
            int companyId,
            IEnumerable<CateringWriteOffItemVm> items)
        {
            // This is the same six-field conversion used in StartCateringWriteOff and
            // VerifyWriteOffItems. A new field on CateringWriteOffItemVm has to be added to all
            // three copies, or it is silently dropped.
            var converted = items.Select(x => new AlcCodeItem
            {
                AlcCode = x.AlcCode,
                Quantity = x.Quantity,
                Marks = x.Marks,
                IsNewMark = x.IsNewMark,
                Price = x.Price,
                F2RegId = x.F2RegId,
            });
            WriteOffService.CreateWriteOffService(companyId).SaveWriteOffItems(converted);
        }

        [OperationContract]
        public CateringWriteOffStateVm GetCateringWriteOffState(int companyId)
        {
            var state = WriteOffService.CreateWriteOffService(companyId).GetState();
            // A null state gives a null reply rather than an empty view model, so callers must
            // check for null before reading Status.
            return state != null
                ? new CateringWriteOffStateVm
                {
                    Status = WriteOffService.MapStatus(state.Status),
                    IsSuccess = state.IsSuccess,
                    Error = state.Error
                }
                : null;
        }

        [OperationContract]
        public IEnumerable<CateringWriteOffItemVm> VerifyWriteOffItems(
            int companyId,
            IEnumerable<CateringWriteOffItemVm> items)
        {
            // The items are converted with the same mapping as the start and save operations, and
            // the service's per-item result goes straight back to the client.
            var converted = items.Select(x => new AlcCodeItem
            {
                AlcCode = x.AlcCode,
                Quantity = x.Quantity,
                Marks = x.Marks,
                IsNewMark = x.IsNewMark,
                Price = x.Price,
                F2RegId = x.F2RegId
            });
            return WriteOffService.CreateWriteOffService(companyId).VerifyWriteOffItems(converted);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 6. Инвентаризация (InventoryService)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public IEnumerable<InventoryItemVm> ValidateProducts(IEnumerable<string> alcoCodes)
        {
            return InventoryService.ValidateProducts(alcoCodes);
        }

        [OperationContract]
        public void StartInventory(InventoryInfoVm info)
        {
            InventoryService.StartInventory(info);
        }

        /// <summary>
        /// ConfirmInventoryDocs exposes this method and blocks until ApplyInventoryDocsAsync
        /// completes. The operation name says Confirm, while the service method says Apply.
        /// </summary>
        public async Task ConfirmInventoryDocsAsync(int companyId)
        {
            await InventoryService.ApplyInventoryDocsAsync(companyId);
        }

        /// <summary>
        /// The operation of ConfirmInventoryDocsAsync: Mono's WCF maps no operation that returns a Task.
        /// </summary>
        [OperationContract]
        public void ConfirmInventoryDocs(int companyId) => ConfirmInventoryDocsAsync(companyId).GetAwaiter().GetResult();

        [OperationContract]
        public ICollection<InventoryPlanItemVm> GetInventoryPlan(int companyId)
        {
            // ToList enumerates the plan inside the operation, not later while the reply is
            // serialized.
            return InventoryService.GetInventoryPlan(companyId).ToList();
        }

        [OperationContract]
        public InventoryStateVm GetInventoryState(int companyId)
        {
            return InventoryService.GetInventoryState(companyId);
        }

        /// <summary>
        /// The service's sequence is returned as it is; if it is lazy, it is enumerated during
        /// serialization, after this method has returned.
        /// </summary>
        [OperationContract]
        public IEnumerable<InventoryItemVm> GetActualRests(int companyId)
        {
            return InventoryService.GetActualRests(companyId);
        }

        [OperationContract]
        public void CancelInventory(int companyId)
        {
            InventoryService.CancelInventory(companyId);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 7. Журналы регистрации
        // ─────────────────────────────────────────────────────────────────────

        #region JournalEntryVm

        [OperationContract]
        public int GetJournalEntriesCount(DateTime start, DateTime end, string filter, int companyId)
        {
            // Both dates equal to DateTime.MinValue, the value of an unset DateTime, mean "no
            // period", and filter is then ignored. If only one of the two is MinValue, the period
            // overload still runs with that MinValue as a bound.
            return (start == DateTime.MinValue && end == DateTime.MinValue)
                ? JournalEntryService.GetJournalEntriesCount(companyId)
                : JournalEntryService.GetJournalEntriesCount(start, end, filter, companyId);
        }

        [OperationContract]
        public ICollection<JournalEntryVm> GetJournalEntries(
            DateTime start,
            DateTime end,
            string filter,
            int skip,
            int take,
            int companyId)
        {
            // Uses the same period rule as GetJournalEntriesCount, so a count and a page requested
            // with the same arguments reach matching overloads. skip and take apply in both
            // branches.
            if (start == DateTime.MinValue && end == DateTime.MinValue)
            {
                return JournalEntryService
                    .GetJournalEntries(skip, take, companyId)
                    .Select(x => JournalEntryService.Map(x, null))
                    .ToList();
            }
            return JournalEntryService
                .GetJournalEntries(start, end, filter, skip, take, companyId)
                .Select(x => JournalEntryService.Map(x, null))
                .ToList();
        }

        [OperationContract]
        public JournalEntryVm CreateJournalEntry(JournalEntryVm data)
        {
            // JournalEntryService.Create already returns a JournalEntryVm, so no Map call is
            // needed, unlike the product and receipt create operations.
            return JournalEntryService.Create(data);
        }

        [OperationContract]
        public void UpdateJournalEntry(JournalEntryVm data)
        {
            JournalEntryService.Update(data);
        }

        [OperationContract]
        public void DeleteJournalEntry(int id)
        {
            JournalEntryService.Delete(id);
        }

        #endregion

        #region JournalProductProdEntryVm

        [OperationContract]
        public int GetJournalProductProdEntriesCount(
            DateTime start,
            DateTime end,
            string filter,
            int companyId)
        {
            // This repeats the MinValue rule of the plain journal above, but against
            // JournalEntryProductProdService. Keep the count and the page operation on the same
            // rule so that paging stays consistent.
            return (start == DateTime.MinValue && end == DateTime.MinValue)
                ? JournalEntryProductProdService.GetJournalEntriesCount(companyId)
                : JournalEntryProductProdService.GetJournalEntriesCount(start, end, filter, companyId);
        }

        [OperationContract]
        public ICollection<JournalProductProdEntryVm> GetJournalProductProdEntries(
            DateTime start,
            DateTime end,
            string filter,
            int skip,
            int take,
            int companyId)
        {
            // A pair of MinValue dates pages through every entry of the company; any other pair
            // applies the period, the filter and the paging together.
            if (start == DateTime.MinValue && end == DateTime.MinValue)
            {
                return JournalEntryProductProdService
                    .GetJournalEntries(skip, take, companyId)
                    .Select(x => JournalEntryProductProdService.Map(x, null))
                    .ToList();
            }
            return JournalEntryProductProdService
                .GetJournalEntries(start, end, filter, skip, take, companyId)
                .Select(x => JournalEntryProductProdService.Map(x, null))
                .ToList();
        }

        [OperationContract]
        public JournalProductProdEntryVm CreateJournalProductProdEntry(
            JournalProductProdEntryVm data)
        {
            return JournalEntryProductProdService.Create(data);
        }

        [OperationContract]
        public void UpdateJournalProductProdEntry(JournalProductProdEntryVm data)
        {
            JournalEntryProductProdService.Update(data);
        }

        [OperationContract]
        public void DeleteJournalProductProdEntry(int id)
        {
            JournalEntryProductProdService.Delete(id);
        }

        #endregion

        // ─────────────────────────────────────────────────────────────────────
        // 8. Информация об организациях (CompanyInfoService)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public int GetCompaniesCount()
        {
            return CompanyInfoService.GetCompaniesCount();
        }

        [OperationContract]
        public CompanyInfoVm GetCompanyInfo(int id)
        {
            var info = CompanyInfoService.GetCompanyInfo(id);
            // A null lookup result gives a null reply instead of a mapped view model.
            return info != null ? CompanyInfoService.Map(info, null) : null;
        }

        [OperationContract]
        public CompanyInfoVm GetCompanyInfoByFsrarId(string id)
        {
            // id is the FsrarId string, not the database id. The second argument to
            // GetCompanyByFsrarId is passed as null.
            var info = CompanyInfoService.GetCompanyByFsrarId(id, null);
            return info != null ? CompanyInfoService.Map(info, null) : null;
        }

        [OperationContract]
        public CompanyInfoVm Create(CompanyInfoVm CompanyInfo)
        {
            var info = CompanyInfoService.Create(CompanyInfo);
            // When CompanyInfoService.Create returns null, the reply is null as well rather than
            // an empty view model.
            return info != null ? CompanyInfoService.Map(info, null) : null;
        }
        
        [OperationContract]
        public void SetCompanyInfo(CompanyInfoVm companyVm)
        {
            CompanyInfoService.SetCompanyInfo(companyVm);
        }

        [OperationContract]
        public void DeleteCompanyInfo(int id)
        {
            CompanyInfoService.DeleteCompanyInfo(id);
        }

        [OperationContract]
        public ICollection<CompanyInfoVm> GetCompanies()
        {
            // The view models are built by hand here, not through CompanyInfoService.Map. Only Id,
            // FsrarId, CompanyName, Inn, Kpp, AddressPlaceBusiness and Tax are copied, so every
            // other CompanyInfoVm field stays at its default in this list.
            return CompanyInfoService
                .GetCompanies()
                .Select(x => new CompanyInfoVm
                {
                    Id = x.Id,
                    FsrarId = x.FsrarId,
                    CompanyName = x.CompanyName,
                    Inn = x.Inn,
                    Kpp = x.Kpp,
                    AddressPlaceBusiness = x.AddressPlaceBusiness,
                    Tax = x.Tax
                  })
                .ToList();
        }

        // ─────────────────────────────────────────────────────────────────────
        // 9. Чеки ЕГАИСа или розничной продажи (ReceiptService)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public ReceiptVm.UtmReply SendReceipt(ReceiptVm receipt, bool isRefund)
        {
            // isRefund goes to ReceiptService unchanged, and the service's reply, of the type
            // nested in ReceiptVm, is returned as it is.
            return ReceiptService.SendReceipt(receipt, isRefund);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 10. Данные о кассовых аппаратах (CashRegisterService)
        // ─────────────────────────────────────────────────────────────────────

        [OperationContract]
        public ICollection<CashRegisterVm> GetCashRegistersList(int companyId)
        {
            return CashRegisterService.GetCashRegistersList(companyId);
        }

        [OperationContract]
        public CashRegisterVm GetCashRegisterByNumber(string number)
        {
            // Looks the register up by its number string; the update, delete and receipt-number
            // operations below take the database id instead.
            return CashRegisterService.GetCashRegisterByNumber(number);
        }

        [OperationContract]
        public ICollection<CashRegisterVm> GetCashRegistersListByFsrarId(string fsrarId)
        {
            return CashRegisterService.GetCashRegistersListByFsrarId(fsrarId);
        }

        [OperationContract]
        public void UpdateCashRegister(CashRegisterVm register)
        {
            CashRegisterService.UpdateCashRegister(register);
        }

        [OperationContract]
        public void DeleteCashRegister(int id)
        {
            CashRegisterService.DeleteCashRegister(id);
        }

        [OperationContract]
        public void SetCurrentReceiptNumber(int cashRegisterId, int receiptNumber)
        {
            CashRegisterService.SetCurrentReceiptNumber(cashRegisterId, receiptNumber);
        }

        // ─────────────────────────────────────────────────────────────────────
        // 11. Обмен с УТМ - остатки, хранение (RestsService, WriteOffService...)
        // ─────────────────────────────────────────────────────────────────────

        public async Task<DateTimeOffset> GetUtmBufferAgeAsync()
        {
            // GetUtmBufferAge blocks on this task to expose it. Because the value is a
            // DateTimeOffset, its offset travels with it to the client.
            return await Services.Service.GetUtmBufferAgeAsync();
        }

        /// <summary>
        /// The operation of GetUtmBufferAgeAsync: Mono's WCF maps no operation that returns a Task.
        /// </summary>
        [OperationContract]
        public DateTimeOffset GetUtmBufferAge() => GetUtmBufferAgeAsync().GetAwaiter().GetResult();

        [OperationContract]
        public IEnumerable<StockItemVm> GetStockRests(int companyId)
        {
            return RestsService.GetStockRestsItems(companyId);
        }

        [OperationContract]
        public IEnumerable<StockItemVm> GetMarksRests(int companyId)
        {
            return RestsService.GetMarksRestsItems(companyId);
        }

        [OperationContract]
        public IEnumerable<MarksItemVm> GetMarksListRests(int companyId, string Inform2RegId)
        {
            // Returns the marks that RestsService lists for the given Inform2RegId within the
            // company.
            return RestsService.GetMarksListByInform2RegId(companyId, Inform2RegId);
        }

        [OperationContract]
        public string GetAlcCodeByMark(int companyId, string Barcode)
        {
            // This operation and GetF2RegIdByMark both look up a scanned mark in the company's
            // rests. One returns the AlcCode and the other the F2RegId.
            return RestsService.GetAlcCodeByMark(companyId, Barcode);
        }

        [OperationContract]
        public string GetF2RegIdByMark(int companyId, string Barcode)
        {
            return RestsService.GetF2RegIdByMark(companyId, Barcode);
        }

        [OperationContract]
        public IEnumerable<StockItemVm> GetShopRests(int companyId)
        {
            return RestsService.GetShopRestsItems(companyId);
        }

        [OperationContract]
        public void RequestRests(int companyId)
        {
            // SendRestsByCompany calls this both when the stored rest times are old and after it
            // has sent fresh rests.
            RestsService.RequestRests(companyId);
        }

        [OperationContract]
        public void RequestQueryRestBCodeByInformBRegId(int companyId, string InformBRegId)
        {
            RestsService.RequestQueryRestBCodeByInformBRegId(companyId, InformBRegId);
        }

        [OperationContract]
        public void RequestQueryRestBCode(int companyId, InvoiceVm invoice)
        {
            RestsService.RequestQueryRestBCode(companyId, invoice);
        }

        [OperationContract]
        public void FillNewMarksFromInvoicesByCompany(int companyId)
        {
            // SendDocsTomarket also runs this step for each company, as its last step.
            RestsService.FillNewMarksFromInvoicesByCompany(companyId);
        }

        [OperationContract]
        public void TransferToShop(IEnumerable<StockItemVm> items, string fsrarId)
        {
            RestsService.TransferToShop(items, fsrarId);
        }

        [OperationContract]
        public void ShopWriteOff(ShopWriteOffVm model, int companyId)
        {
            RestsService.ShopWriteOff(model, companyId);
        }

        [OperationContract]
        public void WriteOffFromStore(StoreWriteOffVm model, int companyId)
        {
            // Store write-offs go through the per-company write-off service with
            // StartWriteOffFromRests, while shop write-offs go to RestsService.ShopWriteOff.
            WriteOffService
                .CreateWriteOffService(companyId)
                .StartWriteOffFromRests(model);
        }

        [OperationContract]
        public IEnumerable<RestsDocListItemVm> GetRestsDocs(int companyId)
        {
            return RestsService.GetRestsDocs(companyId);
        }

        [OperationContract]
        public DocumentStatusVm RestDocResultCheck(int companyId, RestsDocListItemVm Doc)
        {
            return RestsService.RestDocResultCheck(companyId, Doc);
        }

        [OperationContract]
        public void RestDocSaveComment(int companyId, RestsDocListItemVm Doc, string Comment)
        {
            RestsService.RestDocSaveComment(companyId, Doc, Comment);
        }

        [OperationContract]
        public RestsDocVm GetRestsDoc(int docId)
        {
            return RestsService.GetRestsDoc(docId);
        }

        // Exchange of documents
        [OperationContract]
        public void SaveRestsDoc(int companyId, RestsDocListItemVm items)
        {
            RestsService.SaveRestsDoc(companyId, items);
        }

        // Export Rests
        [OperationContract]
        public RestsExportVm GetExportStockRests(int companyId)
        {
            return RestsService.GetExportStockRests(companyId);
        }

        [OperationContract]
        public RestsExportVm GetExportShopRests(int companyId)
        {
            return RestsService.GetExportShopRests(companyId);
        }

        [OperationContract]
        public string[] GetLastStockAndShopRestsTime(int companyId)
        {
            // Each time is formatted as its short date, a space and its short time, in the current
            // culture; with a 24-hour culture, a value at 14:05 ends in "14:05". A null time gives
            // an empty string, so the array always holds two entries, stock first and shop second.
            var stockTime = RestsService.GetLastStockRestsTime(companyId);
            var shopTime = RestsService.GetLastShopRestsTime(companyId);
            string stockTimestr = "";
            if (stockTime != null)
            {
                stockTimestr = stockTime.Value.ToShortDateString() + " " + stockTime.Value.ToShortTimeString();
            }
            string shopTimestr = "";
            if (shopTime != null)
            {
                shopTimestr = shopTime.Value.ToShortDateString() + " " + shopTime.Value.ToShortTimeString();
            }

            return new[] { stockTimestr, shopTimestr };
        }

        [OperationContract]
        public DateTime? GetLastMarkDocDate(int companyId)
        {
            return RestsService.GetLastMarksDocDate(companyId);
        }

        /// <summary>
        /// Метод для получения остатков по компании для мониторинга
        /// </summary>
        /// <param name="companyInfo">Карточка компании</param>
        [OperationContract]
        public void SendRestsByCompany(CompanyInfoVm companyInfo)
        {
            // Если для компании не задана лицензия - выйти
            if (companyInfo.FsrarId == null)
                return;

            // This one MonitoringService instance serves every check, log write and send in the
            // method.
            var Monitoring = new MonitoringService();
            // Если остатки за сегодня уже были отправлены, то не отправляем ещё 1 раз и выходим из метода.
            if (Monitoring.TodayAlreadySendWebApiDoc(companyInfo.Id, "ReplyRestsV2", 0))
            {
                return;
            }
            
            // Если последний запрос остатков склада или магазина был не позднее начала вчерашнего дня - запросить остатки заново
            DateTime? stockTime = RestsService.GetLastStockRestsTime(companyInfo.Id);
            DateTime? shopTime = RestsService.GetLastShopRestsTime(companyInfo.Id);
            // A comparison with a null DateTime? is false, so a company with no recorded rests is
            // not re-requested here and goes on to the send with a null RequestDate. The threshold
            // is midnight at the start of yesterday, and because the test is <=, a reply stamped
            // exactly then still counts as old.
            if (stockTime <= DateTime.Today.AddDays(-1)
                || shopTime <= DateTime.Today.AddDays(-1))
            {
                // After a request, the method returns without sending; the send is left to a later
                // call.
                RequestRests(companyInfo.Id);
                return;
            }
            
            // Отправить остатки основого склада
            String EgaisVersionInfo = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var StockRests = GetStockRests(companyInfo.Id);
            var dtoStock = new RestsDto()
            {
                CompanyInfo = companyInfo,
                RestType = 1,
                RequestDate = stockTime,
                EgaisVersionInfo = "Версия " + EgaisVersionInfo,
                Positions = StockRests
            };
            // The JSON of the DTO is logged before sending. The ReplyRestsV2 key and reference id
            // 0 are the same values passed to TodayAlreadySendWebApiDoc at the top.
            Monitoring.Add_WebApiSendLog_data(companyInfo.Id, "ReplyRestsV2", JsonConvert.SerializeObject(dtoStock), "", 0);
            // The stock send passes 1 here, and the shop send below passes 2.
            Monitoring.SendRestsAsync_v3_to1C(companyInfo, StockRests, 1, stockTime, EgaisVersionInfo);
            
            //Отправить остатки магазина, если по ним не было отправки за сегодня.
            if (Monitoring.TodayAlreadySendWebApiDoc(companyInfo.Id, "ReplyRestsShopV2", 0))
            {
                return;
            }
            var ShopRests = GetShopRests(companyInfo.Id);
            var dtoShop = new RestsDto()
            {
                CompanyInfo = companyInfo,
                RestType = 1,
                RequestDate = stockTime,
                EgaisVersionInfo = "Версия " + EgaisVersionInfo,
                Positions = ShopRests
            };
            Monitoring.Add_WebApiSendLog_data(companyInfo.Id,"ReplyRestsShopV2", JsonConvert.SerializeObject(dtoShop), "", 0);
            Monitoring.SendRestsAsync_v3_to1C(companyInfo, ShopRests, 2, shopTime, EgaisVersionInfo);


            // Запросить остатки повторно
            RequestRests(companyInfo.Id);
        }

        /// <summary>
        /// Метод для получения документов по компании для мониторинга
        /// </summary>
        /// <param name="companyInfo">Карточка компании</param>
        [OperationContract]
        public void SendRestDocs(CompanyInfoVm companyInfo)
        {
            // The empty catch swallows any exception from the query, serialization or sending, so
            // a caller cannot tell a failed pass from one that had nothing to send.
            try
            {
                if (companyInfo.FsrarId == null)
                    return;

                using (var repo = new Repository())
                {
                    // Selects the company's documents of the four transfer and write-off types
                    // that were sent on or after a fixed cutoff; company id 0 selects documents
                    // with no company. A document is left out when a WebApiSendLog row with
                    // StatusID 1 already exists for the same company, document id and type name.
                    // Results are ordered by id, so older documents go first.
                    var docs = repo.Documents
                        .AsQueryable()
                        .Where(x => companyInfo.Id != 0 ? x.Company.Id == companyInfo.Id : x.Company == null)
                        .Where(x => x.DocumentType == DocumentType.TransferFromShopType 
                                    || x.DocumentType == DocumentType.TransferToShopType 
                                    || x.DocumentType == DocumentType.ActWriteOffShopType_v2 
                                    || x.DocumentType == DocumentType.ActWriteOffType_v3
                        )
                        .Where(x => x.SentOn >= new DateTime(2019,11,1))
                        .Where(x=>!repo.WebApiSendLog.Any(l=>l.ReferenceID==x.Id 
                                    && l.Company_Id == companyInfo.Id && l.StatusID == 1
                                    && l.DocType== x.DocumentType.ToString()))
                        .OrderBy(x => x.Id)
                        .ToList();

                    var Monitoring = new MonitoringService();
                    foreach (var item in docs)
                    {
                        //Нужно отправлять только если по этому документу не было отправки сегодня.
                        if (Monitoring.TodayAlreadySendWebApiDoc(companyInfo.Id, item.DocumentType.ToString(), item.Id))
                        {
                            // Returning at the first document already sent today ends the whole
                            // pass, so the later documents wait for the next call.
                            return;
                        }
                        // The Company navigation is replaced with a new CompanyInfo built from the
                        // caller's view model, so the serialized JSON carries that card. The
                        // database Id is not copied into it.
                        item.Company = new CompanyInfo()
                        {
                            CompanyName = companyInfo.CompanyName,
                            Kpp = companyInfo.Kpp,
                            Inn = companyInfo.Inn,
                            AddressPlaceBusiness = companyInfo.AddressPlaceBusiness,
                            FsrarId = companyInfo.FsrarId,
                            Tax = companyInfo.Tax
                        };
                        // The log entry is written before the send, with the document id as
                        // reference and the type name as key. These match what the check at the
                        // top of the loop reads.
                        Monitoring.Add_WebApiSendLog_data(companyInfo.Id, item.DocumentType.ToString(), JsonConvert.SerializeObject(item),"",item.Id);
                        Monitoring.SendRestDocsAsync_to1C(item, companyInfo.Id,item.Id);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Метод для получения журнала регистрации операций по компании для мониторинга
        /// </summary>
        /// <param name="companyInfo">Карточка компании</param>
        [OperationContract]
        public void SendJournalEntries(CompanyInfoVm companyInfo)
        {
            try
            {
                //Если для компании не задана лицензия - выйти
                if (companyInfo.FsrarId == null)
                    return;
                using (var repo = new Repository())
                {
                    // The company, creation cutoff and send-log filters run in the database,
                    // excluding entries that already have a StatusID 1 row under the
                    // JournalEntries key. Include loads Product in the same query. Ordering by id
                    // and JournalEntryService.Map run in memory after the first ToList.
                    var list = repo.JournalEntries
                         .AsQueryable()
                         .Include(x => x.Product)
                         .Where(x => companyInfo.Id != 0 ? x.Company.Id == companyInfo.Id : x.Company == null)
                         .Where(x => x.CreatedOn >= new DateTime(2019, 12, 18))
                         .Where(x => !repo.WebApiSendLog.Any(l => l.ReferenceID == x.Id 
                                    && l.Company_Id == companyInfo.Id && l.StatusID == 1
                                    && l.DocType== "JournalEntries" ))
                         .ToList()
                         .OrderBy(x => x.Id)
                         .Select(x => JournalEntryService.Map(x, null))
                         .ToList();


                    var Monitoring = new MonitoringService();
                    foreach (var item in list)
                    {
                        //Нужно отправлять только если по этому документу не было отправки сегодня.
                        if (Monitoring.TodayAlreadySendWebApiDoc(companyInfo.Id, "JournalEntries", item.Id))
                        {
                            // As in SendRestDocs, the first entry already sent today ends the loop
                            // for every remaining entry.
                            return;
                        }
                        // The mapped view model gets the caller's whole CompanyInfoVm before it is
                        // serialized, logged under JournalEntries with its id, and sent.
                        item.CompanyInfo = companyInfo;
                        Monitoring.Add_WebApiSendLog_data(companyInfo.Id, "JournalEntries", JsonConvert.SerializeObject(item), "", item.Id);
                        Monitoring.SendJournalEntriesAsync_to1C(item, companyInfo.Id, item.Id);
                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Метод для получения списка неотвеченных для накладных по компании для мониторинга
        /// </summary>
        /// <param name="Company_Id">Идентификатор компании</param>
        [OperationContract]
        public void SendUnConfirmedInvoiceInfo(int Company_Id)
        {
            try
            {
                using (var repo = new Repository())
                {
                    // Loads the company's version-3 waybills of both directions received on or
                    // after a fixed cutoff, newest id first; Company_Id 0 selects waybills with no
                    // company.
                    var list = repo.Documents.Where(x => x.DocumentType == DocumentType.WayBillType_v3)
                        .OfType<WayBill>()
                        .AsQueryable()
                        .Where(x => Company_Id != 0 ? x.Company.Id == Company_Id : x.Company == null)
                        .Where(x => x.ReceivedOn >= new DateTime(2019, 11, 1))
                        .Where(x => x.DocumentType == DocumentType.WayBillType_v3)
                        .OrderByDescending(x => x.Id).ToList();

                    // A candidate must be incoming, have a status other than New, Accepted,
                    // NeedConfirm, ConfirmationPending or Rejected, and have been received no
                    // later than midnight three days ago. Because the list is ordered newest
                    // first, Take(10) keeps the ten candidates with the highest ids; fifteen
                    // candidates would yield only the top ten.
                    foreach (var item in list.Where(x => x.DocumentType == DocumentType.WayBillType_v3)
                            .Where(x => x.Direction == Direction.Incoming).Where(
                                x => x.Status != DocumentStatus.New 
                                && x.Status != DocumentStatus.Accepted && x.Status != DocumentStatus.NeedConfirm 
                                && x.Status != DocumentStatus.ConfirmationPending && x.Status != DocumentStatus.Rejected)
                            .Where(x => x.ReceivedOn <= DateTime.Today.AddDays(-3))
                            .ToList().Take(10))
                    {
                        // A candidate is skipped when the loaded list holds a different incoming
                        // record (l.Id != item.Id) of the same company with the same UtmDocId that
                        // is still in status New.
                        if (list.Where(l => l.DocumentType == DocumentType.WayBillType_v3 
                                          && l.Company_Id == item.Company_Id 
                                         && l.UtmDocId == item.UtmDocId
                                         && l.Status == DocumentStatus.New && l.Id != item.Id 
                                         && l.Direction == Direction.Incoming).Count() == 0
                         && item.DocumentType == DocumentType.WayBillType_v3)
                        {
                            // The body is deserialized to WayBillType_v3. Its JSON goes to the
                            // send log, and the typed object goes to
                            // SendUnConfirmedWayBillAsync_v3_to1C.
                            var wayBill = DocumentService.FromBody<WayBillType_v3>(item.Body);
                            var ser = JsonConvert.SerializeObject(wayBill);
                            var Monitoring = new MonitoringService();

                            if (Monitoring.TodayAlreadySendWebApiDoc(Company_Id, "WayBillType_v3", item.Id))
                            {
                                // A return here ends the loop for all remaining candidates, not
                                // only this one.
                                return;
                            }

                            Monitoring.Add_WebApiSendLog_data(Company_Id, "WayBillType_v3", ser, "", item.Id);
                            Monitoring.SendUnConfirmedWayBillAsync_v3_to1C(wayBill, Company_Id, item.Id);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Метод для повторной отправки документов, отправленных с ошибкой, по компании для мониторинга
        /// </summary>
        /// <param name="companyInfo">Карточка компании</param>
        [OperationContract]
        public void SendErrorDocsAgain(CompanyInfoVm companyInfo)
        {
            // This check is outside the try, so a null companyInfo throws NullReferenceException
            // to the caller; SendDocsTomarket catches it.
            if (companyInfo.FsrarId == null)
                return;
            try
            {
                using (var repo = new Repository())
                {
                    DateTime BeginDate;
                    // The window starts two calendar months before today's midnight. AddMonths
                    // clamps the day, so a run on a 31st whose target month has 30 days starts
                    // from the 30th.
                    BeginDate = DateTime.Today.AddMonths(-2);

                    // Only this company's log entries with StatusID 2 inside the window are
                    // resent. Each one goes to SendErrorDocsAgain_to1C by its log id, together
                    // with the company card.
                    var list = repo.WebApiSendLog
                        .Where(x => x.Company_Id == companyInfo.Id && x.StatusID == 2 &&
                        x.SendDate >= BeginDate)
                        .ToList();

                    foreach (var item in list)
                    {
                        // A new MonitoringService is created for every log entry.
                        var Monitoring = new MonitoringService();
                        Monitoring.SendErrorDocsAgain_to1C(item.Id, companyInfo);
                    }
                }
            }
            catch
            {

            }

        }


        /// <summary>
        /// Отправка информации по организациям в отдел маркетинга
        /// </summary>
        [OperationContract]
        public void SendDocsTomarket(CompanyInfoVm[] companies)
        {
            // Each step runs in its own try with an empty catch, so a failing step stops neither
            // the later steps for the same company nor the remaining companies. The order for each
            // company is: resend failed logs, send rests, send unanswered waybills, then fill new
            // marks. A null companies array throws at the foreach, outside every try. SendRestDocs
            // and SendJournalEntries are not part of this chain.
            foreach (CompanyInfoVm item in companies)
            {
                try
                {
                    SendErrorDocsAgain(item);
                }
                catch
                {
                }

                try
                {
                    SendRestsByCompany(item);
                }
                catch
                {
                }

                // Отправка списков неотвеченных накладных
                try
                {
                    // SendUnConfirmedInvoiceInfo takes only the id and has no FsrarId check of its
                    // own, so the check is made here. FillNewMarksFromInvoicesByCompany below is
                    // called with no FsrarId check.
                    if (item.FsrarId != null)
                    {
                        SendUnConfirmedInvoiceInfo(item.Id);
                    }
                }
                catch
                {
                }

                // Загрузка новых марок из загруженных для компаний накладных входящих
                try
                {
                    FillNewMarksFromInvoicesByCompany(item.Id);
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Передача нового документа в 1С
        /// </summary>
        [OperationContract]
        public void SendTransfromShopDoc(List<StockItemVm> Items, string fsrarId)
        {
            RestsService.SendTransfromShopDoc(Items, fsrarId);
        }

        #region SalesReceiptVm

        [OperationContract]
        public SalesReceiptVm CreateSalesReceipt(SalesReceiptVm salesReceipt)
        {
            // Create returns the stored receipt, which Map copies into a new SalesReceiptVm.
            return SalesReceiptService.Map(
                SalesReceiptService.Create(salesReceipt),
                new SalesReceiptVm()
            );
        }

        [OperationContract]
        public void UpdateSalesReceipt(SalesReceiptVm salesReceipt)
        {
            SalesReceiptService.Update(salesReceipt);
        }

        [OperationContract]
        public void DeleteSalesReceipt(int id)
        {
            SalesReceiptService.Delete(id);
        }

        [OperationContract]
        public ICollection<SalesReceiptVm> GetSalesReceiptsForCompany(int companyId)
        {
            // Each receipt goes through SalesReceiptToSalesReceiptVm with a new SalesReceiptVm, so
            // the list uses the same mapping as the single-receipt operations.
            return SalesReceiptService
                .GetSalesReceiptsForCompany(companyId)
                .Select(x => SalesReceiptToSalesReceiptVm(x, new SalesReceiptVm()))
                .ToList();
        }

        [OperationContract]
        public SalesReceiptVm GetSalesReceiptById(int id)
        {
            return SalesReceiptService.Map(
                SalesReceiptService.GetSalesReceiptById(id),
                new SalesReceiptVm()
            );
        }

        [OperationContract]
        public ICollection<SalesReceiptVm> GetSalesReceiptByDate(DateTime date)
        {
            // Calls GeSalesReceiptsByDate for the given date and maps each result into a new view
            // model.
            return SalesReceiptService
                .GeSalesReceiptsByDate(date)
                .Select(x => SalesReceiptToSalesReceiptVm(x, new SalesReceiptVm()))
                .ToList();
        }

        /// <summary>
        /// This is also a contract operation, yet the two list operations above call it in-process,
        /// each time passing a new SalesReceiptVm as the second argument.
        /// </summary>
        [OperationContract]
        public SalesReceiptVm SalesReceiptToSalesReceiptVm(
            SalesReceipt srcSalesReceiptVm,
            SalesReceiptVm destSalesReceiptM)
        {
            return SalesReceiptService.Map(srcSalesReceiptVm, destSalesReceiptM);
        }

        #endregion

        #region SalesReceiptPositionsVm

        [OperationContract]
        public SalesReceiptPositionsVm CreateSalesReceiptPosition(
            SalesReceiptPositionsVm salesReceiptPositions)
        {
            // Create returns the stored position, which is mapped into a new
            // SalesReceiptPositionsVm.
            return SalesReceiptPositionService.Map(
                SalesReceiptPositionService.Create(salesReceiptPositions),
                new SalesReceiptPositionsVm()
            );
        }

        [OperationContract]
        public void UpdateSalesReceiptPosition(SalesReceiptPositionsVm salesReceiptPositions)
        {
        }

        [OperationContract]
        public void DeleteSalesReceiptPosition(int id)
        {
            SalesReceiptPositionService.Delete(id);
        }

        [OperationContract]
        public ICollection<SalesReceiptPositionsVm> GetReceiptPositionsesByProductId(
            int productId,
            TypeProduct type)
        {
            // Positions are selected by product id and TypeProduct together, then mapped one by
            // one.
            return SalesReceiptPositionService
                .GetReceiptPositionsesByProductId(productId, type)
                .Select(x => SalesReceiptPositionService.Map(x, new SalesReceiptPositionsVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<SalesReceiptPositionsVm> GetReciReceiptPositionsesByCompanyId(
            int companyId)
        {
            return SalesReceiptPositionService
                .GetReciReceiptPositionsesByCompanyId(companyId)
                .Select(x => SalesReceiptPositionService.Map(x, new SalesReceiptPositionsVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<SalesReceiptPositionsVm> GetReceiptPositionsesBySalesReceiptId(
            int salesReceiptId)
        {
            return SalesReceiptPositionService
                .GetReceiptPositionsesBySalesReceiptId(salesReceiptId)
                .Select(x => SalesReceiptPositionService.Map(x, new SalesReceiptPositionsVm()))
                .ToList();
        }

        [OperationContract]
        public SalesReceiptPositionsVm GetSalesReceiptPositionById(int id)
        {
            return SalesReceiptPositionService.Map(
                SalesReceiptPositionService.GetSalesReceiptPositionById(id),
                new SalesReceiptPositionsVm()
            );
        }

        #endregion
        
        #region LogService

        [OperationContract]
        public LogVm CreateLog(LogVm log)
        {
            return LogsService.Map(
                LogsService.Create(log),
                new LogVm()
            );
        }

        [OperationContract]
        public void DeleteLog(int id)
        {
            LogsService.Delete(id);
        }

        [OperationContract]
        public void DeleteOutdatedLogs(int rotate)
        {
            // rotate goes to DeleteOutdatedLogs unchanged, and the service decides from it which
            // logs to remove.
            LogsService.DeleteOutdatedLogs(rotate);
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForCompany(int companyId)
        {
            return LogsService
                .GetLogsForCompany(companyId)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForPeriod(DateTime start, DateTime end, int companyId)
        {
            return LogsService
                .GetLogsForPeriod(start, end, companyId)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForCompanyByLevelOfLogging(
            int companyId,
            string[] levelOfLogging)
        {
            return LogsService
                .GetLogsForCompanyByLevelOfLogging(companyId, levelOfLogging)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForPeriodAndLevel(
            int skip,
            int take,
            DateTime start,
            DateTime end,
            string[] levelOfLogging,
            int? companyId)
        {
            // companyId is nullable here and reaches the service as it is, together with the level
            // names and the paging values.
            return LogsService
                .GetLogsForPeriodAndLevel(skip, take, start, end, levelOfLogging, companyId)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        [OperationContract]
        public LogVm GetLogById(int id)
        {
            return LogsService.Map(
                LogsService.GetLogById(id),
                new LogVm()
            );
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForPeriodPage(
            int skip,
            int take,
            DateTime start,
            DateTime end,
            int? companyId)
        {
            // This is the paged form of GetLogsForPeriod, and unlike that operation it takes a
            // nullable companyId.
            return LogsService
                .GetLogsForPeriod(skip, take, start, end, companyId)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<LogVm> GetLogsForCompanyByLevelOfLoggingPage(
            int skip,
            int take,
            int companyId,
            string[] levelOfLogging)
        {
            return LogsService
                .GetLogsForCompanyByLevelOfLogging(skip, take, companyId, levelOfLogging)
                .Select(x => LogsService.Map(x, new LogVm()))
                .ToList();
        }

        /// <summary>
        /// The three count operations reach three GetLogsCount overloads: by level filter and
        /// company, by period and optional company, and by period and levels with no company.
        /// </summary>
        [OperationContract]
        public int GetLogsCount(string[] filter, int companyId)
        {
            return LogsService.GetLogsCount(filter, companyId);
        }

        [OperationContract]
        public int GetLogsCountByPeriod(DateTime start, DateTime end, int? companyId)
        {
            return LogsService.GetLogsCount(start, end, companyId);
        }

        [OperationContract]
        public int GetLogsCountByPeriodAndLevel(DateTime start, DateTime end, string[] levels)
        {
            return LogsService.GetLogsCount(start, end, levels);
        }

        #endregion

        #region ProducerService

        [OperationContract]
        public ProducerVm CreateProducer(ProducerVm producer)
        {
            // Create returns the stored producer, which is mapped into a new ProducerVm. The
            // importer, weight code, bonus card, department, group and news create operations
            // below follow the same pattern.
            return ProducerService.Map(
                ProducerService.Create(producer),
                new ProducerVm()
            );
        }

        [OperationContract]
        public ICollection<ProducerVm> GetProducers()
        {
            return ProducerService
                .GetProducers()
                .Select(x => ProducerService.Map(x, new ProducerVm()))
                .ToList();
        }

        [OperationContract]
        public ProducerVm GetProducerById(int id)
        {
            return ProducerService.Map(
                ProducerService.GetProducerById(id),
                new ProducerVm()
            );
        }

        #endregion

        #region ImporterService

        [OperationContract]
        public ImporterVm CreateImporter(ImporterVm importer)
        {
            return ImporterService.Map(
                ImporterService.Create(importer),
                new ImporterVm()
            );
        }

        [OperationContract]
        public ICollection<ImporterVm> GetImporters()
        {
            return ImporterService
                .GetImporters()
                .Select(x => ImporterService.Map(x, new ImporterVm()))
                .ToList();
        }

        [OperationContract]
        public ImporterVm GetImporterById(int id)
        {
            return ImporterService.Map(
                ImporterService.GetImporterById(id),
                new ImporterVm()
            );
        }

        #endregion

        #region CodeWeightProductService

        [OperationContract]
        public int GetCountCodeWeight()
        {
            return CodeWeightProductService.GetCount();
        }

        [OperationContract]
        public CodeWeightProductVm CreateCodeWeight(CodeWeightProductVm codeWeightProductVm)
        {
            return CodeWeightProductService.Map(
                CodeWeightProductService.Create(codeWeightProductVm),
                new CodeWeightProductVm()
            );
        }

        [OperationContract]
        public void UpdateCodeWeight(CodeWeightProductVm codeWeightProductVm)
        {
            CodeWeightProductService.Update(codeWeightProductVm);
        }

        [OperationContract]
        public void DeleteCodeWeight(int id)
        {
            CodeWeightProductService.Delete(id);
        }

        [OperationContract]
        public ICollection<CodeWeightProductVm> GetCodesWeightProducts()
        {
            return CodeWeightProductService
                .GetCodesWeightProducts()
                .Select(x => CodeWeightProductService.Map(x, new CodeWeightProductVm()))
                .ToList();
        }

        [OperationContract]
        public ICollection<CodeWeightProductVm> GetCodesWeightProductsSkip(int skip, int take)
        {
            return CodeWeightProductService
                .GetCodesWeightProducts(skip, take)
                .Select(x => CodeWeightProductService.Map(x, new CodeWeightProductVm()))
                .ToList();
        }

        [OperationContract]
        public CodeWeightProductVm GetCodeWeightProduct(ProductVm product)
        {
            // Finds the weight code record through the GetCodesWeightProducts overload that takes
            // a ProductVm, then maps it into a new view model.
            return CodeWeightProductService.Map(
                CodeWeightProductService.GetCodesWeightProducts(product),
                new CodeWeightProductVm()
            );
        }

        #endregion

        #region BonusCardService

        [OperationContract]
        public BonusCardVm CreateBonusCard(BonusCardVm card)
        {
            return BonusCardService.Map(
                BonusCardService.Create(card),
                new BonusCardVm()
            );
        }        
        
        [OperationContract]
        public void UpdateBonusCardByBarcode(BonusCardVm card)
        {
            // The card to update is found by the barcode inside the view model rather than by id.
            BonusCardService.UpdateByBarcode(card);
        }

        [OperationContract]
        public void DeleteBonusCard(Guid id)
        {
            // Bonus cards use a Guid id, unlike the integer ids of the other entities in this
            // class.
            BonusCardService.Delete(id);
        }

        [OperationContract]
        public BonusCardVm FindBonusCardByBarcode(string barcode)
        {
            var bonus = BonusCardService.FindCardByBarcode(barcode);
            // When no card has the barcode, the reply is null and Map is not called.
            return bonus != null
                ? BonusCardService.Map(bonus, new BonusCardVm())
                : null;
        }

        [OperationContract]
        public ICollection<BonusCardVm> GetBonusCards(int companyId)
        {
            return BonusCardService
                .GetBonusCards(companyId)
                .Select(x => BonusCardService.Map(x, new BonusCardVm()))
                .ToList();
        }

        [OperationContract]
        public int GetBonusCardCount(int companyId)
        {
            return BonusCardService.GetCount(companyId);
        }

        #endregion

        #region DepartmentService

        [OperationContract]
        public int DepartmentCount()
        {
            return DepartmentService.GetCount();
        }

        [OperationContract]
        public DepartmentVm CreateDepartment(DepartmentVm department)
        {
            return DepartmentService.Map(
                DepartmentService.Create(department),
                new DepartmentVm()
            );
        }

        [OperationContract]
        public void UpdateDepartment(DepartmentVm card)
        {
            DepartmentService.Update(card);
        }

        [OperationContract]
        public void DeleteDepartment(int id)
        {
            DepartmentService.Delete(id);
        }

        [OperationContract]
        public DepartmentVm GetDepartmentById(int id)
        {
            return DepartmentService.Map(
                DepartmentService.GetDepartmentById(id),
                new DepartmentVm()
            );
        }

        [OperationContract]
        public List<DepartmentVm> GetDepartmentList()
        {
            return DepartmentService
                .GetDepartmentList()
                .Select(x => DepartmentService.Map(x, new DepartmentVm()))
                .ToList();
        }

        [OperationContract]
        public List<DepartmentVm> GetDepartmentListSkip(int skip, int take, string sortProperty)
        {
            // sortProperty goes to the service unchanged to order the page chosen by skip and
            // take.
            return DepartmentService
                .GetDepartmentList(skip, take, sortProperty)
                .Select(x => DepartmentService.Map(x, new DepartmentVm()))
                .ToList();
        }

        [OperationContract]
        public List<DepartmentVm> GetDepartmentListByCompanyId(int companyId)
        {
            return DepartmentService
                .GetDepartmentListByCompanyId(companyId)
                .Select(x => DepartmentService.Map(x, new DepartmentVm()))
                .ToList();
        }

        #endregion

        #region ProductGroupService

        [OperationContract]
        public int ProductGroupsCount()
        {
            return ProductGroupService.GetCount();
        }

        [OperationContract]
        public ProductGroupVm CreateProductGroup(ProductGroupVm productGroup)
        {
            return ProductGroupService.Map(
                ProductGroupService.Create(productGroup),
                new ProductGroupVm()
            );
        }

        [OperationContract]
        public void UpdateProductGroup(ProductGroupVm group)
        {
            ProductGroupService.Update(group);
        }

        [OperationContract]
        public void DeleteProductGroup(int id)
        {
            ProductGroupService.Delete(id);
        }

        [OperationContract]
        public ProductGroupVm GetProductGroupById(int id)
        {
            return ProductGroupService.Map(
                ProductGroupService.GetProductGroupById(id),
                new ProductGroupVm()
            );
        }

        [OperationContract]
        public ICollection<ProductGroupVm> GetProductGroups()
        {
            return ProductGroupService
                .GetProductGroups()
                .Select(x => ProductGroupService.Map(x, new ProductGroupVm()))
                .ToList();
        }

        [OperationContract]
        public List<ProductGroupVm> GetProductGroupsSkip(int skip, int take)
        {
            return ProductGroupService
                .GetProductGroups(skip, take)
                .Select(x => ProductGroupService.Map(x, new ProductGroupVm()))
                .ToList();
        }

        #endregion

        #region NewsService

        [OperationContract]
        public NewsVm CreateNews(NewsVm news)
        {
            return NewsService.Map(
                NewsService.Create(news),
                new NewsVm()
            );
        }

        [OperationContract]
        public void UpdateNews(NewsVm news)
        {
            NewsService.Update(news);
        }

        [OperationContract]
        public void DeleteNews(int id)
        {
            NewsService.Delete(id);
        }

        [OperationContract]
        public NewsVm GetNewsById(int id)
        {
            return NewsService.Map(
                NewsService.GetNewsById(id),
                new NewsVm()
            );
        }

        [OperationContract]
        public NewsVm GetNewsByUniqueId(string uniqueIdNews)
        {
            // Looks the news item up by the uniqueIdNews string rather than by database id.
            return NewsService.Map(
                NewsService.GetNewsByUniqueId(uniqueIdNews),
                new NewsVm()
            );
        }

        #endregion

        #region RegistrationService

        [OperationContract]
        public Int16 VerificationEmail(string email)
        {
            // The Int16 code from RegistrationService goes back to the client unchanged;
            // DeleteEmail below returns its code the same way.
            return RegistrationService.VerificationEmail(email);
        }

        [OperationContract]
        public bool ConfirmationEmail(string email, string code)
        {
            return RegistrationService.ConfirmationEmail(email, code);
        }

        [OperationContract]
        public string UserRegistration(string email, string userName, string phone)
        {
            return RegistrationService.UserRegistration(email, userName, phone);
        }

        [OperationContract]
        public string NewsList(int start, int count)
        {
            // NewsList returns a string from RegistrationService, not NewsVm objects. start and
            // count go through unchanged.
            return RegistrationService.NewsList(start, count);
        }

        [OperationContract]
        public void RegistrationKeys(string email)
        {
            // RegistrationKeys reaches RegistrationService.RegisterKeys with only the email.
            RegistrationService.RegisterKeys(email);
        }

        [OperationContract]
        public Int16 DeleteEmail(string email)
        {
            return RegistrationService.DeleteEmail(email);
        }
        #endregion

        #region LicenseService

        [OperationContract]
        public string GetLicenseKey()
        {
            // Each of the three license operations creates its own LicenseService, so no instance
            // is shared between them here.
            return new LicenseService().GetLicenseKey();
        }

        [OperationContract]
        public void StoreLicenseKey(string key)
        {
            new LicenseService().StoreLicenseKey(key);
        }

        [OperationContract]
        public void DeleteLicenseKey()
        {
            new LicenseService().DeleteLicenseKey();
        }
        #endregion
        
        #region DatabasePageService

        [OperationContract]
        public bool DataBaseConnection()
        {
            using (var repo = new Repository())
            {
                // The return sits inside the using block, so the Repository is disposed as soon as
                // the check returns.
                return repo.ExistDataBaseConnection();
            }
        }

        [OperationContract]
        public string GetDataBasePath()
        {
            return DbService.GetPathToDb();
        }

        [OperationContract]
        public string GetDataDirectoryPath()
        {
            string fileName = DbService.GetPathToDb();
            // LastIndexOf finds the final backslash, and everything before it is the directory; a
            // path such as C:\Data\base.db gives C:\Data. A path with no backslash gives -1, and
            // Substring(0, -1) throws ArgumentOutOfRangeException. A null path throws
            // NullReferenceException.
            int fileNameMaxSymbol = fileName.LastIndexOf('\\');
            return fileName.Substring(0, fileNameMaxSymbol);
        }

        [OperationContract]
        public void CleanupUtm(UtmCleanupVm vm)
        {
            Services.Service.CleanupUtm(vm);
        }

        [OperationContract]
        public void RequestDeepScan()
        {
            Services.Service.RequestDeepScan();
        }
        #endregion


        #region ProductPageService

        /*
          Если мы не сделаем обертку над этими методами - не будут генерациии 
          эти перечисления в файлах клиента и его тип данных не попадет
          в шаблоны скафолд, что не даст нам связать элемнты dropdown с переменными 
          работы и задания значений при отправке данных
         */

        [OperationContract]
        public Dictionary<int, string> MapCodeUnitsForUnitOfMeasure() 
            => ProductVm.MapCodeUnitsForUnitOfMeasure;

        [OperationContract]
        public void InitEnum(CodeUnits code, UnitOfMeasure unit)
        {
        }
        #endregion
    }
}
