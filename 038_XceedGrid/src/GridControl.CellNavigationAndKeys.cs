/*
 * Turns keyboard input into moves of the current cell or row, horizontal or vertical scrolling and
 * row selection in the root grid, and handles the grid's own role as a cell editor. OnKeyDown
 * sends each navigation key to a HandleKey_ method only when the current cell or row does not
 * claim the key. Those methods call the Move helpers, then call RefreshSelectionAfterMove with the
 * row that was current before the move. ProcessCmdKey runs before OnKeyDown and handles Enter and
 * Escape for row and cell editing. The timer and idle handlers share the root grid's current cell,
 * row and column with the key path and drive error blinking, auto scrolling and editor focus.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

using Xceed.Utils.Data;
using Xceed.UI;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Editors;
using Xceed.Validation;

namespace Xceed.Grid
{
    public partial class GridControl : ThemedControl, ISupportInitialize, ICellEditor, System.ICloneable
    {
        /// <summary>
        /// Moves one cell to the right in the current row, treating the fixed columns and the
        /// scrolling columns as two runs joined end to end. With two fixed and three scrolling
        /// columns, a cell at fixed paint index 1 gives paint index 2, which is not below 2, so
        /// scrolling column 0 is chosen. A cell on the last scrolling column keeps its own column.
        /// Nothing happens when the row disallows cell navigation or no current cell exists.
        /// </summary>
        private void MoveToNextCell()
        {
            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;
            DetailGrid currentGrid = this.m_rootGrid.CurrentGrid;
            Cell currentCell = this.m_rootGrid.CurrentCell;
            if( ( currentRow == null )
              || ( !currentRow.AllowCellNavigation )
              || ( currentGrid == null )
              || ( currentCell == null ) )
                return;

            // Paint indexes count from zero inside each run, so these counts are the bounds
            // checked against the incremented index.
            int scrollingColumnCount = currentGrid.Columns.PaintableScrollingColumnCount;
            int fixedColumnCount = currentGrid.Columns.PaintableFixedColumnCount;
            Column paintableColumn = currentCell.ParentColumn;
            Cell cell = null;

            // The index is only compared to the count of the run the column belongs to, so an
            // index past the end never reaches a lookup.
            int paintIndex = currentCell.ParentColumn.PaintIndex + 1;

            if( paintableColumn.Fixed )
            {
                if( paintIndex < fixedColumnCount )
                    paintableColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( paintIndex );
                else if( scrollingColumnCount > 0 )
                    paintableColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
            }
            else
            {
                if( paintIndex < scrollingColumnCount )
                    paintableColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintIndex );
            }

            // GetCurrentableCell gets true here and false in MoveToPreviousCell. It returns the
            // cell that can become current for the chosen column in this row, or null.
            cell = this.GetCurrentableCell( paintableColumn, currentRow, true );

            // Don't stay in a fixed cell if the grid can scroll
            if( ( cell == currentCell )
               && currentCell.ParentColumn.Fixed
               && ( scrollingColumnCount > 0 ) )
            {
                // Covers a fixed cell whose forward candidates yield the same cell. Starting again
                // at the first scrolling column lets Tab and Right leave the fixed area.
                paintableColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( 0 );
                cell = this.GetCurrentableCell( paintableColumn, currentRow, true );
            }

            // A null result leaves the current cell unchanged instead of clearing it.
            if( cell != null )
                this.m_rootGrid.SetCurrentCell( cell, true );
        }

        /// <summary>
        /// Moves one cell to the left. If the current cell is unchanged, it scrolls to the leftmost
        /// page and then brings the current cell into view.
        /// </summary>
        private void MoveToPreviousCellAndScroll()
        {
            Cell originalCell = this.m_rootGrid.CurrentCell;

            // The cell is compared before and after this call, so an unchanged cell means the left
            // edge of navigable cells was reached.
            this.MoveToPreviousCell();

            if( ( this.m_rootGrid.CurrentCell != null )
                && ( originalCell == this.m_rootGrid.CurrentCell ) )
            {
                // At the edge nothing is left to select, so only the view moves, showing the
                // leftmost columns.
                this.Scroll( ScrollDirection.LeftmostPage );
            }

            if( this.m_rootGrid.CurrentCell != null )
                this.m_rootGrid.CurrentCell.BringIntoView();
        }

        /// <summary>
        /// Mirrors MoveToNextCell toward the left. A scrolling cell at paint index 0 steps into the
        /// last fixed column. A fixed cell at paint index 0 keeps its column. With three fixed
        /// columns, a cell on scrolling column 0 gives paint index -1, so fixed column 2 is chosen.
        /// </summary>
        private void MoveToPreviousCell()
        {
            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;
            DetailGrid currentGrid = this.m_rootGrid.CurrentGrid;
            Cell currentCell = this.m_rootGrid.CurrentCell;
            if( ( currentRow == null )
              || ( !currentRow.AllowCellNavigation )
              || ( currentGrid == null )
              || ( currentCell == null ) )
                return;

            int scrollingColumnCount = currentGrid.Columns.PaintableScrollingColumnCount;
            int fixedColumnCount = currentGrid.Columns.PaintableFixedColumnCount;
            Column paintableColumn = currentCell.ParentColumn;
            Cell cell = null;

            int paintIndex = currentCell.ParentColumn.PaintIndex - 1;

            if( paintableColumn.Fixed )
            {
                if( paintIndex >= 0 )
                    paintableColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( paintIndex );
            }
            else
            {
                if( paintIndex >= 0 )
                    paintableColumn = currentGrid.Columns.GetScrollingColumnFromPaintIndex( paintIndex );
                else if( fixedColumnCount > 0 )
                    paintableColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
            }

            // The false flag is the counterpart of the true passed by MoveToNextCell for the same
            // helper.
            cell = this.GetCurrentableCell( paintableColumn, currentRow, false );

            // Don't stay in a scrolling cell if the grid scrollable when you can use the fixed cells
            if( ( cell == currentCell )
                && !currentCell.ParentColumn.Fixed
                && ( fixedColumnCount > 0 ) )
            {
                // Covers a scrolling cell whose candidates lead back to itself while fixed columns
                // exist. It retries from the last fixed column so leftward moves can reach the
                // fixed area.
                paintableColumn = currentGrid.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
                cell = this.GetCurrentableCell( paintableColumn, currentRow, false );
            }

            if( cell != null )
                this.m_rootGrid.SetCurrentCell( cell, true );
        }

        /// <summary>
        /// Moves roughly one visible page of columns to the left within the current row. A fixed
        /// cell jumps to the first fixed cell that can be current and is paintable. A scrolling
        /// cell uses the paint manager to turn the visible body width into a column offset from its
        /// paint index.
        /// </summary>
        private void MoveToPreviousCellSidePage()
        {
            Rectangle gridRectangle = this.m_paintManager.GridBodyRectangle;
            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;
            Cell currentCell = this.m_rootGrid.CurrentCell;
            // A zero or negative body width means no page size exists, so the method returns
            // without moving.
            if( ( gridRectangle.Width <= 0 )
                || ( currentCell == null )
                || ( currentRow == null ) )
                return;

            DetailGrid gridContext = currentCell.ParentGrid;

            // Get the current column
            Column paintableColumn = currentCell.ParentColumn;
            Column currentColumn;
            Cell nextCell;

            // If the cell is a fixed column, go to the first column
            if( paintableColumn.Fixed )
            {
                // Starts at fixed paint index 0 and walks right until a cell that can be current
                // and is paintable is found or the columns run out.
                currentColumn = gridContext.Columns.GetFixedColumnFromPaintIndex( 0 );
                nextCell = ( currentColumn == null )
                    ? null : currentRow.Cells[ currentColumn.Index ];

                while( ( nextCell != null )
                    && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
                {
                    currentColumn = currentColumn.GetNextPaintableColumn();
                    nextCell = ( currentColumn == null )
                        ? null : currentRow.Cells[ currentColumn.Index ];
                }

                if( nextCell != null )
                    this.m_rootGrid.SetCurrentCell( nextCell, true );
                // The fixed case is complete here, and the pixel-based page logic below applies
                // only to scrolling columns.
                return;
            }

            // if the cell is a scrolling column, handle the scrolling grid case
            int paintIndex = paintableColumn.PaintIndex;

            // adjust the scroll
            int overflow = this.m_paintManager.FirstScrollingColumnLeftPosition( gridContext ) - gridRectangle.Right;
            // The overflow is the distance from the body's right edge to the first scrolling
            // column's left edge, taken negative so the offset points left. The paint manager
            // converts it into a number of columns relative to paintIndex and may adjust overflow
            // through the ref parameter.
            int scrollAmount = this.m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( gridContext, ref overflow, paintIndex );

            // The returned offset is added to the index, so a negative offset moves the target
            // left.
            paintIndex += scrollAmount;

            // A zero offset means no full page could be skipped, for example when a single column
            // is wider than the body. Stepping back one column still makes the key move, unless
            // the cell is already at index 0.
            if( ( scrollAmount == 0 )
                && ( paintIndex > 0 ) )
            {
                paintIndex--;
            }

            currentColumn = gridContext.Columns.GetScrollingColumnFromPaintIndex( paintIndex );
            nextCell = currentRow.Cells[ currentColumn.Index ];

            // Skips forward past cells that cannot be current or are not paintable, so the landing
            // cell may lie right of the computed index.
            while( ( nextCell != null )
                && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
            {
                currentColumn = currentColumn.GetNextPaintableColumn();
                nextCell = ( currentColumn == null )
                    ? null : currentRow.Cells[ currentColumn.Index ];
            }

            // if the resulting cell is the same as the originating cell, subtract one and try again
            if( nextCell == currentCell )
            {
                // The forward skip led back to the start cell, so this searches backward from the
                // column just before it. That guarantees leftward motion when any eligible cell
                // exists.
                currentColumn = currentCell.ParentColumn.GetPreviousPaintableColumn();
                nextCell = ( currentColumn == null )
                    ? null : currentRow.Cells[ currentColumn.Index ];

                while( ( nextCell != null )
                    && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
                {
                    currentColumn = currentColumn.GetPreviousPaintableColumn();
                    nextCell = ( currentColumn == null )
                        ? null : currentRow.Cells[ currentColumn.Index ];
                }

                // No scrolling cell to the left was eligible, so the search goes on from the last
                // fixed column toward fixed index 0.
                if( ( nextCell == null )
                    && ( this.m_rootGrid.Columns.PaintableFixedColumnCount > 0 ) )
                {
                    currentColumn = gridContext.Columns.GetFixedColumnFromPaintIndex( this.m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
                    nextCell = ( currentColumn == null )
                        ? null : currentRow.Cells[ currentColumn.Index ];

                    while( ( nextCell != null )
                        && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
                    {
                        currentColumn = currentColumn.GetPreviousPaintableColumn();
                        nextCell = ( currentColumn == null )
                            ? null : currentRow.Cells[ currentColumn.Index ];
                    }
                }
            }

            // A null result leaves the current cell where it was.
            if( nextCell != null )
                this.m_rootGrid.SetCurrentCell( nextCell, true );
        }

        /// <summary>
        /// Moves roughly one visible page of columns to the right, mirroring
        /// MoveToPreviousCellSidePage. A fixed cell jumps to the last eligible fixed cell, or into
        /// the scrolling columns if it is already there. A scrolling cell jumps by the column count
        /// that fits in the body width.
        /// </summary>
        private void MoveToNextCellSidePage()
        {
            Rectangle gridRectangle = this.m_paintManager.GridBodyRectangle;
            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;
            Cell currentCell = this.m_rootGrid.CurrentCell;
            // The same guards as the leftward version apply: no page width, no current cell or no
            // CellRow means no move.
            if( ( gridRectangle.Width <= 0 )
                || ( currentCell == null )
                || ( currentRow == null ) )
                return;

            DetailGrid gridContext = currentCell.ParentGrid;

            Column paintableColumn;
            Cell nextCell;

            if( currentCell.ParentColumn.Fixed )
            {
                // Searches backward from the last fixed column for the rightmost fixed cell that
                // can be current and is paintable.
                paintableColumn = gridContext.Columns.GetFixedColumnFromPaintIndex( this.m_rootGrid.Columns.PaintableFixedColumnCount - 1 );
                nextCell = ( paintableColumn == null )
                    ? null : currentRow.Cells[ paintableColumn.Index ];

                while( ( nextCell != null )
                    && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
                {
                    paintableColumn = paintableColumn.GetPreviousPaintableColumn();
                    nextCell = ( paintableColumn == null )
                        ? null : currentRow.Cells[ paintableColumn.Index ];
                }

                // When the current cell is already the rightmost eligible fixed cell, the search
                // goes on into the scrolling area from its first column, walking right.
                if( ( nextCell == currentCell )
                    && ( gridContext.Columns.PaintableFixedColumnCount > 0 ) )
                {
                    paintableColumn = gridContext.Columns.GetScrollingColumnFromPaintIndex( 0 );
                    nextCell = ( paintableColumn == null )
                        ? null : currentRow.Cells[ paintableColumn.Index ];

                    while( ( nextCell != null )
                        && ( !nextCell.CanBeCurrent || !nextCell.GetPaintableAssumingParentIsPaintable() ) )
                    {
                        paintableColumn = paintableColumn.GetNextPaintableColumn();
                        nextCell = ( paintableColumn == null )
                            ? null : currentRow.Cells[ paintableColumn.Index ];
                    }
                }

                if( nextCell != null )
                    this.m_rootGrid.SetCurrentCell( nextCell, true );
                // The fixed case ends here. The code below handles only scrolling cells.
                return;
            }

            // if the cell is a scrolling column, handle the scrolling grid case
            int paintIndex = currentCell.ParentColumn.PaintIndex;

            // adjust the scroll
            int overflow = gridRectangle.Right - this.m_paintManager.FirstScrollingColumnLeftPosition( gridContext );
            // The overflow is positive here, the body's width from the first scrolling column to
            // the right edge, so the paint manager returns a rightward column offset from
            // paintIndex.
            int scrollAmount = this.m_paintManager.GetHorizontalScrollOffsetFromPixelOffset( gridContext, ref overflow, paintIndex );

            paintIndex += scrollAmount;

            // With no whole page to skip, the index still advances by one when a next scrolling
            // column exists, so the key always has a target to its right.
            if( ( scrollAmount == 0 )
                && ( ( paintIndex + 1 ) < gridContext.Columns.PaintableScrollingColumnCount ) )
            {
                paintIndex++;
            }

            // The result is not checked for null before indexing the row's cells, so paintIndex
            // has to name an existing scrolling column.
            paintableColumn = gridContext.Columns.GetScrollingColumnFromPaintIndex( paintIndex );
            nextCell = currentRow.Cells[ paintableColumn.Index ];

            // Walks left from the target to the nearest eligible cell. This check uses
            // GetPaintable, while the leftward version uses GetPaintableAssumingParentIsPaintable.
            while( ( nextCell != null )
                && ( !nextCell.CanBeCurrent || !nextCell.GetPaintable() ) )
            {
                paintableColumn = paintableColumn.GetPreviousPaintableColumn();
                nextCell = ( paintableColumn == null )
                    ? null : currentRow.Cells[ paintableColumn.Index ];
            }

            // if the resulting cell is the same as the originating cell, add one and try again
            if( nextCell == currentCell )
            {
                // The leftward skip came back to the start cell, so this searches rightward from
                // the following column to make sure the move goes forward.
                paintableColumn = currentCell.ParentColumn.GetNextPaintableColumn();
                nextCell = ( paintableColumn == null )
                    ? null : currentRow.Cells[ paintableColumn.Index ];

                while( ( nextCell != null )
                    && ( !nextCell.CanBeCurrent || !nextCell.GetPaintable() ) )
                {
                    paintableColumn = paintableColumn.GetNextPaintableColumn();
                    nextCell = ( paintableColumn == null )
                        ? null : currentRow.Cells[ paintableColumn.Index ];
                }
            }

            // A null result means nothing eligible was found, and the current cell is left
            // unchanged.
            if( nextCell != null )
                this.m_rootGrid.SetCurrentCell( nextCell, true );
        }

        /// <summary>
        /// Timer handler that counts down the blink counter of each Cell, RowSelector or CellRow in
        /// the blinking list. An element is repainted while its counter stays above zero and is
        /// removed when the counter hits zero or it no longer belongs to this grid. An element
        /// starting at 3 is repainted at 2 and at 1 and removed on the third tick. List entries of
        /// other types are left untouched.
        /// </summary>
        private void ErrorBlinkingElement_Tick( object sender, EventArgs e )
        {
            // Walking from the end lets RemoveBlinkingErrorElement delete entry i without shifting
            // the entries still to be visited.
            for( int i = m_blinkingElement.Count - 1; i >= 0; i-- )
            {
                // because OnBlinkingRemainingChanged might remove elements 
                // from the list (when GridControl Changes)
                // we have to protect against it
                Object currentObject = m_blinkingElement[ i ];

                Cell cell = currentObject as Cell;

                if( cell != null )
                {
                    int remainingTimes = cell.ErrorBlinkingRemaining - 1;

                    // An element moved to another GridControl is dropped, so this timer never
                    // repaints or counts down for a foreign grid.
                    if( ( remainingTimes == 0 )
                        || ( cell.GridControl != this ) )
                    {
                        this.RemoveBlinkingErrorElement( i );
                    }
                    else
                    {
                        cell.ErrorBlinkingRemaining = remainingTimes;
                        cell.Invalidate();
                        // Update forces the invalidated area to paint right away, so each tick
                        // shows a visible blink step instead of merging with later paints.
                        this.Update();
                    }
                }
                else
                {
                    RowSelector rowSelector = currentObject as RowSelector;

                    if( rowSelector != null )
                    {
                        int remainingTimes = rowSelector.ErrorBlinkingRemaining - 1;
                        if( ( remainingTimes == 0 )
                            || ( rowSelector.GridControl != this ) )
                        {
                            this.RemoveBlinkingErrorElement( i );
                        }
                        else
                        {
                            rowSelector.ErrorBlinkingRemaining = remainingTimes;
                            rowSelector.Invalidate();
                            this.Update();
                        }
                    }
                    else
                    {
                        CellRow cellRow = currentObject as CellRow;

                        if( cellRow != null )
                        {
                            int remainingTimes = cellRow.ErrorBlinkingRemaining - 1;
                            if( ( remainingTimes == 0 )
                                || ( cellRow.GridControl != this ) )
                            {
                                this.RemoveBlinkingErrorElement( i );
                            }
                            else
                            {
                                cellRow.ErrorBlinkingRemaining = remainingTimes;
                                cellRow.Invalidate();
                                this.Update();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Idle handler that runs once per subscription and gives keyboard focus back to the
        /// control of the focused cell editor, if there is one.
        /// </summary>
        private void IdleResetFocusOnEditor( object sender, EventArgs e )
        {
            // Unsubscribing first keeps the handler from running on every later idle cycle.
            Application.Idle -= new EventHandler( IdleResetFocusOnEditor );

            if( this.m_rootGrid != null )
            {
                EditorContainer container = this.m_rootGrid.CellEditorManagerCore.FocusedEditor;

                if( container != null )
                    container.Control.Focus();
            }
        }

        /// <summary>
        /// Each tick of the auto-scroll timer scrolls one step in the stored direction. The
        /// direction field has to be set before the timer starts.
        /// </summary>
        private void AutoScrollTimer_Tick( Object source, EventArgs e )
        {
            this.Scroll( m_autoScrollDirection );
        }

        /// <summary>
        /// Keeps a valid current column when the paint manager reports a change in a column's
        /// paintable state. If the current column has become hidden or fixed, a nearby scrolling
        /// column takes its place, or else the last fixed column. If no column is current and batch
        /// initialization is not in progress, the first paintable column and its cell become
        /// current.
        /// </summary>
        private void PaintManager_ScrollingColumnPaintableStateChanged( object sender, ColumnPaintableStateChangedEventArgs e )
        {
            Column changedColumn = e.Column;
            Column currentColumn = this.m_rootGrid.CurrentColumn;

            if( changedColumn == currentColumn )
            {
                if( ( !changedColumn.GetPaintableAssumingParentIsPaintable() )
                    || ( changedColumn.Fixed ) )
                {
                    int oldPaintableIndex = e.OldPaintIndex;
                    Column newCurrentColumn = null;

                    DetailGrid gridContext = e.Grid;

                    // Get the newly current column
                    // OldPaintIndex == NewPaintIndex because this column was the column changed and only its
                    // paintable state changed (not its paint index)
                    int scrollingColumnCount = gridContext.Columns.PaintableScrollingColumnCount;

                    // After the change, the scrolling column that now holds the old paint index is
                    // the neighbour to the right of where the current column was.
                    if( oldPaintableIndex < scrollingColumnCount )
                    {
                        newCurrentColumn = gridContext.Columns.GetScrollingColumnFromPaintIndex( oldPaintableIndex );
                    }

                    if( ( newCurrentColumn == null )
                        && ( oldPaintableIndex > 0 ) )
                    {
                        // With three scrolling columns left and an old index of 3, this gives
                        // Math.Min(2, 2), which is 2, the last column. With no scrolling columns
                        // the result is -1 and the lookup is skipped.
                        int typedPaintableIndex = Math.Min( scrollingColumnCount - 1, e.OldPaintIndex - 1 );

                        if( typedPaintableIndex != -1 )
                            newCurrentColumn = gridContext.Columns.GetScrollingColumnFromPaintIndex( typedPaintableIndex );
                    }

                    int fixedColumnCount = gridContext.Columns.PaintableFixedColumnCount;

                    // The last fixed column is the final fallback. If nothing qualifies,
                    // SetCurrentColumn is called with null.
                    if( ( newCurrentColumn == null )
                        && ( fixedColumnCount > 0 ) )
                    {
                        newCurrentColumn = gridContext.Columns.GetFixedColumnFromPaintIndex( fixedColumnCount - 1 );
                    }

                    this.m_rootGrid.SetCurrentColumn( newCurrentColumn, true );
                    return;
                }
            }

            // InBatchInitialization stops the reset while a batch is in progress, so columns that
            // are still being set up do not move the current column.
            if( ( currentColumn == null )
                && ( !this.m_rootGrid.InBatchInitialization ) )
            {
                this.ResetCurrentColumnToFirstPaintableColumn();
                this.m_rootGrid.SetCurrentCellToCurrentColumn();
            }
        }

        /// <summary>
        /// Moves to the previous row and refreshes selection against the row that was current
        /// before the move. Alt combinations are left unhandled for other processing.
        /// </summary>
        private void HandleKey_Up( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            // Any exception from the move is swallowed, so selection is still refreshed and the
            // key still counts as handled.
            try
            {
                this.MoveToPreviousRowAndScroll();
            }
            catch
            {
            }

            this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );

            e.Handled = true;
        }

        /// <summary>
        /// Moves to the next row. It follows the same pattern as HandleKey_Up, including the
        /// swallowed exceptions and the selection refresh from the starting row.
        /// </summary>
        private void HandleKey_Down( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            try
            {
                this.MoveToNextRowAndScroll();
            }
            catch
            {
            }

            this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );

            e.Handled = true;
        }

        private void HandleKey_Left( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;

            // Cell navigation applies when the current CellRow allows it, or when the current row
            // is not a CellRow and the grid allows it. Otherwise the key scrolls the view left.
            if( ( ( currentRow == null ) && ( this.m_rootGrid.AllowCellNavigation ) )
                || ( ( currentRow != null ) && ( currentRow.AllowCellNavigation ) ) )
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
                this.Scroll( ScrollDirection.Left );
            }

            // The row read after the move is passed here, while Up and Down pass the row saved
            // before their move.
            this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, this.m_rootGrid.CurrentRow );

            e.Handled = true;
        }

        /// <summary>
        /// Mirrors HandleKey_Left: it moves one cell right when cell navigation is allowed and
        /// otherwise scrolls right.
        /// </summary>
        private void HandleKey_Right( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            CellRow currentRow = this.m_rootGrid.CurrentRow as CellRow;

            if( ( ( currentRow == null ) && ( this.m_rootGrid.AllowCellNavigation ) )
                || ( ( currentRow != null ) && ( currentRow.AllowCellNavigation ) ) )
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

            this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, this.m_rootGrid.CurrentRow );

            e.Handled = true;
        }

        /// <summary>
        /// Ctrl+PageUp moves to the first row and passes Keys.Control to the selection refresh. A
        /// plain PageUp moves one page up and passes Keys.None.
        /// </summary>
        private void HandleKey_PageUp( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            if( e.Control )
            {
                try
                {
                    this.MoveToFirstRowAndScroll();
                }
                catch
                {
                }

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.Control, currentRow );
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

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );
            }

            e.Handled = true;
        }

        /// <summary>
        /// Ctrl+PageDown moves to the last row and a plain PageDown moves one page down. Selection
        /// is refreshed from the starting row in both cases.
        /// </summary>
        private void HandleKey_PageDown( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            if( e.Control )
            {
                try
                {
                    this.MoveToLastRowAndScroll();
                }
                catch
                {
                }

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.Control, currentRow );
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

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );
            }

            e.Handled = true;
        }

        /// <summary>
        /// Ctrl+Home goes to the first row and then to its first cell. A plain Home only moves to
        /// the first cell, and only when a row is current. With no current row the key stays
        /// unhandled, and OnKeyDown then offers it to the current cell and row.
        /// </summary>
        private void HandleKey_Home( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            if( e.Control )
            {
                try
                {
                    // Rows move before columns so that the column move acts on the row just
                    // reached.
                    this.MoveToFirstRowAndScroll();
                    this.MoveToFirstColumnCellAndScroll();
                }
                catch
                {
                }

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.Control, currentRow );

                e.Handled = true;
            }
            else
            {
                if( this.m_rootGrid.CurrentRow != null )
                {
                    try
                    {
                        this.MoveToFirstColumnCellAndScroll();
                    }
                    catch
                    {
                    }

                    this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Mirrors HandleKey_Home: Ctrl+End reaches the last row and its last cell, and a plain End
        /// moves to the last cell of the current row.
        /// </summary>
        private void HandleKey_End( KeyEventArgs e )
        {
            if( e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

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

                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.Control, currentRow );

                e.Handled = true;
            }
            else
            {
                if( this.m_rootGrid.CurrentRow != null )
                {
                    try
                    {
                        this.MoveToLastColumnCellAndScroll();
                    }
                    catch
                    {
                    }

                    this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, Keys.None, currentRow );

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Tab moves to the next cell and Shift+Tab to the previous one, wrapping to the first or
        /// last cell when the move cannot go further. Ctrl or Alt combinations, and rows that
        /// disallow cell navigation, leave the key unhandled so focus can leave the grid.
        /// </summary>
        private void HandleKey_Tab( KeyEventArgs e )
        {
            if( e.Control || e.Alt )
                return;

            Row currentRow = this.m_rootGrid.CurrentRow;

            if( ( this.m_rootGrid.CurrentCell != null ) && ( this.m_rootGrid.CurrentCell.ParentRow.AllowCellNavigation ) )
            {
                Cell currentCell = this.m_rootGrid.CurrentCell;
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

                    // An unchanged current cell means the edge of the row was reached, so the cell
                    // wraps around.
                    if( this.m_rootGrid.CurrentCell == currentCell )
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

                // Only the Shift bit of the modifiers is passed as the second argument.
                this.m_rootGrid.RefreshSelectionAfterMove( e.Modifiers, ( e.Modifiers & Keys.Shift ), currentRow );

                e.Handled = true;
            }
        }

        /// <summary>
        /// Space toggles the current row's selection in MultiSimple mode, and in MultiExtended mode
        /// only when Control is the exact modifier. None and One modes leave the key unhandled.
        /// </summary>
        private void HandleKey_Space( KeyEventArgs e )
        {
            if( ( this.m_rootGrid.CurrentRow != null ) && ( this.m_rootGrid.CurrentRow.CanBeSelected ) )
            {
                switch( m_rootGrid.SelectionMode )
                {
                    case SelectionMode.None:
                        break;

                    case SelectionMode.One:
                        break;

                    case SelectionMode.MultiExtended:
                        {
                            if( e.Modifiers == Keys.Control )
                            {
                                this.m_rootGrid.CurrentRow.IsSelected =
                                    ( !this.m_rootGrid.CurrentRow.IsSelected );

                                e.Handled = true;
                            }
                            break;
                        }

                    case SelectionMode.MultiSimple:
                        {
                            this.m_rootGrid.CurrentRow.IsSelected =
                                ( !this.m_rootGrid.CurrentRow.IsSelected );

                            e.Handled = true;
                            break;
                        }

                    default:
                        {
                            // Any SelectionMode value outside the four cases above is an internal
                            // error, so it throws instead of being ignored.
                            throw new GridInternalException(
                                "The value of the SelectionMode property is set to an unexpected value : "
                                + m_rootGrid.SelectionMode.ToString() + "." );
                        }
                }
            }
        }

        /// <summary>
        /// Tells whether the current cell, and then the current row, wants the key for itself.
        /// OnKeyDown uses this to stand aside from grid navigation.
        /// </summary>
        private bool IsInputKeyForCurrentElement( Keys keyData )
        {
            if( ( this.m_rootGrid.CurrentCell != null )
                && ( this.m_rootGrid.CurrentCell.IsInputKey( keyData ) ) )
                return true;

            if( ( this.m_rootGrid.CurrentRow != null )
                && ( this.m_rootGrid.CurrentRow.IsInputKey( keyData ) ) )
                return true;

            return false;
        }

        /// <summary>
        /// The character counterpart of IsInputKeyForCurrentElement, checking the current cell
        /// first and then the current row.
        /// </summary>
        private bool IsInputCharForCurrentElement( char charCode )
        {
            if( ( this.m_rootGrid.CurrentCell != null )
                && ( this.m_rootGrid.CurrentCell.IsInputChar( charCode ) ) )
                return true;

            if( ( this.m_rootGrid.CurrentRow != null )
                && ( this.m_rootGrid.CurrentRow.IsInputChar( charCode ) ) )
                return true;

            return false;
        }

        /// <summary>
        /// Claims the keys the grid needs, so Windows Forms delivers them to OnKeyDown instead of
        /// using them for dialog navigation. These are arrows, paging keys, Home and End without
        /// Alt, and Ctrl+Space. After that, the current cell or row is asked.
        /// </summary>
        protected override bool IsInputKey( Keys keyData )
        {
            if( ( keyData & Keys.Alt ) == 0 )
            {
                switch( keyData & Keys.KeyCode )
                {
                    case Keys.Down:
                    case Keys.Up:

                    case Keys.Right:
                    case Keys.Left:

                    case Keys.PageDown:
                    case Keys.PageUp:
                    case Keys.Home:
                    case Keys.End:
                        {
                            return true;
                        }
                }

                // Only the exact Ctrl+Space combination is claimed, so a plain Space goes to the
                // current element check and the base class.
                if( keyData == ( Keys.Space | Keys.Control ) )
                    return true;
            }

            if( this.IsInputKeyForCurrentElement( keyData ) )
                return true;

            // Check for the Tab key to cancel a currently rejecting validation state
            if( ( keyData == Keys.Tab ) || ( keyData == ( Keys.Shift | Keys.Tab ) ) )
            {
                CellRow cellRow = this.m_rootGrid.CurrentRow as CellRow;

                // Tab and Shift+Tab are claimed only while a CellRow is being edited. Otherwise
                // they return false and focus can move to the next control.
                return ( ( cellRow != null ) && ( cellRow.IsBeingEdited ) );
            }

            return base.IsInputKey( keyData );
        }

        /// <summary>
        /// Characters the current cell or row accepts are claimed, and all others are left to the
        /// base control.
        /// </summary>
        protected override bool IsInputChar( char charCode )
        {
            if( this.IsInputCharForCurrentElement( charCode ) )
                return true;

            return base.IsInputChar( charCode );
        }

        /// <summary>
        /// Routes a key press through the base event first, so KeyDown subscribers can mark it
        /// handled. Then come the grid's navigation handlers, then the current cell, then the
        /// current row, each step running only while the key is unhandled. A disposed or disposing
        /// grid just calls the base class.
        /// </summary>
        protected override void OnKeyDown( KeyEventArgs e )
        {
            if( this.IsDisposed || this.Disposing )
            {
                base.OnKeyDown( e );
                return;
            }

            try
            {
                base.OnKeyDown( e );

                // Grid navigation is skipped when the current cell or row claims the key, for
                // example an arrow used inside a cell's own behaviour.
                if( ( e.Handled == false ) && !this.IsInputKeyForCurrentElement( e.KeyData ) )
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

                // Check if the cell or row must handle the keys, if it wasn't handled above
                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentCell != null ) )
                    this.m_rootGrid.CurrentCell.OnKeyDown( e );

                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentRow != null ) )
                    this.m_rootGrid.CurrentRow.OnKeyDown( e );
            }
            catch( GridValidationException )
            { // Ignore exception raise by a property value validation
            }
        }

        /// <summary>
        /// Passes characters to the base class and then to the current cell and row in that order,
        /// stopping once one marks the event handled.
        /// </summary>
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

                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentCell != null ) )
                    this.m_rootGrid.CurrentCell.OnKeyPress( e );

                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentRow != null ) )
                    this.m_rootGrid.CurrentRow.OnKeyPress( e );
            }
            catch( GridValidationException )
            { // Ignore exception raise by a property value validation
            }
        }

        /// <summary>
        /// Follows the same route as OnKeyPress for key releases: base class, then current cell,
        /// then current row.
        /// </summary>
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

                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentCell != null ) )
                    this.m_rootGrid.CurrentCell.OnKeyUp( e );

                if( ( !e.Handled ) && ( this.m_rootGrid.CurrentRow != null ) )
                    this.m_rootGrid.CurrentRow.OnKeyUp( e );
            }
            catch( GridValidationException )
            { // Ignore exception raise by a property value validation
            }
        }

        /// <summary>
        /// Runs before key events. It first lets a focused editor keep any key its
        /// CellEditorManager claims. Plain Enter commits and plain Escape cancels the current cell
        /// or row edit. While a cell is being edited, keys the grid treats as input are sent to
        /// OnKeyDown directly. Returning true stops further processing of the message.
        /// </summary>
        [SecurityPermission( SecurityAction.LinkDemand, UnmanagedCode = true )]
        [SecurityPermission( SecurityAction.InheritanceDemand, UnmanagedCode = true )]
        protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
        {
            if( this.IsDisposed || this.Disposing )
                return base.ProcessCmdKey( ref msg, keyData );

            // The editor manager is null when the root grid is, and every later use checks for
            // null.
            CellEditorManagerCore cem = ( this.m_rootGrid == null ) ? null : this.m_rootGrid.CellEditorManagerCore;

            if( cem != null )
            {
                EditorContainer focusedEditor = cem.FocusedEditor;

                // Leaving claimed keys to the base class lets the editor control get keys such as
                // arrows without the grid moving the current cell.
                if( ( focusedEditor != null ) && focusedEditor.CellEditorManager.IsInputKey( focusedEditor.Control, focusedEditor.Cell, keyData ) )
                    return base.ProcessCmdKey( ref msg, keyData );
            }

            bool handled = false;

            try
            {
                switch( ( keyData & Keys.KeyCode ) )
                {
                    case Keys.Enter:
                        if( ( keyData & Keys.Modifiers ) == Keys.None )
                        {
                            Row startRow = this.m_rootGrid.CurrentRow;

                            try
                            {
                                InsertionRow insertionRow = this.m_rootGrid.CurrentRow as InsertionRow;

                                if( insertionRow != null )
                                {
                                    if( insertionRow.IsBeingEdited )
                                    {
                                        // handled is set before EndEdit, so a
                                        // GridValidationException during the commit, which is
                                        // caught below, still reports the key as handled.
                                        handled = true;
                                        insertionRow.EndEdit( true );
                                    }
                                }
                                else
                                {
                                    CellRow cellRow = this.m_rootGrid.CurrentRow as CellRow;

                                    if( ( cellRow != null ) && ( cellRow.IsBeingEdited ) )
                                    {
                                        handled = true;
                                        cellRow.EndEdit();
                                    }
                                }
                            }
                            finally
                            {
                                // Ending the edit can change the current row, and the finally
                                // block refreshes selection against the starting row even when the
                                // commit throws.
                                if( startRow != this.m_rootGrid.CurrentRow )
                                    this.m_rootGrid.RefreshSelectionAfterMove( Keys.None, Keys.None, startRow );
                            }
                        }
                        break;

                    case Keys.Escape:
                        if( ( keyData & Keys.Modifiers ) == Keys.None )
                        {
                            // An active cell edit is cancelled first through the editor manager
                            // with false. Only when no cell is in edit does Escape cancel the
                            // whole row's edit.
                            if( this.m_rootGrid.EditingCell != null )
                            {
                                handled = true;

                                if( cem != null )
                                    cem.EndEdit( false );
                            }
                            else
                            {
                                CellRow cellRow = this.m_rootGrid.CurrentRow as CellRow;

                                if( ( cellRow != null ) && ( cellRow.IsBeingEdited ) )
                                {
                                    handled = true;
                                    cellRow.CancelEdit();
                                }
                            }
                        }
                        break;
                }

                if( this.m_rootGrid.EditingCell != null )
                {
                    // KeyDown is not raised for these keys while an editor holds focus, so a
                    // KeyEventArgs is built and passed to OnKeyDown to keep grid navigation
                    // working during a cell edit.
                    if( this.IsInputKey( keyData ) )
                    {
                        KeyEventArgs e = new KeyEventArgs( keyData );

                        this.OnKeyDown( e );
                        handled = true;
                    }
                }
            }
            catch( GridValidationException )
            { // Ignore exception raise by a property value validation
            }

            if( handled )
                return true;

            return base.ProcessCmdKey( ref msg, keyData );
        }

        #region ICellEditor Members

        /// <summary>
        /// As an ICellEditor the grid needs no extra activation step for a cell.
        /// </summary>
        void ICellEditor.ActivateControl( Cell cell )
        {
            // GridControl doesn't do anything special
        }

        Control ICellEditor.Control
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// The grid is reported as not in place, and activation clicks are not handled.
        /// </summary>
        bool ICellEditor.InPlace
        {
            get
            {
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

        /// <summary>
        /// -1 is returned for the width and for the height in any AutoHeightMode. The grid offers
        /// no fitted size of its own.
        /// </summary>
        int ICellEditor.GetFittedWidth()
        {
            return -1;
        }

        int ICellEditor.GetFittedHeight( AutoHeightMode mode )
        {
            return -1;
        }

        /// <summary>
        /// Sets the editor value by selecting the grid row whose ValueMember matches. Null and
        /// DBNull both clear the selection. ValueMember must be set first, or
        /// InvalidOperationException is thrown.
        /// </summary>
        void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
        {
            if( this.ValueMember.Length == 0 )
            {
                throw new System.InvalidOperationException( "An attempt was made to use the grid as a cell editor without a valid value in its ValueMember property." );
            }

            if( ( value == null ) || ( value == System.DBNull.Value ) )
            {
                this.SelectedValue = null;
            }
            else
            {
                this.SelectedValue = value;
            }
        }

        /// <summary>
        /// Returns SelectedValue as the editor's value and follows the same ValueMember rule as
        /// SetControlValue.
        /// </summary>
        object ICellEditor.GetControlValue()
        {
            if( this.ValueMember.Length > 0 )
            {
                return this.SelectedValue;
            }
            else
            {
                throw new System.InvalidOperationException( "An attempt was made to use the grid as a cell editor without a valid value in its ValueMember property." );
            }
        }

        /// <summary>
        /// Array.IndexOf compares the whole key value, so a key counts as an activation key only
        /// with exactly the modifiers listed in GridControl.ActivationKeys.
        /// </summary>
        bool ICellEditor.IsActivationKey( Keys keyData )
        {
            return ( Array.IndexOf( GridControl.ActivationKeys, keyData ) != -1 );
        }

        /// <summary>
        /// No character starts editing with the grid as editor. Only the keys in ActivationKeys do.
        /// </summary>
        bool ICellEditor.IsActivationChar( char charCode )
        {
            return false;
        }

        /// <summary>
        /// Passes on to the grid's IsInputKey override, so the editor and the control claim the
        /// same keys.
        /// </summary>
        bool ICellEditor.IsInputKey( Keys keyData )
        {
            return this.IsInputKey( keyData );
        }

        bool ICellEditor.IsInputChar( char charCode )
        {
            return this.IsInputChar( charCode );
        }

        #endregion ICellEditor Members
    }
}
