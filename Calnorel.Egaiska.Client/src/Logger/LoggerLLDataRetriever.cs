/*
 * Supplies a paged log grid with one company's rows, filtered by level names, and takes each page
 * and the total count from LoggerService. When the filter holds "All", a page request swaps it for
 * the names of the levels whose save option is on, and that list is kept for later counts and
 * pages.
 */
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Class for transfering data for Logger on Logger form.
    /// </summary>
    public class LoggerLLDataRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Schema shared by all instances; each page is a clone of it, so a page has these five
        /// columns even when no rows come back.
        /// </summary>
        private static readonly DataTable TableSample;

        /// <summary>
        /// Selected level of logging
        /// </summary>
        private string[] _filterValue;

        /// <summary>
        /// Company ID for filtering 
        /// </summary>
        private int _companyIdValue;
        static LoggerLLDataRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            TableSample.Columns.Add("TextLog");
            TableSample.Columns.Add("CreatedOn");
            TableSample.Columns.Add("FullNameMethod");
            TableSample.Columns.Add("LevelOfLogging");
            // LinkData holds the whole LogVm so a grid row can reach the full record.
            TableSample.Columns.Add("LinkData", typeof(LogVm));
        }

        /// <summary>
        /// Queried from the server on every read, using the current filter.
        /// </summary>
        public int RowCount => LoggerService.GetCount(_filterValue, _companyIdValue);

        public int ColumnCount => TableSample.Columns.Count;

        public string[] FilterValue => _filterValue;
        public int CompanyIdValue => _companyIdValue;

        public LoggerLLDataRetriever(string[] filter, int companyId)
        {
            _filterValue = filter;
            _companyIdValue = companyId;
        }

        public void SetFilterValue(string[] value) { _filterValue = value; }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var table = TableSample.Clone();

            // Example: with Debug off in OptionForSaveByLevelofLogging and the filter {"All"}, the
            // filter becomes Info, Warn, Error and Fatal.
            if (_filterValue.Contains("All"))
            {
                System.Array.Clear(_filterValue, 0, _filterValue.Length);

                var levels = LoggerService.OptionForSaveByLevelofLogging.Where(x => x.Value).Select(x => x.Key.ToString()).ToList();

                _filterValue = levels.ToArray();
            }

            

            var rows = LoggerService.GetLogsForCompanyByLevelOfLogging(lowerPageBoundary, rowsPerPage, _companyIdValue, _filterValue);
            if (rows == null)
            {
                return table;
            }

            foreach (var row in rows)
            {
                table.Rows.Add(new object[] { row.TextLog, row.CreatedOn, row.FullNameMethod, row.LevelOfLogging, row });
            }

            return table;
        }
    }
}
