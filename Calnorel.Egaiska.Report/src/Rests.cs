/*
 * Builds a rests workbook with three sheets: a summary of the organization's details, the
 * warehouse rests and the sales-floor rests. The constructor only stores its inputs, and
 * ExportToExcel creates a new document, fills the sheets in order and saves it to PathOutReport.
 * The two rests sheets use the same item fields, except that the warehouse sheet has an extra Form
 * B column. The workbook is saved with the summary sheet selected.
 */
using Calnorel.Egaiska.Dto;
using SpreadsheetLight;

namespace Calnorel.Egaiska.Report
{
	public class Rests
	{
		private readonly RestsDto _stockRests;
		private readonly RestsDto _shopRests;
		private readonly RestsInfoDto _info;
		/// <summary>
		/// The warehouse header has 10 columns. "Форма Б" is column 7 and is filled from
		/// InformBRegId, which shifts the producer, ИНН and КПП to columns 8 to 10.
		/// </summary>
		private readonly string[] _stockColumns = { "Алкокод", "Наименование", "Код вида продукции", "Общий объём, дал","Объём тары, л","Количество, шт.", "Форма Б", "Производитель/Импортёр","ИНН","КПП"};
		/// <summary>
		/// The sales-floor header has 9 columns and no Form B, so the producer starts at column 7.
		/// Its order must match the second item loop.
		/// </summary>
		private readonly string[] _shopColumns = { "Алкокод", "Наименование", "Код вида продукции", "Общий объём, дал","Объём тары, л","Количество, шт.", "Производитель/Импортёр","ИНН","КПП"};

		public string PathOutReport { get; set; }

		public Rests(RestsDto stockRests, RestsDto shopRests, RestsInfoDto info, string pathOutReport)
		{
			PathOutReport = pathOutReport;
			_stockRests = stockRests;
			_shopRests = shopRests;
			_info = info;
		}

		public void ExportToExcel()
		{
			using (var doc = new SLDocument())
			{
				// The summary layout puts labels in column 1 and values in column 2, rows 1 to 6.
				// _info is dereferenced unconditionally, so it must not be null.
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
				// Only the creation date (row 6, column 2) is shown as day.month.year hour:minute.
				stylecreatedon.FormatCode = "dd.mm.yy h:mm";
				doc.SetCellStyle(6, 2, stylecreatedon);
				doc.AutoFitColumn(1, 2);

				#region Обработка

				doc.AddWorksheet("Склад");

				for (var c = 1; c <= _stockColumns.Length; c++)
				{
					doc.SetCellValue(1, c, _stockColumns[c - 1]);
				}

				// Data rows start under the header at row 2, and one row is written per item.
				var r = 2;

				// If stock rests are null, the warehouse sheet keeps only its header.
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
						doc.SetCellValue(r, 7, item.InformBRegId);
						doc.SetCellValue(r, 8, item.ProducerName);
						doc.SetCellValue(r, 9, item.Inn);
						doc.SetCellValue(r, 10, item.Kpp);
						r++;
					}
				}

				doc.AutoFitColumn(1, 10);

				// AddWorksheet makes the new sheet the current one, so the following writes go to
				// the sales-floor sheet.
				doc.AddWorksheet("Торговый зал");

				for (var c = 1; c <= _shopColumns.Length; c++)
				{
					doc.SetCellValue(1, c, _shopColumns[c - 1]);
				}

				// The row counter is reset, because this sheet also starts its data at row 2.
				r = 2;

				if (_shopRests != null)
				{
					foreach (var item in _shopRests.Items)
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

				#endregion

				// The summary is reselected so the saved file opens on it.
				doc.SelectWorksheet("Сводка");
				doc.SaveAs(PathOutReport);
			}
		}
	}
}
