/*
 * Builds an inventory workbook: a summary sheet with the organization's details, and a second
 * sheet that lists stock rests one item per row under a fixed header. The constructor only stores
 * its inputs, and ExportToExcel creates a new document, fills both sheets and saves it to
 * PathOutReport. The workbook is saved with the summary sheet selected.
 */
using Calnorel.Egaiska.Dto;
using SpreadsheetLight;

namespace Calnorel.Egaiska.Report
{
	public class Inventory
	{
		private readonly RestsDto _stockRests;
		private readonly RestsInfoDto _info;
		/// <summary>
		/// Header texts for row 1, columns 1 to 9, of the rests sheet; the item loop writes its
		/// fields in this same column order, so the two must change together.
		/// </summary>
		private readonly string[] _stockColumns = {"Алкокод", "Наименование", "Код вида продукции", "Общий объём, дал","Объём тары, л","Количество, шт.", "Производитель/Импортёр","ИНН","КПП"};
		private readonly string[] _shopColumns = {"Алкокод", "Наименование", "Код вида продукции", "Общий объём, дал","Объём тары, л","Количество, шт.", "Производитель/Импортёр","ИНН","КПП"};

		public string PathOutReport { get; set; }

		public Inventory(RestsDto stockRests, RestsInfoDto info, string pathOutReport)
		{
			PathOutReport = pathOutReport;
			_stockRests = stockRests;
			_info = info;
		}

		public void ExportToExcel()
		{
			using (var doc = new SLDocument())
			{
				// The default first sheet becomes the summary, with labels in column 1, rows 1 to
				// 6, and the values in column 2. _info is read with no null check, so it must be
				// set.
				doc.RenameWorksheet(SLDocument.DefaultFirstSheetName, "Сводка");
				doc.SetCellValue(1, 1, "Организация");
				doc.SetCellValue(2, 1, "ИНН");
				doc.SetCellValue(3, 1, "КПП");
				doc.SetCellValue(4, 1, "ФСРАР ИД");
				doc.SetCellValue(5, 1, "Адрес");
				doc.SetCellValue(6, 1, "Дата формирования остатков");

				doc.SetCellValue(1, 2, _info.CompanyName);
				doc.SetCellValue(2, 2, _info.Inn);
				doc.SetCellValue(3, 2, _info.Kpp);
				doc.SetCellValue(4, 2, _info.FsrarId);
				doc.SetCellValue(5, 2, _info.Address);
				doc.SetCellValue(6, 2, _info.CreatedOn);
				var stylecreatedon = doc.CreateStyle();
				// Only the creation date cell (row 6, column 2) gets a day.month.year hour:minute
				// format; the other values keep their default formatting.
				stylecreatedon.FormatCode = "dd.mm.yy h:mm";
				doc.SetCellStyle(6, 2, stylecreatedon);
				doc.AutoFitColumn(1, 2);

				#region Обработка

				doc.AddWorksheet("Остатки при инвентаризации");

				for (var c = 1; c <= _stockColumns.Length; c++)
				{
					doc.SetCellValue(1, c, _stockColumns[c - 1]);
				}

				// Row 1 holds the header, so data starts at row 2 and each item moves down one
				// row.
				var r = 2;

				// A null rests object still gives a sheet with its header row and no data rows.
				if (_stockRests != null)
				{
					foreach (var item in _stockRests.Items)
					{
						doc.SetCellValue(r, 1, item.AlcCode);
						doc.SetCellValue(r, 2, item.FullName);
						doc.SetCellValue(r, 3, item.ProductVCode);
						doc.SetCellValue(r, 4, item.QuantityDal);
						doc.SetCellValue(r, 5, item.Capacity);
						doc.SetCellValue(r, 6, item.Quantity);
						doc.SetCellValue(r, 7, item.ProducerName);
						doc.SetCellValue(r, 8, item.Inn);
						doc.SetCellValue(r, 9, item.Kpp);
						r++;
					}
				}

				doc.AutoFitColumn(1, 10);
				doc.AutoFitColumn(1, 10);

				#endregion

				// The summary sheet is selected before saving, so the file opens on it.
				doc.SelectWorksheet("Сводка");
				doc.SaveAs(PathOutReport);
			}
		}
	}
}
