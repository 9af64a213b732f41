/*
 * Fills a TORG-12 template with one invoice and saves the result to OutReportPath. The template's
 * bytes are loaded into memory, so the template file is only read. The header placeholders are
 * replaced first. Then the positions are written from the row that holds the {{Позиции}} marker,
 * and finally the total placeholders and the amount in words are filled from sums over the same
 * positions.
 */
using System.IO;
using System.Linq;
using Calnorel.Egaiska.Dto;
using SpreadsheetLight;

namespace Calnorel.Egaiska.Report
{
	/// <summary>
	/// Consignment note TORG-12 of an invoice, filled into a template: header placeholders, one row a
	/// position from the row marked {{Позиции}} down, totals and the amount in words.
	/// </summary>
	public class Torg12
	{
		/// <summary>
		/// Must equal the whole text of a template cell, because the lookup compares cell text for
		/// equality rather than searching for a substring.
		/// </summary>
		private const string PositionsTag = "{{Позиции}}";

		public InvoiceDto Invoice { get; set; }
		public string TemplateReportPath { get; set; }
		public string OutReportPath { get; set; }

		public Torg12(InvoiceDto invoice, string pathTemplateReport, string pathOutReport)
		{
			Invoice = invoice;
			TemplateReportPath = pathTemplateReport;
			OutReportPath = pathOutReport;
		}

		public void ExportToExcel()
		{
			using (var template = new MemoryStream(File.ReadAllBytes(TemplateReportPath)))
			using (var doc = new SLDocument(template))
			{
				SLDocumentUtilites.FindAndReplace(doc, "{{Номер}}", Invoice.Number);
				SLDocumentUtilites.FindAndReplace(doc, "{{Дата}}", Invoice.CreatedOn);
				SLDocumentUtilites.FindAndReplace(doc, "{{ДатаОтгрузки}}", Invoice.ShippedOn);
				SLDocumentUtilites.FindAndReplace(doc, "{{Поставщик}}", Invoice.Contractor);
				SLDocumentUtilites.FindAndReplace(doc, "{{АдресПоставщика}}", Invoice.ContractorAddress);
				SLDocumentUtilites.FindAndReplace(doc, "{{ПунктРазгрузки}}", Invoice.UnloadingPoint);

				var positions = Invoice.Positions;
				// First throws InvalidOperationException when no cell holds the marker. The marked
				// row itself receives the first position.
				var row = doc.GetCells().Keys.First(p => doc.GetCellValueAsString(p.RowIndex, p.ColumnIndex) == PositionsTag).RowIndex;
				// Rows inserted below the marked one take its format.
				if (positions.Length > 1) doc.InsertRow(row + 1, positions.Length - 1);
				// With 3 positions, 2 rows are inserted at row + 1, and positions go to row, row +
				// 1 and row + 2. With no positions, nothing is inserted or written, and the marker
				// row is left as it was.
				for (var i = 0; i < positions.Length; i++)
				{
					var p = positions[i];
					doc.SetCellValue(row + i, 1, i + 1);
					doc.SetCellValue(row + i, 2, p.Name);
					doc.SetCellValue(row + i, 3, p.Capacity);
					doc.SetCellValue(row + i, 4, p.InformBRegId);
					doc.SetCellValue(row + i, 5, "шт");
					doc.SetCellValue(row + i, 6, p.Quantity);
					doc.SetCellValue(row + i, 7, p.PriceNetto);
					doc.SetCellValue(row + i, 8, p.SummNetto);
					doc.SetCellValue(row + i, 9, p.SummVat);
					doc.SetCellValue(row + i, 10, p.Summ);
				}

				// The total is computed once and used both for {{ИтогоСНДС}} and for the amount in
				// words, so the two always agree.
				var total = positions.Sum(x => x.Summ);
				SLDocumentUtilites.FindAndReplace(doc, "{{ИтогоКоличество}}", positions.Sum(x => x.Quantity));
				SLDocumentUtilites.FindAndReplace(doc, "{{ИтогоБезНДС}}", positions.Sum(x => x.SummNetto));
				SLDocumentUtilites.FindAndReplace(doc, "{{ИтогоНДС}}", positions.Sum(x => x.SummVat));
				SLDocumentUtilites.FindAndReplace(doc, "{{ИтогоСНДС}}", total);
				// The number of lines, which is not the total quantity.
				SLDocumentUtilites.FindAndReplace(doc, "{{ВсегоНаименований}}", positions.Length);
				SLDocumentUtilites.FindAndReplace(doc, "{{СуммаПрописью}}", Сумма.Пропись(total, Валюта.Рубли, Заглавные.Первая));
				doc.SaveAs(OutReportPath);
			}
		}
	}
}
