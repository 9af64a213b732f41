using System;
using System.Collections;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// The column Tag picks the comparison: "Int", "Decimal" or "DateTime" parse the text, and any
    /// other tag or none compares case-insensitive text.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn { get; set; }
        public SortOrder Order { get; set; }
        readonly CaseInsensitiveComparer _objectCompare;

        public ListViewColumnSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
            _objectCompare = new CaseInsensitiveComparer();
        }

        public int Compare(object x, object y)
        {
            int compareResult;
            var listviewX = (ListViewItem) x;
            var listviewY = (ListViewItem) y;
            try
            {
                // Convert parses with the current culture, so values must be written in that
                // culture's format.
                switch (listviewX.ListView.Columns[SortColumn].Tag?.ToString())
                {
                    case "Int":
                        compareResult =  _objectCompare.Compare(Convert.ToInt32(listviewX.SubItems[SortColumn].Text),
                            Convert.ToInt32(listviewY.SubItems[SortColumn].Text));
                        break;
                    case "Decimal":
                        compareResult = _objectCompare.Compare(Convert.ToDecimal(listviewX.SubItems[SortColumn].Text),
                            Convert.ToDecimal(listviewY.SubItems[SortColumn].Text));
                        break;
                    case "DateTime":
                        compareResult = _objectCompare.Compare(Convert.ToDateTime(listviewX.SubItems[SortColumn].Text),
                            Convert.ToDateTime(listviewY.SubItems[SortColumn].Text));
                        break;
                    default:
                        compareResult = _objectCompare.Compare(listviewX.SubItems[SortColumn].Text,
                            listviewY.SubItems[SortColumn].Text);
                        break;
                }
            }
            catch (Exception)
            {
                // A pair where either value fails to parse, such as empty text, counts as equal.
                return 0;
            }
            switch (Order)
            {
                case SortOrder.Ascending:
                    return compareResult;
                case SortOrder.Descending:
                    return -compareResult;
                // With SortOrder.None every pair is equal, so the items keep no defined order.
                default:
                    return 0;
            }
        }
    }
}
