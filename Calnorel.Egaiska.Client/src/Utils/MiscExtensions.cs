using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class MiscExtensions
    {
        private const string Ascending = " ▲", Descending = " ▼";

        /// <summary>Marks the sorted column's header with an arrow for the order and clears the mark from the others.</summary>
        public static void SetSortIcon(this ListView listView, int columnIndex, SortOrder order)
        {
            foreach (ColumnHeader column in listView.Columns)
            {
                var text = column.Text.EndsWith(Ascending) || column.Text.EndsWith(Descending) ? column.Text.Substring(0, column.Text.Length - 2) : column.Text;
                column.Text = column.Index != columnIndex || order == SortOrder.None ? text : text + (order == SortOrder.Ascending ? Ascending : Descending);
            }
        }
    }
}
