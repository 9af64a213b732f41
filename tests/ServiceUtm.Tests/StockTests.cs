/*
 * Drives the service's stock, write-off and inventory jobs end to end. Operations on ServiceUtm
 * post XML files into the UtmStandIn out folder. Replies are built from the Data templates,
 * dropped into its in folder, and pulled in through the same DocumentService calls the service
 * uses. Each test gets a fresh UtmStandIn process and a company registered from that process's reg
 * info, with any inventory or catering write-off left running cancelled. Posted reads what was
 * sent, Last reads the newest stored document, and Tickets answers a sent document so its status
 * moves on. The database lasts for the whole run, so checks go by company or by newest id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using Xunit;

namespace ServiceUtm.Tests
{
    /// <summary>
    /// The stock jobs through the service's operations, against the UTM stand-in and a fresh database.
    /// </summary>
    [Collection("Service")]
    public class StockTests : IDisposable
    {
        /// <summary>
        /// One alcohol code and one form B id. The stock assertions show the rests templates carry
        /// these same values.
        /// </summary>
        private const string Vodka = "0000000000012345678", FormB = "FB-000000000000001";
        /// <summary>
        /// A new process with its own folder per test instance, so each test starts with an empty
        /// out folder.
        /// </summary>
        private readonly UtmStandIn _utm = new UtmStandIn();
        private readonly Calnorel.Egaiska.ServiceUtm.ServiceUtm _service = new Calnorel.Egaiska.ServiceUtm.ServiceUtm();
        private readonly int _company;
        /// <summary>
        /// Static, so the value keeps growing across instances: the first writes 1001000, the
        /// second 1002000.
        /// </summary>
        private static int _lastUtmId = 1000000;

        public StockTests()
        {
            TestDatabase.Use();
            // The UTM's document ids only grow; each stand-in here starts past the ones already stored.
            File.WriteAllText(Path.Combine(_utm.Folder, "lastid"), (_lastUtmId += 1000).ToString());
            // App.UtmClient and App.UtmRegInfo are static and replaced for each test, so the
            // service talks to this instance's port.
            App.UtmClient = new UtmClient(_utm.Url);
            App.UtmRegInfo = App.UtmClient.GetUtmRegInfo();
            // Registers the company from the reg info if it is absent, then looks it up by
            // FsrarId. Every call below uses that Id.
            CompanyInfoService.AddCurrentCompanyIfNotExists();
            _company = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id;
            // Clears any inventory or catering write-off an earlier test left for this company,
            // since the database outlives each test.
            _service.CancelInventory(_company);
            _service.StopCateringWriteOff(_company);
        }

        /// <summary>
        /// Kills the process; the temp folders are left on disk.
        /// </summary>
        public void Dispose() => _utm.Dispose();

        /// <summary>Drops a reply from Data (file name: UTM type[-variant]) and lets the service take it in.</summary>
        private void Drop(string file, params string[] values)
        {
            var xml = File.ReadAllText(Path.Combine("Data", file + ".xml")).Replace("$DATE$", "2024-01-10T10:00:00");
            // Values are old/new pairs applied in order, after the date. An odd count makes the
            // last step read past the array and throw.
            for (var i = 0; i < values.Length; i += 2) xml = xml.Replace(values[i], values[i + 1]);
            // Only the part before the first dash names the file, so "Ticket-Operation" arrives as
            // a Ticket file. The Guid keeps repeated drops from overwriting each other.
            _utm.Drop($"{file.Split('-')[0]}-{Guid.NewGuid():N}.xml", xml);
            // Blocks on the async steps so the reply is stored before the next assertion runs.
            DocumentService.LoadIncomingDocsAsync(DocumentService.SelectSupported(DocumentService.GetIncomingDocsAsync().Result)).Wait();
        }

        private void Rests(int stock, int shop)
        {
            // Rests(6, 2) gives a stock row of 6 and a shop row of 2 for Vodka, as the first test
            // checks.
            Drop("ReplyRests_v2", "$STOCK$", stock.ToString());
            Drop("ReplyRestsShop_v2", "$SHOP$", shop.ToString());
        }

        /// <summary>The transport's ticket, then the EGAIS ticket on the operation.</summary>
        private void Tickets(Document doc, string type)
        {
            // Both tickets carry the document's Id, ReplyId and UTM type so the service can tie
            // them to it.
            string[] values = { "$ID$", doc.Id.ToString(), "$REPLY$", doc.ReplyId, "$TYPE$", type };
            Drop("Ticket", values);
            Drop("Ticket-Operation", values);
        }

        /// <summary>
        /// Matches "_" + type + ".", so "TransferToShop" skips TransferFromShop files and
        /// "ActWriteOff_v3" skips ActWriteOffShop_v2 files.
        /// </summary>
        private string[] Posted(string type) => _utm.Outgoing
            .Where(x => Path.GetFileName(x).Contains("_" + type + ".")).Select(File.ReadAllText).ToArray();

        private static T Last<T>() where T : Document
        {
            // Newest by Id across all companies, so tests call it right after the step that stored
            // the document.
            using (var repo = new Repository())
                return repo.Documents.OfType<T>().OrderByDescending(x => x.Id).First();
        }

        private StockItemVm Item(decimal quantity) => new StockItemVm { AlcCode = Vodka, Quantity = quantity, InformBRegId = FormB, Price = 100 };

        [Fact]
        public void RestsAreRequestedReceivedAndRead()
        {
            // One request posts two queries: one for the stock and one for the shop.
            _service.RequestRests(_company);
            Assert.Single(Posted("QueryRests_v2"));
            Assert.Single(Posted("QueryRestsShop_v2"));

            Rests(6, 2);
            var stock = Assert.Single(_service.GetStockRests(_company));
            Assert.Equal(6, stock.Quantity);
            Assert.Equal(FormB, stock.InformBRegId);
            Assert.Equal(2, Assert.Single(_service.GetShopRests(_company)).Quantity);
            Assert.Equal("7721012345", Assert.Single(_service.GetExportStockRests(_company).Items).Inn);
            // 0.1 decalitres for 2 shop units works out to 0.05 dal, or 0.5 l, per unit in the
            // template.
            Assert.Equal(0.1m, Assert.Single(_service.GetExportShopRests(_company).Items).QuantityDal);
        }

        [Fact]
        public void MarksAreRequestedStoredAndTakenFromWayBills()
        {
            Rests(6, 2);
            _service.RequestQueryRestBCodeByInformBRegId(_company, FormB);
            Assert.Contains(FormB, Assert.Single(Posted("QueryRestBCode")));
            // One query per position, so FB-2 and FB-3 bring the total to 3 with the earlier one.
            _service.RequestQueryRestBCode(_company, new InvoiceVm { Positions = new[] { new PositionVm { InformBRegId = "FB-2" }, new PositionVm { InformBRegId = "FB-3" } } });
            Assert.Equal(3, Posted("QueryRestBCode").Length);

            // The reply template lists two marks for FormB, and one of them maps back to Vodka.
            Drop("ReplyRestBCode");
            Assert.Equal(2, _service.GetMarksListRests(_company, FormB).Count());
            Assert.Equal("2", Assert.Single(_service.GetStockRests(_company)).MarksCount);
            Assert.Equal(Vodka, _service.GetAlcCodeByMark(_company, "22n00000000000000000000000000000000000000000000000000000000000000001"));

            // The template's id is swapped for this company's FsrarId so the waybill belongs to
            // it.
            Drop("WayBill_v3", "030000434308", App.UtmRegInfo.FsrarId);
            // Marks taken from the waybill are stored with the waybill's own alcohol code, not
            // Vodka.
            _service.FillNewMarksFromInvoicesByCompany(_company);
            using (var repo = new Repository())
                Assert.Equal("0300000000023456789", repo.MarkAlcoList.Single(x => x.Mark.StartsWith("22NSAJ08XUI6")).AlcCode);
        }

        [Fact]
        public void TransferToShopIsPostedListedAndConfirmed()
        {
            Rests(6, 2);
            _service.TransferToShop(new[] { Item(2) }, App.UtmRegInfo.FsrarId);
            var posted = Assert.Single(Posted("TransferToShop"));
            Assert.Contains(Vodka, posted);
            Assert.Contains(FormB, posted);

            var doc = Last<TransferToShop>();
            var listed = _service.GetRestsDocs(_company).Single(x => x.Id == doc.Id);
            Assert.Equal(DocumentTypeVm.TransferToShop, listed.DocType);
            Assert.Equal(2, Assert.Single(_service.GetRestsDoc(doc.Id).Items).Quantity);

            // Both tickets are stored first. The status saved by hand next is then replaced when
            // RestDocResultCheck reads them.
            Tickets(doc, "TransferToShop");
            listed.Status = DocumentStatusVm.MarkedAsRejected;
            _service.SaveRestsDoc(_company, listed);
            Assert.Equal(DocumentStatus.MarkedAsRejected, Last<TransferToShop>().Status);
            _service.RestDocSaveComment(_company, listed, "в зал");
            // The result check derives Accepted from the tickets, overriding the rejected status
            // saved just before.
            Assert.Equal(DocumentStatusVm.Accepted, _service.RestDocResultCheck(_company, listed));
            listed = _service.GetRestsDocs(_company).Single(x => x.Id == doc.Id);
            Assert.Equal(new object[] { DocumentStatusVm.Accepted, "в зал" }, new object[] { listed.Status, listed.Comment });

            // The transfer is logged in WebApiSendLog under its web API type name.
            _service.SendRestDocs(new CompanyInfoVm { Id = _company, FsrarId = App.UtmRegInfo.FsrarId });
            using (var repo = new Repository())
                Assert.Contains(repo.WebApiSendLog, x => x.ReferenceID == doc.Id && x.DocType == "TransferToShopType");
        }

        [Fact]
        public void ATransferFromShopIsPostedAndItsRejectionShown()
        {
            Rests(6, 2);
            _service.SendTransfromShopDoc(new List<StockItemVm> { Item(1) }, App.UtmRegInfo.FsrarId);
            Assert.Contains(Vodka, Assert.Single(Posted("TransferFromShop")));

            var doc = Last<TransferFromShop>();
            // Reuses the Ticket template with its accepted result and text swapped for a rejection
            // and the message "Нет остатка".
            Drop("Ticket", "$ID$", doc.Id.ToString(), "$REPLY$", doc.ReplyId, "$TYPE$", "TransferFromShop", "Accepted", "Rejected", "Документ принят", "Нет остатка");
            var listed = _service.GetRestsDocs(_company).Single(x => x.Id == doc.Id);
            // A rejected ticket maps to Error, and the ticket's text becomes the document's Error.
            Assert.Equal(DocumentStatusVm.Error, _service.RestDocResultCheck(_company, listed));
            Assert.Equal("Нет остатка", _service.GetRestsDoc(doc.Id).Error);
        }

        [Fact]
        public void ShopWriteOffTakesOnlyProductsOfTheShop()
        {
            Rests(6, 2);
            var other = new StockItemVm { AlcCode = "0000000000099999999", Quantity = 1 };
            // With no shop product among the items, nothing is posted. WriteOffType 4 is written
            // as the reason Порча.
            _service.ShopWriteOff(new ShopWriteOffVm { WriteOffType = 4, Note = "бой", Items = new[] { other } }, _company);
            Assert.Empty(Posted("ActWriteOffShop_v2"));

            // Only the Vodka line goes out; the unknown code is left out of the act.
            _service.ShopWriteOff(new ShopWriteOffVm { WriteOffType = 4, Note = "бой", Items = new[] { Item(1), other } }, _company);
            var posted = Assert.Single(Posted("ActWriteOffShop_v2"));
            Assert.Contains("Порча", posted);
            Assert.DoesNotContain("0000000000099999999", posted);
            Assert.Contains(_service.GetRestsDocs(_company), x => x.DocType == DocumentTypeVm.ActWriteOffShopV2 && x.WriteOffReason == "Порча");
        }

        [Fact]
        public void WriteOffFromStoreIsPostedAndConfirmed()
        {
            Rests(6, 2);
            // WriteOffType 0 is written as the reason Реализация.
            _service.WriteOffFromStore(new StoreWriteOffVm { WriteOffType = 0, Note = "продано", Items = new[] { Item(3) } }, _company);
            var posted = Assert.Single(Posted("ActWriteOff_v3"));
            Assert.Contains(FormB, posted);
            Assert.Contains("Реализация", posted);

            var doc = Last<ActWriteOffV3>();
            Tickets(doc, "ActWriteOff_v3");
            var listed = _service.GetRestsDocs(_company).Single(x => x.Id == doc.Id);
            // After both tickets the listed status is already Accepted, before any result check.
            Assert.Equal(DocumentStatusVm.Accepted, listed.Status);
            Assert.Equal(DocumentStatusVm.Accepted, _service.RestDocResultCheck(_company, listed));
        }

        [Fact]
        public void PickingMoreThanTheStockHoldsThrows()
        {
            Rests(6, 2);
            var rests = new Rests(_company);
            // With 6 Vodka in stock, 6 fits and 7 throws. Two lines of 4 also throw, because lines
            // of one code add up to 8.
            Assert.NotNull(rests.CreateTransferDocument(new[] { new AlcCodeItem { AlcCode = Vodka, Quantity = 6 } }).Body);
            Assert.Throws<Exception>(() => rests.CreateTransferDocument(new[] { new AlcCodeItem { AlcCode = Vodka, Quantity = 7 } }));
            Assert.Throws<Exception>(() => rests.CreateTransferDocument(new[] { new AlcCodeItem { AlcCode = Vodka, Quantity = 4 }, new AlcCodeItem { AlcCode = Vodka, Quantity = 4 } }));
        }

        /// <summary>
        /// One mark per bottle, MARK1 to MARKn.
        /// </summary>
        private CateringWriteOffItemVm Bottles(int count) => new CateringWriteOffItemVm
        {
            AlcCode = Vodka, Quantity = count, Price = 100, F2RegId = FormB,
            Marks = Enumerable.Range(1, count).Select(i => "MARK" + i).ToList()
        };

        [Fact]
        public void CateringWriteOffTakesTheShopFirstThenTheStock()
        {
            // Started before any rests exist, so it posts a stock rests query and waits.
            _service.StartCateringWriteOff(new CateringWriteOffInfoVm { CompanyId = _company, WriteOffReason = 0, Items = new[] { Bottles(3) } });
            Assert.Equal(WriteOffStatusVm.WaitingForRests, _service.GetCateringWriteOffState(_company).Status);
            Assert.Single(Posted("QueryRests_v2"));

            // With 3 bottles wanted and 2 in the shop, the shop act takes MARK2 and MARK3 and the
            // stock act takes MARK1.
            Rests(6, 2);
            Assert.Equal(WriteOffStatusVm.WaitingForWriteOff, _service.GetCateringWriteOffState(_company).Status);
            var shop = Assert.Single(Posted("ActWriteOffShop_v2"));
            Assert.Contains("MARK2", shop);
            Assert.Contains("MARK3", shop);
            Assert.Contains("MARK1", Assert.Single(Posted("ActWriteOff_v3")));

            // Both acts must be ticketed before the state reaches Ready with success.
            Tickets(Last<ActWriteOffShopV2>(), "ActWriteOffShop_v2");
            Tickets(Last<ActWriteOffV3>(), "ActWriteOff_v3");
            var state = _service.GetCateringWriteOffState(_company);
            Assert.Equal(WriteOffStatusVm.Ready, state.Status);
            Assert.True(state.IsSuccess);
        }

        [Fact]
        public void CateringWriteOffOfMoreThanTheRestsIsRefused()
        {
            Rests(6, 2);
            _service.SaveCateringWriteOffItems(_company, new[] { Bottles(10) });
            // 10 bottles against 6 + 2 leaves a shortage of 2, while 8 fit exactly with a shortage
            // of 0.
            Assert.Equal(2, Assert.Single(_service.GetCateringWriteOffItems(_company)).Shortage);
            Assert.Equal(0, Assert.Single(_service.VerifyWriteOffItems(_company, new[] { Bottles(8) })).Shortage);

            _service.StartCateringWriteOff(new CateringWriteOffInfoVm { CompanyId = _company, WriteOffReason = 0, Items = new[] { Bottles(10) } });
            // Answers the query the start posted. With 10 wanted, the job ends Ready but failed,
            // and no stock act goes out.
            Rests(6, 2);
            var state = _service.GetCateringWriteOffState(_company);
            Assert.Equal(WriteOffStatusVm.Ready, state.Status);
            Assert.False(state.IsSuccess);
            Assert.Contains("отсутствующего товара", state.Error);
            Assert.Empty(Posted("ActWriteOff_v3"));
        }

        [Fact]
        public void AStoppedCateringWriteOffIgnoresLateRests()
        {
            _service.StartCateringWriteOff(new CateringWriteOffInfoVm { CompanyId = _company, WriteOffReason = 0, Items = new[] { Bottles(1) } });
            // Stopped before rests arrive, so the later replies start no acts.
            _service.StopCateringWriteOff(_company);
            Rests(6, 2);
            Assert.Equal(WriteOffStatusVm.Ready, _service.GetCateringWriteOffState(_company).Status);
            Assert.Empty(Posted("ActWriteOffShop_v2"));
        }

        /// <summary>
        /// Builds a count of Vodka. With these flags the inventory waits for rests and then for
        /// ConfirmInventoryDocs, as the state checks below show.
        /// </summary>
        private InventoryInfoVm Counted(int quantity) => new InventoryInfoVm
        {
            CompanyId = _company, NeedRestRequest = true, ConfirmDocs = true, WriteOffReason = 1,
            Items = new[] { new InventoryItemVm { AlcCode = Vodka, Quantity = quantity } }
        };

        [Fact]
        public void InventoryWithAShortageTransfersWritesOffAndChecksTheRests()
        {
            Rests(6, 2);
            _service.StartInventory(Counted(3));
            Assert.Equal(InventoryStatusVm.WaitingForRests, _service.GetInventoryState(_company).Status);
            // While it waits, GetActualRests returns the counted 3. A second start for the same
            // company throws.
            Assert.Equal(3, Assert.Single(_service.GetActualRests(_company)).Quantity);
            Assert.Throws<Exception>(() => _service.StartInventory(Counted(3)));

            Rests(6, 2);
            Assert.Equal(InventoryStatusVm.ConfirmPreparedDocs, _service.GetInventoryState(_company).Status);
            var plan = Assert.Single(_service.GetInventoryPlan(_company));
            // Stock 6, shop 2, counted 3: moving 3 leaves stock 3 and shop 5, and writing off 5
            // leaves shop 0. That is the final Rests(3, 0).
            Assert.Equal(new[] { 6m, 2m, 3m, 5m, 0m }, new[] { plan.QuantityInStock, plan.QuantityInShop, plan.QuantityToTransfer, plan.QuantityToWriteOff, plan.QuantityToChargeOn });

            // Documents go out one at a time: the shop write-off posts only after the transfer's
            // tickets arrive.
            _service.ConfirmInventoryDocs(_company);
            Assert.Single(Posted("TransferToShop"));
            Assert.Equal(InventoryStatusVm.WaitingForChargeOnAndTransfer, _service.GetInventoryState(_company).Status);
            Tickets(Last<TransferToShop>(), "TransferToShop");
            Assert.Single(Posted("ActWriteOffShop_v2"));
            Assert.Equal(InventoryStatusVm.WaitingForWriteOff, _service.GetInventoryState(_company).Status);
            Tickets(Last<ActWriteOffShopV2>(), "ActWriteOffShop_v2");
            Assert.Equal(InventoryStatusVm.WaitingForFinalRests, _service.GetInventoryState(_company).Status);

            Rests(3, 0);
            var state = _service.GetInventoryState(_company);
            Assert.Equal(InventoryStatusVm.Ready, state.Status);
            Assert.True(state.IsSuccess, state.Error);
        }

        [Fact]
        public void InventoryWithASurplusChargesOnAndCanBeCancelled()
        {
            Rests(6, 2);
            _service.StartInventory(Counted(10));
            Rests(6, 2);
            // Counted 10 against 6 + 2 gives 2 to charge on.
            Assert.Equal(2, Assert.Single(_service.GetInventoryPlan(_company)).QuantityToChargeOn);
            _service.ConfirmInventoryDocs(_company);
            Assert.Contains(Vodka, Assert.Single(Posted("ActChargeOnShop_v2")));

            // Cancelling mid-way returns the state to Ready.
            _service.CancelInventory(_company);
            Assert.Equal(InventoryStatusVm.Ready, _service.GetInventoryState(_company).Status);
            // Only Vodka comes back from the two codes checked.
            Assert.Equal(Vodka, Assert.Single(_service.ValidateProducts(new[] { Vodka, "0000000000099999999" })).AlcCode);
            // A company id with no row throws.
            Assert.ThrowsAny<Exception>(() => _service.GetInventoryState(999999));
        }

        [Fact]
        public void PendingRestsRequestsAreSentBySchedule()
        {
            Rests(6, 2);
            _service.StartInventory(Counted(8));
            using (var repo = new Repository())
            {
                // Marks a rests request as pending so the scheduler has one to send.
                repo.Inventories.Single(x => x.Company_Id == _company).RestsRequestPending = true;
                repo.SaveChanges();
            }
            // One scheduler pass sends it and clears the flag. With the query StartInventory
            // posted, that makes 2.
            SchedulerService.RunTasks();
            Assert.Equal(2, Posted("QueryRests_v2").Length);
            using (var repo = new Repository())
                Assert.False(repo.Inventories.Single(x => x.Company_Id == _company).RestsRequestPending);
        }
    }
}
