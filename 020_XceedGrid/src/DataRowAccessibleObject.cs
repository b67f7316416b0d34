/*
 * Extends the cell-row accessible object for data rows by appending the row's detail grids after
 * the selector and cells. It also adds Up/Down navigation between the cells and those detail
 * grids. Child indexes count the cell-row children first and then the detail grid position, so
 * GetChildCore and GetChildIndex must keep that order.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Viewers;
using Xceed.Utils;

namespace Xceed.Grid
{
  internal class DataRowAccessibleObject : CellRowAccessibleObject,
    IAccessibleChildNavigationSupport
  {
    public DataRowAccessibleObject( DataRow dataRowOwner )
      : base( dataRowOwner )
    {
    }

    protected override int GetChildCountCore()
    {
      ReadOnlyDetailGridList detailGrids = ((DataRow)this.Owner).GetDetailGridsCore();
      // A null detail grid list counts as zero.
      int detailRowCount = ( detailGrids == null ) ? 0 : detailGrids.Count;

      return base.GetChildCountCore() + detailRowCount;
    }

    protected override AccessibleObject GetChildCore( int index )
    {
      int childCount = base.GetChildCountCore();

      // Example: with 3 columns the cell part has 4 children (indexes 0–3); with 2 detail grids,
      // indexes 4 and 5 are detail grids 0 and 1, and index 6 returns null.
      if( index < childCount )
        return base.GetChildCore( index );

      index -= childCount;

      ReadOnlyDetailGridList detailGrids = ((DataRow)this.Owner).DetailGrids;

      if( ( detailGrids == null ) || ( index >= detailGrids.Count ) )
        return null;

      return detailGrids[ index ].AccessibilityObject;
    }

    protected override int GetChildIndex( GridElementAccessibleObject child )
    {
      DetailGrid childOwnerAsDetailGrid = child.Owner as DetailGrid;

      if( childOwnerAsDetailGrid == null )
        return base.GetChildIndex( child );

      int childCount = base.GetChildCountCore();
      ReadOnlyDetailGridList detailGrids = ((DataRow)this.Owner).GetDetailGridsCore();
      // A detail grid not found in this row gives -1.
      int detailGridIndex = ( detailGrids == null ) ? -1 : detailGrids.IndexOf( childOwnerAsDetailGrid );

      if( detailGridIndex == -1 )
        return -1;

      return detailGridIndex + childCount;
    }

    #region IAccessibleChildNavigationSupport Members

    System.Windows.Forms.AccessibleObject IAccessibleChildNavigationSupport.ChildNavigate(
      System.Windows.Forms.AccessibleObject child, System.Windows.Forms.AccessibleNavigation navdir )
    {
      switch( navdir )
      {
        case AccessibleNavigation.Up:
          {
            int idx = this.GetChildIndex( child as GridElementAccessibleObject );
            int cellCount = base.GetChildCountCore();

            // Up from the selector or a cell leaves the row and gives null. Up from the first
            // detail grid lands on index 1, the first visible cell; from a later grid it lands on
            // the grid before it.
            if( idx < cellCount )
              return null;

            if( idx == cellCount )
              return this.GetChild( 1 );

            return this.GetChild( idx - 1 );
          }

        case AccessibleNavigation.Down:
          {
            int idx = this.GetChildIndex( child as GridElementAccessibleObject );
            int cellCount = base.GetChildCountCore();

            // Down from the selector or a cell jumps to the first detail grid, or null if there is
            // none; from a detail grid it goes to the next one, or null after the last.
            if( idx < cellCount )
              return this.GetChild( cellCount );

            return this.GetChild( idx + 1 );
          }

        // Left/Right repeat the cell-row stepping but over the full child list, so Right from
        // index cellCount - 1 reaches the first detail grid.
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
