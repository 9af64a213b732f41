/*
 * Supplies a paged log grid with rows from all companies, filtered by level names and a date
 * range, through LoggerService. SetFilterValue and SetDatesFilter change the filters for the next
 * count and page. When the levels hold "All", a page request expands them into the level names
 * whose save option is on, and that expanded list is kept.
 */
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;
using System;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Class for transfering data for Logger on Logger form.
    /// </summary>
    public class LoggerSysDataRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Shared schema; each page is a clone of it, so a page has these columns even when no rows
        /// come back.
        /// </summary>
        private static readonly DataTable TableSample;

        /// <summary>
        /// Selected level of logging
        /// </summary>
        private string[] _levelValue;

        /// <summary>
        /// Selected first date (start of period for filtering)
        /// </summary>
        private DateTime _startValue;

        /// <summary>
        /// Selected second date (end od period for filtering)
        /// </summary>
        private DateTime _endValue;

        static LoggerSysDataRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            {
                TableSample.Columns.Add("TextLog");
                TableSample.Columns.Add("CreatedOn");
                TableSample.Columns.Add("FullNameMethod");
                TableSample.Columns.Add("LevelOfLogging");
                TableSample.Columns.Add("LinkData", typeof(LogVm));
            }
        }
        public int RowCount {
            // The count is queried by period and level only, with no company argument, which
            // matches the null company passed for pages.
            get=> LoggerService.GetCount(_startValue, _endValue, _levelValue); 
        }
        public int ColumnCount => TableSample.Columns.Count;

        public LoggerSysDataRetriever(string[] level, DateTime start, DateTime end)
        {
            _levelValue = level;
            _startValue = start;
            _endValue = end;
        }

        /// <summary>
        /// Setting levels that contain "All" again leaves "All" in place until the next page
        /// request expands it.
        /// </summary>
        public void SetFilterValue(string[] level) { _levelValue = level; }
        public void SetDatesFilter(DateTime start, DateTime end)
        {
            _startValue = start;
            _endValue = end;
        }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var table = TableSample.Clone();

            if (_levelValue.Contains("All"))
            {
                Array.Clear(_levelValue, 0, _levelValue.Length);

                var levels = LoggerService.OptionForSaveByLevelofLogging.Where(x => x.Value).Select(x => x.Key.ToString()).ToList();

                _levelValue = levels.ToArray();
            }

            // lowerPageBoundary is the number of rows to skip and rowsPerPage the number to take;
            // null is passed for the company id.
            var rows = LoggerService.GetLogsForPeriodAndLevel(lowerPageBoundary, rowsPerPage, _startValue, _endValue, _levelValue, null);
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
