using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products.UC
{
    /// <summary>
    /// Paged list of the departments of the handbook.
    /// </summary>
    public partial class DepartmentView : UserControl
    {
        private DepartmentDataRetriever _retriever;
        private DataGridViewCacheData _cache;

        public DepartmentView()
        {
            InitializeComponent();
            gridView.DoubleBuffered(true);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when no row is selected.
        /// </summary>
        public DepartmentVm GetSelectedRow()
        {
            return (DepartmentVm)_cache.RetrieveObj(gridView.SelectedRows[0].Index);
        }

        public void UpdateDepartmentsList()
        {
            try
            {
                _retriever = new DepartmentDataRetriever("DepartmentNumber");
                _cache = new DataGridViewCacheData(_retriever, 40);
                gridView.Rows.Clear();
                gridView.RowCount = _retriever.RowCount;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void DepartmentView_Load(object sender, EventArgs e)
        {
            UpdateDepartmentsList();
        }

        private void gridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            e.Value = _cache?.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }
    }
}
