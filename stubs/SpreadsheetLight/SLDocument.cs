// Stand-in for SpreadsheetLight, which is not served: the members the reports call, handing on
// to ClosedXML. Rows and columns are 1-based; one worksheet is the current one, and cell calls act on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace SpreadsheetLight
{
	public class SLDocument : IDisposable
	{
		public const string DefaultFirstSheetName = "Sheet1";

		private readonly XLWorkbook _book;
		private IXLWorksheet _sheet;
		// The current worksheet's cells that hold a value, kept as SpreadsheetLight keeps its cells: read from
		// the worksheet once, then kept in step by the writes, row inserts and merges made here.
		private Dictionary<SLCellPoint, SLCell> _cells;

		public SLDocument()
		{
			_book = new XLWorkbook();
			_sheet = _book.AddWorksheet(DefaultFirstSheetName);
		}

		/// <summary>Opens a workbook with its first worksheet current.</summary>
		public SLDocument(Stream stream)
		{
			_book = new XLWorkbook(stream);
			_sheet = _book.Worksheet(1);
		}

		public void Dispose() => _book.Dispose();

		public bool RenameWorksheet(string oldName, string newName)
		{
			if (!_book.TryGetWorksheet(oldName, out var sheet)) return false;
			sheet.Name = newName;
			return true;
		}

		/// <summary>Adds a worksheet after the last one and makes it current.</summary>
		public bool AddWorksheet(string name)
		{
			if (_book.TryGetWorksheet(name, out _)) return false;
			_sheet = _book.AddWorksheet(name);
			_cells = null;
			return true;
		}

		public bool SelectWorksheet(string name)
		{
			if (!_book.TryGetWorksheet(name, out var sheet)) return false;
			_sheet = sheet;
			_cells = null;
			return true;
		}

		/// <summary>Copies a worksheet under a new name; the current one stays current.</summary>
		public bool CopyWorksheet(string name, string newName)
		{
			if (!_book.TryGetWorksheet(name, out var sheet)) return false;
			sheet.CopyTo(newName);
			return true;
		}

		public bool DeleteWorksheet(string name)
		{
			if (name == _sheet.Name || !_book.TryGetWorksheet(name, out var sheet)) return false;
			sheet.Delete();
			return true;
		}

		public string GetCurrentWorksheetName() => _sheet.Name;

		public bool SetCellValue(int row, int column, string value) => Set(row, column, value ?? "");
		public bool SetCellValue(int row, int column, double value) => Set(row, column, value);
		public bool SetCellValue(int row, int column, decimal value) => Set(row, column, value);
		public bool SetCellValue(int row, int column, int value) => Set(row, column, value);
		public bool SetCellValue(int row, int column, DateTime value) => Set(row, column, value);

		public bool SetCellValue(int row, int column, DateTime value, string format)
		{
			_sheet.Cell(row, column).SetValue(value).Style.NumberFormat.Format = format;
			Written(row, column);
			return true;
		}

		private bool Set<T>(int row, int column, T value)
		{
			_sheet.Cell(row, column).SetValue(value);
			Written(row, column);
			return true;
		}

		public string GetCellValueAsString(int row, int column) => _sheet.Cell(row, column).GetString();

		/// <summary>
		/// Cells of the current worksheet that hold a value: row by row as read from the worksheet, then in the
		/// order they came to hold one. The document's own dictionary, not a copy, so a call costs nothing: read it only.
		/// </summary>
		public Dictionary<SLCellPoint, SLCell> GetCells() =>
			_cells = _cells ?? _sheet.CellsUsed().OrderBy(c => c.Address.RowNumber).ThenBy(c => c.Address.ColumnNumber)
				.ToDictionary(c => new SLCellPoint(c.Address.RowNumber, c.Address.ColumnNumber), c => new SLCell());

		private void Written(int row, int column)
		{
			if (_cells == null) return;
			var point = new SLCellPoint(row, column);
			if (_sheet.Cell(row, column).IsEmpty()) _cells.Remove(point);
			else if (!_cells.ContainsKey(point)) _cells.Add(point, new SLCell());
		}

		public SLStyle CreateStyle() => new SLStyle();

		public bool SetCellStyle(int row, int column, SLStyle style)
		{
			if (style.FormatCode != null) _sheet.Cell(row, column).Style.NumberFormat.Format = style.FormatCode;
			return true;
		}

		public void AutoFitColumn(int startColumn, int endColumn) => _sheet.Columns(startColumn, endColumn).AdjustToContents();

		public bool SetRowHeight(int row, double height)
		{
			_sheet.Row(row).Height = height;
			return true;
		}

		public double GetRowHeight(int row) => _sheet.Row(row).Height;

		/// <summary>Inserts rows at startRow, moving it and the rows below down.</summary>
		public bool InsertRow(int startRow, int count)
		{
			_sheet.Row(startRow).InsertRowsAbove(count);
			var moved = _cells?.Keys.Where(k => k.RowIndex >= startRow).ToList();
			moved?.ForEach(k => _cells.Remove(k));
			moved?.ForEach(k => _cells.Add(new SLCellPoint(k.RowIndex + count, k.ColumnIndex), new SLCell()));
			return true;
		}

		public bool DeleteRow(int startRow, int count)
		{
			_sheet.Rows(startRow, startRow + count - 1).Delete();
			_cells = null;
			return true;
		}

		/// <summary>Copies value and style of a cell of another worksheet into the current one.</summary>
		public bool CopyCellFromWorksheet(string sheetName, int row, int column, int anchorRow, int anchorColumn)
		{
			if (!_book.TryGetWorksheet(sheetName, out var sheet)) return false;
			_sheet.Cell(anchorRow, anchorColumn).CopyFrom(sheet.Cell(row, column));
			Written(anchorRow, anchorColumn);
			return true;
		}

		public bool MergeWorksheetCells(int startRow, int startColumn, int endRow, int endColumn, SLBorder border)
		{
			_sheet.Range(startRow, startColumn, endRow, endColumn).Merge();
			for (var r = startRow; r <= endRow; r++)
				for (var c = startColumn; c <= endColumn; c++) Written(r, c);
			return true;
		}

		public List<SLDefinedName> GetDefinedNames() =>
			_book.NamedRanges.Select(n => new SLDefinedName { Name = n.Name, Text = n.RefersTo }).ToList();

		public void SaveAs(string fileName) => Prepare().SaveAs(fileName);
		public void SaveAs(Stream stream) => Prepare().SaveAs(stream);

		/// <summary>The saved workbook opens on the current worksheet.</summary>
		private XLWorkbook Prepare()
		{
			foreach (var sheet in _book.Worksheets) sheet.TabSelected = sheet == _sheet;
			_sheet.SetTabActive();
			return _book;
		}
	}

	public struct SLCellPoint
	{
		public SLCellPoint(int rowIndex, int columnIndex)
		{
			RowIndex = rowIndex;
			ColumnIndex = columnIndex;
		}

		public int RowIndex { get; }
		public int ColumnIndex { get; }
	}

	public class SLCell
	{
	}

	public class SLStyle
	{
		public string FormatCode { get; set; }
	}

	public class SLBorder
	{
	}

	public class SLDefinedName
	{
		public string Name { get; set; }
		public string Text { get; set; }
	}
}
