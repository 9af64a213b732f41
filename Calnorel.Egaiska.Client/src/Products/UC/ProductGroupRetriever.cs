/*
 * Supplies pages of product groups for a paged grid, with no sort order. RowCount reads the total
 * from Program.Utm, and SupplyPageOfData fills a clone of the static schema with one slice,
 * showing each group's Tax as text from MiscStat.GetTaxes.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Products.UC
{
    public class ProductGroupRetriever : IDataPageRetriever
    {
        private static readonly DataTable TableSample;
        public int RowCount
        {
            get
            {
                if (Program.Utm == null)
                {
                    return 0;
                }
                return Program.Utm.ProductGroupsCount();
            }
        }
        public int ColumnCount => TableSample.Columns.Count;

        static ProductGroupRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            TableSample.Columns.Add("number");
            TableSample.Columns.Add("groupName");
            TableSample.Columns.Add("tax");
            TableSample.Columns.Add("LinkData", typeof(ProductGroupVm));
        }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var t = TableSample.Clone();
            // Program.Utm is not checked here. Any exception, including one from a null Utm, is
            // swallowed, and the table is returned with whatever rows were added.
            try
            {
                var products = Program.Utm.GetProductGroupsSkip(lowerPageBoundary, rowsPerPage);
                // A null result becomes an empty list, so no rows are added.
                var list = products == null ? new List<ProductGroupVm>() : new List<ProductGroupVm>(products);
                foreach (var c in list)
                    t.Rows.Add(c.Id, c.Name, MiscStat.GetTaxes(c.Tax), c);
            }
            catch { }
            return t;
        }
    }
}
