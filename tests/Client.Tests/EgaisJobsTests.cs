/*
 * Runs the client's ЕГАИС views end to end on one shared fixture. The fixture creates a separate
 * AppDomain, opens the service there on a fresh temp folder aimed at the Utm endpoint, and polls
 * it. It then drops a sample waybill and its FORM2REGINFO into the Utm, polls again, and sets the
 * static Program.Utm and Program.MainForm that every view uses. Each test builds a view for the
 * fixture's company and docks it in a shown form. It drives the view through private members found
 * by reflection, then checks the controls or what the service stored. Data one test saves stays
 * visible to the tests after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Inventory;
using Calnorel.Egaiska.Client.Journals;
using Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.WayBills;
using Calnorel.Egaiska.Client.WriteOff;
using Calnorel.Egaiska.Dto.Journals;
using ClosedXML.Excel;
using ServiceUtm.Tests;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The ЕГАИС window's sections on the client's own controls, shown under Xvfb, against the service
    /// and the UTM stand-in holding the sample waybill.
    /// </summary>
    public class EgaisJobsTests : IClassFixture<EgaisJobsTests.Egais>
    {
        /// <summary>One round of the service's poll timer, in the service's AppDomain.</summary>
        public sealed class Poller : MarshalByRefObject
        {
            /// <summary>
            /// Looks up the internal Service type in the service assembly and invokes its private
            /// static ReadDataFromUtm, then blocks until the returned Task ends. Poller is a
            /// MarshalByRefObject created inside the service domain, so the call runs there,
            /// against that domain's static state. If the type or method is not found, the lookup
            /// throws.
            /// </summary>
            public void Poll() => ((Task)typeof(Calnorel.Egaiska.ServiceUtm.ServiceUtm).Assembly.GetType("Calnorel.Egaiska.ServiceUtm.Services.Service")
                .GetMethod("ReadDataFromUtm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null)).Wait();
        }

        public sealed class Egais : IDisposable
        {
            /// <summary>
            /// Built from the current domain's setup information, so the service domain shares the
            /// test run's base directory and configuration.
            /// </summary>
            private readonly AppDomain _domain = AppDomain.CreateDomain("egais", null, AppDomain.CurrentDomain.SetupInformation);
            private readonly ServiceDomain _service;

            public UtmStandIn Utm { get; } = new UtmStandIn();
            public CompanyInfoVm Company { get; }
            public Poller Poller { get; }

            public Egais()
            {
                // Unwrapping gives a proxy, so Open and Close run inside the service domain.
                _service = (ServiceDomain)_domain.CreateInstanceAndUnwrap(typeof(ServiceDomain).Assembly.FullName, typeof(ServiceDomain).FullName);
                // A fresh GUID-named folder per fixture keeps the stored data of one run out of
                // the next.
                _service.Open(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "egais-" + Guid.NewGuid().ToString("N"))).FullName, Utm.Url);
                Poller = (Poller)_domain.CreateInstanceAndUnwrap(typeof(Poller).Assembly.FullName, typeof(Poller).FullName);
                // The samples are dropped between the two polls, so only the second round can pick
                // them up.
                Poller.Poll();
                Utm.Drop("WayBill_v3.xml", File.ReadAllText("Samples/WayBill_v3.xml"));
                Utm.Drop("FORM2REGINFO.xml", File.ReadAllText("Samples/FORM2REGINFO.xml"));
                Poller.Poll();
                // Both are static: every test here, and WindowsTests, which also assigns
                // Program.MainForm, works on the same instances.
                Program.Utm = new ServiceUtmClient();
                Program.MainForm = new MainForm();
                // Single throws unless exactly one company with this FSRAR ID exists after the
                // polls, so the fixture fails at once if the import did not create it.
                Company = Program.Utm.GetCompanies().Single(x => x.FsrarId == "030000000001");
            }

            public void Dispose()
            {
                // The client proxy is closed first, then the service, and only then the Utm
                // endpoint the service reads from.
                Program.Utm.Close();
                _service.Close();
                Utm.Dispose();
            }
        }

        private readonly Egais _egais;

        public EgaisJobsTests(Egais egais) => _egais = egais;

        /// <summary>
        /// Searches only the runtime type's own private instance fields; a misspelt name gives null
        /// and then a NullReferenceException from GetValue.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Showing the form creates the handles and runs layout the views rely on. Callers dispose
        /// the form with using, which disposes the docked view as well.
        /// </summary>
        private static Form Shown(Control view)
        {
            var form = new Form { Size = new Size(1200, 700) };
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            return form;
        }

        [Fact]
        public void WayBillFromTheUtmIsShownWithoutAnActAndRejected()
        {
            var view = new WayBillListView(_egais.Company);
            // Loaded outside any window context: the one a control installs may belong to an earlier test's thread.
            Task.Run(() => view.GetWayBillsListAsync()).GetAwaiter().GetResult();
            using (Shown(view))
            {
                // Fills ListViewIncoming from the waybills fetched before the form was shown.
                view.LoadIncomingList();
                var row = view.ListViewIncoming.Items.Cast<ListViewItem>().Single(x => x.Text == "ВС-000128");
                // Selecting the row fills the details pane. The checks then read its private
                // fields: no act yet, shown as DateTime.MinValue, the waybill number, and two
                // positions.
                row.Selected = true;

                var details = Field<WayBillView>(view, "wayBillView");
                Assert.Equal(DateTime.MinValue, details.Model.ActCreatedOn);
                Assert.Equal("ВС-000128", Field<TextBox>(details, "textBoxWbNum").Text);
                Assert.Equal(2, Field<ListView>(details, "listView1").Items.Count);

                // Rejecting rewrites column 6 of the same row. Single also fails if more than one
                // WayBillAct_v3 file reached Outgoing.
                view.RejectWayBill();
                Assert.Equal("Rejected", row.SubItems[6].Text);
                Assert.Contains("<wa:IsAccept>Rejected</wa:IsAccept>", File.ReadAllText(_egais.Utm.Outgoing.Single(x => x.Contains("_WayBillAct_v3."))));
            }
        }

        [Fact]
        public void TransferDraftOpensUnderTheStockList()
        {
            var view = new RestsListView(_egais.Company);
            using (Shown(view))
            {
                // Adding a transfer line opens the draft grid; DoEvents lets layout run before its
                // height is checked against 100 pixels.
                view.AddTransferItem(new StockItemVm { AlcCode = "0000000000012345678", InformBRegId = "FB-000004123456789", Quantity = 2 });
                Application.DoEvents();
                Assert.True(Field<DataGridView>(view, "dataGridViewTransfer").Height >= 100);
            }
        }

        [Fact]
        public void CountedBottlesFillTheEmptyInventoryList()
        {
            var view = new InventoryView(_egais.Company);
            using (Shown(view))
            {
                // AddItems is private; it gets one counted item and the Add duplicate action.
                var add = typeof(InventoryView).GetMethod("AddItems", BindingFlags.NonPublic | BindingFlags.Instance);
                add.Invoke(view, new object[] { new[] { new InventoryGridItem { AlcCode = "0000000000012345678", ProductVCode = "200", Quantity = 2 } }, InventoryDuplicateAction.Add });

                // The item must be in the first row, the grid must still end with its new-row
                // line, and the alc-code column keeps its required-field header.
                var grid = Field<InventoryGridView>(view, "inventoryGridViewAlco").GridView;
                Assert.Equal("0000000000012345678", ((InventoryGridItem)grid.Rows[0].DataBoundItem).AlcCode);
                Assert.True(grid.Rows[grid.Rows.Count - 1].IsNewRow);
                Assert.Equal("Алкокод *", grid.Columns["AlcCode"].HeaderText);
            }
        }

        [Fact]
        public void AlcocodesTypedAndRowsDeletedInEitherInventoryGridKeepBothWorking()
        {
            var view = new InventoryView(_egais.Company);
            using (Shown(view))
            {
                // Selects the page and pumps messages so the page builds its grid, then returns
                // the page's single InventoryGridView grid.
                DataGridView Open(string page)
                {
                    Field<TabControl>(view, "tabControl").SelectedTab = Field<TabPage>(view, page);
                    Application.DoEvents();
                    return Field<TabPage>(view, page).Controls.OfType<InventoryGridView>().Single().GridView;
                }
                // Invokes one of DataGridView's protected key handlers (ProcessEnterKey,
                // ProcessTabKey or ProcessDataGridViewKey) to stand in for a keystroke.
                void Key(DataGridView grid, string method, object key) =>
                    typeof(DataGridView).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new[] { key });
                // Enters the code in the first cell of the new-row line and commits it with Enter,
                // or with Tab when asked.
                void Type(DataGridView grid, string code, string key = "ProcessEnterKey")
                {
                    grid.CurrentCell = grid[0, grid.NewRowIndex];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = code;
                    Key(grid, key, Keys.None);
                    Application.DoEvents();
                }
                // Selects the last data row, the one just above the new-row line, and presses
                // Delete on it.
                void DeleteLast(DataGridView grid)
                {
                    grid.ClearSelection();
                    grid.Rows[grid.NewRowIndex - 1].Selected = true;
                    Key(grid, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
                    Application.DoEvents();
                }
                // Unknown codes show in both grids.
                var alco = Open("tabPageAlco");
                // The short code 12345 is typed and at once deleted in Alco, before Beer has ever
                // been opened.
                Type(alco, "12345");
                DeleteLast(alco);
                var beer = Open("tabPageBeer"); // its first opening, after the delete
                Type(beer, "0012345678901230004");
                Type(Open("tabPageAlco"), "0012345678901230005");
                Type(Open("tabPageBeer"), "67890");
                // The deleted item is the last one under Alco's current new-row line.
                Open("tabPageAlco").CurrentCell = alco[0, alco.NewRowIndex];
                // Deletes 67890, the last line typed in Beer.
                DeleteLast(Open("tabPageBeer"));
                // Tab rather than Enter commits the last code.
                Type(Open("tabPageAlco"), "0012345678901230006", "ProcessTabKey");
                // The shared _items list must end up with exactly the three full codes, in the
                // order typed; both deleted short codes are gone from it.
                Assert.Equal(new[] { "0012345678901230004", "0012345678901230005", "0012345678901230006" }, Field<List<InventoryGridItem>>(view, "_items").Select(x => x.AlcCode));
            }
        }

        [Fact]
        public void ALineDeletedFromThePieceWriteOffLeavesTheServiceAndStartFollows()
        {
            // A ReplyAP for product 302, polled in, makes that alc code known to the service
            // before the write-off lines are saved.
            _egais.Utm.Drop("ReplyAP_v2.xml", UtmStandIn.ReplyAp("0000000000000000302", "Водка Полярная"));
            _egais.Poller.Poll();
            // Two lines are saved: one for the product just imported and one for an alc code no
            // poll brought in. The second is expected to load as the single invalid line.
            Program.Utm.SaveCateringWriteOffItems(_egais.Company.Id, new[]
            {
                new CateringWriteOffItemVm { AlcCode = "0000000000000000302", Quantity = 1, Marks = new[] { "22NUJZDE8GXD6NCF10EPF91DHODZDOC9IS0J8HT9LGMXG9EDN581U33XTPLPFT75V2SE" } },
                new CateringWriteOffItemVm { AlcCode = "0012345678901239999", Quantity = 1, Marks = new[] { "22N000000000000000000000000000000000000000000000000000000000000000" } }
            });
            var view = new CateringWriteOffView(_egais.Company);
            using (Shown(view))
            {
                var lines = Field<WriteOffGridView>(view, "writeOffGridView");
                // The lines load asynchronously. The loop pumps messages for up to 200 rounds of
                // 50 ms, about 10 s, until both are in.
                for (var i = 0; i < 200 && lines.Items.Count < 2; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                // Selected once the lines are in, so the state's reload sees them, and checked once the panel follows.
                view.OnSelected();
                var start = Field<RibbonButton>(Program.MainForm, "ribbonButtonWriteOffStart");
                // Waits, with the same 10 s limit, until the view's _state is set and the Start
                // button has been turned off.
                for (var i = 0; i < 200 && (Field<object>(view, "_state") == null || start.Enabled); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.False(start.Enabled);

                var grid = Field<DataGridView>(lines, "dataGridView");
                grid.ClearSelection();
                // Single fails unless exactly one loaded line is invalid.
                grid.Rows.Cast<DataGridViewRow>().Single(x => !((WriteOffGridItem)x.DataBoundItem).IsValid).Selected = true;
                // Delete goes through the grid's own key handler. The checks after it show the
                // line removed from the service's stored items, leaving only product 302, and
                // Start turned back on.
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal("0000000000000000302", Assert.Single(Program.Utm.GetCateringWriteOffItems(_egais.Company.Id)).AlcCode);
                Assert.True(start.Enabled);
                view.OnDeselected();
            }
        }

        [Fact]
        public void ACompanyThatAppearsLaterGetsItsNodeAndIsOfferedToMoveTo()
        {
            // UpdateNavigator is private. It runs once before and once after the new company is
            // created, so the second call has to add that company's node.
            var update = typeof(MainForm).GetMethod("UpdateNavigator", BindingFlags.NonPublic | BindingFlags.Instance);
            update.Invoke(Program.MainForm, new object[] { Program.Utm.GetCompanies(), false, null });
            Program.Utm.Create(new CompanyInfoVm { FsrarId = "030000000002", CompanyName = "Лютик", Inn = "7701234568", Kpp = "770101001" });
            update.Invoke(Program.MainForm, new object[] { Program.Utm.GetCompanies(), false, null });

            var tree = Field<Calnorel.Egaiska.Client.Controls.TreeViewSectionNavigator>(Program.MainForm, "treeViewSectionNavigator");
            // The added company's node carries six child section nodes.
            Assert.Equal(6, tree.Nodes.Cast<TreeNode>().Single(x => x.Text == "Лютик").Nodes.Count);
            var docs = new DocListView(_egais.Company);
            // The Opening handler runs directly, with a null sender, to fill the Move-to submenu,
            // which must then list the new company.
            typeof(DocListView).GetMethod("contextMenuStrip_Opening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(docs, new object[] { null, new System.ComponentModel.CancelEventArgs() });
            Assert.Contains("Лютик", Field<ToolStripMenuItem>(docs, "moveToToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));
        }

        [Fact]
        public void JournalRowIsSavedOnceTheCurrentCellLeavesIt()
        {
            // CreateProduct returns the stored product with its Id, which is used below to find
            // the saved entry.
            var vodka = Program.Utm.CreateProduct(new ProductVm { FullName = "Водка 0,7", AlcCode = "0012345678901234568", ProductVCode = "200", Capacity = "0.7", IsAlcohol = true });
            var view = new JournalListView(_egais.Company);
            using (Shown(view))
            {
                var grid = Field<DataGridView>(view, "journalDataGridView");
                // The add handler inserts a row and makes it current, so CurrentCell.RowIndex is
                // the new row.
                typeof(JournalListView).GetMethod("addButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { null, EventArgs.Empty });
                var row = grid.CurrentCell.RowIndex;
                grid["productNameColumn", row].Value = vodka;
                grid["quantityColumn", row].Value = 3m;
                // Clearing CurrentCell leaves the row, and leaving it is what saves it; the form
                // is disposed right after.
                grid.CurrentCell = null;
            }
            // Searches today's window, page 0 with 10 entries, and picks the one entry for this
            // product.
            var entry = Assert.Single(Program.Utm.GetJournalEntries(DateTime.Today, DateTime.Today.AddDays(1), null, 0, 10, _egais.Company.Id), x => x.Product?.Id == vodka.Id);
            // The entry takes its ProductVCode, 200, from the product.
            Assert.Equal((3m, "200"), (entry.Quantity, entry.ProductVCode));
        }

        [Fact]
        public void SalesJournalComesBackFromTheReportServerAsAWorkbook()
        {
            // Four free ports for the four servers the stubs program starts; port[1] serves the
            // report requests.
            var port = Enumerable.Range(0, 4).Select(_ => UtmStandIn.FreePort()).ToArray();
            var state = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"))).FullName;
            // Disposing the stubs program stops its servers.
            using (new Calnorel.Stubs.Servers.Program(state, port[0], port[1], port[2], port[3]))
            {
                var journal = new JournalDto
                {
                    CompanyName = "Ромашка", Inn = "7700000000", Kpp = "770001001", Address = "Москва",
                    JournalEntries = new List<IJournalDto> { new JournalEntryDto { CreatedOn = new DateTime(2026, 12, 13, 10, 5, 0), ProductName = "Водка \"Столичная\" 0,5 л", ProductVCode = "200", Capacity = "0.5", Quantity = 2 } }
                };
                // SendHttpRequest is private and static. It posts the DTO to the URL and returns
                // the response stream, which ClosedXML opens as a workbook.
                var send = typeof(JournalReportRequest).GetMethod("SendHttpRequest", BindingFlags.NonPublic | BindingFlags.Static);
                using (var stream = (Stream)send.Invoke(null, new object[] { journal, $"http://localhost:{port[1]}/journal" }))
                using (var book = new XLWorkbook(stream))
                    Assert.Contains(book.Worksheet(1).CellsUsed(), x => x.GetString() == "Водка \"Столичная\" 0,5 л");

                // Draught beer has no capacity.
                var beer = Program.Utm.CreateProduct(new ProductVm { FullName = "Пиво разливное", AlcCode = "0012345678901234569", ProductVCode = "261", IsAlcohol = true });
                // Dated apart from today, so this entry does not fall in today's journal queries.
                // The sales DTO for that one day is built from the service's data.
                Program.Utm.CreateJournalEntry(new JournalEntryVm { CompanyId = _egais.Company.Id, CreatedOn = new DateTime(2020, 6, 1, 12, 0, 0), Product = beer, Quantity = 30 });
                var sales = typeof(JournalReportRequest).GetMethod("GetJournalForSalesReport", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(new JournalReportRequest(), new object[] { new DateTime(2020, 6, 1), new DateTime(2020, 6, 2), _egais.Company.Id });
                using (var stream = (Stream)send.Invoke(null, new[] { sales, $"http://localhost:{port[1]}/sales" }))
                using (var book = new XLWorkbook(stream))
                    Assert.Contains(book.Worksheet(1).CellsUsed(), x => x.GetString() == "Пиво разливное");
            }
        }
    }
}
