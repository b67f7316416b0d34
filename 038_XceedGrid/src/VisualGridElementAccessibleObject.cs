using System;
using System.Drawing;

namespace Xceed.Grid
{
  /// <summary>
  /// Base accessible object for grid elements that are painted. It derives state and screen bounds
  /// from the grid's PaintManager.
  /// </summary>
  internal abstract class VisualGridElementAccessibleObject : GridElementAccessibleObject
  {
    public VisualGridElementAccessibleObject( VisualGridElement visualGridElementOwner )
      : base( visualGridElementOwner )
    {
    }

    protected override System.Windows.Forms.AccessibleStates GetStateCore()
    {
      System.Windows.Forms.AccessibleStates state = base.GetStateCore();

      VisualGridElement visualGridElement = this.Owner as VisualGridElement;

      // An element that is not paintable is reported as Invisible without asking for its bounds.
      if( visualGridElement.GetPaintable() == false )
      {
        state |= System.Windows.Forms.AccessibleStates.Invisible;
      }
      else
      {
        // If the element does not have a visible picture (with scrolling in mind),
        // it is Offscreen and Invisible.
        PaintManager paintManager;
        bool wasEmpty;
        if( this.GetBounds( visualGridElement, out paintManager, out wasEmpty ).IsEmpty == true )
        {
          // An empty visible rectangle from the paint manager means the element is scrolled out,
          // so it is Offscreen. A rectangle clipped to empty by the grid display area is only
          // Invisible.
          if( wasEmpty == true )
            state |= System.Windows.Forms.AccessibleStates.Offscreen;

          state |= System.Windows.Forms.AccessibleStates.Invisible;
        }
      }

      return state;
    }

    protected override System.Drawing.Rectangle GetBoundsCore()
    {
      VisualGridElement visualGridElement = this.Owner as VisualGridElement;

      PaintManager paintManager;
      bool wasEmpty;
      System.Drawing.Rectangle bounds = this.GetBounds( visualGridElement, out paintManager, out wasEmpty );

      // If the bounds are missing (no PICTURE IN THE GRID), estimate it
      // using RowSelectors, columns and scrolling.
      if( ( wasEmpty == true ) && ( paintManager != null ) && ( visualGridElement.GetPaintable() == true ) )
      {
        Cell cell = visualGridElement as Cell;
        Row row = visualGridElement as Row;
        RowSelector rowSelector = visualGridElement as RowSelector;

        // A row selector or a cell is resolved to its row, so the vertical position can be taken
        // from row order.
        if( row == null )
        {
          if( rowSelector == null )
          {
            if( cell != null )
              row = cell.ParentRow;
          }
          else
          {
            row = rowSelector.Row;
          }
        }

        if( row != null )
        {
          Row firstVisibleRow = paintManager.FirstVisibleBodyRow;

          if( firstVisibleRow != null )
          {
            int x = 0;
            int y = 0;
            int height = 0;

            if( cell != null )
            {
              Column column = cell.ParentColumn;

              if( column != null )
              {
                DetailGrid parentGrid = column.ParentGrid;

                if( parentGrid != null )
                {
                  int columnPaintIndex = column.PaintIndex;

                  // Compare column paintIndex with first visible columnPaintIndex,
                  // disregard vertical scrolling, does not matter here.
                  int firstColumnPaintIndex = paintManager.GetFirstVisibleScrollingColumnPaintIndex( parentGrid );

                  // Column is before element special area => scrolled out of view.
                  if( columnPaintIndex < firstColumnPaintIndex )
                  {
                    // Int32.MinValue and Int32.MaxValue mark "left of" and "right of" the visible
                    // columns. They are not real coordinates.
                    x = int.MinValue;
                  }
                  else
                  {
                    Column lastColumn = paintManager.GetLastVisibleColumn( parentGrid );
                    // With no visible last column the index is -1, so every column counts as
                    // scrolled to the right.
                    int lastColumnPaintIndex = ( lastColumn == null ) ? -1 : lastColumn.PaintIndex;

                    // Column is after element special area => scrolled out of view.
                    if( columnPaintIndex > lastColumnPaintIndex )
                    {
                      x = int.MaxValue;
                    }
                  }
                }
              }

              // Cells take their y and height from the row's accessible bounds, which may
              // themselves be an estimate.
              System.Drawing.Rectangle rowBounds = row.AccessibilityObject.Bounds;

              // Use row y and height.
              height = rowBounds.Height;
              y = rowBounds.Y;
            }
            else if( row.CompareTo( firstVisibleRow ) < 0 )
            {
              // Row is before the first visible row => scrolled out of view.
              y = int.MinValue;
            }
            else
            {
              y = int.MaxValue;
            }

            return new System.Drawing.Rectangle( x, y, 0, height );
          }
        }
      }

      // If the visual element has bounds, or if no estimate could be provided
      // for it, return the element bounds as calculated by GetBounds.
      return bounds;
    }

    /// <summary>
    /// Returns the element's visible rectangle in screen coordinates, clipped to the grid's display
    /// area. Otherwise it returns Rectangle.Empty. wasEmpty reports whether the paint manager gave
    /// an empty rectangle before clipping. It stays true when there is no paint manager.
    /// </summary>
    private System.Drawing.Rectangle GetBounds( VisualGridElement visualGridElement,
                                                out PaintManager paintManager, out bool wasEmpty )
    {
      GridControl gridControl = visualGridElement.GridControl;
      paintManager = ( gridControl == null ) ? null : gridControl.PaintManager;
      wasEmpty = true;

      if( paintManager != null )
      {
        System.Drawing.Rectangle visualElementVisibleRectangle
          = paintManager.GetVisualElementVisibleRectangle( visualGridElement );

        wasEmpty = visualElementVisibleRectangle.IsEmpty;

        // Rectangle might be empty when element's parentGrid is invisible.
        if( ( visualElementVisibleRectangle.Width > 0 ) && ( visualElementVisibleRectangle.Height > 0 ) )
        {
          // The rectangle is converted to screen coordinates first, so it can be intersected with
          // the grid display area in the same space.
          visualElementVisibleRectangle = visualGridElement.RectangleToScreen( visualElementVisibleRectangle );
          visualElementVisibleRectangle.Intersect(
            gridControl.RectangleToScreen( gridControl.DisplayRectangle ) );

          return visualElementVisibleRectangle;
        }
      }

      return System.Drawing.Rectangle.Empty;
    }
  }
}
