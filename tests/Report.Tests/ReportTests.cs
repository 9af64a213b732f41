/*
 * Exercises the Excel exports of the report library and its amount-in-words helper. Each test
 * writes a workbook into a per-instance temp folder, created as the field initialises and deleted
 * in Dispose, then reopens it with ClosedXML and checks sheet names, headers and cell values.
 * Torg12 and RetailSalesJournal are given templates from the Templates folder beside the test
 * binaries, while Rests, Inventory and Product are given no template path. One test times
 * SpreadsheetLight's FindAndReplace directly, and the Пропись theory checks that the decimal and
 * double overloads give the same text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Calnorel.Egaiska.Dto;
using Calnorel.Egaiska.Dto.Journals;
using Calnorel.Egaiska.Report;
using ClosedXML.Excel;
using SpreadsheetLight;
using Xunit;

namespace Report.Tests
{
	public class ReportTests : IDisposable
	{
		private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "report-tests-" + Guid.NewGuid().ToString("N"))).FullName;
		private static readonly string Templates = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates");

		private static readonly RestsInfoDto Info = new RestsInfoDto { CompanyName = "ООО Ромашка", Inn = "7701234567", Kpp = "770101001", FsrarId = "030000123456", Address = "Москва", CreatedOn = new DateTime(2020, 3, 1, 9, 30, 0) };

		/// <summary>
		/// Name, Form B id and QuantityDal derive from the arguments, so any cell can be traced to
		/// its item: Item("0002", 3) gives Водка 0002, FB-0002 and 3 × 0.05 = 0.15.
		/// </summary>
		private static StockItemDto Item(string alcCode, decimal quantity) => new StockItemDto
		{ AlcCode = alcCode, FullName = "Водка " + alcCode, ProductVCode = "200", InformBRegId = "FB-" + alcCode, ProducerName = "Завод", Inn = "7700000001", Kpp = "770001001", Capacity = 0.5m, Quantity = quantity, QuantityDal = quantity * 0.05m };

		public void Dispose() => Directory.Delete(_dir, true);

		/// <summary>
		/// Every export goes to its own .xlsx in this instance's folder, so no two tests share an
		/// output file.
		/// </summary>
		private string Out(string name) => Path.Combine(_dir, name + ".xlsx");

		private static string[] Sheets(XLWorkbook book) => book.Worksheets.Select(s => s.Name).ToArray();

		[Fact]
		public void Rests_WritesSummaryWarehouseWithFormBAndFloorWithout()
		{
			var path = Out("rests");
			// The first RestsDto fills the Склад sheet and the second fills Торговый зал, as the
			// checks below read them.
			new Rests(new RestsDto { Items = new[] { Item("0001", 12), Item("0002", 3) } }, new RestsDto { Items = new[] { Item("0003", 4) } }, Info, path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				Assert.Equal(new[] { "Сводка", "Склад", "Торговый зал" }, Sheets(book));
				Assert.Equal("Сводка", book.Worksheets.Single(s => s.TabActive).Name);
				Assert.Equal("ООО Ромашка", book.Worksheet("Сводка").Cell(1, 2).GetString());
				Assert.Equal(Info.CreatedOn, book.Worksheet("Сводка").Cell(6, 2).GetDateTime());
				var stock = book.Worksheet("Склад");
				// Only the warehouse sheet has Форма Б in column 7, where the floor sheet has the
				// producer instead. The second warehouse item sits on row 3, while the floor's
				// single item leaves row 3 empty.
				Assert.Equal("Форма Б", stock.Cell(1, 7).GetString());
				Assert.Equal("0002", stock.Cell(3, 1).GetString());
				Assert.Equal(3, stock.Cell(3, 6).GetDouble());
				Assert.Equal("FB-0002", stock.Cell(3, 7).GetString());
				var floor = book.Worksheet("Торговый зал");
				Assert.Equal("Производитель/Импортёр", floor.Cell(1, 7).GetString());
				Assert.Equal("Завод", floor.Cell(2, 7).GetString());
				Assert.True(floor.Cell(3, 1).IsEmpty());
			}
		}

		[Fact]
		public void Inventory_WritesSummaryAndStock()
		{
			var path = Out("inventory");
			new Inventory(new RestsDto { Items = new[] { Item("0001", 7) } }, Info, path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				Assert.Equal(new[] { "Сводка", "Остатки при инвентаризации" }, Sheets(book));
				var stock = book.Worksheet(2);
				Assert.Equal("Алкокод", stock.Cell(1, 1).GetString());
				Assert.Equal("Водка 0001", stock.Cell(2, 2).GetString());
				// Column 4 holds QuantityDal: 7 × 0.05 = 0.35.
				Assert.Equal(0.35, stock.Cell(2, 4).GetDouble());
				Assert.Equal("770001001", stock.Cell(2, 9).GetString());
			}
		}

		[Fact]
		public void Product_WritesOneRowPerProduct()
		{
			var path = Out("products");
			var products = new List<IProductDto> { new ProductAlcDto { AlcCode = "0000000000012345678", FullName = "Коньяк", Capacity = "0.7000", AlcVolume = 40, Barcode = "4600000000001", Price = 999.9m, ProducerName = "Завод", InnImporter = "7700000002" } };
			new Product(products, path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				var sheet = book.Worksheet("Продукция");
				Assert.Equal("Крепость, %", sheet.Cell(1, 6).GetString());
				Assert.Equal("0000000000012345678", sheet.Cell(2, 1).GetString());
				Assert.Equal(40, sheet.Cell(2, 6).GetDouble());
				Assert.Equal(999.9, sheet.Cell(2, 8).GetDouble());
				Assert.Equal("7700000002", sheet.Cell(2, 13).GetString());
			}
		}

		[Fact]
		public void Torg12_FillsPositionsTotalsAndAmountInWords()
		{
			var path = Out("torg12");
			var invoice = new InvoiceDto
			{
				Number = "ТТН-17", CreatedOn = new DateTime(2020, 3, 2), ShippedOn = new DateTime(2020, 3, 3), Contractor = "ООО Поставщик", ContractorAddress = "Тула", UnloadingPoint = "Москва",
				Positions = new[]
				{
					new PositionDto { Name = "Водка", Capacity = "0.5000", InformBRegId = "FB-1", Quantity = 10, PriceNetto = 250, SummNetto = 2500, SummVat = 500, Summ = 3000 },
					new PositionDto { Name = "Вино", Capacity = "0.7500", InformBRegId = "FB-2", Quantity = 2, PriceNetto = 514.4m, SummNetto = 1028.8m, SummVat = 205.76m, Summ = 1234.56m }
				}
			};
			new Torg12(invoice, Path.Combine(Templates, "TTNTemplate.xlsx"), path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				var sheet = book.Worksheet("ТОРГ-12");
				Assert.Equal("ТТН-17", sheet.Cell(7, 4).GetString());
				Assert.Equal(new DateTime(2020, 3, 3), sheet.Cell(7, 8).GetDateTime());
				Assert.Equal("ООО Поставщик", sheet.Cell(2, 3).GetString());
				Assert.Equal("Товар", sheet.Cell(9, 2).GetString());
				Assert.Equal(1, sheet.Cell(10, 1).GetDouble());
				// Row 11 is the second position: its number 2, then name, capacity, Form B id,
				// unit шт, quantity, price, net sum, VAT and total. Numbers are read back as
				// doubles.
				Assert.Equal(new object[] { 2d, "Вино", "0.7500", "FB-2", "шт", 2d, 514.4, 1028.8, 205.76, 1234.56 }, sheet.Row(11).Cells(1, 10).Select(c => c.Value).ToArray());
				Assert.Equal("#,##0.00", sheet.Cell(11, 10).Style.NumberFormat.Format);
				Assert.Equal("Итого", sheet.Cell(12, 1).GetString());
				// The totals row sums the positions: quantity 10 + 2 = 12, net 2500 + 1028.8 =
				// 3528.8, VAT 500 + 205.76 = 705.76 and total 3000 + 1234.56 = 4234.56. The price
				// column 7 stays blank.
				Assert.Equal(new object[] { 12d, "", 3528.8, 705.76, 4234.56 }, sheet.Row(12).Cells(6, 10).Select(c => c.Value).ToArray());
				// C14 holds the number of positions, 2, and C15 spells the 4234.56 total in words.
				Assert.Equal(2, sheet.Cell(14, 3).GetDouble());
				Assert.Equal("Четыре тысячи двести тридцать четыре рубля 56 копеек", sheet.Cell(15, 3).GetString());
				Assert.Equal("Отпуск груза произвёл", sheet.Cell(17, 1).GetString());
			}
		}

		private static JournalDto Journal(string kpp, params IJournalDto[] entries) =>
			new JournalDto { CompanyName = "ООО Ромашка", Inn = "7701234567", Kpp = kpp, Address = "Москва", JournalEntries = entries.ToList() };

		/// <summary>
		/// Makes an alcohol entry on the given March 2020 day and hour, with barcode "46" plus the
		/// code and no unit set. The journal prints шт for such entries, as row 7 shows.
		/// </summary>
		private static JournalEntryDto Alc(int day, int hour, string name, string code, decimal quantity) =>
			new JournalEntryDto { CreatedOn = new DateTime(2020, 3, day, hour, 0, 0), Barcode = "46" + code, ProductName = name, ProductVCode = code, Quantity = quantity };

		/// <summary>
		/// Reads the listed columns of one row in order, so a whole row can be compared at once.
		/// </summary>
		private static object[] Values(IXLWorksheet sheet, int row, params int[] columns) => columns.Select(c => sheet.Cell(row, c).Value).ToArray();

		[Fact]
		public void RetailSalesJournal_GroupsByDayWithCodeNameAndPieceTotals()
		{
			var path = Out("journal");
			var cheese = new JournalProductProdEntryDto { CreatedOn = new DateTime(2020, 3, 1, 11, 0, 0), ProductName = "Сыр", VendorCodeProduct = "С1", UnitOfMeasure = "кг", Quantity = 1.5m };
			// Entries are given out of time order and mixed with a cheese entry, so the checks
			// below show sorting by time within each day and grouping by day.
			var journal = Journal("770101001", Alc(3, 9, "Вино", "400", 3), Alc(1, 12, "Водка", "200", 1), cheese, Alc(1, 10, "Водка", "200", 2));
			new RetailSalesJournal(journal, Path.Combine(Templates, "RetailSalesJournal.xlsx"), path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				Assert.Equal(new[] { "Лист1", "Лист2" }, Sheets(book));
				var sheet = book.Worksheet("Лист1");
				Assert.Equal("7701234567/770101001", sheet.Cell(3, 3).GetString());
				Assert.Equal("Наименование продукции", sheet.Cell(6, 4).GetString());
				// 1 March: three positions by time, then totals by code, by name, and pieces only.
				Assert.Equal(new object[] { 1d, "Водка", "200", "шт", 2d }, Values(sheet, 7, 1, 4, 5, 6, 7));
				Assert.Equal(new DateTime(2020, 3, 1, 10, 0, 0), sheet.Cell(7, 2).GetDateTime());
				Assert.Equal("dd MM yyyy", sheet.Cell(7, 2).Style.NumberFormat.Format);
				Assert.Equal(new object[] { 2d, "Сыр", "С1", "кг", 1.5 }, Values(sheet, 8, 1, 4, 5, 6, 7));
				Assert.Equal(18, sheet.Row(8).Height);
				Assert.Equal(new object[] { 3d, "Водка", "200", "шт", 1d }, Values(sheet, 9, 1, 4, 5, 6, 7));
				// Totals by code: С1 gives 1.5 and 200 gives 2 + 1 = 3. Totals by name follow, and
				// the piece total counts only шт rows, giving 3 and not 4.5.
				Assert.Equal(new object[] { "Итого по коду С1", 1.5 }, Values(sheet, 10, 1, 7));
				Assert.Equal(new object[] { "Итого по коду 200", 3d }, Values(sheet, 11, 1, 7));
				Assert.Equal(new object[] { "Итого по наименованию Сыр", 1.5 }, Values(sheet, 12, 1, 7));
				Assert.Equal(new object[] { "Итого по наименованию Водка", 3d }, Values(sheet, 13, 1, 7));
				Assert.Equal(new object[] { "Итого количество, шт.", 3d }, Values(sheet, 14, 1, 7));
				Assert.True(sheet.Cell(11, 1).IsMerged());
				// 3 March, with the running number going on.
				Assert.Equal(new object[] { 4d, "Вино", 3d }, Values(sheet, 15, 1, 4, 7));
				Assert.Equal(new object[] { "Итого по коду 400", "Итого по наименованию Вино", "Итого количество, шт." }, new[] { 16, 17, 18 }.Select(r => sheet.Cell(r, 1).Value).ToArray());
				Assert.Equal(3, sheet.Cell(18, 7).GetDouble());
				// Nothing follows the last day's totals.
				Assert.True(sheet.Row(19).IsEmpty());
			}
		}

		[Fact]
		public void RetailSalesJournal_DayRunsUpToMidnight()
		{
			// Half a second before midnight still falls on 1 March. It becomes entry 2 of that day
			// and raises the day's piece total to 2 + 1 = 3 on row 11, after the code and name
			// totals.
			var late = new JournalEntryDto { CreatedOn = new DateTime(2020, 3, 1, 23, 59, 59, 500), Barcode = "46400", ProductName = "Вино", ProductVCode = "400", Quantity = 1 };
			var path = Out("late");
			new RetailSalesJournal(Journal("770101001", Alc(1, 10, "Вино", "400", 2), late), Path.Combine(Templates, "RetailSalesJournal.xlsx"), path).ExportToExcel();
			using (var book = new XLWorkbook(path))
			{
				var sheet = book.Worksheet("Лист1");
				Assert.Equal(new object[] { 2d, "Вино", 1d }, Values(sheet, 8, 1, 4, 7));
				Assert.Equal(new object[] { "Итого количество, шт.", 3d }, Values(sheet, 11, 1, 7));
			}
		}

		[Fact]
		public void FindAndReplace_BelowThousandsOfFilledRowsStaysQuick()
		{
			using (var template = File.OpenRead(Path.Combine(Templates, "RetailSalesJournal.xlsx")))
			using (var doc = new SLDocument(template))
			{
				// Fills 5000 rows × 7 columns, so each FindAndReplace below searches beneath a
				// large filled area.
				for (var row = 11; row < 5011; row++)
					for (var column = 1; column <= 7; column++) doc.SetCellValue(row, column, row);
				var watch = Stopwatch.StartNew();
				for (var row = 5011; row < 5211; row++)
				{
					doc.SetCellValue(row, 7, "{{ИтогоПоКоду}}");
					// Each placeholder is written on a new row and replaced there with 1m. The
					// call must report that it made a replacement.
					Assert.True(SLDocumentUtilites.FindAndReplace(doc, "{{ИтогоПоКоду}}", 1m, row));
				}
				// All 200 replacements together must finish within 5 seconds.
				Assert.InRange(watch.Elapsed.TotalSeconds, 0, 5);
			}
		}

		[Fact]
		public void RetailSalesJournal_WithoutEntriesAndKppKeepsHeaderOnly()
		{
			using (var stream = new MemoryStream())
			{
				// The export writes into the stream, with a null output path. Its bytes are copied
				// into a new MemoryStream to open the workbook.
				new RetailSalesJournal(Journal(" "), Path.Combine(Templates, "RetailSalesJournal.xlsx"), null).ExportToExcel(stream);
				using (var book = new XLWorkbook(new MemoryStream(stream.ToArray())))
				{
					Assert.Equal(new[] { "Лист1", "Лист2" }, Sheets(book));
					var sheet = book.Worksheet("Лист1");
					// A blank KPP leaves only the INN in C3, and with no entries the last used row
					// is 6, the end of the header.
					Assert.Equal("7701234567", sheet.Cell(3, 3).GetString());
					Assert.Equal(6, sheet.LastRowUsed().RowNumber());
				}
			}
		}

		[Theory]
		[InlineData(0, "Ноль рублей 00 копеек")]
		[InlineData(0.29, "Ноль рублей 29 копеек")]
		[InlineData(1.01, "Один рубль 01 копейка")]
		[InlineData(22.02, "Двадцать два рубля 02 копейки")]
		[InlineData(111.11, "Сто одиннадцать рублей 11 копеек")]
		[InlineData(2001.5, "Две тысячи один рубль 50 копеек")]
		[InlineData(21000, "Двадцать одна тысяча рублей 00 копеек")]
		[InlineData(1234567.89, "Один миллион двести тридцать четыре тысячи пятьсот шестьдесят семь рублей 89 копеек")]
		[InlineData(3000000014, "Три миллиарда четырнадцать рублей 00 копеек")]
		public void AmountInWords(double amount, string words)
		{
			// The double is cast to decimal for one call and passed as-is to the other, and both
			// must give the same wording. The first letter is capitalised and kopecks always take
			// two digits, e.g. 1.01 gives "Один рубль 01 копейка".
			Assert.Equal(words, Сумма.Пропись((decimal)amount, Валюта.Рубли, Заглавные.Первая));
			Assert.Equal(words, Сумма.Пропись(amount, Валюта.Рубли, Заглавные.Первая));
		}
	}
}
