using System;
using System.Collections;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Sorts list view rows by the text of one column; Order Descending reverses it (default Ascending).
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private readonly int column;

        public ListViewItemComparer(int column)
        {
            this.column = column;
            this.Order = SortOrder.Ascending;
        }

        public SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            int result = string.Compare(ColumnText(x as ListViewItem, this.column), ColumnText(y as ListViewItem, this.column), StringComparison.CurrentCulture);
            return this.Order == SortOrder.Descending ? -result : result;
        }

        private static string ColumnText(ListViewItem item, int column)
        {
            if (item == null) { return string.Empty; }
            return column < item.SubItems.Count ? item.SubItems[column].Text : string.Empty;
        }
    }

    /// <summary>
    /// The tools' list view sorter: one column's text, in the list's sort order.
    /// </summary>
    public class cToolsListSorter : ListViewItemComparer
    {
        public cToolsListSorter(int column, SortOrder order) : base(column)
        {
            this.Order = order;
        }
    }
}
