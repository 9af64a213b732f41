using System.Linq;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    /// <summary>
    /// Mono's grid removes the selected rows on Delete without raising UserDeletedRow, so an owner
    /// that stores or refreshes its list on that event never heard of the removal; it is raised
    /// here, as on .NET. Used on Mono only.
    /// </summary>
    public class DeletedRowsGrid : DataGridView
    {
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            var rows = SelectedRows.Cast<DataGridViewRow>().ToList();
            var processed = base.ProcessDataGridViewKey(e);
            if (processed && e.KeyCode == Keys.Delete)
                foreach (var row in rows.Where(x => x.DataGridView == null))
                    OnUserDeletedRow(new DataGridViewRowEventArgs(row));
            return processed;
        }
    }
}
