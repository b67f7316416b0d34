using System.Windows.Forms;
using Xceed.Utils;
using Xceed.Grid;

namespace Xceed.Grid
{
  internal class ColumnManagerCellAccessibleObject : CellAccessibleObject
  {
    public ColumnManagerCellAccessibleObject( ColumnManagerCell columnManagerCellOwner )
      : base( columnManagerCellOwner )
    {
    }

    protected override AccessibleRole GetRoleCore()
    {
      return AccessibleRole.ColumnHeader;
    }

    /// <summary>
    /// Sorts only a sortable column, and only when the grid has focus or cannot take focus at all.
    /// </summary>
    protected override void DoDefaultActionCore()
    {
      ColumnManagerCell owner = ( ColumnManagerCell )this.Owner;
      Column ownerColumn = owner.ParentColumn;

      if( ( ownerColumn != null )
        && ownerColumn.CanBeSorted )
      {

        GridControl grid = ownerColumn.GridControl;

        if( grid != null )
        {
          bool hasFocus = grid.ContainsFocus;
          bool canFocus = grid.CanFocus;
          bool canSelect = grid.CanSelect;

          if( !hasFocus && canFocus && canSelect )
          {
            hasFocus = grid.Focus();
          }

          // Do not execute this method if the focus was supposed to
          // be possible, but the call to the Focus() method failed because
          // another control than the editor (usually the grid) has the focus.
          if( !canFocus || !canSelect || hasFocus )
          {
            owner.SortColumn();
          }
        }
      }
    }
  }
}
