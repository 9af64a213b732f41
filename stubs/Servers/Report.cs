// Stand-in for the maker's report server, as the client's JournalReportRequest calls it: POST /journal
// takes the JournalDto JSON and answers the retail sales journal made by the project's own report code
// (the reports' RetailSalesJournal with its template); POST /sales takes the SalesEntryDto list and answers a
// sheet of it. Errors answer 400 with {"Message": ".."}, which the client shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Calnorel.Egaiska.Dto;
using Calnorel.Egaiska.Dto.Journals;
using Calnorel.Egaiska.Report;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Calnorel.Stubs.Servers
{
    internal static class Report
    {
        private const string Xlsx = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
        private static readonly string Template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Templates", "RetailSalesJournal.xlsx");
        private static readonly object Gate = new object();

        public static void Handle(HttpListenerContext ctx)
        {
            var path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            if (ctx.Request.HttpMethod != "POST" || path != "/journal" && path != "/sales")
            {
                Program.Send(ctx, 404, "application/json", new JObject { ["Message"] = "Only POST /journal or /sales" }.ToString());
                return;
            }
            byte[] book;
            try
            {
                var body = Program.Body(ctx);
                using (var stream = new MemoryStream())
                {
                    lock (Gate)
                    {
                        if (path == "/journal") new RetailSalesJournal(Journal(JObject.Parse(body)), Template, null).ExportToExcel(stream);
                        else Sales(JsonConvert.DeserializeObject<List<SalesEntryDto>>(body), stream);
                    }
                    book = stream.ToArray();
                }
            }
            catch (JsonException e)
            {
                Program.Send(ctx, 400, "application/json", new JObject { ["Message"] = "Не удалось прочитать запрос: " + e.Message }.ToString());
                return;
            }
            Program.Send(ctx, 200, Xlsx, book);
        }

        /// <summary>
        /// The client posts JournalEntries as List&lt;IJournalDto&gt;, each item with its own class's fields;
        /// an item is rebuilt as JournalProductProdEntryDto when it carries that class's VendorCodeProduct or
        /// UnitOfMeasure, else as the alcohol row JournalEntryDto.
        /// </summary>
        internal static JournalDto Journal(JObject posted)
        {
            var entries = posted["JournalEntries"] as JArray ?? new JArray();
            posted.Remove("JournalEntries");
            var journal = posted.ToObject<JournalDto>();
            journal.JournalEntries = entries.Children<JObject>()
                .Select(e => e["VendorCodeProduct"] != null || e["UnitOfMeasure"] != null
                    ? (IJournalDto)e.ToObject<JournalProductProdEntryDto>()
                    : e.ToObject<JournalEntryDto>())
                .ToList();
            return journal;
        }

        private static void Sales(List<SalesEntryDto> sales, Stream stream)
        {
            using (var book = new XLWorkbook())
            {
                var sheet = book.Worksheets.Add("Продажи");
                sheet.Cell(1, 1).InsertData(new[] { new object[] { "Дата продажи", "Наименование продукции", "Код вида продукции", "Объём, дал", "Производитель / импортёр", "ИНН", "КПП" } });
                sheet.Cell(2, 1).InsertData(sales.OrderBy(s => s.CreatedOn).Select(s => new object[]
                    { s.CreatedOn, s.ProductName, s.ProductVCode, s.QuantityDal, s.ContractorName, s.ContractorInn, s.ContractorKpp }));
                var total = sales.Count + 2;
                sheet.Cell(total, 1).Value = "Итого, дал";
                sheet.Cell(total, 4).Value = sales.Sum(s => s.QuantityDal);
                sheet.Row(1).Style.Font.Bold = sheet.Row(total).Style.Font.Bold = true;
                sheet.Column(1).Style.DateFormat.Format = "dd.MM.yyyy HH:mm";
                sheet.Columns(1, 7).Width = 22;
                book.SaveAs(stream);
            }
        }
    }
}
