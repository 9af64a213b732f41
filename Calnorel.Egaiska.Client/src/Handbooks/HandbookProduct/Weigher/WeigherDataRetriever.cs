/*
 * Supplies pages of weight-code products through IDataPageRetriever, taking the row count and each
 * page from Program.Utm. Every page is a fresh copy of one shared, empty table layout with the
 * columns Code, FullName and LinkData, where LinkData holds the CodeWeightProductVm itself.
 */
using System.Data;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.Weigher
{
    public class WeigherDataRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Built once in the static constructor and only cloned, never filled, so it keeps no rows.
        /// </summary>
        private static readonly DataTable TableSample;

        static WeigherDataRetriever()
        {
            TableSample = new DataTable
            {
                Locale = System.Globalization.CultureInfo.InvariantCulture
            };
            TableSample.Columns.Add("Code");
            TableSample.Columns.Add("FullName");
            TableSample.Columns.Add("LinkData", typeof(CodeWeightProductVm));
        }

        /// <summary>
        /// Asks the service on every read; the count is not cached.
        /// </summary>
        public int RowCount
        {
            get
            {
                return Program.Utm.GetCountCodeWeight();
            }
        }

        public int ColumnCount
        {
            get
            {
                return TableSample.Columns.Count;
            }
        }
        
        /// <summary>
        /// Clone copies the columns but no rows, so a null reply from the service yields an empty
        /// page.
        /// </summary>
        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var table = TableSample.Clone();

            var sprav = Program.Utm.GetCodesWeightProductsSkip(lowerPageBoundary, rowsPerPage);
            if(sprav == null)
            {
                return table;
            }

            foreach (var item in sprav)
            {
                table.Rows.Add(item.Code, item.Product.FullName, item);
            }

            return table;
        }
    }
}
