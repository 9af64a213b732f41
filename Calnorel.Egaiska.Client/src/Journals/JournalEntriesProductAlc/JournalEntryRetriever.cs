/*
 * Supplies journal entries page by page to a virtual-mode grid. It reads both the row count and
 * each page from JournalEntryService, using the current date range, text filter and company id.
 * The two setter methods change the range and filter for every later call. Each page is a
 * DataTable with the same six columns as a static template.
 */
namespace Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc
{
    using System;
    using System.Data;
    using System.Globalization;

    using Handbooks;

    using ServiceUtm;

    public class JournalEntryRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Each read is a service call. It gives 0 when the endpoint cannot be reached.
        /// </summary>
        public int RowCount => JournalEntryService.GetCount(_startDateTime, _endDateTime, _filterValue, _companyId);

        /// <summary>
        /// Template schema built once in the static constructor. Columns added without a type hold
        /// strings.
        /// </summary>
        private static readonly DataTable TableSample;

        public int ColumnCount => TableSample.Columns.Count;

        private readonly int _companyId;
        private DateTime _endDateTime;

        private string _filterValue;
        private DateTime _startDateTime;

        public JournalEntryRetriever(DateTime start, DateTime end, int companyId)
        {
            _endDateTime = end;
            _startDateTime = start;
            this._companyId = companyId;

            // Starts with an empty filter rather than null.
            this._filterValue = string.Empty;
        }

        public void SetDateTimeFilter(DateTime start, DateTime end)
        {
            this._startDateTime = start;
            this._endDateTime = end;
        }

        public void SetFilterProperty(string filter)
        {
            _filterValue = filter;
        }

        static JournalEntryRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            TableSample.Columns.Add("CreatedOnColumn");
            TableSample.Columns.Add("Product", typeof(ProductVm));
            TableSample.Columns.Add("ProductVCode");
            TableSample.Columns.Add("ProductCapacity");
            TableSample.Columns.Add("Quantity");
            // The last column holds the whole entry object, so a row can be mapped back to its
            // record.
            TableSample.Columns.Add("LinkData", typeof(JournalEntryVm));
        }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            // Clone copies only the columns, so each page starts empty.
            DataTable localTable = TableSample.Clone();

            JournalEntryVm[] rs = JournalEntryService.GetJournalEntries(
                this._startDateTime,
                this._endDateTime,
                _filterValue,
                lowerPageBoundary,
                rowsPerPage,
                _companyId);
            // A null result means the endpoint was unreachable, so the page is an empty table.
            if (rs == null)
            {
                return localTable;
            }

            foreach (var r in rs)
            {
                // Values go in the template's column order, with the entry itself last.
                localTable.Rows.Add(
                    r.CreatedOn, r.Product, r.ProductVCode, r.ProductCapacity, r.Quantity, r);
            }

            return localTable;
        }
    }
}
