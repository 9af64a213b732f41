/*
 * Supplies pages of department rows for a paged grid. RowCount asks Program.Utm for the total, and
 * SupplyPageOfData fetches one slice, sorted by the property given at construction, into a copy of
 * a shared column schema. Both return an empty result when Program.Utm is null.
 */
using System.Data;
using System.Globalization;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Products.UC
{
    public class DepartmentDataRetriever : IDataPageRetriever
    {
        /// <summary>
        /// Schema only, built once; each page is filled into a Clone(), which copies columns but no
        /// rows.
        /// </summary>
        private static readonly DataTable TableSample;
        private readonly string _sortProperty;
        public int RowCount
        {
            get
            {
                if (Program.Utm == null)
                {
                    return 0;
                }
                return Program.Utm.DepartmentCount();
            }
        }

        public int ColumnCount => TableSample.Columns.Count;

        static DepartmentDataRetriever()
        {
            TableSample = new DataTable { Locale = CultureInfo.InvariantCulture };
            TableSample.Columns.Add("departmentNumber");
            TableSample.Columns.Add("departmentName");
            TableSample.Columns.Add("companyName");
            // Holds the DepartmentVm itself, so a selected row leads back to its source object.
            TableSample.Columns.Add("LinkData", typeof(DepartmentVm));
        }

        public DepartmentDataRetriever(string sortProperty)
        {
            _sortProperty = sortProperty;
        }

        public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
        {
            var t = TableSample.Clone();
            DepartmentVm[] users = null;
            if (Program.Utm != null)
                users = Program.Utm.GetDepartmentListSkip(lowerPageBoundary, rowsPerPage, _sortProperty);
            // Null means either no Utm or no data; both return an empty table that still has the
            // full columns.
            if (users == null)
            {
                return t;
            }
            foreach (var c in users)
                t.Rows.Add(c.DepartmentNumber, c.DepartmentName, c.Company.CompanyName, c);
            return t;
        }
    }
}
