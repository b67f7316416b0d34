using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid
{
  public partial class GridControl: ThemedControl, ISupportInitialize, ICellEditor, ICloneable
  {
    #region Internal Methods

    #region MoveToLastCell Method

    private void MoveToLastCell()
    {
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid currentGrid = m_rootGrid.CurrentGrid;

      // If the row cannot be navigated with cells, remove the current cell,
      // if any.

      if( ( currentRow == null )
        || ( ! currentRow.AllowCellNavigation )
        || ( currentGrid == null ) )
      {
        // Rows without cell navigation never keep a current cell. End clears it instead of leaving
        // a stale one.
        m_rootGrid.SetCurrentCell( null, true );
        return;
      }

      int scrollingColumnCount = currentGrid.Columns.PaintableScrollingColumnCount;
      int fixedColumnCount = currentGrid.Columns.PaintableFixedColumnCount;

      Cell currentCell = m_rootGrid.CurrentCell;
      Column columnToTry = null;
      Cell nextCell = null;

      // If there is no current cell, try to move to the last scrolling column.
      // If it fails, try to move to the last fixed column.
      if( currentCell == null )
      {
        // With no current cell, scrolling columns are preferred because they are painted to the
        // right of the fixed ones.
        if( scrollingColumnCount > 0 )
        {
          columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColumnCount - 1 );
          nextCell = GetCurrentableCell( columnToTry, currentRow, false );
        }

        if( ( nextCell == null )
          && ( fixedColumnCount > 0 ) )
        {
          columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
          nextCell = GetCurrentableCell( columnToTry, currentRow, false );
        }
      }
      else
      {
        // Let's first try to select the last fixed cell (if the
        // current column is fixed), or the last scrolling cell (if the current
        // column is scrolling).

        if( currentCell.ParentColumn.Fixed )
        {
          columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
        }
        else
        {
          columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColumnCount - 1 );
        }

        nextCell = GetCurrentableCell( columnToTry, currentRow, false );

        // If the current cell is already the last fixed cell, try the last scrolling cell
        // and keep the current cell if none is available.
        if( ( nextCell == currentCell )
          && currentCell.ParentColumn.Fixed )
        {
          if( scrollingColumnCount > 0 )
          {
            columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColumnCount - 1 );
            nextCell = GetCurrentableCell( columnToTry, currentRow, false );
          }

          if( nextCell == null )
          {
            nextCell = currentCell;
          }
        }
        else if( nextCell == null )
        {
          // We may be in a short row.

          if( currentCell.ParentColumn.Fixed )
          {
            if( scrollingColumnCount > 0 )
            {
              columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( scrollingColumnCount - 1 );
              nextCell = GetCurrentableCell( columnToTry, currentRow, false );
            }
          }
          else
          {
            if( fixedColumnCount > 0 )
            {
              columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
              nextCell = GetCurrentableCell( columnToTry, currentRow, false );
            }
          }
        }
      }

      // nextCell may be null here, which clears the current cell.
      m_rootGrid.SetCurrentCell( nextCell, true );
    }

    #endregion

    #region MoveToNextCellAndScroll Method

    private void MoveToNextCellAndScroll()
    {
      // Let's remember the last current cell before scrolling. This
      // way, we can detect if the scroll operation succeeded.
      Cell oldACell = m_rootGrid.CurrentCell;

      // Let's move to the next cell.
      this.MoveToNextCell();

      // We are at the end of the row (at the right) and we cannot move to the next cell.
      // Let's scroll to the right if possible, making the next cell visible.

      // This does not move the cell, it moves the view to the rightmost page.
      if( ( m_rootGrid.CurrentCell != null )
        && ( object.ReferenceEquals( oldACell, m_rootGrid.CurrentCell ) ) )
      {
        this.Scroll( ScrollDirection.RightmostPage );
      }

      // Bring the current cell into view, if we are on a cell.
      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    #endregion

    #region MoveToNextCell Method

    /// <summary>
    /// Moves the current cell to the next cell allowed in terms of column index and paintable state (assumption : we are in a cellrow that can be selected).
    /// However, the new cell may be out the grid view area as it may be situated on the far right.
    /// </summary>
    private void MoveToNextCell()
    {
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid currentGrid = m_rootGrid.CurrentGrid;
      Cell currentCell = m_rootGrid.CurrentCell;

      if( ( currentRow == null )
        || ( ! currentRow.AllowCellNavigation )
        || ( currentGrid == null )
        || ( currentCell == null ) )
      {
        // There is no next cell to move to. Exit.
        return;
      }

      int scrollingColumnCount = currentGrid.Columns.PaintableScrollingColumnCount;
      int fixedColumnCount = currentGrid.Columns.PaintableFixedColumnCount;

      Column columnToTry = currentCell.ParentColumn;
      Cell nextCell = null;

      // PaintIndex is counted within the column's own list, fixed or scrolling. So +1 can run past
      // the fixed count, and the code then switches to scrolling index 0.
      int nextIndex = currentCell.ParentColumn.PaintIndex + 1;

      if( columnToTry.Fixed )
      {
        // Going past the last fixed column continues at the first scrolling column, if there is
        // one. Otherwise columnToTry stays on the current column.
        if( nextIndex < fixedColumnCount )
        {
          columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( nextIndex );
        }
        else if( scrollingColumnCount > 0 )
        {
          columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
        }
      }
      else
      {
        if( nextIndex < scrollingColumnCount )
        {
          columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( nextIndex );
        }
      }

      nextCell = GetCurrentableCell( columnToTry, currentRow, true );

      // If we could not move away from a fixed cell, we set the current cell
      // to the first scrolling cell, if available.
      if( ( nextCell == currentCell )
        && currentCell.ParentColumn.Fixed
        && ( scrollingColumnCount > 0 ) )
      {
        columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
        nextCell = GetCurrentableCell( columnToTry, currentRow, true );
      }

      // A null result leaves the current cell untouched instead of clearing it.
      if( nextCell != null )
      {
        m_rootGrid.SetCurrentCell( nextCell, true );
      }
    }

    #endregion

    #region MoveToPreviousCellAndScroll Method

    private void MoveToPreviousCellAndScroll()
    {
      // Let's remember the last current cell before scrolling. This
      // way, we can detect if the scroll operation succeeded.
      Cell oldCurrentCell = m_rootGrid.CurrentCell;

      // Let's move to the previous cell.
      this.MoveToPreviousCell();

      // We are at the side of the row (at the left) and we cannot move to the previous cell.
      // Let's scroll to the left if possible, making the previous cell visible.

      // This does not move the cell, it moves the view to the leftmost page.
      if( ( m_rootGrid.CurrentCell != null )
        && ( object.ReferenceEquals( oldCurrentCell, m_rootGrid.CurrentCell ) ) )
      {
        this.Scroll( ScrollDirection.LeftmostPage );
      }

      // Bring the current cell into view, if we are on a cell.

      if( m_rootGrid.CurrentCell != null )
      {
        m_rootGrid.CurrentCell.BringIntoView();
      }
    }

    #endregion

    #region MoveToPreviousCell Method

    /// <summary>
    /// Moves the current cell to the previous cell allowed in terms of column index and paintable state (assumption : we are in a cellrow that can be selected).
    /// However, the new cell may be out the grid view area.
    /// </summary>
    private void MoveToPreviousCell()
    {
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
      DetailGrid currentGrid = m_rootGrid.CurrentGrid;
      Cell currentCell = m_rootGrid.CurrentCell;

      if( ( currentRow == null )
        || ( ! currentRow.AllowCellNavigation )
        || ( currentGrid == null )
        || ( currentCell == null ) )
      {
        // There is no previous cell to move to. Exit.
        return;
      }

      int scrollingColumnCount = currentGrid.Columns.PaintableScrollingColumnCount;
      int fixedColumnCount = currentGrid.Columns.PaintableFixedColumnCount;

      Column columnToTry = currentCell.ParentColumn;
      Cell nextCell = null;

      int nextIndex = currentCell.ParentColumn.PaintIndex - 1;

      if( columnToTry.Fixed )
      {
        if( nextIndex >= 0 )
        {
          columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( nextIndex );
        }
      }
      else
      {
        if( nextIndex >= 0 )
        {
          columnToTry = currentGrid.Columns.GetScrollingColumnFromPaintIndex( nextIndex );
        }
        else if( fixedColumnCount > 0 )
        {
          columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
        }
      }

      nextCell = GetCurrentableCell( columnToTry, currentRow, false );

      // If we could not move away from a scrolling cell, we set the current cell
      // to the last fixed cell, if available.

      if( ( nextCell == currentCell )
        && ( ! currentCell.ParentColumn.Fixed )
        && ( fixedColumnCount > 0 ) )
      {
        columnToTry = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
        nextCell = GetCurrentableCell( columnToTry, currentRow, false );
      }

      if( nextCell != null )
      {
        m_rootGrid.SetCurrentCell( nextCell, true );
      }
    }

    #endregion

    #region MoveToPreviousCellSidePage Method

    private void MoveToPreviousCellSidePage()
    {
      Rectangle gridBodyRectangle = m_paintManager.GridBodyRectangle;
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

      // If the grid body is actually visible...
      if( ( gridBodyRectangle.Width > 0 )
        && ( m_rootGrid.CurrentCell != null )
        && ( currentRow != null ) )
      {
        // This method fits the current cell in the grid as well as performing a cell page left.

        DetailGrid currentCellGrid = m_rootGrid.CurrentCell.ParentGrid;
        Column currentColumn = m_rootGrid.CurrentCell.ParentColumn;

        Column columnToTry;
        Cell newCurrentCellCandidate;

        if( currentColumn.Fixed )
        {
          columnToTry = currentCellGrid.Columns.GetFixedColumnFromPaintIndex( 0 );
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

          // Move the current candidate to the first paintable cell on the row unless reaching end of row
          while( ( newCurrentCellCandidate != null )
            && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
          {
            columnToTry = columnToTry.GetNextPaintableColumn();
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
          }

          // If reaching the end of row without finding a valid cell, do not change the current cell...
          if( newCurrentCellCandidate != null )
          {
            m_rootGrid.SetCurrentCell( newCurrentCellCandidate, true );
          }

          return;
        }

        int nextIndex = currentColumn.PaintIndex;

        // We have to use a slightly different computation to adapt the current first scrolling cell to the other cells.
        int gridScrolledWidthToBeReduced = m_paintManager.FirstScrollingColumnLeftPosition( currentCellGrid ) - gridBodyRectangle.Right;

        // Compute the paint index one page to the left.
        int horizontalScrollOffset = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( currentCellGrid, ref gridScrolledWidthToBeReduced, nextIndex );
        // The offset is in paint-index units relative to the current scrolling column.
        nextIndex += horizontalScrollOffset;

        // If the page did not scroll anything, then perform a normal scroll.
        if( ( horizontalScrollOffset == 0 )
          && ( nextIndex > 0 ) )
        {
          // If a page moved zero columns, step back by one so the key still moves the cell. This
          // applies only when the cell is not already at index 0.
          nextIndex--;
        }

        columnToTry = currentCellGrid.Columns.GetScrollingColumnFromPaintIndex( nextIndex );
        newCurrentCellCandidate = currentRow.Cells[ columnToTry.Index ];

        // Move the current candidate to the first paintable cell on the row unless reaching end of row
        while( ( newCurrentCellCandidate != null )
          && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
        {
          columnToTry = columnToTry.GetNextPaintableColumn();
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
        }

        // If we haven't changed cells, move to the previous paintable cell...
        if( object.ReferenceEquals( newCurrentCellCandidate, m_rootGrid.CurrentCell ) )
        {
          columnToTry = m_rootGrid.CurrentCell.ParentColumn.GetPreviousPaintableColumn();
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

          while( ( newCurrentCellCandidate != null )
            && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
          {
            columnToTry = columnToTry.GetPreviousPaintableColumn();
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
          }

          // At this point we haven't found any cell... If we have a fixed column, simply use them...
          if( ( newCurrentCellCandidate == null )
            && ( m_rootGrid.Columns.PaintableFixedColumnCount > 0 ) )
          {
            columnToTry = currentCellGrid.Columns.GetFixedColumnFromPaintIndex( m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

            while( ( newCurrentCellCandidate != null )
              && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
            {
              columnToTry = columnToTry.GetPreviousPaintableColumn();
              newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
            }
          }
        }

        if( newCurrentCellCandidate != null )
        {
          m_rootGrid.SetCurrentCell( newCurrentCellCandidate, true );
        }
      }
    }

    #endregion

    #region MoveToNextCellSidePage Method

    private void MoveToNextCellSidePage()
    {
      Rectangle gridBodyRectangle = m_paintManager.GridBodyRectangle;
      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

      // If the grid body is actually visible...
      if( ( gridBodyRectangle.Width > 0 )
        && ( m_rootGrid.CurrentCell != null )
        && ( currentRow != null ) )
      {
        // This method fits the current cell in the grid as well as performing a cell page right.

        DetailGrid currentCellGrid = m_rootGrid.CurrentCell.ParentGrid;
        Column currentColumn = m_rootGrid.CurrentCell.ParentColumn;

        Column columnToTry;
        Cell newCurrentCellCandidate;

        if( currentColumn.Fixed )
        {
          columnToTry = currentCellGrid.Columns.GetFixedColumnFromPaintIndex( m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

          // Move the current candidate to the last paintable cell on the row
          while( ( newCurrentCellCandidate != null )
            && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
          {
            columnToTry = columnToTry.GetPreviousPaintableColumn();
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
          }

          // If the candidate is still the current cell, move to the first scrolling cell.

          if( ( ReferenceEquals( newCurrentCellCandidate, m_rootGrid.CurrentCell ) )
            && ( currentCellGrid.Columns.PaintableFixedColumnCount > 0 ) )
          {
            columnToTry = currentCellGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

            while( ( newCurrentCellCandidate != null )
              && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintableAssumingParentIsPaintable() ) )
            {
              columnToTry = columnToTry.GetNextPaintableColumn();
              newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
            }
          }

          // If reaching the end of row without finding a valid cell, do not change the current cell...
          if( newCurrentCellCandidate != null )
          {
            m_rootGrid.SetCurrentCell( newCurrentCellCandidate, true );
          }

          return;
        }

        int nextIndex = m_rootGrid.CurrentCell.ParentColumn.PaintIndex;

        // We have to use a slightly different computation to adapt the current first scrolling cell to the other cells.
        int gridScrolledWidthToBeReduced = gridBodyRectangle.Right - m_paintManager.FirstScrollingColumnLeftPosition( currentCellGrid );

        // Compute the rightmost paint index on grid body.
        int horizontalScrollOffset = m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( currentCellGrid, ref gridScrolledWidthToBeReduced, nextIndex );
        nextIndex += horizontalScrollOffset;

        // If the page did not scroll anything, then perform a normal scroll.
        if( ( horizontalScrollOffset == 0 )
          && ( ( nextIndex + 1 ) < currentCellGrid.Columns.PaintableScrollingColumnCount ) )
        {
          nextIndex++;
        }

        columnToTry = currentCellGrid.Columns.GetScrollingColumnFromPaintIndex( nextIndex );
        newCurrentCellCandidate = currentRow.Cells[ columnToTry.Index ];

        // Move the current candidate to the last paintable cell on the row
        while( ( newCurrentCellCandidate != null )
          && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintable() ) )
        {
          columnToTry = columnToTry.GetPreviousPaintableColumn();
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
        }

        // If we still selected the old current cell, move to the next scrolling cell...
        if( object.ReferenceEquals( newCurrentCellCandidate, m_rootGrid.CurrentCell ) )
        {
          columnToTry = m_rootGrid.CurrentCell.ParentColumn.GetNextPaintableColumn();
          newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];

          while( ( newCurrentCellCandidate != null )
            && ( ! newCurrentCellCandidate.CanBeCurrent || ! newCurrentCellCandidate.GetPaintable() ) )
          {
            columnToTry = columnToTry.GetNextPaintableColumn();
            newCurrentCellCandidate = ( columnToTry == null ) ? null : currentRow.Cells[ columnToTry.Index ];
          }
        }

        if( newCurrentCellCandidate != null )
        {
          m_rootGrid.SetCurrentCell( newCurrentCellCandidate, true );
        }
      }
    }
    #endregion

    #endregion Internal Methods

    #region Blink Error Rectangle Methods

    private void ErrorBlinkingElement_Tick( object sender, EventArgs e )
    {
      // Walk the list from the end so that RemoveBlinkingErrorElement(i) only shifts entries that
      // have already been visited this tick.
      for( int i = m_blinkingElement.Count - 1;
        i >= 0; i-- )
      {
        object blinkingElement = m_blinkingElement[ i ];

        Cell cellBlinking = blinkingElement as Cell;

        if( cellBlinking != null )
        {
          // Each tick uses up one blink. An element with 3 remaining is repainted with 2, then
          // with 1, and is removed on the third tick when the count reaches 0.
          int remainingError = cellBlinking.ErrorBlinkingRemaining - 1;

          // An element that now belongs to another GridControl is dropped here, even if it still
          // has blinks left.
          if( ( remainingError == 0 )
            || ( cellBlinking.GridControl != this ) )
          {
            this.RemoveBlinkingErrorElement( i );
          }
          else
          {
            cellBlinking.ErrorBlinkingRemaining = remainingError;

            cellBlinking.Invalidate();
            // Force a synchronous repaint so every tick shows a visible change instead of being
            // merged with later invalidations.
            this.Update();
          }

          continue;
        }

        RowSelector rowSelectorBlinking = blinkingElement as RowSelector;

        if(rowSelectorBlinking != null)
        {
          // Same countdown as for cells, applied to row selectors.
          int remainingError = rowSelectorBlinking.ErrorBlinkingRemaining - 1;

          if( ( remainingError == 0 )
              || ( rowSelectorBlinking.GridControl != this ) )
          {
            this.RemoveBlinkingErrorElement( i );
          }
          else
          {
            rowSelectorBlinking.ErrorBlinkingRemaining = remainingError;

            rowSelectorBlinking.Invalidate();
            this.Update();
          }

          continue;
        }

        CellRow rowBlinking = blinkingElement as CellRow;

        if(rowBlinking != null)
        {
          // Same countdown as for cells, applied to rows.
          int remainingError = rowBlinking.ErrorBlinkingRemaining - 1;

          if( ( remainingError == 0 )
              || ( rowBlinking.GridControl != this ) )
          {
            this.RemoveBlinkingErrorElement( i );
          }
          else
          {
            rowBlinking.ErrorBlinkingRemaining = remainingError;

            rowBlinking.Invalidate();
            this.Update();
          }
        }
      }
    }

    #endregion

    #region IdleResetFocusOnEditor Method

    private void IdleResetFocusOnEditor( object sender, EventArgs e )
    {
      // Unsubscribe first so this handler runs for only one idle cycle.
      Application.Idle -= this.IdleResetFocusOnEditor;

      if( m_rootGrid != null )
      {
        EditorContainer editor = m_rootGrid.CellEditorManagerCore.FocusedEditor;

        if( editor != null )
        {
          // Focus goes back to the editor only if one still has focus registration once the
          // message queue is idle.
          editor.Control.Focus();
        }
      }
    }

    #endregion

    #region AutoScrollTimer_Tick Method

    private void AutoScrollTimer_Tick( object source, EventArgs e )
    {
      this.Scroll( m_autoScrollDirection );
    }

    #endregion

    #region PaintManager_ScrollingColumnPaintableStateChanged Method

    private void PaintManager_ScrollingColumnPaintableStateChanged( object sender, ColumnPaintableStateChangedEventArgs e )
    {
      Column oldColumn = e.Column;
      Column columnCurrent = m_rootGrid.CurrentColumn;

      if( oldColumn == columnCurrent )
      {
        // Check whether the old current column is not paintable anymore or is fixed
        if( ! oldColumn.GetPaintableAssumingParentIsPaintable()
          || oldColumn.Fixed )
        {
          int oldPaintIndex = e.OldPaintIndex;

          Column newColumn = null;
          DetailGrid grid = e.Grid;

          // Check whether the old column was at the same index in the scrolling columns
          // list, and replace the current column by this column, if so.
          int paintableScrollingColumnCount = grid.Columns.PaintableScrollingColumnCount;

          // Prefer the column that now occupies the same scrolling paint index, so the caret stays
          // at the same visual position.
          if( oldPaintIndex < paintableScrollingColumnCount )
          {
            newColumn = grid.Columns.GetScrollingColumnFromPaintIndex( oldPaintIndex );
          }

          // If we do not have a new column, check which one was before in the
          // scrolling columns list and see if it is still the case.

          if( ( newColumn == null )
            && ( oldPaintIndex > 0 ) )
          {
            // Clamp to the last existing index. For example, old index 5 with 3 scrolling columns
            // gives 2. With no scrolling columns the result is -1 and the lookup is skipped.
            int referencePaintIndex = Math.Min( paintableScrollingColumnCount - 1, e.OldPaintIndex - 1 );

            if( referencePaintIndex != -1 )
            {
              newColumn = grid.Columns.GetScrollingColumnFromPaintIndex( referencePaintIndex );
            }
          }

          // If we did not find the position of the obsolete column in the
          // scrolling columns list, try to make the last fixed column the
          // current column.

          int paintableFixedColumnCount = grid.Columns.PaintableFixedColumnCount;

          // If no scrolling column fits, fall back to the rightmost fixed column, which is
          // adjacent to the scrolling area.
          if( ( newColumn == null ) &&
            ( paintableFixedColumnCount > 0 ) )
          {
            newColumn = grid.Columns.GetFixedColumnFromPaintIndex( paintableFixedColumnCount - 1 );
          }

          // newColumn may still be null here, which clears the current column.
          m_rootGrid.SetCurrentColumn( newColumn, true );

          // Exit since we are changing the current column.

          return;
        }
      }

      // The old column may have been removed from the current grid since the
      // current column is currently null.

      // Before exiting, we need to verify that the current column is not null,
      // since it would mean there are no more columns available. But if we are
      // in an initialization batch, we should not reset this value, since it is
      // likely we are in the middle of re-setting the columns collection.

      if( ( columnCurrent == null )
        && ! m_rootGrid.InBatchInitialization )
      {
        // Fallback using leftmost paintable column.
        this.ResetCurrentColumnToFirstPaintableColumn();

        // We must also refresh the current cell.

        m_rootGrid.SetCurrentCellToCurrentColumn();
      }
    }

    #endregion

    #region ICellEditor Members

    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      // Using the grid as an editor requires ValueMember, because the value is read and written
      // through SelectedValue.
      if( this.ValueMember.Length == 0 )
      {
        throw new InvalidOperationException( "An attempt was made to use the grid as a cell editor without a valid value in its ValueMember property." );
      }

      // Both null and DBNull clear the selection, so database nulls round-trip as no selected row.
      if( ( value == null ) || ( value == DBNull.Value ) )
      {
        this.SelectedValue = null;
      }
      else
      {
        this.SelectedValue = value;
      }
    }

    object ICellEditor.GetControlValue()
    {
      if( this.ValueMember.Length > 0 )
      {
        return this.SelectedValue;
      }

      throw new InvalidOperationException( "An attempt was made to use the grid as a cell editor without a valid value in its ValueMember property." );
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      // By design, the GridControl is not activated
      // when it is the current cell editor.
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      // This is an exact match against ActivationKeys, so modifiers are part of the comparison.
      return ( Array.IndexOf( GridControl.ActivationKeys, keyData ) != -1 );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      // Typed characters never activate this editor.
      return false;
    }

    bool ICellEditor.IsInputKey( System.Windows.Forms.Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    Control ICellEditor.Control
    {
      get
      {
        return this;
      }
    }

    bool ICellEditor.InPlace
    {
      get
      {
        // The grid is not drawn inside the cell; it is a control editor.
        return false;
      }
    }

    bool ICellEditor.HandleActivationClick
    {
      get
      {
        return false;
      }
    }

    int ICellEditor.GetFittedWidth()
    {
      // -1 tells the caller no fitted size is available.
      return -1; // We're a control editor. We can't fit.
    }

    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return -1; // We're a control editor. We can't fit.
    }


    #endregion

    #region HandleKey_Up Method

    private void HandleKey_Up( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      // Capture the row before moving, because RefreshSelectionAfterMove needs the anchor row.
      Row currentRow = m_rootGrid.CurrentRow;

      try
      {
        // Exceptions from the move are swallowed so selection refresh and Handled still happen.
        this.MoveToPreviousRowAndScroll();
      }
      catch
      {
      }

      // Changing the current selection
      m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
        Keys.None, currentRow );

      e.Handled = true;
    }

    #endregion

    #region HandleKey_Down Method

    private void HandleKey_Down( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      try
      {
        this.MoveToNextRowAndScroll();
      }
      catch
      {
      }

      // Changing the current selection
      m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
        Keys.None, currentRow );

      e.Handled = true;
    }

    #endregion

    #region HandleKey_Left Method

    private void HandleKey_Left( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

      // With no CellRow current, the grid-level AllowCellNavigation decides. Otherwise the row's
      // own setting decides.
      if( ( ( currentRow == null )
            && m_rootGrid.AllowCellNavigation )
          || ( ( currentRow != null )
               && currentRow.AllowCellNavigation ) )
      {
        try
        {
          this.MoveToPreviousCellAndScroll();
        }
        catch
        {
        }
      }
      else
      {
        // When cells cannot be navigated, the arrow scrolls the view instead.
        this.Scroll( ScrollDirection.Left );
      }

      m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
        Keys.None, m_rootGrid.CurrentRow );

      e.Handled = true;
    }

    #endregion

    #region HandleKey_Right Method

    private void HandleKey_Right( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

      if( ( ( currentRow == null )
            && m_rootGrid.AllowCellNavigation )
          || ( ( currentRow != null )
               && currentRow.AllowCellNavigation ) )
      {
        try
        {
          this.MoveToNextCellAndScroll();
        }
        catch
        {
        }
      }
      else
      {
        this.Scroll( ScrollDirection.Right );
      }

      m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
        Keys.None, m_rootGrid.CurrentRow );

      e.Handled = true;
    }

    #endregion

    #region HandleKey_PageUp Method

    private void HandleKey_PageUp( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      // Ctrl+PageUp goes to the first row. Passing Keys.Control tells the selection refresh which
      // modifier drove the move.
      if( e.Control )
      {
        try
        {
          this.MoveToFirstRowAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.Control, currentRow );
      }
      else
      {
        try
        {
          this.MoveToPreviousPageAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.None, currentRow );
      }

      e.Handled = true;
    }

    #endregion

    #region HandleKey_PageDown Method

    private void HandleKey_PageDown( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      if( e.Control )
      {
        try
        {
          this.MoveToLastRowAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.Control, currentRow );
      }
      else
      {
        try
        {
          this.MoveToNextPageAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.None, currentRow );
      }

      e.Handled = true;
    }

    #endregion

    #region HandleKey_Home Method

    private void HandleKey_Home( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      if( e.Control )
      {
        try
        {
          // Row first, then column, so the first-column move applies to the new row.
          this.MoveToFirstRowAndScroll();
          this.MoveToFirstColumnCellAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.Control, currentRow );

        e.Handled = true;
      }
      else
      {
        // Plain Home without a current row is left unhandled so the key can propagate.
        if( m_rootGrid.CurrentRow != null )
        {
          try
          {
            this.MoveToFirstColumnCellAndScroll();
          }
          catch
          {
          }

          // Changing the current selection
          m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
            Keys.None, currentRow );

          e.Handled = true;
        }
      }
    }

    #endregion

    #region HandleKey_End Method

    private void HandleKey_End( KeyEventArgs e )
    {
      if( e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      if( e.Control )
      {
        try
        {
          this.MoveToLastRowAndScroll();
          this.MoveToLastColumnCellAndScroll();
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          Keys.Control, currentRow );

        e.Handled = true;
      }
      else
      {
        if( m_rootGrid.CurrentRow != null )
        {
          try
          {
            this.MoveToLastColumnCellAndScroll();
          }
          catch
          {
          }

          // Changing the current selection
          m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
            Keys.None, currentRow );

          e.Handled = true;
        }
      }
    }

    #endregion

    #region HandleKey_Tab Method

    private void HandleKey_Tab( KeyEventArgs e )
    {
      // Ctrl+Tab and Alt+Tab are never used for cell navigation.
      if( e.Control || e.Alt )
        return;

      Row currentRow = m_rootGrid.CurrentRow;

      if( ( m_rootGrid.CurrentCell != null )
        && m_rootGrid.CurrentCell.ParentRow.AllowCellNavigation )
      {
        Cell previousCell = m_rootGrid.CurrentCell;

        try
        {
          if( e.Shift )
          {
            this.MoveToPreviousCellAndScroll();
          }
          else
          {
            this.MoveToNextCellAndScroll();
          }

          // We've probably reached one side of the grid, and the
          // current cell did not move. Try to move again to "fit the grid"
          if( m_rootGrid.CurrentCell == previousCell )
          {
            if( e.Shift )
            {
              this.MoveToLastCellAndScroll();
            }
            else
            {
              this.MoveToFirstCellAndScroll();
            }
          }
        }
        catch
        {
        }

        // Changing the current selection
        m_rootGrid.RefreshSelectionAfterMove( e.Modifiers,
          e.Modifiers & Keys.Shift, currentRow );

        e.Handled = true;
      }
    }

    #endregion

    #region HandleKey_Space Method

    private void HandleKey_Space( KeyEventArgs e )
    {
      if( m_rootGrid.CurrentRow != null )
      {
        if( m_rootGrid.CurrentRow.CanBeSelected )
        {
          switch( m_rootGrid.SelectionMode )
          {
            case SelectionMode.None:
            // These modes do not toggle with Space, and Handled stays false.
            case SelectionMode.One:
              {
                break;
              }

            case SelectionMode.MultiExtended:
              {
                // In MultiExtended, only Ctrl+Space toggles; plain Space is left to others.
                if( e.Modifiers == Keys.Control )
                {
                  m_rootGrid.CurrentRow.IsSelected = !m_rootGrid.CurrentRow.IsSelected;
                  e.Handled = true;
                }
              }
              break;

            case SelectionMode.MultiSimple:
              {
                // MultiSimple toggles on Space regardless of modifiers.
                m_rootGrid.CurrentRow.IsSelected = !m_rootGrid.CurrentRow.IsSelected;
                e.Handled = true;

                break;
              }

            default:
              {
                throw new GridInternalException( "The value of the SelectionMode property is set to an unexpected value : " + m_rootGrid.SelectionMode.ToString() + "." );
              }
          }
        }
      }
    }

    #endregion

    #region IsInputKey(Keys keyData) : bool

    private bool IsInputKeyForCurrentElement( Keys keyData )
    {
      if( ( m_rootGrid.CurrentCell != null )
        && ( m_rootGrid.CurrentCell.IsInputKey( keyData ) ) )
        return true;

      if( ( m_rootGrid.CurrentRow != null )
        && ( m_rootGrid.CurrentRow.IsInputKey( keyData ) ) )
        return true;

      return false;
    }

    #endregion

    #region IsInputChar(char charCode) : bool

    private bool IsInputCharForCurrentElement( char charCode )
    {
      if( ( m_rootGrid.CurrentCell != null )
        && ( m_rootGrid.CurrentCell.IsInputChar( charCode ) ) )
        return true;

      if( ( m_rootGrid.CurrentRow != null )
        && ( m_rootGrid.CurrentRow.IsInputChar( charCode ) ) )
        return true;

      return false;
    }

    #endregion

    #region protected override IsInputKey(Keys keyData) : bool Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="P:IsInputKey"]/*' />
    /// <variable name="keyData">The key to evaluate.</variable>
    /// <variable name="returnThis">true if the specified key is a regular input key; otherwise, false.</variable>
    protected override bool IsInputKey( Keys keyData )
    {
      // Alt combinations are never claimed here, so they stay available for menu mnemonics.
      if( ( keyData & Keys.Alt ) == 0 )
      {
        switch( ( keyData & Keys.KeyCode ) )
        {
          case Keys.Left:
          case Keys.Up:
          case Keys.Right:
          case Keys.Down:
          case Keys.PageUp:
          case Keys.PageDown:
          case Keys.Home:
          case Keys.End:
            return true;
        }

        // Ctrl+Space is claimed so OnKeyDown receives it for MultiExtended row toggling.
        if( keyData == ( Keys.Space | Keys.Control ) )
          return true;
      }

      // Is the current cell or row interested in this key input?
      if( this.IsInputKeyForCurrentElement( keyData ) )
        return true;

      // Activation using TAB or SHIFT-TAB
      if( ( keyData == Keys.Tab )
        || ( keyData == ( Keys.Tab | Keys.Shift ) ) )
      {
        CellRow currentRow = m_rootGrid.CurrentRow as CellRow;
        return ( ( currentRow != null ) && currentRow.IsBeingEdited );
      }

      return base.IsInputKey( keyData );
    }

    #endregion

    #region protected override bool IsInputChar(char charCode) Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="P:IsInputChar"]/*' />
    /// <variable name="charCode">The character to evaluate.</variable>
    /// <variable name="returnThis">true if the specified character is a regular input character; otherwise, false.</variable>
    protected override bool IsInputChar( char charCode )
    {
      // Is the current cell or row interested in this char input?
      if( this.IsInputCharForCurrentElement( charCode ) )
        return true;

      return base.IsInputChar( charCode );
    }

    #endregion

    #region protected override OnKeyDown(KeyEventArgs e) Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="M:OnKeyDown"]/*' />
    /// <variable name="e">A KeyEventArgs that contains the event data.</variable>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      // Once disposing, skip all grid logic and m_rootGrid access; only the base event runs.
      if( this.IsDisposed || this.Disposing )
      {
        base.OnKeyDown( e );
        return;
      }

      try
      {
        base.OnKeyDown( e );

        if( !e.Handled
          && !this.IsInputKeyForCurrentElement( e.KeyData ) )
        {
          switch( e.KeyCode )
          {
            case Keys.Up:
              {
                this.HandleKey_Up( e );
                break;
              }

            case Keys.Down:
              {
                this.HandleKey_Down( e );
                break;
              }

            case Keys.Left:
              {
                this.HandleKey_Left( e );
                break;
              }

            case Keys.Right:
              {
                this.HandleKey_Right( e );
                break;
              }

            case Keys.PageUp:
              {
                this.HandleKey_PageUp( e );
                break;
              }

            case Keys.PageDown:
              {
                this.HandleKey_PageDown( e );
                break;
              }

            case Keys.Home:
              {
                this.HandleKey_Home( e );
                break;
              }

            case Keys.End:
              {
                this.HandleKey_End( e );
                break;
              }

            case Keys.Tab:
              {
                this.HandleKey_Tab( e );
                break;
              }

            case Keys.Space:
              {
                this.HandleKey_Space( e );
                break;
              }
          }
        }

        // The cell gets the key before the row. Each one only sees keys that are still unhandled.
        if( !e.Handled
          && ( m_rootGrid.CurrentCell != null ) )
        {
          m_rootGrid.CurrentCell.OnKeyDown( e );
        }

        if( !e.Handled
          && ( m_rootGrid.CurrentRow != null ) )
        {
          m_rootGrid.CurrentRow.OnKeyDown( e );
        }
      }
      catch( GridValidationException )
      {
      }
    }

    #endregion

    #region protected override OnKeyPress(KeyPressEventArgs e) Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="M:OnKeyPress"]/*' />
    /// <variable name="e">A KeyPressEventArgs that contains the event data.</variable>
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      if( this.IsDisposed || this.Disposing )
      {
        base.OnKeyPress( e );
        return;
      }

      try
      {
        base.OnKeyPress( e );

        if( !e.Handled
          && ( m_rootGrid.CurrentCell != null ) )
        {
          m_rootGrid.CurrentCell.OnKeyPress( e );
        }

        if( !e.Handled
          && ( m_rootGrid.CurrentRow != null ) )
        {
          m_rootGrid.CurrentRow.OnKeyPress( e );
        }
      }
      catch( GridValidationException )
      {
      }
    }

    #endregion

    #region protected override OnKeyUp(KeyEventArgs e) Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="M:OnKeyUp"]/*' />
    /// <variable name="e">A KeyEventArgs  that contains the event data.</variable>
    protected override void OnKeyUp( KeyEventArgs e )
    {
      if( this.IsDisposed || this.Disposing )
      {
        base.OnKeyUp( e );
        return;
      }

      try
      {
        base.OnKeyUp( e );

        if( !e.Handled
          && ( m_rootGrid.CurrentCell != null ) )
        {
          m_rootGrid.CurrentCell.OnKeyUp( e );
        }

        if( !e.Handled
          && ( m_rootGrid.CurrentRow != null ) )
        {
          m_rootGrid.CurrentRow.OnKeyUp( e );
        }
      }
      catch( GridValidationException )
      {
      }
    }

    #endregion

    #region ProcessCmdKey Method

    /// <include file='Xceed.Grid.doc.xml' path='//Member[@name="M:ProcessCmdKey"]/*' />
    [System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true )]
    [System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode = true )]
    protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
    {
      if( this.IsDisposed || this.Disposing )
        return base.ProcessCmdKey( ref msg, keyData );

      CellEditorManagerCore editorManager = ( m_rootGrid == null ) ? null : m_rootGrid.CellEditorManagerCore;

      if( editorManager != null )
      {
        EditorContainer focusedEditor = editorManager.FocusedEditor;

        if( focusedEditor != null )
        {
          // Keys the focused editor wants are left to normal processing, so the grid's Enter and
          // Escape handling does not take them from the editor.
          if( focusedEditor.CellEditorManager.IsInputKey( focusedEditor.Control, focusedEditor.Cell, keyData ) )
            return base.ProcessCmdKey( ref msg, keyData );
        }
      }

      bool processed = false; // Indicates whether we should return true indicating that the key was handled

      try
      {
        switch( ( keyData & Keys.KeyCode ) )
        {
          case Keys.Enter:
            {
              // Only unmodified Enter ends a row edit.
              if( ( keyData & Keys.Modifiers ) == 0 )
              {
                Row oldCurrentRow = m_rootGrid.CurrentRow;

                try
                {
                  InsertionRow insertionRow = m_rootGrid.CurrentRow as InsertionRow;

                  // When the InsertionRow is the current row, the Enter key
                  // will call EndEdit with IsInserting = true.
                  if( insertionRow != null )
                  {
                    if( insertionRow.IsBeingEdited )
                    {
                      processed = true;
                      insertionRow.EndEdit( true );
                    }
                  }
                  else
                  {
                    CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

                    if( ( currentRow != null ) && currentRow.IsBeingEdited )
                    {
                      processed = true;
                      currentRow.EndEdit();
                    }
                  }
                }
                finally
                {
                  // Runs even if EndEdit throws, so the selection follows any row change that has
                  // already happened.
                  if( oldCurrentRow != m_rootGrid.CurrentRow )
                  {
                    m_rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, oldCurrentRow );
                  }
                }
              }
            }
            break;

          case Keys.Escape:
            {
              if( ( keyData & Keys.Modifiers ) == 0 )
              {
                // Escape with a cell in edit first cancels only the cell edit. A second Escape
                // then cancels the row edit.
                if( m_rootGrid.EditingCell != null )
                {
                  processed = true;

                  if( editorManager != null )
                  {
                    editorManager.EndEdit( false );
                  }
                }
                else
                {
                  CellRow currentRow = m_rootGrid.CurrentRow as CellRow;

                  if( ( currentRow != null ) && currentRow.IsBeingEdited )
                  {
                    processed = true;
                    currentRow.CancelEdit();
                  }
                }
              }
            }
            break;
        } // switch

        // While a cell is being edited, grid input keys are sent through OnKeyDown here and
        // reported as handled, so the base class does not process them as command keys.
        if( ( m_rootGrid.EditingCell != null ) && ( this.IsInputKey( keyData ) ) )
        {
          KeyEventArgs evt = new KeyEventArgs( keyData );
          this.OnKeyDown( evt );
          processed = true;
        }
      }
      catch( GridValidationException )
      {
      }

      if( processed )
        return true;

      return base.ProcessCmdKey( ref msg, keyData );
    }

    #endregion
  }
}
