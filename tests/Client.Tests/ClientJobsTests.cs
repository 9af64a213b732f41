/*
 * Tests the StartForm jobs against the same hosted service as CashierTests. These are the archive,
 * about box, settings and diagnostics, log viewer, bonus-card mail and points, update check, label
 * printing, departments, and the receipt archive. The real forms are opened, and their private
 * fields and handlers are reached through reflection. Each constructor makes a new company with
 * emulated register 3 and points Settings.Default at it. RunInLoop runs awaiting jobs inside a
 * form's message loop, DialogOf closes and returns the modal dialog a job opens, and Receive plays
 * an SMTP server. Tests that store a form in a Program field set it back to null afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Archive;
using Calnorel.Egaiska.Client.BonusCard;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Forms;
using Calnorel.Egaiska.Client.Forms.KKMSettingsUC;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Products;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Update;
using Equipment;
using ServiceUtm.Tests;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The StartForm jobs other than ЕГАИС, against the service, with the windows the program opens.
    /// </summary>
    public class ClientJobsTests : IClassFixture<CashierTests.Service>
    {
        private readonly string _folder;
        private readonly CompanyInfoVm _company;
        private readonly CashRegisterVm _register;

        public ClientJobsTests(CashierTests.Service service)
        {
            _folder = service.Folder;
            _company = Program.Utm.Create(new CompanyInfoVm { FsrarId = "03" + Guid.NewGuid().ToString("N").Substring(0, 10), CompanyName = "Ромашка", Inn = "7701234567", Kpp = "770101001" });
            Program.Utm.UpdateCashRegister(new CashRegisterVm { CompanyId = _company.Id, Number = "3", Name = "Emul", Type = KKMType.Emul, CurrentShift = 1, CurrentCheque = 1 });
            // Read back to get the Id the service gave the register, which the settings test
            // compares.
            _register = Program.Utm.GetCashRegistersList(_company.Id).Single();
            Settings.Default.KKMFirstCompany = _company.Id;
            Settings.Default.UseMoreKKM = false;
            Settings.Default.PathToBackup = _folder + "/";
        }

        /// <summary>
        /// GetField gives null for a misspelled or renamed field, so the test then fails with a
        /// NullReferenceException rather than an assertion.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Runs a job that awaits inside the window's message loop, as a click does. Mono's window context
        /// posts to the thread of the first window ever made, which may be an earlier test's, so the job's
        /// awaits come back through this window instead.
        /// </summary>
        private static void RunInLoop(Form form, Func<Task> job)
        {
            // With AutoInstall off, showing the form does not install the Windows Forms context
            // over the one set in Shown; the finally turns it back on even if ShowDialog throws.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            form.Shown += async (s, e) =>
            {
                // Set before the job starts, so its first await captures this context and resumes
                // through it.
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowContext(form));
                // Closing the form in finally ends ShowDialog whether the job completes or throws.
                try { await job(); } finally { form.Close(); }
            };
            try { form.ShowDialog(); } finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
        }

        private sealed class WindowContext : System.Threading.SynchronizationContext
        {
            private readonly Control _window;
            public WindowContext(Control window) => _window = window;
            /// <summary>
            /// BeginInvoke queues each continuation onto the window's thread, where the dialog loop
            /// runs it. Send is not overridden, so the base class runs it at once on the caller's
            /// thread.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state) => _window.BeginInvoke(d, state);
        }

        /// <summary>
        /// Runs a job that shows a dialog, closes the dialog, and hands it back once the job is done.
        /// </summary>
        private static Form DialogOf(Action job)
        {
            Form dialog = null;
            // A Windows Forms timer ticks on this thread and only while messages are pumped, which
            // happens inside the modal loop the job opens. Every 50 ms it closes whatever modal
            // form it finds.
            using (var timer = new Timer { Interval = 50, Enabled = true })
            {
                timer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                    if (open == null) return;
                    dialog = open;
                    open.Close();
                };
                // If no modal form opens while the job runs, dialog stays null; if several do, the
                // last one closed is returned.
                job();
            }
            return dialog;
        }

        [Fact]
        public void ADialogOpenedAgainLeavesTheOtherWindowsUsable()
        {
            (Settings.Default.FirstStart, Settings.Default.IsDemo, Settings.Default.CheckForUpdate) = (DateTime.Today, true, false);
            using (var other = new Form())
            using (var start = new StartForm())
            {
                other.Show();
                // Showing StartForm is done through DialogOf, so any modal window it opens on
                // start is closed.
                DialogOf(() => { start.Show(); Application.DoEvents(); });
                var archive = start.GetType().GetMethod("bArchive_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                // Clicked twice, so the second click has to open the archive again after the first
                // window was disposed.
                for (var i = 0; i < 2; i++)
                {
                    Assert.IsType<ArchiveForm>(DialogOf(() => archive.Invoke(start, new object[] { null, EventArgs.Empty })));
                    // The pause and DoEvents let the messages left by closing the dialog run
                    // before disposal is checked.
                    System.Threading.Thread.Sleep(50);
                    Application.DoEvents();
                    Assert.True(Program.ArchiveForm.IsDisposed);
                }
                // ShowDialog disables the other windows while it is open; after both openings, the
                // start window and the unrelated one must be enabled again.
                Assert.True(start.Enabled && other.Enabled, "windows disabled");
            }
            Program.ArchiveForm = null;
        }

        [Fact]
        public void AboutBoxIsDisposedOnceItCloses()
        {
            using (var start = new StartForm())
            {
                var dialog = DialogOf(() => start.GetType().GetMethod("bAbout_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(start, new object[] { null, EventArgs.Empty }));
                Assert.IsType<AboutBox>(dialog);
                // Closing a form shown with ShowDialog does not dispose it, so this checks that
                // the click handler does.
                Assert.True(dialog.IsDisposed);
            }
        }

        [Fact]
        public void SettingsShowTheCompanyRegisterAndTheDiagnosticsReachIt()
        {
            using (var form = new SettingsForm())
            {
                form.Show();
                // Show loads the first register control from the service; its settings must name
                // this test's company and register.
                var first = Field<KKMSettings>(form, "kkmSettingsFirst").GetSettings();
                Assert.Equal((_company.Id, _register.Id), (first.Company, first.KkmNumber));
            }
            // The diagnostics report its lines as the keys; the connection line names register 3
            // and the company.
            var lines = Calnorel.Egaiska.Client.ServiceTest.ServiceTest.RunServiceTest().Keys;
            Assert.Contains(lines, x => x.StartsWith("Статус службы: "));
            Assert.Contains($"Связь с ККМ 3 - Ромашка: Установлена", lines);
        }

        [Fact]
        public void LogShowsTheCompanyEntriesOfEveryLevelAndTheEntriesOfNoCompany()
        {
            // One entry is tied to the company and one has no company; at first the grid must show
            // only the first.
            LoggerService.WriteLog("смена открыта", LevelOfLogging.Info, companyId: _company.Id);
            LoggerService.WriteLog("копия базы не создана", LevelOfLogging.Error);
            using (var form = new LoggerForm())
            {
                form.LoggerForm_Load(_company.Id);
                var grid = Field<DataGridView>(form, "logGridView");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("смена открыта", grid[0, 0].Value);
                // Ticking the box does not reload the grid here, so LoadLogs is called directly
                // afterwards.
                Field<CheckBox>(form, "systemCheckBox").Checked = true;
                form.GetType().GetMethod("LoadLogs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Contains(Enumerable.Range(0, grid.RowCount), i => (string)grid[0, i].Value == "копия базы не создана");
            }
        }

        [Fact]
        public void BonusCardOwnersAreMailedThroughTheSmtpServerOfTheSettings()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the settings.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Settings.Default.SmtpHost = "localhost";
            Settings.Default.SmtpPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            Settings.Default.SmtpSsl = false;
            Settings.Default.SenderEmail = "shop@example.com";
            Settings.Default.SubjectEmail = "Bonus program";
            Settings.Default.MessageTextEmail = "Discount 3%";
            // The listener is already started, so the client's connection waits in its queue even
            // if Receive has not reached AcceptTcpClient yet.
            var received = Task.Run(() => Receive(listener));
            typeof(BonusCardService).GetMethod("SendMessage", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<BonusCardVm> { new BonusCardVm { EmailOwner = "ivanov@example.com" }, new BonusCardVm() } });
            // Blocks until the client sends QUIT or closes the connection.
            var dialog = received.Result;
            listener.Stop();
            Assert.Contains("RCPT TO:<ivanov@example.com>", dialog);
            Assert.Contains("Subject: Bonus program", dialog);
            Assert.Contains("Discount 3%", dialog);

            (Settings.Default.TypeBonusCard, Settings.Default.SettingsBonusCard) = (TypeBonusCard.OwnBonus.ToString(), "[1000;5]");
            var barcode = "BC" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // With the own-bonus settings assigned above, a purchase of 200 on a new card must
            // leave the card's stored Amount at 200.
            BonusCardService.CalculateBonus(BonusCardService.CreateBonusCard(new BonusCardVm { Id = Guid.NewGuid(), Barcode = barcode, CompanyId = _company.Id, Type = TypeBonusCard.OwnBonus }), 200m);
            Assert.Equal(200m, Program.Utm.FindBonusCardByBarcode(barcode).Amount);
        }

        /// <summary>
        /// A mail receiver speaking just enough SMTP; returns what the client sent.
        /// </summary>
        private static string Receive(TcpListener listener)
        {
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream);
                var writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                var log = new StringBuilder();
                var data = false;
                writer.WriteLine("220 localhost");
                // Every line the client sends is logged, including the message body, which is what
                // the assertions search.
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    log.AppendLine(line);
                    // Outside DATA each command gets 250, DATA gets 354 and starts the body, and
                    // QUIT gets 221 and ends the loop. Inside the body, a line other than "."
                    // short-circuits the OR and keeps data true without a reply. A lone "."
                    // evaluates Reply, which sends 250 and returns true, so data becomes false.
                    if (data)
                        data = line != "." || !Reply(writer, "250 OK");
                    else if (line.StartsWith("DATA"))
                        data = Reply(writer, "354 Go on");
                    else if (line.StartsWith("QUIT") && Reply(writer, "221 Bye"))
                        break;
                    else
                        Reply(writer, "250 OK");
                }
                return log.ToString();
            }
        }

        /// <summary>
        /// Always returns true so a reply can be sent inside the conditions of Receive.
        /// </summary>
        private static bool Reply(StreamWriter writer, string text)
        {
            writer.WriteLine(text);
            return true;
        }

        [Fact]
        public void UpdateCheckReadsTheOfferOfTheUpdateServer()
        {
            // A state folder per test for the stub servers, holding an installer and its release
            // notes, both named for version 9.1.0.
            var state = Directory.CreateDirectory(Path.Combine(_folder, "servers-" + Guid.NewGuid().ToString("N"))).FullName;
            Directory.CreateDirectory(Path.Combine(state, "updates"));
            File.WriteAllText(Path.Combine(state, "updates", "EgaiskaSetup-9.1.0.exe"), "installer");
            File.WriteAllText(Path.Combine(state, "updates", "EgaiskaSetup-9.1.0.json"), "{\"ReleaseNotes\": \"Продажа пива\"}");
            // Four free ports for the stub servers; the first one is given to the client as the
            // update server's address.
            var ports = Enumerable.Range(0, 4).Select(_ => UtmStandIn.FreePort()).ToArray();
            using (new Calnorel.Stubs.Servers.Program(state, ports[0], ports[1], ports[2], ports[3]))
            using (var form = Program.UpdateForm = new UpdateForm())
            {
                Settings.Default.UrlUpdateServer = $"http://localhost:{ports[0]}";
                // The update check awaits, so it runs inside the update form's message loop.
                RunInLoop(form, () => new UpdateService().GetLastVersionToUpdateServer());
            }
            Program.UpdateForm = null;
            // The check must store the offered version and notes and allow the update.
            Assert.Equal(("9.1.0", "Продажа пива", true), (Settings.Default.VersionServer, Settings.Default.ReleaseNotes, Settings.Default.IsPossibleUpdate));
        }

        [Fact]
        public void LabelsOfProductsWithShopBarcodesAreWrittenThroughWord()
        {
            Program.Utm.CreateProduct(new ProductVm { FullName = "Pirog", Barcode = "2000000000015", Price = 90m, IsGeneratedBarcode = true });
            // Ends in a slash because the document is found as PathToBarcode + "barcodes.docx", as
            // the check below does.
            Settings.Default.PathToBarcode = Directory.CreateDirectory(Path.Combine(_folder, "Barcode")).FullName + "/";
            using (var form = Program.ProductsForm = new ProductsForm())
                RunInLoop(form, () => (Task)form.GetType().GetMethod("GenerateBarcodes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
            Program.ProductsForm = null;
            // A .docx is a zip package: the product's name must be in the main document part, and
            // the label picture must be a PNG part.
            using (var docx = ZipFile.OpenRead(Settings.Default.PathToBarcode + "barcodes.docx"))
            {
                Assert.Contains("Pirog", new StreamReader(docx.GetEntry("word/document.xml").Open()).ReadToEnd());
                Assert.Contains(docx.Entries, x => x.FullName.EndsWith(".png"));
            }
        }

        [Fact]
        public void ADepartmentNumberTypedAsOneDigitIsSaved()
        {
            using (var form = new AddDepartment())
            {
                form.AddDepartment_Load();
                form.Show();
                // The digit is typed into the inner text box of the NumericUpDown rather than set
                // through Value, as a user would enter it.
                form.Controls.OfType<NumericUpDown>().Single().Controls.OfType<TextBox>().Single().Text = "7";
                Field<TextBox>(form, "nameTextBox").Text = "Вино";
                Field<ComboBox>(form, "companyComboBox").SelectedValue = _company.Id;
                form.GetType().GetMethod("saveButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            // The company is new in every test, so it must have exactly this one department,
            // numbered 7.
            Assert.Equal(7, Assert.Single(Program.Utm.GetDepartmentListByCompanyId(_company.Id)).DepartmentNumber);
        }

        [Fact]
        public void AReturnIsArchivedAsARefund()
        {
            // The price 41 appears in no other test's receipt, so the archived item can be picked
            // out by its amount.
            var bread = Program.Utm.CreateProduct(new ProductVm { FullName = "Хлеб", Price = 41m, Barcode = "4600000000031" });
            var shift = new Shift();
            shift.Open();
            shift.Receipt.AddProductProd(bread, bread.Barcode, 1);
            Assert.True(shift.Receipt.RegisterToUtm(Register.CheckTypes.returnsale, "0"));
            using (var form = new ArchiveForm())
            {
                form.Show();
                var items = Field<ReceiptListBox>(form, "receiptListBox").Items.Cast<ReceiptListBoxItem>();
                // A registered return must be listed in the archive with the refund type.
                Assert.Equal(TypeReceipt.Refund, Assert.Single(items, x => x.Amount == 41m).Type);
            }
        }
    }
}
