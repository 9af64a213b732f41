/*
 * Writes the alcohol product catalogue to a new workbook at PathOutReport: a header row of column
 * titles, then one product per row from row 2, with the columns auto-fitted just before saving.
 * Only list entries that are ProductAlcDto are written, so other IProductDto entries are skipped
 * and the sheet can have fewer rows than the list has items.
 */
using System.Collections.Generic;
using System.Linq;
using Calnorel.Egaiska.Dto;
using SpreadsheetLight;

namespace Calnorel.Egaiska.Report
{
	/// <summary>
	/// The product catalogue on one sheet, one alcohol product a row.
	/// </summary>
	public class Product
	{
		private readonly List<IProductDto> _products;
		/// <summary>
		/// Column titles in sheet order; their count also sets the AutoFit range, so a new column
		/// needs a title here and a matching SetCellValue call in ExportToExcel.
		/// </summary>
		private readonly string[] _columns = { "Алкокод", "Наименование", "Краткое наименование", "Код вида продукции", "Объём тары, л", "Крепость, %", "Штрихкод", "Цена", "Производитель", "ИНН", "КПП", "Импортёр", "ИНН импортёра", "КПП импортёра" };

		public string PathOutReport { get; set; }

		public Product(List<IProductDto> products, string pathOutReport)
		{
			PathOutReport = pathOutReport;
			_products = products;
		}

		public void ExportToExcel()
		{
			using (var doc = new SLDocument())
			{
				doc.RenameWorksheet(SLDocument.DefaultFirstSheetName, "Продукция");

				// SpreadsheetLight rows and columns start at 1, so column c takes the title at
				// array index c - 1.
				for (var c = 1; c <= _columns.Length; c++)
				{
					doc.SetCellValue(1, c, _columns[c - 1]);
				}

				var r = 2;
				// OfType skips entries of any other IProductDto type, and null entries as well.
				foreach (var item in _products.OfType<ProductAlcDto>())
				{
					doc.SetCellValue(r, 1, item.AlcCode);
					doc.SetCellValue(r, 2, item.FullName);
					doc.SetCellValue(r, 3, item.ShortName);
					doc.SetCellValue(r, 4, item.ProductVCode);
					doc.SetCellValue(r, 5, item.Capacity);
					doc.SetCellValue(r, 6, item.AlcVolume);
					doc.SetCellValue(r, 7, item.Barcode);
					doc.SetCellValue(r, 8, item.Price);
					doc.SetCellValue(r, 9, item.ProducerName);
					doc.SetCellValue(r, 10, item.Inn);
					doc.SetCellValue(r, 11, item.Kpp);
					doc.SetCellValue(r, 12, item.ImporterName);
					doc.SetCellValue(r, 13, item.InnImporter);
					doc.SetCellValue(r, 14, item.KppImporter);
					r++;
				}

				doc.AutoFitColumn(1, _columns.Length);
				doc.SaveAs(PathOutReport);
			}
		}
	}
}
