/*
 * Supplies a paged log grid with one company's rows created within a date range, and takes each
 * page and the row count from LoggerService. SetDatesFilter changes the range for the next count
 * and page.
 */
using Calnorel.Egaiska.Client.Handbooks;
using System;
using System.Data;
using System.Globalization;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Class for transfering data for Logger on Logger form (on Statictic page)
    /// </summary>
    public class LoggerPeriodDataRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Shared five-column schema; each page is a clone of it, so an empty or null result still
        /// gives a table with these columns.
        /// </summary>
        private static readonly DataTable TableSample;

        /// <summary>
        /// First date (start of period for filtering)
        /// </summary>
        private DateTime _startValue;

        /// <summary>
        /// Second date (end of a period for filtering)
        /// </summary>
        private DateTime _endValue;

        /// <summary>
        /// Company ID for filtering 
        /// </summary>
        private int _companyIdValue;
        static LoggerPeriodDataRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            TableSample.Columns.Add("TextLog");
            TableSample.Columns.Add("CreatedOn");
            TableSample.Columns.Add("FullNameMethod");
            TableSample.Columns.Add("LevelOfLogging");
            TableSample.Columns.Add("LinkData", typeof(ServiceUtm.LogVm));
        }
        public LoggerPeriodDataRetriever(DateTime start, DateTime end, int companyId) { _companyIdValue = companyId; _startValue = start; _endValue = end; }
        /// <summary>
        /// Read from the server on each access, using the current range and company.
        /// </summary>
        public int RowCount => LoggerService.GetCount(_startValue, _endValue, _companyIdValue);
        public int ColumnCount => TableSample.Columns.Count;
        public void SetDatesFilter(DateTime start, DateTime end) { _startValue = start;_endValue = end; }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var table = TableSample.Clone();
            // The page is cut on the server: lowerPageBoundary rows are skipped and rowsPerPage
            // rows are taken.
            var rows = LoggerService.GetLogsForPeriod(lowerPageBoundary, rowsPerPage, _startValue, _endValue, _companyIdValue);
            if (rows == null)
            {
                return table;
            }

            foreach (var row in rows)
            {
                // The last column keeps the whole LogVm so a grid row can reach the full record.
                table.Rows.Add(new object[] { row.TextLog, row.CreatedOn, row.FullNameMethod, row.LevelOfLogging, row });
            }

            return table;
        }
    }
}
