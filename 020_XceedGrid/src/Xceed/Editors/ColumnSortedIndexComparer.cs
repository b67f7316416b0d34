/*
 * Orders ColumnInfo objects by their stored sort index, smallest first.
 */
using System.Collections;
using Xceed.Grid;

namespace Xceed.Editors
{
  internal class ColumnSortedIndexComparer : IComparer
  {
    public ColumnSortedIndexComparer()
    {
    }

    #region IComparer Members

    public int Compare( object x, object y )
    {
      ColumnInfo columnInfoX = x as ColumnInfo;
      ColumnInfo columnInfoY = y as ColumnInfo;

      // Difference of the indices: e.g. 2 and 0 give 2, so x sorts after y; unsorted infos with -1
      // come first.
      return ( columnInfoX.InternalSortIndex - columnInfoY.InternalSortIndex );
    }
    #endregion
  }
}
