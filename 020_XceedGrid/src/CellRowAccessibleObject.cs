/*
 * Extends the row accessible object for rows that hold cells. Children are the row selector at
 * index 0, followed by one cell per column in visible order. Left/Previous and Right/Next step
 * between those neighbours by child index.
 */
using System.Windows.Forms;
using Xceed.Grid.Collections;

namespace Xceed.Grid
{
  internal class CellRowAccessibleObject : RowAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public CellRowAccessibleObject( CellRow cellRowOwner )
      : base( cellRowOwner )
    {
    }

    protected override int GetChildCountCore()
    {
      CellRow ownerCellRow = this.Owner as CellRow;
      DetailGrid parentGrid = ownerCellRow.ParentGrid;

      // One slot for the row selector plus one per column of the parent grid; a row with no parent
      // grid has only the selector.
      int childCount = 1;

      if( parentGrid != null )
      {
        childCount += parentGrid.Columns.Count;
      }

      return childCount;
    }

    protected override AccessibleObject GetChildCore( int index )
    {
      CellRow ownerCellRow = this.Owner as CellRow;
      DetailGrid parentGrid = ownerCellRow.ParentGrid;

      int childCount = 1;

      if( parentGrid != null )
      {
        childCount += parentGrid.Columns.Count;
      }

      RowSelector selector = ownerCellRow.RowSelector;

      if( ( index < 0 ) || ( index >= childCount ) )
        return null;

      if( index == 0 )
        return selector.AccessibilityObject;

      // Child index n maps to the column at visible index n - 1; for example, index 1 is the first
      // visible column's cell, looked up by field name.
      index -= 1;

      return ownerCellRow.Cells[ parentGrid.Columns.GetColumnAtVisibleIndex( index ).FieldName ].AccessibilityObject;
    }

    protected virtual int GetChildIndex( GridElementAccessibleObject child )
    {
      GridElement childOwner = child.Owner;
      Cell childOwnerAsCell = childOwner as Cell;

      if( childOwnerAsCell != null )
      {
        Column parentColumn = childOwnerAsCell.ParentColumn;

        if( parentColumn == null )
          return -1;

        // Mirrors GetChildCore: a cell's index is its column's visible index plus one for the
        // selector slot. A cell without a column gives -1, and any non-cell child, such as the
        // selector, gives 0.
        return parentColumn.VisibleIndex + 1;
      }

      return 0;
    }

    #region IAccessibleChildNavigationSupport Members

    System.Windows.Forms.AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate(
      System.Windows.Forms.AccessibleObject child, System.Windows.Forms.AccessibleNavigation navdir )
    {
      // Stepping before index 0 or past the last cell goes out of range and GetChildCore returns
      // null, so navigation stops at either end.
      switch( navdir )
      {
        case AccessibleNavigation.Left:
        case AccessibleNavigation.Previous:
          {
            return this.GetChild( this.GetChildIndex( child as GridElementAccessibleObject ) - 1 );
          }

        case AccessibleNavigation.Right:
        case AccessibleNavigation.Next:
          {
            return this.GetChild( this.GetChildIndex( child as GridElementAccessibleObject ) + 1 );
          }
      }

      return null;
    }

    #endregion
  }
}
