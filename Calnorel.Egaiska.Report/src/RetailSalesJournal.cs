/*
 * Fills a sales journal workbook from a template file. A copy of the template is opened in memory,
 * the header placeholders are replaced, and the named template rows are saved to a temporary sheet
 * and removed from the report sheet. Journal entries are sorted by time and split into calendar
 * days. For each day the code writes one row per entry, followed by total rows per product code,
 * total rows per product name and one total row for quantity. The temporary sheet is deleted
 * before the document is saved to a stream or to OutReportPath.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calnorel.Egaiska.Dto.Journals;
using SpreadsheetLight;
using System.Linq;

namespace Calnorel.Egaiska.Report
{
  /// <summary>
  /// Remembers where a template row was and how tall it was. Both values are captured before the
  /// row is deleted, so that copies can later take the same height.
  /// </summary>
  internal class TeplateRow
  {
    public int Index { get; set; }
    public double Height { get; set; }
  }

  public class RetailSalesJournal
  {
    /// <summary>
    /// Name of the sheet that keeps an untouched copy of the template rows. GenerateReport's copy
    /// steps read from this sheet until it is deleted.
    /// </summary>
    private const string TempSheetName = "TempSheet";
    
    /// <summary>
    /// The defined names in the template that mark the position row and the three kinds of total
    /// row.
    /// </summary>
    private const string PositionTemplateName = "Позиции";
    private const string CodeTotalTemplateName = "ИтогоПоКоду";
    private const string NameTotalTemplateName = "ИтогоПоНаименованию";
    private const string QuantityTotalTemplateName = "ИтогоПоКоличеству";

    public JournalDto Journal { get; set; }
    public  string TemplateReportPath { get; set; }
    public  string OutReportPath { get; set; }

    public RetailSalesJournal(JournalDto journal, string pathTemplateReport, string pathOutReport)
    {
      Journal = journal;
      TemplateReportPath = pathTemplateReport;
      OutReportPath = pathOutReport;
    }

    public void ExportToExcel(Stream stream)
    {
      byte[] templateArray = null;
      // The whole template is read into memory and the document is opened over a MemoryStream, so
      // the template file on disk is never written to.
      using (var reader = File.Open(TemplateReportPath, FileMode.Open, FileAccess.Read))
      {
        templateArray = new byte[reader.Length];
        reader.Read(templateArray, 0, (int)reader.Length);
      }
      using (var ms = new MemoryStream(templateArray))
      {
        using (var doc = new SLDocument(ms))
        {
          GenerateReport(doc);
          // Writes the result to the caller's stream; the overload below saves to OutReportPath
          // instead.
          doc.SaveAs(stream);
        }
      }
    }

    public void ExportToExcel()
    {
      byte[] templateArray = null;
      using (var reader = File.Open(TemplateReportPath, FileMode.Open, FileAccess.Read))
      {
        templateArray = new byte[reader.Length];
        reader.Read(templateArray, 0, (int)reader.Length);
      }
      using (var ms = new MemoryStream(templateArray))
      {
        using (var doc = new SLDocument(ms))
        {
          GenerateReport(doc);
          doc.SaveAs(OutReportPath);
        }
      }
    }

    private void GenerateReport(SLDocument sl)
    {
      // Готовим документ, ставим шапку
      SLDocumentUtilites.FindAndReplace(sl, "{{НазваниеОрганизации}}", Journal.CompanyName);
      // The INN and KPP share one cell. With INN 123 and a blank KPP the cell reads "123"; with
      // KPP 456 it reads "123/456".
      SLDocumentUtilites.FindAndReplace(sl, "{{ИНН}}/{{КПП}}", Journal.Inn + (string.IsNullOrWhiteSpace(Journal.Kpp) ? "" : "/" + Journal.Kpp));
      SLDocumentUtilites.FindAndReplace(sl, "{{АдресМестаДеятельности}}", Journal.Address);

      // Сохраняем строки шаблонов
      string[] templateRows = { PositionTemplateName, CodeTotalTemplateName, NameTotalTemplateName, QuantityTotalTemplateName };
      // This step must run before any rows are written, because it deletes the template rows from
      // the sheet and records their old indexes.
      var trRows = CopyTemplateRows(sl, templateRows);
      
      if (Journal.JournalEntries.Count > 0)
      {
        // Sorting by CreatedOn makes First the earliest entry and Last the latest, which is what
        // GetNextPortion relies on.
        var generalColl = Journal.JournalEntries.OrderBy(x => x.CreatedOn).ToList();
        // The first report row goes where the position template row was before it was deleted.
        int curInsertRow = trRows[PositionTemplateName].Index; // индекс строки для вставки после очередного среза в отчет
        // Starting one day before the earliest entry makes the first GetNextPortion call return
        // that entry's own day.
        DateTime lastProcDate = generalColl.First().CreatedOn.AddDays(-1); // Дата последней обработанной позиции

        ICollection<IJournalDto> nextCollection;
        var dicCode = new Dictionary<string, decimal>();
        var dictName = new Dictionary<string, decimal>();
        // The sequence number keeps counting across all days; it is not reset per day.
        int countProc = 1;

        do
        {
          nextCollection = GetNextPortion(generalColl, lastProcDate);
          if (nextCollection != null)
          { // Обработка позиций для данного блока дат
            dicCode.Clear();
            dictName.Clear();
            decimal totalWeight = 0;

            int rows = 0;
            foreach (IJournalDto position in nextCollection)
            {
              #region Добавляем строки в отчет

              // The template's first 10 columns are copied into the target row. The position rows
              // overwrite the rows at this point and are not inserted.
              for (int i = 1; i <= 10; ++i)
              {
                sl.CopyCellFromWorksheet(TempSheetName, trRows[PositionTemplateName].Index, i, curInsertRow + rows, i);
              }
              sl.SetRowHeight(curInsertRow + rows, trRows[PositionTemplateName].Height);
              SLDocumentUtilites.FindAndReplaceInRow(sl, "{{ПорядковыйНомер}}", countProc++, curInsertRow + rows);

              SLDocumentUtilites.FindAndReplaceInRow(sl, "{{ДатаПродажи}}", position.CreatedOn, curInsertRow + rows);
              SLDocumentUtilites.FindAndReplaceInRow(sl, "{{ШтрихКод}}", position.Barcode, curInsertRow + rows);
              SLDocumentUtilites.FindAndReplaceInRow(sl, "{{НаименованиеПродукции}}", position.ProductName, curInsertRow + rows);
              // The entry type is chosen by the runtime class name. Entries of other types get no
              // product code or unit, and they are not counted by code or in the total.
              if (position.GetType().Name == "JournalEntryDto")
              {
                SLDocumentUtilites.FindAndReplaceInRow(sl, "{{КодВидаПродукции}}", (position as JournalEntryDto)?.ProductVCode, curInsertRow + rows);
                SLDocumentUtilites.FindAndReplaceInRow(sl, "{{ЕдиницаИзмерения}}", UnitOfMeasure.шт.ToString(), curInsertRow + rows);
              }
              else if (position.GetType().Name == "JournalProductProdEntryDto")
              {
                SLDocumentUtilites.FindAndReplaceInRow(sl, "{{КодВидаПродукции}}", (position as JournalProductProdEntryDto)?.VendorCodeProduct, curInsertRow + rows);
                SLDocumentUtilites.FindAndReplaceInRow(sl, "{{ЕдиницаИзмерения}}", (position as JournalProductProdEntryDto)?.UnitOfMeasure, curInsertRow + rows);
              }
              SLDocumentUtilites.FindAndReplaceInRow(sl, "{{КоличествоПродаж}}", position.Quantity, curInsertRow + rows);

              // Заполняем словарь для группировок
              if (position.GetType().Name == "JournalEntryDto")
              {
                if ((position as JournalEntryDto)?.ProductVCode != null)
                {
                  if (dicCode.ContainsKey((position as JournalEntryDto)?.ProductVCode))
                  {
                    dicCode[(position as JournalEntryDto)?.ProductVCode] += position.Quantity;
                  }
                  else
                  {
                    dicCode.Add((position as JournalEntryDto)?.ProductVCode, position.Quantity);
                  }
                }
              }
              else  if (position.GetType().Name == "JournalProductProdEntryDto")
              {
                if ((position as JournalProductProdEntryDto)?.VendorCodeProduct != null)
                {
                  if (dicCode.ContainsKey((position as JournalProductProdEntryDto)?.VendorCodeProduct))
                  {
                    dicCode[(position as JournalProductProdEntryDto)?.VendorCodeProduct] += position.Quantity;
                  }
                  else
                  {
                    dicCode.Add((position as JournalProductProdEntryDto)?.VendorCodeProduct, position.Quantity);
                  }
                }
              }

              if (position.ProductName != null)
              {
                if (dictName.ContainsKey(position.ProductName))
                {
                  dictName[position.ProductName] += position.Quantity;
                }
                else
                {
                  dictName.Add(position.ProductName, position.Quantity);
                }
              }

              // Only piece-counted items go into the quantity total: every JournalEntryDto, and
              // any JournalProductProdEntryDto whose unit is "шт".
              if ((position as JournalProductProdEntryDto)?.UnitOfMeasure == UnitOfMeasure.шт.ToString() || position.GetType().Name == "JournalEntryDto")
              {
                totalWeight += position.Quantity;
              }

              #endregion Добавляем строки в отчет
              rows++;
            }

            // Группировка по коду
            int codeGroupIndex = 0;
            // cur stays fixed through this loop, so each inserted row pushes the earlier ones
            // down. The code groups therefore end up in reverse of the dictionary's order.
            int cur = curInsertRow + rows + codeGroupIndex;
            foreach (KeyValuePair<string, decimal> posGroup in dicCode)
            {
              sl.InsertRow(cur, 1);
              for (int i = 1; i <= 10; ++i)
              {
                sl.CopyCellFromWorksheet(TempSheetName, trRows[CodeTotalTemplateName].Index, i, cur, i);
              }

              sl.SetRowHeight(cur, trRows[CodeTotalTemplateName].Height);
              sl.MergeWorksheetCells(cur, 1, cur, 5, new SLBorder());
              // The search starts at cur. Earlier total rows no longer hold the placeholder text,
              // so the first match is the row that was just copied.
              SLDocumentUtilites.FindAndReplace(sl, "Итого по коду {{ИтогоКод}}", "Итого по коду " + posGroup.Key, cur);
              SLDocumentUtilites.FindAndReplace(sl, "{{ИтогоПоКоду}}", posGroup.Value, cur);

              codeGroupIndex++;
            }

            // Группировка по наименованию

            int nameGroupIndex = 0;
            // Name totals begin right after the rows taken by the positions and the code totals.
            cur = curInsertRow + rows + codeGroupIndex + nameGroupIndex;
            foreach (KeyValuePair<string, decimal> posGroup in dictName)
            {
              sl.InsertRow(cur, 1);
              for (int i = 1; i <= 10; ++i)
              {
                sl.CopyCellFromWorksheet(TempSheetName, trRows[NameTotalTemplateName].Index, i, cur, i);
              }

              sl.SetRowHeight(cur, trRows[NameTotalTemplateName].Height);
              sl.MergeWorksheetCells(cur, 1, cur, 5, new SLBorder());
              SLDocumentUtilites.FindAndReplace(sl, "Итого по наименованию {{ИтогоНаименование}}", "Итого по наименованию " + posGroup.Key, cur);
              SLDocumentUtilites.FindAndReplace(sl, "{{ИтогоПоНаименованию}}", posGroup.Value, cur);

              nameGroupIndex++;
            }

            // Группировка по весу
            cur = curInsertRow + rows + codeGroupIndex + nameGroupIndex;
            sl.InsertRow(cur, 1);
            for (int i = 1; i <= 10; ++i)
            {
              sl.CopyCellFromWorksheet(TempSheetName, trRows[QuantityTotalTemplateName].Index, i, cur, i);
            }

            sl.SetRowHeight(cur, trRows[QuantityTotalTemplateName].Height);
            sl.MergeWorksheetCells(cur, 1, cur, 5, new SLBorder());
            SLDocumentUtilites.FindAndReplace(sl, "{{ИтогоПоКоличеству}}", totalWeight, cur);

            // Every entry in the portion falls on the same day, so its first entry's date is
            // enough for the next search.
            lastProcDate = nextCollection.First().CreatedOn;
            // The next day's block starts right below this day's quantity total.
            curInsertRow = cur + 1;
          }
        }
        while (nextCollection != null);
      }

      // The temporary sheet is removed even when there are no entries, so it never appears in the
      // output.
      DeleteTempSheet(sl);
    }

    private Dictionary<string, TeplateRow> CopyTemplateRows(SLDocument sl, string[] names)
    {
      var rows = new Dictionary<string, TeplateRow>();
      foreach (var curName in names)
      {
        var rowIndex = GetTemplateRowIndex(sl, curName);
        var rowHeight = sl.GetRowHeight(rowIndex);
        rows.Add(curName, new TeplateRow() { Index = rowIndex, Height = rowHeight });
      }
      // The current sheet is left before it is copied and then selected again. The copy keeps the
      // template rows, which are then deleted from the report sheet.
      var oldName = sl.GetCurrentWorksheetName();
      sl.SelectWorksheet("Лист2");
      sl.CopyWorksheet(oldName, TempSheetName);
      sl.SelectWorksheet(oldName);
      // Rows are deleted in reverse of the listed name order. When the template rows lie in that
      // order down the sheet, each deletion leaves the indexes still to be deleted unchanged.
      foreach (var row in rows.Reverse())
      {
        sl.DeleteRow(row.Value.Index, 1);
      }

      return rows;
    }

    private static void DeleteTempSheet(SLDocument sl)
    {
      sl.DeleteWorksheet(TempSheetName);
    }

    private static short GetTemplateRowIndex(SLDocument sl, string name)
    {
      var definedName = sl.GetDefinedNames().FirstOrDefault(x => x.Name == name);
      // The row number comes from the part after the last colon with the dollar signs removed. For
      // example, "Лист1!$5:$5" gives 5. A missing name gives 0.
      return definedName == null ? default(short) : Convert.ToInt16(definedName.Text.Split(':').Last().Replace("$",""));
    }

    /// <summary>
    /// Получает из общей коллекции позиции за ближайшие следующие сутки, в которых есть продажи
    /// </summary>
    /// <param name="generalColl">Общая коллекция всех позиций</param>
    /// <param name="lastDate">Дата последнего обработанного позиции</param>
    /// <returns></returns>
    private static ICollection<IJournalDto> GetNextPortion(ICollection<IJournalDto> generalColl, DateTime lastDate)
    {
      // The search starts at the day of the last processed entry and moves ahead one day per pass.
      // It returns the first later day that has entries.
      var minDate = lastDate.Date;
      // The window runs from midnight up to, not including, the next midnight: one whole calendar day.
      var maxDate = minDate.Date.AddDays(1); // начало следующих суток

      // Example: entries on the 3rd and 5th, with a last date of the 3rd. The 4th is empty and the
      // 5th is returned. On the next call, the check 6th <= 5th fails, so the method returns null,
      // which ends the caller's loop.
      while (minDate <= generalColl.Last().CreatedOn.Date)
      {
        minDate = minDate.AddDays(1);
        maxDate = maxDate.AddDays(1);
        var partColl =
            generalColl.Where(x => x.CreatedOn >= minDate && x.CreatedOn < maxDate).ToList();
        if (partColl.Count <= 0) continue;
        return partColl;
      }
      return null;
    }
  }
}
