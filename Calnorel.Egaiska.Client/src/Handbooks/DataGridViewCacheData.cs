using System.Collections.Generic;
using System.Data;

namespace Calnorel.Egaiska.Client.Handbooks
{
    /// <summary>
    /// Page cache for a grid in virtual mode: rows are fetched a page at a time from the retriever
    /// and the two most recently used pages are kept. The last column of a page holds the row's
    /// source object.
    /// </summary>
    public class DataGridViewCacheData
    {
        private readonly IDataPageRetriever _retriever;
        private readonly int _rowsPerPage;
        private readonly List<KeyValuePair<int, DataTable>> _pages = new List<KeyValuePair<int, DataTable>>();

        public DataGridViewCacheData(IDataPageRetriever retriever, int rowsPerPage)
        {
            _retriever = retriever;
            _rowsPerPage = rowsPerPage;
        }

        /// <summary>
        /// The cell value, or null for a row or column past the data.
        /// </summary>
        public object RetrieveElement(int rowIndex, int columnIndex)
        {
            var row = GetRow(rowIndex);
            return row == null || columnIndex >= row.Table.Columns.Count ? null : row[columnIndex];
        }

        /// <summary>
        /// The source object kept in the row's last column.
        /// </summary>
        public object RetrieveObj(int rowIndex)
        {
            var row = GetRow(rowIndex);
            return row?[_retriever.ColumnCount - 1];
        }

        /// <summary>
        /// Drops the cached pages, so the next reads ask the retriever again.
        /// </summary>
        public void ReloadPages()
        {
            _pages.Clear();
        }

        private DataRow GetRow(int rowIndex)
        {
            var lower = rowIndex / _rowsPerPage * _rowsPerPage;
            var index = _pages.FindIndex(x => x.Key == lower);
            DataTable table;
            if (index >= 0)
            {
                table = _pages[index].Value;
            }
            else
            {
                table = _retriever.SupplyPageOfData(lower, _rowsPerPage);
                if (_pages.Count == 2) _pages.RemoveAt(0);
                _pages.Add(new KeyValuePair<int, DataTable>(lower, table));
            }
            var offset = rowIndex - lower;
            return table != null && offset < table.Rows.Count ? table.Rows[offset] : null;
        }
    }
}
