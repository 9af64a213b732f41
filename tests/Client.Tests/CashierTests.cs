using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Equipment;
using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using ServiceUtm.Tests;
using Xunit;

// The tests share the service's port, its DataDirectory and the client's static Program.Utm and settings.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// The service hosted in an AppDomain of its own, so that it sets up its own database (that is done
    /// once per AppDomain).
    /// </summary>
    public sealed class ServiceDomain : MarshalByRefObject
    {
        /// <summary>
        /// Set by Open and closed by Close, both inside the service's AppDomain; it stays null
        /// until Open runs.
        /// </summary>
        private ServiceHost _host;

        /// <summary>
        /// Runs in the service's AppDomain through the proxy; the data folder, log path and UTM
        /// client are all set before the host opens.
        /// </summary>
        public void Open(string folder, string utmUrl)
        {
            // Within this AppDomain, the |DataDirectory| placeholder in connection strings now
            // resolves to the test folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            DataService.Misc.Logger.LogPath = Path.Combine(folder, "EgaiskaService.log");
            Calnorel.Egaiska.ServiceUtm.App.UtmClient = new Calnorel.Egaiska.ServiceUtm.Utm.UtmClient(utmUrl);
            // With no base addresses given, the host takes its endpoints from the configuration
            // file this domain shares with the test domain.
            _host = new ServiceHost(typeof(Calnorel.Egaiska.ServiceUtm.ServiceUtm));
            _host.Open();
        }

        public void Close() => _host.Close();
    }

    /// <summary>
    /// The cashier on the register emulator, against the service and the UTM stand-in.
    /// </summary>
    public class CashierTests : IClassFixture<CashierTests.Service>
    {
        public sealed class Service : IDisposable
        {
            /// <summary>
            /// Copying this domain's setup gives the new domain the same application base and
            /// configuration file, so it can load the service assembly and its endpoint settings.
            /// </summary>
            private readonly AppDomain _domain = AppDomain.CreateDomain("service", null, AppDomain.CurrentDomain.SetupInformation);
            private readonly ServiceDomain _service;

            public UtmStandIn Utm { get; } = new UtmStandIn();
            /// <summary>
            /// One new folder under the temp path per fixture, named by a Guid in N format (32 hex
            /// digits, no hyphens); it holds the service's data, its log and the per-company backup
            /// folders.
            /// </summary>
            public string Folder { get; } = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cashier-" + Guid.NewGuid().ToString("N"))).FullName;

            public Service()
            {
                // ServiceDomain is a MarshalByRefObject, so this returns a proxy and Open runs in
                // the other domain.
                _service = (ServiceDomain)_domain.CreateInstanceAndUnwrap(typeof(ServiceDomain).Assembly.FullName, typeof(ServiceDomain).FullName);
                _service.Open(Folder, Utm.Url);
                // The client's static channel is created only after the host is listening.
                Program.Utm = new ServiceUtmClient();
            }

            public void Dispose()
            {
                Program.Utm.Close();
                _service.Close();
                Utm.Dispose();
            }
        }

        /// <summary>
        /// The one excise mark scanned for the bottle in both the sale and the return; each cheque
        /// file must contain it.
        /// </summary>
        private const string Mark = "22N000003DK6EL9T85J1234567890ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789ABC";
        private readonly UtmStandIn _utm;
        private readonly CompanyInfoVm _company;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own company. fsrarId is
        /// "03" plus the first 10 hex digits of a Guid, 12 characters in all.
        /// </summary>
        public CashierTests(Service service)
        {
            _utm = service.Utm;
            var fsrarId = "03" + Guid.NewGuid().ToString("N").Substring(0, 10);
            _company = Program.Utm.Create(new CompanyInfoVm { FsrarId = fsrarId, CompanyName = "Ромашка", Inn = "7701234567", Kpp = "770101001" });
            // Register 7 on the emulator starts at shift 1, cheque 1; the sale test expects (2, 1)
            // once its shift closes, and the tape test reads the folder named 7.
            Program.Utm.UpdateCashRegister(new CashRegisterVm { CompanyId = _company.Id, Number = "7", Type = KKMType.Emul, CurrentShift = 1, CurrentCheque = 1 });
            // Client settings are static and persist between tests, so each constructor points
            // them at its own company and its own backup folder.
            Settings.Default.KKMFirstCompany = _company.Id;
            Settings.Default.UseMoreKKM = false;
            Settings.Default.TaxType = 1;
            Settings.Default.PathToBackup = Directory.CreateDirectory(Path.Combine(service.Folder, fsrarId)).FullName;
        }

        [Fact]
        public void SaleReturnAndShiftCloseOnTheEmulator()
        {
            var vodka = Program.Utm.CreateProduct(new ProductVm { FullName = "Водка 0,5", AlcCode = "0012345678901234567", ProductVCode = "200", Capacity = "0.5", IsAlcohol = true, Price = 500m, Barcode = "4600000000017" });
            var bread = Program.Utm.CreateProduct(new ProductVm { FullName = "Хлеб", Price = 40m, Barcode = "4600000000024" });
            var shift = new Shift();
            Assert.True(shift.Open().FirstCorrectOpen);

            shift.Receipt.AddProductAlc(vodka, Mark);
            shift.Receipt.AddProductProd(bread, bread.Barcode, 2);
            // 500 for the bottle plus 2 × 40 for the bread.
            Assert.Equal(580m, shift.Receipt.Total);
            Assert.True(shift.Receipt.RegisterToUtm(Register.CheckTypes.sale, "0"));
            // Clears the sold receipt so the return starts from an empty one that holds only the
            // bottle.
            shift.Receipt.Remove();
            shift.Receipt.AddProductAlc(vodka, Mark);
            Assert.True(shift.Receipt.RegisterToUtm(Register.CheckTypes.returnsale, "0"));
            Assert.Equal(0, shift.Close());

            // Only the marked bottle goes to the UTM: sold, then returned at a negative price.
            var cheques = Directory.GetFiles(Path.Combine(_utm.Folder, "cheques")).OrderBy(x => x).Select(File.ReadAllText).ToArray();
            // Sorting by file name is what puts the sale first and the return second.
            Assert.Equal(2, cheques.Length);
            Assert.All(cheques, x => Assert.Contains(Mark, x));
            Assert.DoesNotContain("Хлеб", cheques[0]);
            // The return is expected to be cheque number 2 of the shift.
            Assert.Contains("number=\"2\"", cheques[1]);
            Assert.Contains("-500", cheques[1]);

            var printed = ((RegEmul)shift.Register1).Printed;
            var receipts = printed.Where(x => x.Contains("Чек №")).ToArray();
            Assert.Contains("Чек № 1", receipts[0]);
            // The expected total is formatted with N2 in the test's current culture.
            Assert.Contains($"ИТОГ {580m:N2}", receipts[0]);
            Assert.Contains("ВОЗВРАТ ПРОДАЖИ", receipts[1]);
            Assert.Equal(2, printed.Count(x => x.Contains("[QR] " + _utm.Url)));
            // The shift close is the last thing printed, and its report lists the 500 returned.
            Assert.Contains($"Возвраты: {500m:N2}", printed.Last());
            var register = Program.Utm.GetCashRegistersList(_company.Id).Single();
            // Closing shift 1 moves the stored counters to shift 2 and restarts the cheque number
            // at 1.
            Assert.Equal((2, 1), (register.CurrentShift, register.CurrentCheque));

            // A piece product scanned again grows by the quantity entered.
            var receipt = new Receipt(shift);
            receipt.AddProductProd(bread, bread.Barcode, 1);
            receipt.AddProductProd(bread, bread.Barcode, 3);
            Assert.Equal(4, Assert.Single(receipt.Positions).Quantity);
        }

        [Fact]
        public void TheShiftOutlivesTheCashierWindow()
        {
            var bread = Program.Utm.CreateProduct(new ProductVm { FullName = "Батон", Price = 30m, Barcode = "4600000000031" });
            // Each call opens a new Shift object, as a reopened cashier window would, and sells
            // quantity loaves at 30.
            Shift Sell(double quantity)
            {
                var shift = new Shift();
                shift.Open();
                shift.Receipt.AddProductProd(bread, bread.Barcode, quantity);
                Assert.True(shift.Receipt.RegisterToUtm(Register.CheckTypes.sale, "0"));
                return shift;
            }

            // 20 × 30 = 600 and 3 × 30 = 90 fall in the same shift, giving 2 cheques, 690 in sales
            // and in cash, and no returns; only the second Shift object closes it.
            Sell(20);
            Assert.Equal(0, Sell(3).Close());
            // Opening again after the close starts shift 2, which goes to 2.txt.
            new Shift().Open();

            // Tapes sit under the backup folder in KKM/<register number>, one file per shift
            // number.
            var tape = Path.Combine(Settings.Default.PathToBackup, "KKM", "7");
            var first = File.ReadAllText(Path.Combine(tape, "1.txt"));
            // Splitting on the header and skipping the text before it leaves one piece only if the
            // header appears exactly once, so the second Open in shift 1 wrote no new opening.
            Assert.Single(first.Split(new[] { "ОТКРЫТИЕ СМЕНЫ" }, StringSplitOptions.None).Skip(1));
            Assert.Contains(string.Join(Environment.NewLine, "Чеков: 2", $"Продажи: {690m:N2}", $"Возвраты: {0m:N2}", $"Наличные в кассе: {690m:N2}"), first);
            Assert.Contains("ОТКРЫТИЕ СМЕНЫ 2", File.ReadAllText(Path.Combine(tape, "2.txt")));
        }

        [Fact]
        public void CashIsPaidOutOnlyWhenTheDrawerHoldsIt()
        {
            // The empty drawer refuses a payout of 100 (result 1); after a deposit of 100 (result
            // 0), the same payout goes through (result 0).
            var shift = new Shift();
            shift.Open();
            Assert.Equal(1, shift.Receipt.CashOperation(100m, Register.CheckTypes.cashoutcame));
            Assert.Equal(0, shift.Receipt.CashOperation(100m, Register.CheckTypes.cashincome));
            Assert.Equal(0, shift.Receipt.CashOperation(100m, Register.CheckTypes.cashoutcame));
        }
    }

    /// <summary>
    /// The label barcode and the receipt QR code read back as their text.
    /// </summary>
    public class CodeImageTests
    {
        [Fact]
        public void LabelBarcodeReadsBack()
        {
            // A 350 × 150 Code128 image with the readable label printed under the bars; ZXing must
            // still read the bars.
            var image = new BarcodeLib.Barcode { IncludeLabel = true }.Encode(BarcodeLib.TYPE.CODE128, "2000000000015", 350, 150);
            Assert.Equal("2000000000015", new ZXing.BarcodeReader().Decode((Bitmap)image).Text);
        }

        [Fact]
        public void ReceiptQrCodeReadsBack()
        {
            const string url = "https://check.egais.ru?id=6b2f0c3e-1f0a-4c1e-9d6a-3a1b2c3d4e5f&dt=2405061200&cn=030000000003";
            // TryEncode returns false when the text does not fit into a QR code.
            Assert.True(new QrEncoder().TryEncode(url, out var qrCode));
            using (var stream = new MemoryStream())
            {
                // Two-pixel modules with a quiet zone of two modules, written as BMP into memory.
                new GraphicsRenderer(new FixedModuleSize(2, QuietZoneModules.Two)).WriteToStream(qrCode.Matrix, ImageFormat.Bmp, stream);
                // Bitmap reads from its stream, so decoding stays inside the using block that
                // keeps the stream open.
                Assert.Equal(url, new ZXing.BarcodeReader().Decode(new Bitmap(stream)).Text);
            }
        }
    }
}
