/*
 * Checks rules kept by the client's WinForms windows and controls by creating them directly, with
 * no service behind them, and driving them through public calls or reflection. The Field helper
 * reads private instance fields, and one test counts entries in Application's private static list
 * of message filters. The tests cover a scanner test window, a journal grid column, the draft
 * lists of the rests view, the write-off grid, the waybill act window, the layout of two payment
 * windows, and the line check of the transfer-from-shop form.
 */
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Forms.TransffromShop;
using Calnorel.Egaiska.Client.Journals.UC;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.WayBills;
using Calnorel.Egaiska.Client.WriteOff;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// Rules held by the client's windows, run on their controls (WinForms needs an X display:
    /// xvfb-run under Mono).
    /// </summary>
    public class WindowsTests
    {
        /// <summary>
        /// Reads a non-public instance field by name and casts it. With these flags, GetField does
        /// not find private fields declared on a base class; a missing field gives null, and
        /// GetValue then throws NullReferenceException.
        /// </summary>
        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void ScannerTestWindowStopsItsReadersWhenClosed()
        {
            // The test relies on Mono's WinForms keeping its message filters in this private
            // static field.
            var filters = (System.Collections.IList)typeof(Application).GetField("message_filters", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var before = filters.Count;
            using (var test = new Calnorel.Egaiska.Client.Logger.BarcodeReaderTest())
            {
                // Creating the window adds exactly one filter.
                Assert.Equal(before + 1, filters.Count);
                // A test finished before any scan offers nothing to add.
                typeof(Calnorel.Egaiska.Client.Logger.BarcodeReaderTest).GetMethod("finishTestButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(test, new object[] { null, System.EventArgs.Empty });
                // The add button stays disabled when no scan came in.
                Assert.False(Field<Button>(test, "addScannerButton").Enabled);
            }
            // After Dispose the count is back where it started, so the window removed its filter.
            Assert.Equal(before, filters.Count);
        }

        [Fact]
        public void JournalProductCellIsEditedThroughTheProductBox()
        {
            using (var form = new Form())
            {
                // One row of the product column, with no data source behind it.
                var grid = new DataGridView { VirtualMode = true, Dock = DockStyle.Fill };
                grid.Columns.Add(new ProductColumn { Name = "productNameColumn" });
                form.Controls.Add(grid);
                form.Show();
                grid.RowCount = 1;
                grid.CurrentCell = grid[0, 0];
                // BeginEdit(false) starts editing without selecting the text and returns false if
                // editing cannot start; the column must supply a ProductEditingControl.
                Assert.True(grid.BeginEdit(false));
                Assert.IsType<ProductEditingControl>(grid.EditingControl);
            }
        }

        [Fact]
        public void RestsDraftsKeepOneCopyPerPositionAndCancelOnlyTheActiveTab()
        {
            // The static main form is set before the view is created.
            Program.MainForm = new MainForm();
            var view = new RestsListView(new CompanyInfoVm { Id = 1, FsrarId = "030000000001" });
            var source = new StockItemVm { AlcCode = "1", InformBRegId = "FB-1", Quantity = 3 };
            // The same AlcCode and InformBRegId added twice is expected once, keeping the first
            // quantity 3 rather than 5 or a sum; a different InformBRegId adds a second line.
            view.AddTransferItem(source);
            view.AddTransferItem(new StockItemVm { AlcCode = "1", InformBRegId = "FB-1", Quantity = 5 });
            view.AddTransferItem(new StockItemVm { AlcCode = "1", InformBRegId = "FB-2", Quantity = 1 });
            // Two write-off items with the same AlcCode leave one line that holds the first
            // quantity, 2.
            view.AddWriteOffItem(new StockItemVm { AlcCode = "2", Quantity = 2 });
            view.AddWriteOffItem(new StockItemVm { AlcCode = "2", Quantity = 4 });

            var transfer = Field<BindingList<StockItemVm>>(view, "_transferList");
            var writeOff = Field<BindingList<StockItemVm>>(view, "_shopWriteOffList");
            Assert.Equal(new[] { "FB-1", "FB-2" }, transfer.Select(x => x.InformBRegId));
            // The list holds a copy, not the item that was passed in.
            Assert.NotSame(source, transfer[0]);
            Assert.Equal(3, transfer[0].Quantity);
            Assert.Equal(2, Assert.Single(writeOff).Quantity);

            // With the shop tab active, cancelling empties only the shop write-off list; both
            // transfer lines stay.
            view.ActivateShopTab();
            view.CancelDocument();
            Assert.Empty(writeOff);
            Assert.Equal(2, transfer.Count);
        }

        [Fact]
        public void WriteOffGridCountsInvalidAndMissingLinesAndRefusesBadMarks()
        {
            // The first line is valid, and the second is not valid and is short by one: one
            // invalid entry and some items missing.
            var grid = new WriteOffGridView();
            grid.SetItems(new[]
            {
                new CateringWriteOffItemVm { AlcCode = "1", IsValid = true, Marks = new string[0] },
                new CateringWriteOffItemVm { AlcCode = "2", Shortage = 1, Marks = new[] { "M" } }
            });
            Assert.Equal(1, grid.NumberOfInvalidEntries);
            Assert.True(grid.SomeItemsMissing);

            // Scanning M, a mark that is listed on a line, is expected to flag an error and add no
            // line.
            grid.ProcessBarcode("M", 1, false, out var error);
            Assert.True(error);
            Assert.Equal(2, grid.Items.Count);
        }

        [Fact]
        public void WayBillActListsShortPositionsWithTheMarksNotReceived()
        {
            // Position 1 expects 2 bottles with marks m1 and m2; position 2 has no marks.
            var wayBill = new InvoiceVm
            {
                Id = 5,
                Positions = new[]
                {
                    new PositionVm { Identity = "1", Quantity = 2, Marks = new[] { "m1", "m2" } },
                    new PositionVm { Identity = "2", Quantity = 4 }
                }
            };
            using (var form = new WayBillActForm(wayBill, true))
            {
                // ProcessMark returns null when it accepts a mark and a message otherwise; a
                // repeat of m1 and a mark not on the waybill are both refused.
                Assert.Null(form.ProcessMark("m1"));
                Assert.NotNull(form.ProcessMark("m1"));
                Assert.NotNull(form.ProcessMark("other"));

                // Only position 1 is short, with 1 of 2 received and m2 still missing; position 2,
                // which has no marks, is not listed.
                var act = form.BuildAct();
                var position = Assert.Single(act.Positions);
                Assert.Equal(5, act.WayBillId);
                Assert.Equal(1, position.RealQuantity);
                Assert.Equal(new[] { "m2" }, position.Marks);

                form.ProcessMark("m2");
                // With every mark received there is nothing to report, and BuildAct gives null.
                Assert.Null(form.BuildAct());
            }
        }

        [Fact]
        public void PaymentWindowsShowEveryControlClearOfTheOthers()
        {
            // Two payment windows, each opened for an amount of 100.
            foreach (var form in new Form[] { new RegisterReceiptFormService(100m, true), new RegisterReceiptFormWithBonus(100m, false) })
                using (form)
                {
                    form.Show();
                    var controls = form.Controls.Cast<Control>().ToArray();
                    // Each top-level control must lie inside the client area; its name is the
                    // failure message.
                    Assert.All(controls, x => Assert.True(form.ClientRectangle.Contains(x.Bounds), x.Name));
                    // Each overlapping pair is named first/second so that a failure lists the
                    // culprits; every pair shows up twice, once each way round.
                    Assert.Empty(controls.SelectMany(x => controls.Where(y => y != x && y.Bounds.IntersectsWith(x.Bounds)), (x, y) => x.Name + "/" + y.Name));
                }
        }

        [Fact]
        public void TransferFromShopNeedsARegisterBIdOnEveryLine()
        {
            // A line whose InformBRegId still holds the placeholder text fails the check (non-null
            // result), and a real id passes (null).
            var line = new StockItemVm { ProductCode = "выбрать справку Б из ТТН", InformBRegId = "выбрать справку Б из ТТН", Quantity = 1 };
            Assert.NotNull(TransffromShopForm.CheckItems(new[] { line }));
            line.InformBRegId = "FB-1";
            Assert.Null(TransffromShopForm.CheckItems(new[] { line }));
        }
    }
}
