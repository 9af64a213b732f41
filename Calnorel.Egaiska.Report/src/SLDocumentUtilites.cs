/*
 * Helpers that replace placeholder cells in a SpreadsheetLight document with typed values. A cell
 * matches only when its whole string value equals the placeholder, and only the first match is
 * replaced. The result says whether a match was found. The report builders call these helpers to
 * fill template cells, either anywhere at or below a given row or within one row.
 */
using System;
using System.Linq;
using SpreadsheetLight;
namespace Calnorel.Egaiska.Report
{
	public static class SLDocumentUtilites
	{
		/// <summary>
		/// Replaces a placeholder found in one row. Only columns 1 to 9 are scanned, and the
		/// leftmost match wins.
		/// </summary>
		public static bool FindAndReplaceInRow(SLDocument doc, string template, object replaсeData, int row)
		{
			int column = 0;
			for (var i = 1; i < 10; i++)
			{
				if (doc.GetCellValueAsString(row, i) != template) continue;
				column = i;
				break;
			}
			if (column == 0) return false;
			// A null value clears the cell. Only string, DateTime, double, decimal and int values
			// are written; a value of any other type leaves the cell as it was, and the method
			// still returns true.
			if (replaсeData == null) doc.SetCellValue(row, column, "");
			if (replaсeData is string) doc.SetCellValue(row, column, (string)replaсeData);
			// Dates are written with a day month year format, for example "05 03 2021".
			if (replaсeData is DateTime) doc.SetCellValue(row, column, (DateTime)replaсeData, "dd MM yyyy");
			else if (replaсeData is double) doc.SetCellValue(row, column, (double)replaсeData);
			else if (replaсeData is decimal) doc.SetCellValue(row, column, (decimal)replaсeData);
			else if (replaсeData is int) doc.SetCellValue(row, column, (int)replaсeData);
			return true;
		}

		/// <summary>
		/// Замена тега в документе SL на данные
		/// </summary>
		public static bool FindAndReplace(SLDocument doc, string template, object replaсeData, int startRow)
		{
			// Searches every stored cell at startRow or below for the first one whose text equals
			// the placeholder. The match follows the document's cell enumeration order.
			var tmpData = doc.GetCells().Where(x => x.Key.RowIndex >= startRow).FirstOrDefault(c => doc.GetCellValueAsString(c.Key.RowIndex, c.Key.ColumnIndex) == template);
			// When nothing matches, FirstOrDefault gives a default pair with a null cell, which is
			// reported as false.
			if (tmpData.Value == null) return false;
			if (replaсeData == null) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, "");
			if (replaсeData is string) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, (string)replaсeData);
			if (replaсeData is DateTime) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, (DateTime)replaсeData, "dd MM yyyy");
			else if (replaсeData is double) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, (double)replaсeData);
			else if (replaсeData is decimal) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, (decimal)replaсeData);
			else if (replaсeData is int) doc.SetCellValue(tmpData.Key.RowIndex, tmpData.Key.ColumnIndex, (int)replaсeData);
			return true;
		}

		public static bool FindAndReplace(SLDocument doc, string template, object replaсeData)
		{
			// Searching from row 1 covers the whole current sheet.
			return FindAndReplace(doc, template, replaсeData, 1);
		}
	}
}
