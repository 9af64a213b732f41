/*
 * Builds two spreadsheet reports, a journal report and a sales report, for one company and date
 * range. For each, it fetches every journal entry on a worker thread, posts them as JSON to a REST
 * URL and saves the returned bytes to an .xlsx file the user picks. A non-blocking wait form is
 * shown during the fetch and post. An HTTP failure is reported through Notification.Error and
 * leaves the stream null, so no save dialog appears.
 */
namespace Calnorel.Egaiska.Client.Journals
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using Dto;
    using Dto.Journals;

    using Newtonsoft.Json;

    using JournalEntriesProductAlc;

    using Properties;

    using ServiceUtm;

    using Utils;

    internal class JournalReportRequest
    {
        /// <summary>
        /// Set only after the user confirms the save dialog. It keeps its earlier value when a
        /// later save is canceled or fails.
        /// </summary>
        public string FileName { get; private set; }

        public async Task SendRequestGenerateSalesAsync(DateTime startDate, DateTime endDate, CompanyInfoVm company)
        {
            var pleaseWait = new PleaseWaitForm();
            pleaseWait.ShowNonblockingDialog();
            Stream outStream = null;
            try
            {
                // The fetch and post run off the UI thread. outStream is captured and assigned
                // inside the lambda, and it stays null when the data fetch or the request fails.
                await Task.Run(
                    () =>
                    {
                        var journalDto = this.GetJournalForSalesReport(startDate, endDate, company.Id);
                        if (journalDto == null)
                        {
                            return;
                        }

                        outStream = SendHttpRequest(journalDto, Resources.restSalesUrl);
                    });

                // The wait form is closed before the save dialog so it does not cover it. The
                // finally block closes it again for the case where the background work throws.
                pleaseWait.Close();
                pleaseWait.Dispose();

                // After the await, this runs back on the UI thread, which the save dialog needs.
                this.SaveStreamToFile(startDate, endDate, company, "Продажи", outStream);
            }
            finally
            {
                // The response stream is released whether or not it was saved.
                outStream?.Dispose();

                pleaseWait.Close();
                pleaseWait.Dispose();
            }
        }

        internal async Task SendRequestGenerateJournalAsync(DateTime startDate, DateTime endDate, CompanyInfoVm company)
        {
            var pleaseWait = new PleaseWaitForm();
            pleaseWait.ShowNonblockingDialog();
            Stream outStream = null;
            try
            {
                await Task.Run(
                    () =>
                    {
                        // Same flow as the sales report, but it builds the journal DTO and posts
                        // to the journal URL.
                        var journalDto = GetJournalForReport(startDate, endDate, company.Id);
                        if (journalDto == null)
                        {
                            return;
                        }

                        outStream = SendHttpRequest(journalDto, Resources.restJournalUrl);
                    });

                pleaseWait.Close();
                pleaseWait.Dispose();

                this.SaveStreamToFile(startDate, endDate, company, "Журнал", outStream);
            }
            finally
            {
                outStream?.Dispose();

                pleaseWait.Close();
                pleaseWait.Dispose();
            }
        }

        /// <summary>
        /// Blocks on .Result and is only called from the worker thread. It returns the body stream
        /// on a success status. Every failure path throws into the catch, which reports the error
        /// and falls through to return null.
        /// </summary>
        private static Stream SendHttpRequest(object journalDto, string url)
        {
            using (var handler = new WebRequestHandler())
            {
                using (var client = new HttpClient(handler))
                {
                    try
                    {
                        var requestMessage = new HttpRequestMessage(HttpMethod.Post, url)
                                                 {
                                                     Content = new StringContent(
                                                         JsonConvert.SerializeObject(journalDto),
                                                         System.Text.Encoding.UTF8,
                                                         "application/json")
                                                 };

                        // The body is buffered here: the client is disposed before the caller reads the stream.
                        var result = client.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead).Result;
                        // The body is returned as a stream only when the response has a success
                        // status.
                        if (result.IsSuccessStatusCode)
                        {
                            return result.Content.ReadAsStreamAsync().Result;
                        }

                        // Looks through every content header value, not just Content-Type, for a
                        // JSON marker. If one is found, the body is read for its Message property
                        // and that text becomes the exception message.
                        if (result.Content.Headers.Any(x => x.Value.Any(a => a.Contains("application/json"))))
                        {
                            var resJson = result.Content.ReadAsStringAsync().Result;
                            var err = JsonConvert.DeserializeAnonymousType(resJson, new { Message = "" });
                            throw new HttpRequestException(err.Message);
                        }

                        // Any other error status throws the standard HttpRequestException here.
                        result.EnsureSuccessStatusCode();
                    }
                    catch (Exception exception)
                    {
                        Notification.Error(exception);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// A null stream means an earlier failure, so nothing is asked or written.
        /// </summary>
        private void SaveStreamToFile(DateTime startDate, DateTime endDate, CompanyInfoVm company, string title, Stream outStream)
        {
            if (outStream == null)
            {
                return;
            }

            // Suggests title, the first 10 characters of the cleaned company name, then the start
            // and end short dates. For example, "Alpha Beta Gamma" is cut to "Alpha Beta". The
            // short dates follow the current culture.
            var saveFileDialog = new SaveFileDialog()
                                     {
                                         FileName = $"{title}-{string.Concat(Misc.ValidateFileName(company.CompanyName ?? "").Take(10).ToArray())}-{startDate.ToShortDateString()}-{endDate.ToShortDateString()}.xlsx",
                                         Filter = "(*.xlsx)|*.xlsx"
                                     };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.FileName = saveFileDialog.FileName;

            // File.OpenWrite does not truncate, so writing to an existing longer file would leave
            // its old trailing bytes. Deleting it first avoids that.
            if (File.Exists(saveFileDialog.FileName))
            {
                File.Delete(saveFileDialog.FileName);
            }

            using (var outFile = File.OpenWrite(saveFileDialog.FileName))
            {
                outStream.CopyTo(outFile);
                outFile.Close();
            }
        }

        /// <summary>
        /// Fetches the count first, then asks for every entry in one page with skip 0 and take
        /// equal to the count. It returns null when the entries or the company info cannot be read.
        /// </summary>
        private static JournalDto GetJournalForReport(DateTime startDate, DateTime endDate, int companyId)
        {
            var count = JournalEntryService.GetCount(startDate, endDate, null, companyId);
            var rep = JournalEntryService.GetJournalEntries(startDate, endDate, null, 0, count, companyId);
            if (rep == null)
            {
                return null;
            }

            // The report header is filled from the company record that the server returns for this
            // id.
            var com = Program.Utm.GetCompanyInfo(companyId);
            if (com == null)
            {
                return null;
            }

            var journalDto = new JournalDto
                                 {
                                     CompanyName = com.CompanyName,
                                     Inn = com.Inn,
                                     Kpp = com.Kpp,
                                     Address = com.AddressPlaceBusiness
                                 };
            // The list is typed by the interface so it can be assigned to JournalEntries.
            var ls = new System.Collections.Generic.List<IJournalDto>();
            ls.AddRange(
                rep.Select(
                        x => new JournalEntryDto
                                 {
                                     Barcode = x.Product?.Barcode,
                                     ProductName = x.ProductName?.Trim(),
                                     CreatedOn = x.CreatedOn,
                                     Capacity = x.ProductCapacity,
                                     ProductVCode = x.ProductVCode,
                                     Quantity = x.Quantity
                                 })
                    .ToList());

            journalDto.JournalEntries = ls;

            return journalDto;
        }

        /// <summary>
        /// Like GetJournalForReport, it loads all entries in one page. It maps each entry to a
        /// sales row with its quantity and contractor details.
        /// </summary>
        private IEnumerable<SalesEntryDto> GetJournalForSalesReport(DateTime startDate, DateTime endDate, int companyId)
        {
            var count = JournalEntryService.GetCount(startDate, endDate, null, companyId);
            var rep = JournalEntryService.GetJournalEntries(startDate, endDate, null, 0, count, companyId);
            if (rep == null)
            {
                return null;
            }

            // ToList runs the projection once, on the worker thread.
            return rep.Select(
                    x =>
                        {
                            // If the product has an importer name, the importer's name, INN and
                            // KPP are used. Otherwise the producer's are used. With no product,
                            // all three are null.
                            bool preferContractor = !string.IsNullOrWhiteSpace(x.Product?.ImporterName);
                            return new SalesEntryDto
                                       {
                                           CreatedOn = x.CreatedOn,
                                           ProductName = x.ProductName,
                                           QuantityDal = x.Quantity * ParseNumber(x.ProductCapacity) / 10,
                                           ProductVCode = x.ProductVCode,
                                           ContractorName =
                                               preferContractor ? x.Product.ImporterName : x.Product?.ProducerName,
                                           ContractorInn = preferContractor ? x.Product.InnImporter : x.Product?.Inn,
                                           ContractorKpp = preferContractor ? x.Product.KppImporter : x.Product?.Kpp
                                       };
                        })
                .ToList();
        }

        private static decimal ParseNumber(string num)
        {
            // Commas become dots so "0,75" and "0.75" both parse under the invariant culture.
            num = num?.Trim().Replace(",", ".");
            if (!decimal.TryParse(num, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var numPr))
            {
                // Null, blank or non-numeric text counts as zero, so that entry adds 0 to the
                // quantity.
                return decimal.Zero;
            }
            return numPr;
        }
    }
}
