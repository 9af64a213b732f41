/*
 * Drives the ServiceUtm service facade through its operations against a test database. Each test
 * builds its own companies, products and documents with the helpers below, calls the service, and
 * checks the result through the service's own read methods or directly through Repository. Tests
 * that talk to the UTM create a UtmStandIn, point the static App.UtmClient at its Url and read the
 * files it writes. Registration and monitoring tests start a Servers instance in a temporary
 * folder and inspect its log and output files. Static state that a test changes (the router, the
 * router's views, the settings) is reset in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using Calnorel.Egaiska.ServiceUtm;
using Calnorel.Egaiska.ServiceUtm.RoterService;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using Calnorel.UtmRouter.Core.Core;
using Calnorel.UtmRouter.Core.Core.Services;
using DataService.Data;
using DataService.Model;
using Nancy.TinyIoc;
using Nancy.ViewEngines;
using Newtonsoft.Json.Linq;
using Xunit;
using Servers = Calnorel.Stubs.Servers.Program;
using Svc = Calnorel.Egaiska.ServiceUtm.ServiceUtm;

namespace ServiceUtm.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which these tests need because they
    /// share one database and the static App, settings and view registrations.
    /// </summary>
    [Collection("Service")]
    public class OperationsTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test method, so each test gets its own Svc;
        /// anything that must outlive a test lives in the database.
        /// </summary>
        private readonly Svc _svc = new Svc();

        /// <summary>
        /// The constructor runs once per test method, so TestDatabase.Use is called before every
        /// test body.
        /// </summary>
        public OperationsTests()
        {
            TestDatabase.Use();
        }

        /// <summary>
        /// Company names are derived from the FsrarId, but every company gets the same Inn and Kpp.
        /// Create is keyed by FsrarId: CompaniesAreKeptByFsrarId gets the same Id back on a second
        /// call. SearchesFindCyrillicNamesTypedInAnyCase and
        /// GroupsAndDepartmentsStayWhileProductsUseThem can therefore share 030000000104 in either
        /// order.
        /// </summary>
        private CompanyInfoVm Company(string fsrarId) =>
            _svc.Create(new CompanyInfoVm { FsrarId = fsrarId, CompanyName = "Магазин " + fsrarId, Inn = "7700000001", Kpp = "770001002", AddressPlaceBusiness = "Москва" });

        /// <summary>
        /// vCode defaults to "200" and barcode to null. ProductHandbookFindsSortsAndEdits relies on
        /// that default when it sorts by ProductVCode.
        /// </summary>
        private ProductVm Product(string alcCode, string vCode = "200", string barcode = null) =>
            _svc.CreateProduct(new ProductVm { FullName = "Водка " + alcCode, AlcCode = alcCode, ProductVCode = vCode, Capacity = "0.5", AlcVolume = 40, Barcode = barcode, Price = 300 });

        /// <summary>
        /// The client must be assigned before GetUtmRegInfo is called, because that call goes
        /// through App.UtmClient. Callers wrap the result in using so the UTM goes away at the end
        /// of the block, while App.UtmClient still points at its Url.
        /// </summary>
        private static UtmStandIn Utm()
        {
            var standIn = new UtmStandIn();
            App.UtmClient = new UtmClient(standIn.Url);
            App.UtmRegInfo = App.UtmClient.GetUtmRegInfo();
            return standIn;
        }

        /// <summary>
        /// Polls for up to 100 tries, 100 ms apart, so about ten seconds in all. found is evaluated
        /// once more after the loop, so it must have no side effects. The result is null when
        /// nothing turned up in time, and callers assert on it themselves.
        /// </summary>
        private static string WaitFor(Func<string> found)
        {
            for (var i = 0; i < 100 && found() == null; i++) Thread.Sleep(100);
            return found();
        }

        [Fact]
        public void SendReceiptPostsTheChequeToTheUtm()
        {
            var company = Company("030000000101");
            // UpdateCashRegister also creates a register when none has this number, since
            // GetCashRegisterByNumber finds it right after. The receipt below uses the same shift,
            // 3.
            _svc.UpdateCashRegister(new CashRegisterVm { Number = "K-101", CompanyId = company.Id, CurrentShift = 3 });
            // A 68-character mark. The position that carries it should land in the cheque's Bottle
            // element, while the position with an empty mark lands in nopdf.
            var mark = new string('1', 68);
            var receipt = new ReceiptVm
            {
                CashRegisterId = _svc.GetCashRegisterByNumber("K-101").Id, Shift = 3, Number = 7,
                Positions = new[]
                {
                    new ReceiptPositionVm { ProductId = Product("0000000000000000101", "200", "4600000000101").Id, Price = 300, Quantity = 1, PDF417Mark = mark },
                    new ReceiptPositionVm { ProductId = Product("0000000000000000102", "261", "4600000000102").Id, Price = 80.5m, Quantity = 2, PDF417Mark = "" }
                }
            };
            // The UTM exists only for this block. SendReceipt with false posts the cheque and
            // needs the UTM to answer.
            using (var utm = Utm())
            {
                var reply = _svc.SendReceipt(receipt, false);

                // A successful post yields both a cheque URL and a non-empty signature.
                Assert.Contains("/check?id=", reply.ChequeUrl);
                Assert.False(string.IsNullOrEmpty(reply.ChequeSign));
                // Assert.Single also proves that exactly one cheque file was written for this
                // receipt.
                var cheque = XElement.Load(Assert.Single(Directory.GetFiles(Path.Combine(utm.Folder, "cheques"))));
                Assert.Equal("K-101", (string)cheque.Attribute("kassa"));
                Assert.Equal("7700000001", (string)cheque.Attribute("inn"));
                Assert.Equal(mark, (string)cheque.Element("Bottle").Attribute("barcode"));
                // A price of 80.5m is written with two decimals, as "80.50".
                Assert.Equal("80.50", (string)cheque.Element("nopdf").Attribute("price"));
                Assert.Equal("0000000000000000102", (string)cheque.Element("nopdf").Attribute("alccode"));

                // Giving the second position the same mark as the first makes SendReceipt throw
                // InvalidOperationException. The mark is then cleared again so that the calls
                // below see a valid receipt.
                receipt.Positions.Last().PDF417Mark = mark;
                Assert.Throws<InvalidOperationException>(() => _svc.SendReceipt(receipt, false));
                receipt.Positions.Last().PDF417Mark = "";
            }
            // This runs after the UTM was disposed. With true the call still succeeds, but no
            // cheque URL comes back.
            Assert.Null(_svc.SendReceipt(receipt, true).ChequeUrl);
            // An unknown register id makes SendReceipt throw a plain Exception whose message names
            // the id, here -1.
            receipt.CashRegisterId = -1;
            Assert.Contains("-1", Assert.Throws<Exception>(() => _svc.SendReceipt(receipt, true)).Message);
        }

        [Fact]
        public void SalesReceiptsKeepTheirPositions()
        {
            var company = Company("030000000102");
            var date = new DateTime(2021, 3, 5, 12, 0, 0);
            // Type is set explicitly so that GetSalesReceiptById can be checked to read it back
            // unchanged.
            var receipt = _svc.CreateSalesReceipt(new SalesReceiptVm { Company = company, Date = date, Amount = 380, KKMNumber = "K-102", SalesReceiptId = 5, Type = TypeReceipt.Sale });
            _svc.CreateSalesReceiptPosition(new SalesReceiptPositionsVm { SalesReceipt = receipt, ProductId = "15Alc", Quantity = 1, Amount = 300, FsrarMark = "M" });

            Assert.Equal(TypeReceipt.Sale, _svc.GetSalesReceiptById(receipt.Id).Type);
            Assert.Equal(company.FsrarId, Assert.Single(_svc.GetSalesReceiptsForCompany(company.Id)).Company.FsrarId);
            // GetSalesReceiptByDate takes the calendar day: the receipt was made at noon and is
            // found by date.Date.
            Assert.Contains(_svc.GetSalesReceiptByDate(date.Date), x => x.KKMNumber == "K-102");
            Assert.Equal("M", Assert.Single(_svc.GetReceiptPositionsesBySalesReceiptId(receipt.Id)).FsrarMark);
            Assert.Single(_svc.GetReciReceiptPositionsesByCompanyId(company.Id));
            Assert.Single(_svc.GetReceiptPositionsesByProductId(15, TypeProduct.Alc));

            // A receipt that still has positions cannot be deleted, so the position has to go
            // first, as done below.
            Assert.Throws<Exception>(() => _svc.DeleteSalesReceipt(receipt.Id));
            int positionId;
            // The position id comes from the repository because the return value of
            // CreateSalesReceiptPosition is not kept.
            using (var repo = new Repository())
                positionId = repo.SalesReceiptPositions.Single(x => x.SalesReceipt.Id == receipt.Id).Id;
            Assert.Equal(300, _svc.GetSalesReceiptPositionById(positionId).Amount);
            _svc.DeleteSalesReceiptPosition(positionId);
            _svc.DeleteSalesReceipt(receipt.Id);
            // Once its only position is gone, the receipt deletes and the company's list is empty.
            Assert.Empty(_svc.GetSalesReceiptsForCompany(company.Id));
        }

        [Fact]
        public void JournalsKeepEntriesPerCompany()
        {
            var company = Company("030000000103");
            var product = Product("0000000000000000103");
            var day = new DateTime(2021, 3, 5);
            // One ordinary journal entry and one produced-goods entry, both for the same company,
            // product and day.
            var entry = _svc.CreateJournalEntry(new JournalEntryVm { CompanyId = company.Id, CreatedOn = day, Product = product, Quantity = 2, FsrarMark = "M1" });
            var prod = _svc.CreateJournalProductProdEntry(new JournalProductProdEntryVm { CompanyId = company.Id, CreatedOn = day, Product = product, Quantity = 3 });

            // DateTime.MinValue for both bounds, with a null filter, counts every entry of the
            // company whatever its date.
            Assert.Equal(1, _svc.GetJournalEntriesCount(DateTime.MinValue, DateTime.MinValue, null, company.Id));
            // The filter "000103" matches a substring of the product's AlcCode
            // 0000000000000000103.
            Assert.Equal(1, _svc.GetJournalEntriesCount(day, day.AddDays(1), "000103", company.Id));
            // A window that starts the next day leaves out the entry, which was made at midnight
            // of day.
            Assert.Equal(0, _svc.GetJournalEntriesCount(day.AddDays(1), day.AddDays(2), null, company.Id));
            // Equal bounds (day, day) still find the entry, so a single-day period covers that
            // whole day. Page 0 of size 10 holds it.
            Assert.Equal(product.FullName, Assert.Single(_svc.GetJournalEntries(day, day, "000103", 0, 10, company.Id)).ProductName);
            Assert.Equal(1, _svc.GetJournalProductProdEntriesCount(day, day, "000103", company.Id));
            Assert.Equal(3, Assert.Single(_svc.GetJournalProductProdEntries(DateTime.MinValue, DateTime.MinValue, null, 0, 10, company.Id)).Quantity);

            // Entries are edited through the objects the Create calls returned, then saved with
            // the matching Update method.
            entry.Quantity = 5;
            _svc.UpdateJournalEntry(entry);
            prod.Quantity = 6;
            _svc.UpdateJournalProductProdEntry(prod);
            Assert.Equal(5, _svc.GetJournalEntries(DateTime.MinValue, DateTime.MinValue, null, 0, 10, company.Id).Single().Quantity);
            Assert.Equal(6, _svc.GetJournalProductProdEntries(day, day, null, 0, 10, company.Id).Single().Quantity);

            _svc.DeleteJournalEntry(entry.Id);
            _svc.DeleteJournalProductProdEntry(prod.Id);
            // After both deletes the company has no entries of either kind left.
            Assert.Equal(0, _svc.GetJournalEntriesCount(DateTime.MinValue, DateTime.MinValue, null, company.Id));
            Assert.Equal(0, _svc.GetJournalProductProdEntriesCount(DateTime.MinValue, DateTime.MinValue, null, company.Id));

            // CompanyId 0 is no company: such entries are listed under 0, and MatchCompany binds a
            // produced-goods entry to its company.
            var loose = _svc.CreateJournalEntry(new JournalEntryVm { CreatedOn = day, Product = product, Quantity = 1 });
            // Created with no CompanyId, so it is listed under 0 in the next two asserts.
            var looseProd = _svc.CreateJournalProductProdEntry(new JournalProductProdEntryVm { CreatedOn = day, Product = product, Quantity = 1 });
            Assert.Contains(_svc.GetJournalEntries(day, day, null, 0, 100, 0), x => x.Id == loose.Id);
            Assert.Contains(_svc.GetJournalProductProdEntries(day, day, null, 0, 100, 0), x => x.Id == looseProd.Id);
            JournalEntryProductProdService.MatchCompany(looseProd.Id, company.Id);
            Assert.Equal(looseProd.Id, Assert.Single(_svc.GetJournalProductProdEntries(day, day, null, 0, 10, company.Id)).Id);
        }

        [Fact]
        public void SearchesFindCyrillicNamesTypedInAnyCase()
        {
            var company = Company("030000000104");
            var product = _svc.CreateProduct(new ProductVm { FullName = "Коньяк Арарат", AlcCode = "0000000000000000104", ProductVCode = "229", Capacity = "0.5", AlcVolume = 40, Price = 900 });
            var day = new DateTime(2021, 3, 6);
            _svc.CreateJournalEntry(new JournalEntryVm { CompanyId = company.Id, CreatedOn = day, Product = product, Quantity = 1 });

            // A Cyrillic filter in its stored case matches the product name of the journal entry.
            Assert.Equal(1, _svc.GetJournalEntriesCount(day, day.AddDays(1), "Коньяк", company.Id));
            // The same name typed in lower case still counts one product, so the product search
            // ignores case for Cyrillic text.
            Assert.Equal(1, _svc.GetProductListCount("коньяк арарат"));
        }

        [Fact]
        public void ProductHandbookFindsSortsAndEdits()
        {
            // a and b share the barcode 4600000000201 on purpose, so one barcode can map to
            // several products.
            var a = Product("0000000000000000201", "261", "4600000000201");
            var b = Product("0000000000000000202", "200", "4600000000201");

            Assert.Equal(2, _svc.GetProductsByBarcode("4600000000201").Count);
            Assert.Empty(_svc.GetProductsByBarcode("4600000000299"));
            Assert.Null(_svc.GetProductByAlcCode("0000000000000000299"));
            // The filter "00000000000000002" is a common prefix of both alc codes, so it matches
            // both.
            Assert.Equal(2, _svc.GetProductListCount("00000000000000002"));
            // Sorted by ProductVCode, b ("200") comes before a ("261"). That is why a sits at
            // index 1 on the next line.
            Assert.Equal(new[] { b.Id, a.Id }, _svc.GetProductList(0, 10, "00000000000000002", "ProductVCode").Select(x => x.Id));
            Assert.Equal(1, _svc.GetIndexFromProductList(a, "00000000000000002", "ProductVCode"));
            // With a filter that leaves a out of the list, its index is -1.
            Assert.Equal(-1, _svc.GetIndexFromProductList(a, "0000000000000000202", null));

            _svc.UpdateProductPriceByAlcCode(a.AlcCode, 450);
            // a is re-read, because UpdateProductPriceByAlcCode changed only the stored row and
            // not the local object.
            a = _svc.GetProductAlcById(a.Id);
            Assert.Equal(450, a.Price);
            a.UnitOfMeasure = "л";
            a.IsGeneratedBarcode = true;
            // After this update a shows up both in the weigher list and in the list of products
            // with generated barcodes.
            _svc.UpdateProduct(a);
            Assert.Contains(_svc.GetProductListForWeigher(), x => x.Id == a.Id);
            Assert.Contains(_svc.GetProductsWithGeneratedBarcode(), x => x.Id == a.Id);
            // The full alc code of b filters down to exactly b.
            Assert.Equal(b.Id, Assert.Single(_svc.GetProductsByFilter("0000000000000000202")).Id);

            _svc.DeleteProduct(b.Id);
            Assert.Null(_svc.GetProductByAlcCode(b.AlcCode));
            // Stores an incoming WayBill_v3 read from the test data folder.
            // FillProductOfDatabaseInvoice then creates handbook products from stored invoices, so
            // the product with alc code 0300000000023456789 exists afterwards.
            DocumentService.Store(new WayBill { DocumentType = DocumentType.WayBillType_v3, Direction = Direction.Incoming, Body = File.ReadAllText(Path.Combine("Data", "WayBill_v3.xml")) });
            _svc.FillProductOfDatabaseInvoice(0, 1000);
            Assert.NotNull(_svc.GetProductByAlcCode("0300000000023456789"));
            // The mark passed here is 19 plus 49 characters, 68 in all, the same length as the
            // marks in SendReceiptPostsTheChequeToTheUtm.
            Assert.Equal("0000000000000000046", _svc.CreateNewFsrarMark("22N000000000000001A" + new string('0', 49), 0).AlcCode);
        }

        [Fact]
        public void ProductSavedWithoutBarcodeGetsOneAndItsLabel()
        {
            // A product saved with no barcode gets one from the service, and the product is
            // flagged as having a generated barcode.
            var bread = _svc.CreateProduct(new ProductVm { FullName = "Хлеб", IsAlcohol = false, Price = 40 });
            var juice = _svc.CreateProduct(new ProductVm { FullName = "Сок", IsAlcohol = false, Barcode = "4600000000309" });
            // A generated barcode is 13 digits that begin with 2.
            Assert.Matches("^2[0-9]{12}$", bread.Barcode);
            Assert.Equal(bread.Id, Assert.Single(_svc.GetProductsByBarcode(bread.Barcode)).Id);
            Assert.Contains(_svc.GetProductsWithGeneratedBarcode(), x => x.Id == bread.Id && x.Barcode == bread.Barcode);
            // A barcode supplied by the caller is kept as given and is not flagged as generated.
            Assert.Equal(("4600000000309", false), (juice.Barcode, juice.IsGeneratedBarcode));

            // Clearing the barcode on update also triggers generation, just as saving a new
            // product with none does.
            juice.Barcode = "";
            _svc.UpdateProduct(juice);
            Assert.Matches("^2[0-9]{12}$", Assert.Single(_svc.GetProductsWithGeneratedBarcode(), x => x.Id == juice.Id).Barcode);
        }

        [Fact]
        public async Task ProductQueriesGoToTheUtmAndRepliesFillTheHandbook()
        {
            using (var utm = Utm())
            {
                // The same alc code is passed twice. The wait below expects two outgoing files for
                // the two calls, so the repeated code adds no request of its own.
                _svc.QueryProductsByAlcCode(new[] { "0000000000000000301", "0000000000000000301" });
                _svc.QueryProductsByInn("7700000301");
                // Returns the joined text of both outgoing files once the UTM holds exactly two,
                // or null while it does not.
                var queries = WaitFor(() => utm.Outgoing.Length == 2 ? string.Join("", utm.Outgoing.Select(File.ReadAllText)) : null);
                Assert.Contains(">КОД<", queries);
                Assert.Contains(">0000000000000000301<", queries);
                Assert.Contains(">7700000301<", queries);

                // Places a reply to the alc-code query in the UTM's incoming documents.
                utm.Drop("ReplyAP_v2.xml", UtmStandIn.ReplyAp("0000000000000000301", "Водка Полярная"));
                // Incoming documents are fetched, narrowed to the supported types and only then
                // loaded. Loading the reply is what writes the product into the handbook.
                await DocumentService.LoadIncomingDocsAsync(DocumentService.SelectSupported(await DocumentService.GetIncomingDocsAsync()));

                var product = _svc.GetProductByAlcCode("0000000000000000301");
                // Name and producer come from the reply body, so a product that was unknown before
                // now has its details.
                Assert.Equal("Водка Полярная", product.FullName);
                Assert.Equal("ООО Завод", product.ProducerName);
                using (var repo = new Repository())
                    Assert.Contains(repo.Documents.OfType<ReplyApV2>(), x => x.Body.Contains("Водка Полярная"));
            }
        }

        [Fact]
        public void GroupsAndDepartmentsStayWhileProductsUseThem()
        {
            var company = Company("030000000104");
            var group = _svc.CreateProductGroup(new ProductGroupVm { Name = "Крепкое", Tax = 20 });
            var department = _svc.CreateDepartment(new DepartmentVm { DepartmentNumber = 104, DepartmentName = "Винный", CompanyId = company.Id });
            var product = _svc.CreateProduct(new ProductVm { FullName = "Коньяк", AlcCode = "0000000000000000104", ProductGroupId = group.Id, DepartmentId = department.Id });

            var read = _svc.GetProductAlcById(product.Id);
            Assert.Equal("Крепкое", read.ProductGroup.Name);
            Assert.Equal(company.FsrarId, read.Department.Company.FsrarId);
            // Neither the group nor the department can be deleted while a product refers to it.
            Assert.Throws<Exception>(() => _svc.DeleteProductGroup(group.Id));
            Assert.Throws<Exception>(() => _svc.DeleteDepartment(department.Id));

            group.Name = "Коньяки";
            _svc.UpdateProductGroup(group);
            department.DepartmentName = "Коньячный";
            _svc.UpdateDepartment(department);
            Assert.Contains(_svc.GetProductGroups(), x => x.Name == "Коньяки");
            // Taking as many items as ProductGroupsCount reports returns the whole list from
            // offset 0.
            Assert.Contains(_svc.GetProductGroupsSkip(0, _svc.ProductGroupsCount()), x => x.Id == group.Id);
            Assert.Equal("Коньячный", _svc.GetDepartmentById(department.Id).DepartmentName);
            Assert.Contains(_svc.GetDepartmentList(), x => x.Id == department.Id);
            // "Company" is the sort key passed to the paged department list.
            Assert.Contains(_svc.GetDepartmentListSkip(0, _svc.DepartmentCount(), "Company"), x => x.Id == department.Id);
            Assert.Equal(department.Id, Assert.Single(_svc.GetDepartmentListByCompanyId(company.Id)).Id);

            _svc.DeleteProduct(product.Id);
            _svc.DeleteProductGroup(group.Id);
            _svc.DeleteDepartment(department.Id);
            Assert.Empty(_svc.GetDepartmentListByCompanyId(company.Id));
            Assert.DoesNotContain(_svc.GetProductGroups(), x => x.Id == group.Id);
        }

        [Fact]
        public void ProducersImportersAndWeightCodes()
        {
            var producer = _svc.CreateProducer(new ProducerVm { Name = "Завод", Inn = "7700000105", Kpp = "770001105" });
            var importer = _svc.CreateImporter(new ImporterVm { Name = "Импортёр", Inn = "7700000106" });
            Assert.Equal("7700000105", _svc.GetProducerById(producer.Id).Inn);
            Assert.Contains(_svc.GetProducers(), x => x.Id == producer.Id);
            Assert.Equal("Импортёр", _svc.GetImporterById(importer.Id).Name);
            Assert.Contains(_svc.GetImporters(), x => x.Id == importer.Id);

            var cheese = _svc.CreateProduct(new ProductVm { FullName = "Сыр", UnitOfMeasure = "кг", IsAlcohol = false });
            // Counts are compared relative to the value before, because other tests add weight
            // codes to the same database.
            var count = _svc.GetCountCodeWeight();
            var code = _svc.CreateCodeWeight(new CodeWeightProductVm { Code = 105, Product = cheese });
            Assert.Equal(count + 1, _svc.GetCountCodeWeight());
            // GetCodeWeightProduct finds the code through the product it was created for.
            Assert.Equal(105, _svc.GetCodeWeightProduct(cheese).Code);
            code.Code = 106;
            _svc.UpdateCodeWeight(code);
            Assert.Equal("Сыр", _svc.GetCodesWeightProducts().Single(x => x.Id == code.Id).Product.FullName);
            Assert.Contains(_svc.GetCodesWeightProductsSkip(0, count + 1), x => x.Code == 106);

            var second = _svc.CreateCodeWeight(new CodeWeightProductVm { Code = 107, Product = cheese });
            // With two codes for one product, GetCodeWeightProduct throws
            // InvalidOperationException instead of choosing one.
            Assert.Throws<InvalidOperationException>(() => _svc.GetCodeWeightProduct(cheese));
            _svc.DeleteCodeWeight(second.Id);
            _svc.DeleteCodeWeight(code.Id);
            // Once no code is left for the product, the lookup returns null.
            Assert.Null(_svc.GetCodeWeightProduct(cheese));
        }

        [Fact]
        public void BonusCardsAreFoundByBarcode()
        {
            var company = Company("030000000107");
            var card = _svc.CreateBonusCard(new BonusCardVm { Id = Guid.NewGuid(), Barcode = "BC107", CompanyId = company.Id, Discount = 3, Type = TypeBonusCard.Discount });
            // Barcodes are compared without case: "bc107" clashes with the existing "BC107", and
            // the thrown message contains the text checked here.
            Assert.Contains("уже существует", Assert.Throws<Exception>(() => _svc.CreateBonusCard(new BonusCardVm { Id = Guid.NewGuid(), Barcode = "bc107", CompanyId = company.Id })).Message);

            // The lower-case barcode finds the card stored in upper case.
            var found = _svc.FindBonusCardByBarcode("bc107");
            Assert.Equal(company.FsrarId, found.Company.FsrarId);
            found.Discount = 5;
            found.Amount = 1200;
            // UpdateBonusCardByBarcode saves the changed discount and amount into the card that
            // has this barcode.
            _svc.UpdateBonusCardByBarcode(found);
            Assert.Equal(5, Assert.Single(_svc.GetBonusCards(company.Id)).Discount);
            Assert.Equal(1, _svc.GetBonusCardCount(company.Id));
            // An unknown barcode yields null, not an exception.
            Assert.Null(_svc.FindBonusCardByBarcode("BC000"));

            _svc.DeleteBonusCard(card.Id);
            Assert.Equal(0, _svc.GetBonusCardCount(company.Id));
        }

        [Fact]
        public void NewsAndCashRegisters()
        {
            var news = _svc.CreateNews(new NewsVm { UniqueIdNews = "N108", EndOfDelivery = new DateTime(2030, 1, 1) });
            // News is looked up by its UniqueIdNews, separately from its database Id.
            Assert.Equal(news.Id, _svc.GetNewsByUniqueId("N108").Id);
            news.IsShown = true;
            _svc.UpdateNews(news);
            Assert.True(_svc.GetNewsById(news.Id).IsShown);
            _svc.DeleteNews(news.Id);
            Assert.Null(_svc.GetNewsByUniqueId("N108"));

            var company = Company("030000000108");
            _svc.UpdateCashRegister(new CashRegisterVm { Number = "K-108", CompanyId = company.Id, Name = "Касса" });
            // A register with CompanyId -1 is saved too, but it does not appear in the company's
            // list below.
            _svc.UpdateCashRegister(new CashRegisterVm { Number = "K-000", CompanyId = -1 });
            var register = Assert.Single(_svc.GetCashRegistersList(company.Id));
            Assert.Equal(company.CompanyName, register.CompanyName);
            // The receipt number set here is read back as CurrentCheque.
            _svc.SetCurrentReceiptNumber(register.Id, 42);
            Assert.Equal(42, _svc.GetCashRegisterByNumber("K-108").CurrentCheque);
            register.Name = "Касса 2";
            _svc.UpdateCashRegister(register);
            // The renamed register is found through the company's FsrarId as well as through its
            // id.
            Assert.Equal("Касса 2", Assert.Single(_svc.GetCashRegistersListByFsrarId(company.FsrarId)).Name);
            _svc.DeleteCashRegister(register.Id);
            Assert.Empty(_svc.GetCashRegistersList(company.Id));
        }

        [Fact]
        public void CompaniesAreKeptByFsrarId()
        {
            var count = _svc.GetCompaniesCount();
            var company = Company("030000000109");
            // Passing an FsrarId that already exists creates no second company. The surname given
            // here stays on the existing record and survives SetCompanyInfo below.
            CompanyInfoService.EnsureCompanyExists(new DataService.Model.CompanyInfo { FsrarId = "030000000109", Surname = "Иванов" });
            // Calling Company again with the same FsrarId returns the existing record, so the
            // company count rises by one only.
            Assert.Equal(company.Id, Company("030000000109").Id);
            Assert.Equal(count + 1, _svc.GetCompaniesCount());
            company.CompanyName = "Лютик";
            _svc.SetCompanyInfo(company);
            Assert.Equal("Лютик", _svc.GetCompanyInfo(company.Id).CompanyName);
            Assert.Equal("Иванов", CompanyInfoService.GetCompanyInfo(company.Id).Surname);
            Assert.Equal(company.Id, _svc.GetCompanyInfoByFsrarId("030000000109").Id);
            Assert.Contains(_svc.GetCompanies(), x => x.CompanyName == "Лютик");
            _svc.DeleteCompanyInfo(company.Id);
            // After the delete, reading the company by id returns null.
            Assert.Null(_svc.GetCompanyInfo(company.Id));
        }

        [Fact]
        public void LogsAreReadByCompanyPeriodAndLevelAndRotated()
        {
            var company = Company("030000000110");
            var now = DateTime.Now;
            var fresh = _svc.CreateLog(new LogVm { Company = company, CreatedOn = now, LevelOfLogging = "Error", TextLog = "сбой" });
            _svc.CreateLog(new LogVm { Company = company, CreatedOn = now.AddDays(-40), LevelOfLogging = "Info", TextLog = "старое" });
            var levels = new[] { "Error", "Info" };

            Assert.Equal(2, _svc.GetLogsForCompany(company.Id).Count);
            Assert.Equal("сбой", _svc.GetLogById(fresh.Id).TextLog);
            // A window of one day on each side of now contains only the fresh log.
            Assert.Single(_svc.GetLogsForPeriod(now.AddDays(-1), now.AddDays(1), company.Id));
            Assert.Single(_svc.GetLogsForPeriodPage(1, 10, now.AddDays(-50), now, company.Id));
            // Filtering by the level "Error" alone leaves the fresh log out of the two in the
            // period.
            Assert.Single(_svc.GetLogsForPeriodAndLevel(0, 10, now.AddDays(-50), now, new[] { "Error" }, company.Id));
            // With both levels allowed, a page size of 1 still returns a single log.
            Assert.Single(_svc.GetLogsForPeriodAndLevel(0, 1, now.AddDays(-50), now, levels, company.Id));
            Assert.Equal(2, _svc.GetLogsForCompanyByLevelOfLogging(company.Id, levels).Count);
            Assert.Single(_svc.GetLogsForCompanyByLevelOfLoggingPage(0, 1, company.Id, levels));
            Assert.Equal(2, _svc.GetLogsCount(levels, company.Id));
            Assert.Equal(1, _svc.GetLogsCountByPeriod(now.AddDays(-1), now.AddDays(1), company.Id));
            // A log with no company. The count below is made without a company id and picks it up
            // through its period and the "Warn" level.
            var orphan = _svc.CreateLog(new LogVm { CreatedOn = now, LevelOfLogging = "Warn" });
            Assert.Equal(1, _svc.GetLogsCountByPeriodAndLevel(now.AddSeconds(-1), now.AddSeconds(1), new[] { "Warn" }));

            // Removes logs older than 30 days.
            _svc.DeleteOutdatedLogs(30);
            Assert.Equal("сбой", Assert.Single(_svc.GetLogsForCompany(company.Id)).TextLog);
            _svc.DeleteLog(orphan.Id);
            // The second delete of an id that is already gone does not throw.
            _svc.DeleteLog(orphan.Id);
            Assert.Equal(0, _svc.GetLogsCountByPeriodAndLevel(now.AddSeconds(-1), now.AddSeconds(1), new[] { "Warn" }));
        }

        [Fact]
        public void DocumentArchiveCountsListsAndAssigns()
        {
            var company = Company("030000000111");
            var received = new DateTime(2021, 3, 5, 10, 0, 0);
            // The document has no company, so it adds to the orphan count.
            var doc = DocumentService.Store(new Document { UtmDocId = 111, ReceivedOn = received, DocumentType = DocumentType.Ticket, Body = "<A>1</A>" });
            var orphans = _svc.GetOrphanedDocumentsCount();
            Assert.True(orphans >= 1);
            // Company id 0 stands for documents with no company, so its count equals the orphan
            // count.
            Assert.Equal(orphans, _svc.GetDocumentListCountByCompany(0));
            // The type is given by its name and the UTM document id as text. The same id under
            // another type name finds nothing.
            Assert.Contains(_svc.GetDocumentListByParams(received.Date, received.Date, "Ticket", "111", 0), x => x.Id == doc.Id);
            Assert.Empty(_svc.GetDocumentListByParams(received.Date, received.Date, "WayBill_v3", "111", 0));

            // Assigning the document to a company takes it out of the orphans and counts it under
            // the company.
            _svc.AssignDocToCompany(doc.Id, company.Id);
            Assert.Equal(orphans - 1, _svc.GetOrphanedDocumentsCount());
            Assert.Equal(1, _svc.GetDocumentListCountByCompany(company.Id));
            Assert.Equal("Ticket", Assert.Single(_svc.GetDocumentList(0, 10, company.Id)).DocumentType);
            Assert.True(_svc.GetDocumentListCount() >= 1);
            // The stored body is returned when it parses.
            Assert.Contains("<A>1</A>", _svc.GetOriginalDocument(doc.Id));

            var other = Company("030000000113");
            _svc.AssignDocToCompany(doc.Id, other.Id);
            // Reassigning moves the document: the first company drops to 0 and the second goes up
            // to 1.
            Assert.Equal((0, 1), (_svc.GetDocumentListCountByCompany(company.Id), _svc.GetDocumentListCountByCompany(other.Id)));

            // A body that does not parse is shown as empty text.
            var broken = DocumentService.Store(new Document { Company_Id = other.Id, UtmDocId = 112, ReceivedOn = received, DocumentType = DocumentType.Ticket, Body = "<A>" });
            // "<A>" does not parse, so the text returned is empty.
            Assert.Equal("", _svc.GetOriginalDocument(broken.Id));
        }

        [Fact]
        public void DatabaseInfoNamesTheFile()
        {
            // The database file is named Egaiska.db and lies inside the data directory.
            Assert.True(_svc.DataBaseConnection());
            Assert.EndsWith("Egaiska.db", _svc.GetDataBasePath());
            Assert.StartsWith(_svc.GetDataDirectoryPath(), _svc.GetDataBasePath());
        }

        [Fact]
        public void LicenceKeyRestartsTheRouterWhoseLoginTheServerRefuses()
        {
            // The router is hosted at the same URL that the ServerUrl setting now names.
            var url = $"http://localhost:{UtmStandIn.FreePort()}";
            SettingsService.Set("ServerUrl", url);
            // One router per process registers its views; a router started by another test left them registered.
            ResourceViewLocationProvider.RootNamespaces.Remove(typeof(SignalRClient).Assembly);
            try
            {
                using (App.UtmRouter = new RouterApp(url + "/"))
                {
                    // The client is built from the ClientService that the router's container
                    // resolves.
                    var router = SignalRClient.Create(TinyIoCContainer.Current.Resolve<ClientService>());
                    _svc.StoreLicenseKey("KEY-1");
                    Assert.Equal("KEY-1", _svc.GetLicenseKey());
                    // After a key is stored, the client reports a login error that contains
                    // "InternalServerError".
                    Assert.NotNull(WaitFor(() => router.ErrorMessage?.Contains("InternalServerError") == true ? router.ErrorMessage : null));

                    // With the key deleted, the client reports a different error, checked through
                    // its message text.
                    _svc.DeleteLicenseKey();
                    Assert.True(string.IsNullOrEmpty(_svc.GetLicenseKey()));
                    Assert.NotNull(WaitFor(() => router.ErrorMessage?.Contains("Отсутствует лицензионный ключ") == true ? router.ErrorMessage : null));
                }
            }
            finally
            {
                // The static router and its registered views are reset even when an assert fails,
                // so that tests started later can host a router of their own.
                App.UtmRouter = null;
                ResourceViewLocationProvider.RootNamespaces.Remove(typeof(SignalRClient).Assembly);
            }
        }

        /// <summary>
        /// Port 8718 is fixed, the others are free ports. A monitoring value of 0 picks a free
        /// port, while a caller that must know the port passes its own.
        /// </summary>
        private static Servers StartServers(string folder, int monitoring = 0) =>
            new Servers(folder, UtmStandIn.FreePort(), UtmStandIn.FreePort(), 8718, monitoring == 0 ? UtmStandIn.FreePort() : monitoring);

        [Fact]
        public void RegistrationReachesTheSignInService()
        {
            var folder = Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"));
            var log = Path.Combine(folder, "registration.log");
            var company = Company("030000000112");
            using (StartServers(folder))
            {
                // The news file is written into the servers' folder, and NewsList below returns
                // its text.
                File.WriteAllText(Path.Combine(folder, "news.json"), "[{\"UniqueIdNews\":\"N1\",\"TextNews\":\"Новость\"}]");
                // A string that is not an address gets 0, and a valid address gets 1.
                Assert.Equal(0, _svc.VerificationEmail("no-mail"));
                Assert.Equal(1, _svc.VerificationEmail("shop@example.com"));
                // The confirmation code is read from the Code field of the last JSON line in the
                // registration log.
                var code = (string)JObject.Parse(File.ReadLines(log).Last())["Code"];
                // Registration before the address is confirmed returns an empty string.
                Assert.Equal("", _svc.UserRegistration("shop@example.com", "Иван", "+70000000000"));
                Assert.False(_svc.ConfirmationEmail("shop@example.com", "0"));
                Assert.True(_svc.ConfirmationEmail("shop@example.com", code));
                // After a correct confirmation, the same registration returns "1".
                Assert.Equal("1", _svc.UserRegistration("shop@example.com", "Иван", "+70000000000"));
                Assert.Contains("Новость", _svc.NewsList(0, 5));

                _svc.RegistrationKeys("shop@example.com");
                // RegistrationKeys logs a KeyRegistration line that carries the company's FsrarId.
                Assert.Contains(File.ReadLines(log), l => l.Contains("KeyRegistration") && l.Contains("030000000112"));
                var regInfo = new UtmRegInfo { FsrarId = company.FsrarId, CompanyName = company.CompanyName, GostValidTo = "Fri Mar 05 12:30:45 MSK 2021" };
                // The second call with the same data adds no line. The GostValidTo text appears in
                // the log only once, converted to an ISO timestamp.
                RegistrationService.SendUpdatedKeys(regInfo, "shop@example.com");
                RegistrationService.SendUpdatedKeys(regInfo, "shop@example.com");
                Assert.Single(File.ReadLines(log), l => l.Contains("2021-03-05T12:30:45"));
                // The first delete removes one address, and the second finds none.
                Assert.Equal(1, _svc.DeleteEmail("shop@example.com"));
                Assert.Equal(0, _svc.DeleteEmail("shop@example.com"));
            }
            // Sent after the servers have stopped. A successful send stored GostValidTo on the
            // company, and this failed one leaves the earlier value in place.
            RegistrationService.SendUpdatedKeys(new UtmRegInfo { FsrarId = company.FsrarId, GostValidTo = "Sat Mar 06 12:30:45 MSK 2021" }, "shop@example.com");
            Assert.Equal("Fri Mar 05 12:30:45 MSK 2021", CompanyInfoService.GetCompanyByFsrarId(company.FsrarId).GostValidTo);
        }

        [Fact]
        public void MonitoringUploadsRestsDocumentsAndJournalsOnceAndResendsFailures()
        {
            var folder = Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"));
            var port = UtmStandIn.FreePort();
            // MonitoringUrl is pointed at a local port and put back in the finally block, so the
            // settings of other tests are not affected.
            var settings = Calnorel.Egaiska.ServiceUtm.Properties.Settings.Default;
            var url = settings.MonitoringUrl;
            settings.MonitoringUrl = $"http://localhost:{port}/";
            try
            {
                using (var utm = Utm())
                {
                    var company = Company("030000000777");
                    // Stored with the Error status and a company, so that SendDocsTomarket has a
                    // waybill to upload.
                    DocumentService.Store(new WayBill { Company_Id = company.Id, DocumentType = DocumentType.WayBillType_v3, Direction = Direction.Incoming, Status = DocumentStatus.Error,
                        ReceivedOn = new DateTime(2021, 3, 5), UtmDocId = 113, Body = File.ReadAllText(Path.Combine("Data", "WayBill_v3.xml")) });
                    DocumentService.Store(new Document { Company_Id = company.Id, DocumentType = DocumentType.TransferToShopType, SentOn = new DateTime(2021, 3, 5), UtmDocId = 114 });
                    _svc.CreateJournalEntry(new JournalEntryVm { CompanyId = company.Id, CreatedOn = new DateTime(2021, 3, 5), Product = Product("0000000000000000113"), Quantity = 1 });

                    // With no monitoring server running yet, the send fails and its log entry gets
                    // StatusID 2.
                    _svc.SendJournalEntries(company);
                    using (var repo = new Repository())
                        Assert.Equal(2, repo.WebApiSendLog.Single(x => x.Company_Id == company.Id && x.DocType == "JournalEntries").StatusID);

                    // The servers now listen on the port that MonitoringUrl names.
                    using (StartServers(folder, port))
                    {
                        _svc.SendDocsTomarket(new[] { company });
                        _svc.SendRestDocs(company);
                        _svc.SendJournalEntries(company);
                        var sent = Directory.GetFiles(Path.Combine(folder, "monitoring")).Select(Path.GetFileName).ToList();
                        // Each type is uploaded exactly once, including the JournalEntries that
                        // failed before.
                        foreach (var type in new[] { "JournalEntries", "ReplyRestsV2", "ReplyRestsShopV2", "WayBillType_v3", "TransferToShopType" })
                            Assert.Single(sent, x => x.EndsWith("-" + type + ".json"));
                        using (var repo = new Repository())
                            Assert.All(repo.WebApiSendLog.Where(x => x.Company_Id == company.Id), x => Assert.Equal(1, x.StatusID));
                    }
                }
            }
            finally
            {
                // The saved URL is put back even when an assert above fails.
                settings.MonitoringUrl = url;
            }
        }
    }
}
