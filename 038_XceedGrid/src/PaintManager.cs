/*
 * Lays out and paints a grid control. The first visible body row and the first visible scrolling
 * column are held as paint indexes that stay in step with the scroll bars. From them, this class
 * computes and caches rectangles for fixed header rows, body rows, fixed footer rows, group
 * margins, row selectors and fixed column splitters, then paints those elements in a fixed order.
 * Layout is lazy: Invalidate marks it dirty, and most position queries call Update, which rebuilds
 * everything once unless layout is suspended. The suspend and paintable-state batch methods defer
 * that work while rows or columns change, and a reference-counted Graphics is shared between
 * nested callers.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Utils.Drawing;
using Xceed.UI;

namespace Xceed.Grid
{
   /// <summary>
   /// Owns the computed layout of one grid control. This covers the body rectangle, the visible
   /// row, cell, margin and splitter lists, the first visible row and column, and the caches that
   /// feed them. The fields at the end hold this state; Update rebuilds them and the paint and
   /// query methods read them.
   /// </summary>
   internal class PaintManager
   {
      /// <summary>
      /// Stores the grid and its row selector pane. ResetBounds starts with an empty layout, and
      /// because m_dirty starts out true, the first Update after construction computes the whole
      /// layout.
      /// </summary>
      public PaintManager( GridControl grid, RowSelectorPane rowSelectorPane )
      {
         if ( grid == null )
            throw new ArgumentNullException( "grid" );

         m_gridControl = grid;
         m_rowSelectorPane = rowSelectorPane;

         this.ResetBounds();
      }

      /// <summary>
      /// Subscribes to both scroll value events so that a scroll made elsewhere invalidates the
      /// layout. The grid's ScrollManager must exist when this is called.
      /// </summary>
      public void Initialize()
      {
         m_gridControl.ScrollManager.VerticalScrollValueChanged += new EventHandler( ScrollManager_VerticalScrollValueChanged );
         m_gridControl.ScrollManager.HorizontalScrollValueChanged += new EventHandler( ScrollManager_HorizontalScrollValueChanged );
      }

      /// <summary>
      /// Returns the area left for body rows after the border, scroll bars, row selector pane,
      /// fixed headers and fixed footers. It runs Update first; while layout is suspended, Update
      /// does nothing, so the value stays as the first SuspendLayout cleared it.
      /// </summary>
      public Rectangle GridBodyRectangle
      {
         get
         {
            this.Update();
            return m_gridBodyBounds;
         }
      }

      /// <summary>
      /// Both column position methods lay out first and measure from the left edge of the grid
      /// body, which already excludes the border and the row selector pane.
      /// </summary>
      public int FirstFixedColumnLeftPosition( DetailGrid grid )
      {
         this.Update();
         return this.GetFirstFixedColumnLeftPosition( grid, m_gridBodyBounds.Left );
      }

      public int FirstScrollingColumnLeftPosition( DetailGrid grid )
      {
         this.Update();
         return this.GetFirstScrollingColumnLeftPosition( grid, m_gridBodyBounds.Left );
      }

      /// <summary>
      /// Returns the root grid's first visible scrolling column as last stored by
      /// UpdateRootGridFirstVisibleColumn. It does not call Update, so it can lag behind a pending
      /// layout.
      /// </summary>
      public Column RootGridFirstVisibleRow
      {
         get
         {
            return m_rootGridFirstVisibleColumn;
         }
      }

      /// <summary>
      /// Returns the stored first body row without calling Update, so a scroll value that Update
      /// has not yet synchronized is not reflected here.
      /// </summary>
      public Row FirstVisibleBodyRow
      {
         get
         {
            return m_firstVisibleBodyRow;
         }
      }

      /// <summary>
      /// Paint index of the first body row among all paintable body rows of the root grid, counted
      /// from zero, or -1 when there is none. This is the value Update writes into the vertical
      /// scroll bar.
      /// </summary>
      public int FirstVisibleBodyRowPaintIndex
      {
         get
         {
            this.Update();
            return m_firstVisibleBodyRowPaintIndex;
         }
      }

      /// <summary>
      /// Update is skipped while updating so that layout code can read a flag it is still deciding,
      /// for example through GetGridClientRectangle, without re-entering Update, which throws if
      /// re-entered while the layout is dirty.
      /// </summary>
      public bool HorizontalScrollRequired
      {
         get
         {
            if ( !m_updating )
            {
               this.Update();
            }

            return m_horizontalScrollRequired;
         }
      }

      /// <summary>
      /// Same pattern as HorizontalScrollRequired, for the vertical bar.
      /// </summary>
      public bool VerticalScrollRequired
      {
         get
         {
            if ( !m_updating )
            {
               this.Update();
            }

            return m_verticalScrollRequired;
         }
      }

      /// <summary>
      /// Border thickness in pixels on each side of the control. GetGridClientRectangle insets by
      /// it, and the Fixed3D border is drawn with it; a new value invalidates the layout.
      /// </summary>
      public int GridBorderWidth
      {
         get
         {
            return m_gridBorderWidth;
         }
         set
         {
            if ( value < 0 )
            {
               throw new ArgumentOutOfRangeException( "GridBorderWidth", value, "GridBorderWidth must be greater than or equal to 0." );
            }

            if ( m_gridBorderWidth != value )
            {
               m_gridBorderWidth = value;
               this.Invalidate();
            }
         }
      }

      /// <summary>
      /// True from an Invalidate call until the next Update clears it, that is, while the cached
      /// layout may be stale.
      /// </summary>
      public bool IsDirty
      {
         get
         {
            return m_dirty;
         }
      }

      /// <summary>
      /// Largest number of paintable scrolling columns among the grids tallied by
      /// OffsetPaintableColumnCount. It is also the horizontal scroll maximum.
      /// </summary>
      public int MaxPaintableColumnCount
      {
         get
         {
            return m_maxPaintableScrollingColumnCount;
         }
      }

      /// <summary>
      /// Marks the layout stale and asks the control to repaint. Repeated calls before the next
      /// Update do nothing, so a burst of changes causes one repaint request and one recalculation.
      /// </summary>
      public void Invalidate()
      {
         if ( !m_dirty )
         {
            m_dirty = true;
            m_gridControl.Invalidate();
         }
      }

      /// <summary>
      /// Nestable. Only the outermost call clears the cached layout and suspends scrolling. While
      /// suspended, Update returns at once, so position queries see an empty layout and
      /// BringRowIntoView only records its row.
      /// </summary>
      public void SuspendLayout()
      {
         if ( m_suspendCount == 0 )
         {
            this.ResetBounds();
            m_gridControl.ScrollManager.SuspendScrolling();
         }

         m_suspendCount++;
      }

      /// <summary>
      /// Calls beyond the matching SuspendLayout count are ignored. When the count returns to zero,
      /// the layout is invalidated and scrolling resumes. The last row requested through
      /// BringRowIntoView during the suspension is then brought into view, if it still belongs to
      /// this grid and can be painted.
      /// </summary>
      public void ResumeLayout()
      {
         if ( m_suspendCount > 0 )
         {
            m_suspendCount--;

            if ( m_suspendCount == 0 )
            {
               this.Invalidate();
               m_gridControl.ScrollManager.ResumeScrolling();

               if ( m_pendingBringRowIntoView != null )
               {
                  try
                  {
                     if ( ( m_pendingBringRowIntoView.GridControl == m_gridControl ) && m_pendingBringRowIntoView.GetCanBePaintable() )
                     {
                        this.BringRowIntoView( m_pendingBringRowIntoView );
                     }
                  }
                  finally
                  {
                     // Cleared in finally so that a failing BringRowIntoView does not leave the
                     // request behind for the next resume.
                     m_pendingBringRowIntoView = null;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns the shared Graphics for the control; each call must be paired with
      /// ReleaseGraphics.
      /// </summary>
      public Graphics GetGraphics()
      {
         return this.GetGraphics( null );
      }

      /// <summary>
      /// Keeps a stack of Graphics objects with a reference count. The current instance is pushed
      /// onto m_oldCachedGraphics before being replaced or reused, so the matching release can
      /// restore it. A supplied Graphics becomes current; otherwise the current one is reused, or
      /// one is created from the control. Example: GetGraphics() creates G1 (count 1); PaintGrid
      /// supplies P, pushing G1 (count 2); its release pops G1 back.
      /// </summary>
      private Graphics GetGraphics( Graphics graphics )
      {
         if ( m_cachedGraphics != null )
         {
            m_oldCachedGraphics.Add( m_cachedGraphics );
         }

         if ( graphics != null )
         {
            m_cachedGraphics = graphics;
         }
         else if ( m_cachedGraphics == null )
         {
            m_cachedGraphics = m_gridControl.CreateGraphics();
         }

         m_cachedGraphicsRefCount++;
         return m_cachedGraphics;
      }

      public void ReleaseGraphics()
      {
         this.ReleaseGraphics( true );
      }

      /// <summary>
      /// Decrements the count. At zero, the current Graphics is disposed only if disposeGraphics is
      /// true; PaintGrid passes false because the paint event's Graphics belongs to its caller. At
      /// a non-zero count the previous instance is popped back, so a nested pair leaves the outer
      /// caller's Graphics current. A release with no outstanding get does nothing.
      /// </summary>
      private void ReleaseGraphics( bool disposeGraphics )
      {
         if ( m_cachedGraphicsRefCount > 0 )
         {
            m_cachedGraphicsRefCount--;
         }

         if ( m_cachedGraphicsRefCount == 0 )
         {
            if ( m_cachedGraphics != null )
            {
               if ( disposeGraphics )
               {
                  m_cachedGraphics.Dispose();
               }

               m_cachedGraphics = null;
            }
         }
         else
         {
            int index = m_oldCachedGraphics.Count - 1;
            m_cachedGraphics = ( m_oldCachedGraphics[ index ] as Graphics );
            m_oldCachedGraphics.RemoveAt( index );
         }
      }

      /// <summary>
      /// Scrolls vertically so a group's rows are shown. It expands the group and its ancestors. It
      /// does nothing if the group already spans the whole body or lies wholly between other
      /// visible rows; otherwise it aligns the group's first row with the top or its last row with
      /// the bottom. paramDescription only names the element in exception messages. It throws while
      /// layout is suspended, whereas BringRowIntoView defers.
      /// </summary>
      public void BringGroupIntoView( GroupBase group, string paramDescription )
      {
         if ( group == null )
         {
            throw new ArgumentNullException( "group" );
         }

         if ( ( group.GridControl != m_gridControl ) || ( !group.GetCanBePaintable() ) )
         {
            throw new ArgumentException(
                "The " + paramDescription + " cannot be brought into view because it does not belong to the grid.", "group" );
         }

         if ( this.LayoutSuspended )
         {
            throw new InvalidOperationException( "An attempt was made to bring a " + paramDescription + " into view while the layout is suspended." );
         }

         if ( this.GridBodyRectangle.IsEmpty )
            return;

         // All height measurements below share this Graphics, which is released in finally.
         Graphics graphics = this.GetGraphics();

         try
         {
            // Expanding first matters: reading BodyVisibleRows below runs Update, so the scan sees
            // the layout after the group and its parents are opened.
            this.MakeGroupVisibleAndExpanded( group, true );

            // Gather some information we'll need.
            int availableGridBodyHeight = this.GridBodyRectangle.Height;

            int groupRowCount = 0;
            bool isFirstVisibleBodyRow = true;
            bool isFirstVisibleBodyRowInGroup = false;
            bool isLastVisibleBodyRowInGroup = false;

            // After the loop, isFirstVisibleBodyRowInGroup says whether the top visible row
            // belongs to the group or a nested group, isLastVisibleBodyRowInGroup says the same
            // for the bottom row, and groupRowCount counts the visible rows that belong to it.
            foreach ( VisibleRow visibleRow in this.BodyVisibleRows )
            {
               GroupBase parentGroup = visibleRow.Row.ParentGroup;

               if ( ( parentGroup == group ) || ( parentGroup.IsChildOf( group ) ) )
               {
                  isLastVisibleBodyRowInGroup = true;
                  isFirstVisibleBodyRowInGroup |= isFirstVisibleBodyRow;
                  groupRowCount++;
               }
               else
               {
                  isLastVisibleBodyRowInGroup = false;
               }

               isFirstVisibleBodyRow = false;
            }

            // Special cases where there is nothing to do.
            if ( isFirstVisibleBodyRowInGroup && isLastVisibleBodyRowInGroup )
            {
               // The group fills the grid body from the first to the last visible row.
               return;
            }

            // When groupRowCount is zero the group is entirely off screen, so the method goes on
            // to scroll.
            if ( !isFirstVisibleBodyRowInGroup && !isLastVisibleBodyRowInGroup )
            {
               // Some group rows are visible between other visible rows.
               if ( groupRowCount != 0 )
               {
                  return;
               }
            }

            // Find the first group row.
            int rowGroupLevel = 0;
            // rowGroupLevel is passed by reference here and reused for GetLastRow; only the
            // returned rows are used.
            Row firstRow = group.GetFirstRow( RowState.Paintable, ref rowGroupLevel );

            if ( firstRow == null )
            {
               throw new ArgumentException( "The " + paramDescription + " cannot be brought into view because it does not have any visible row's.", "group" );
            }

            // Decide if we need to operate like all rows must visible or only the first row must be visible.
            bool isAllRowsCanFit = this.AllRowsOfGroupFitInGridBody( graphics, group, availableGridBodyHeight );
            // Four cases. If the whole group fits and starts below the current top, its last row
            // is aligned with the bottom, which shows all of it. If it does not fit and starts
            // above the top, the last row is also aligned with the bottom. In the other cases,
            // including a first row equal to the current top, the first row goes to the top.
            bool useLastRow = ( isAllRowsCanFit && firstRow.CompareTo( this.FirstVisibleBodyRow ) > 0 ) ||
                               ( ( isAllRowsCanFit == false ) && ( firstRow.CompareTo( this.FirstVisibleBodyRow ) < 0 ) );

            if ( useLastRow )
            {
               // Find the last group row.
               Row lastRow = group.GetLastRow( RowState.Paintable, ref rowGroupLevel );

               if ( lastRow == null )
               {
                  throw new ArgumentException( "The " + paramDescription + " cannot be brought into view because it does not have any visible row's.", "group" );
               }

               // Scroll so that the last group row ends at the bottom of the grid body.
               int lastRowIndex = this.GetRowPaintIndex( lastRow, true );

               // Calculate how many pixel we have from the bottom of the grid body to the top of the last row.
               int remainingPixelsAboveLastRow = -( availableGridBodyHeight - ( this.GetRowHeight( lastRow, graphics ) ) );

               // The offset is negative whenever the last row is shorter than the body. Example: a
               // 100 px body and a 20 px last row give -80. Walking back over 30 px rows accepts
               // two of them (-50, then -20) and stops at the third (+10). The scroll value
               // therefore moves two rows above the last row, and 80 px of rows fill the body.
               if ( remainingPixelsAboveLastRow < 0 )
               {
                  lastRowIndex += this.GetVerticalScrollOffsetFromPixelOffset( graphics, ref remainingPixelsAboveLastRow, ref lastRow );
               }

               // The new value differs from the stored first row index, so the scroll handler
               // invalidates the layout.
               this.m_gridControl.ScrollManager.VerticalScrollValue = lastRowIndex;
            }
            else
            {
               // The first group row is not visible and it must be.
               int firstRowIndex = this.GetRowPaintIndex( firstRow, true );
               this.m_gridControl.ScrollManager.VerticalScrollValue = firstRowIndex;
            }
         }
         finally
         {
            this.ReleaseGraphics();
         }
      }

      /// <summary>
      /// Scrolls the body so a row is fully shown. While layout is suspended, the row is only
      /// remembered for ResumeLayout. A row in a fixed header or footer is just made visible. A row
      /// in neither the body nor a fixed section raises an exception.
      /// </summary>
      public void BringRowIntoView( Row row )
      {
         if ( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         if ( ( row.GridControl != m_gridControl ) || ( !row.GetCanBePaintable() ) )
         {
            throw new ArgumentException( "The row cannot be brought into view because it does not belong to the grid.", "row" );
         }

         if ( this.LayoutSuspended )
         {
            m_pendingBringRowIntoView = row;
            return;
         }

         if ( row.ContainingList.IsInFixedHeaderFooter() )
         {
            // As the row is not in the grid's body, we cannot bring it into view.
            row.MakeVisible();
            return;
         }

         if ( !row.ContainingList.IsInGridBody() )
         {
            throw new InvalidOperationException( "An attempt was made to bring a row template into view." );
         }

         if ( this.GridBodyRectangle.IsEmpty )
            return;

         // Empty bounds mean the row has no visible row in the current layout: it is scrolled out,
         // or it or a group above it is hidden or collapsed.
         Rectangle rowBounds = this.GetVisualElementBounds( row );

         if ( rowBounds.IsEmpty )
         {
            // The Graphics is released in finally even when the unreachable-row return is taken.
            Graphics graphics = this.GetGraphics();
            try
            {
               GroupBase parentGroup = row.ParentGroup;

               if ( parentGroup != null )
               {
                  // The row's own parent group is expanded only when the row is not one that stays
                  // visible while that group is collapsed; outer groups are always expanded.
                  this.MakeGroupVisibleAndExpanded( parentGroup, !row.VisibleWhenCollapsed );
               }

               row.MakeVisible();

               // fromCurrentRow starts the search at the grid's current row. -1 means the row
               // could not be reached among the paintable rows.
               int rowIndex = this.GetRowPaintIndex( row, true );
               if ( rowIndex == -1 )
               {
                  return;
               }

               // A row below the current top is aligned with the bottom of the body, so scrolling
               // down moves only as far as needed. A row above the top is simply put at the top.
               if ( rowIndex > this.FirstVisibleBodyRowPaintIndex )
               {
                  int pixelFromBottom = -( this.GridBodyRectangle.Height - this.GetRowHeight( row, graphics ) );

                  // pixelFromBottom is the free space above the row when it sits at the bottom,
                  // negated. GetVerticalScrollOffsetFromPixelOffset turns it into how many
                  // preceding rows still fit, as in BringGroupIntoView.
                  if ( pixelFromBottom < 0 )
                  {
                     rowIndex += this.GetVerticalScrollOffsetFromPixelOffset( graphics, ref pixelFromBottom, ref row );
                  }
               }

               this.m_gridControl.ScrollManager.VerticalScrollValue = rowIndex;
            }
            finally
            {
               this.ReleaseGraphics();
            }
         }
         else
         {
            // The row is already visible and has bounds.
            // Make sure that it is fully visible otherwise change
            // the vertical scroll in order to see it fully.

            int pixelFromBottom = rowBounds.Bottom - this.GridBodyRectangle.Bottom;

            // The row is laid out but its bottom extends past the body. The loop counts how many
            // top rows must scroll off to cover the overflow; visibleBodyRowCount stops one short
            // of the list. Example: 25 px hidden and 20 px top rows: after one row 5 px remain,
            // after two -15, so the scroll value grows by two.
            if ( pixelFromBottom > 0 )
            {
               int visibleBodyRowCount = this.BodyVisibleRows.Count - 1;
               int i = 0;
               int newFirstVisibleRow = this.FirstVisibleBodyRowPaintIndex;

               while ( ( pixelFromBottom > 0 ) && ( i < visibleBodyRowCount ) )
               {
                  pixelFromBottom -= this.BodyVisibleRows[ i ].Bounds.Height;

                  i++;
                  newFirstVisibleRow++;
               }

               this.m_gridControl.ScrollManager.VerticalScrollValue = newFirstVisibleRow;
            }
         }
      }

      /// <summary>
      /// Scrolls horizontally so a scrolling column is in view. Fixed columns never scroll, so for
      /// them only MakeVisible runs. It throws while layout is suspended.
      /// </summary>
      public void BringColumnIntoView( Column column )
      {
         if ( column == null )
         {
            throw new ArgumentNullException( "column" );
         }

         if ( this.LayoutSuspended )
         {
            throw new InvalidOperationException( "An attempt was made to bring a column into view while the layout is suspended." );
         }

         column.MakeVisible();

         if ( column.Fixed )
            return;

         // Uses the clamped first index, which near the right end can be lower than the stored
         // one.
         int firstScrolling = this.GetFirstVisibleScrollingColumnPaintIndex( column.ParentGrid );
         int index = column.PaintIndex;

         // A column left of the view simply becomes the first visible one.
         if ( index < firstScrolling )
         {
            this.m_gridControl.ScrollManager.HorizontalScrollValue = index;
         }
         else if ( index > firstScrolling )
         {
            DetailGrid detailGrid = column.ParentGrid;
            Column lastVisible = this.GetLastVisibleColumn( detailGrid );

            // Only a column at or past the last, possibly partial, visible column is scrolled, and
            // it is right-aligned: pixelFromRight is minus the space left beside it. Example: 300
            // px available and an 80 px column give -220. Preceding 100 px columns are accepted
            // twice (-120, -20), so the first index becomes the column's index minus 2, with 280
            // px shown.
            if ( index >= lastVisible.PaintIndex )
            {
               int pixelFromRight = -( this.GetAvailableScrollingColumnsWidth( detailGrid ) - column.Width );

               if ( pixelFromRight < 0 )
               {
                  index += this.GetHorizontalScrollOffsetFromPixelOffset( detailGrid, ref pixelFromRight, index );
               }

               this.m_gridControl.ScrollManager.HorizontalScrollValue = index;
            }
         }
      }

      /// <summary>
      /// Checks that the cell has a row and a column before any scrolling. It then scrolls
      /// vertically to the row, horizontally to the column, and finally lets the cell make itself
      /// visible.
      /// </summary>
      public void BringCellIntoView( Cell cell )
      {
         if ( cell == null )
         {
            throw new ArgumentNullException( "cell" );
         }

         if ( cell.ParentRow == null )
         {
            throw new ArgumentException( "The cell cannot be brought into view because it does not have a parent row.", "cell" );
         }

         if ( cell.ParentColumn == null )
         {
            throw new ArgumentException( "The cell cannot be brought into view because it does not have a parent column.", "cell" );
         }

         if ( this.LayoutSuspended )
         {
            throw new InvalidOperationException( "An attempt was made to bring a cell into view while the layout is suspended." );
         }

         this.BringRowIntoView( cell.ParentRow );
         this.BringColumnIntoView( cell.ParentColumn );
         cell.MakeVisible();
      }

      /// <summary>
      /// Returns an image of one laid-out row, or null when the row is not in the current layout or
      /// memory runs out. Only this row is painted, into a bitmap reaching the grid client area's
      /// right and bottom edges, so the row's grid coordinates apply unchanged. The part inside the
      /// client area is then cloned; the caller owns the returned bitmap.
      /// </summary>
      public Bitmap GetRowSnapshot( Row row )
      {
         VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

         if ( visibleRow == null )
         {
            return null;
         }

         // A one-row list lets PaintVisibleRows paint just this row with its cached rectangles.
         VisibleRowList visibleRows = new VisibleRowList();
         visibleRows.InternalAdd( visibleRow );


         Rectangle gridRectangle = this.GetGridClientRectangle();

         using ( Bitmap rowBitmap = new Bitmap( gridRectangle.Right, gridRectangle.Bottom ) )
         {
            using ( Graphics graphics = Graphics.FromImage( rowBitmap ) )
            {
               this.PaintVisibleRows( visibleRows, new PaintEventArgs( graphics, gridRectangle ) );
            }

            // The intersection trims a row that extends beyond the client area, such as a last
            // body row cut off at the bottom.
            Rectangle bounds = Rectangle.Intersect( gridRectangle, visibleRow.Bounds );

            try
            {
               return rowBitmap.Clone( bounds, rowBitmap.PixelFormat );
            }
            catch ( OutOfMemoryException )
            {
               // Not enough memory to clone the bitmap.
               return null;
            }
         }
      }

      /// <summary>
      /// Puts the root grid's first paintable row at the top, using the index reported through
      /// GetFirstRow's reference argument. With no paintable row, the state becomes null and -1,
      /// the pair SetFirstVisibleBodyRow requires.
      /// </summary>
      public void ResetFirstVisibleBodyRow( )
      {
         int rowPaintIndex = 0;
         Row firstVisibleRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref rowPaintIndex );

         if( firstVisibleRow == null )
         {
            SetFirstVisibleBodyRow( null, -1 );
            return;
         }

         SetFirstVisibleBodyRow( firstVisibleRow, rowPaintIndex );
      }

      /// <summary>
      /// Adjusts the paint state after a grid's data rows are cleared. It counts the paintable rows
      /// left in the grid's other lists, corrects the grid's paintable count and the scroll
      /// maximum, and picks a new first visible row if the old one was in the cleared part.
      /// Otherwise it lowers the first row's index when that row comes after the cleared rows. It
      /// runs inside SuspendLayout/ResumeLayout so the layout is rebuilt once.
      /// </summary>
      public void ClearGridBody( DetailGrid grid )
      {
         this.SuspendLayout();

         try
         {

            // When the grid itself is not paintable, its remaining rows are still scanned for a
            // replacement first row, but nbPaintableRow stays zero.
            bool gridPaintable = grid.GetPaintable();
            int nbPaintableRow = 0;

            // A replacement is needed when the first visible row is a descendant of this grid and
            // is either inside a nested group or in the grid's data list. A first row that is one
            // of the grid's own non-data rows survives the clear.
            bool findFirstVisibleBodyRow = ( ( m_firstVisibleBodyRow != null ) && grid.IsParentOf( m_firstVisibleBodyRow ) &&
               ( ( m_firstVisibleBodyRow.ParentGroup != grid ) || ( m_firstVisibleBodyRow.ContainingList.ListType == Collections.StructuredListType.Data ) ) );
            bool firstVisibleBodyRowFound = false;
            int firstVisibleRowPaintIndex = -1;
            Row firstVisibleRow = null;

            // Browse all the previous lists and count their paintable rows.
            Xceed.Grid.Collections.IStructuredList currentList = grid.GetPreviousList( grid.SortedDataRows, true, false );

            // Lists before the data rows are scanned last row first, so the first hit is the
            // paintable row closest above the cleared data. Its index counts only rows above it,
            // which the clear does not move.
            while ( currentList != null )
            {
               for ( int rowIndex = currentList.Count - 1; rowIndex >= 0; rowIndex-- )
               {
                  Row row = ( currentList[ rowIndex ] as Row );

                  if ( ( row != null ) && ( row.GetPaintableAssumingParentIsPaintable() ) )
                  {
                     if ( findFirstVisibleBodyRow && !firstVisibleBodyRowFound )
                     {
                        firstVisibleRowPaintIndex = this.GetRowPaintIndexFromTop( row );
                        firstVisibleRow = row;

                        firstVisibleBodyRowFound = true;
                     }

                     if ( gridPaintable )
                     {
                        nbPaintableRow += 1;
                     }
                  }
               }

               currentList = grid.GetPreviousList( currentList, true, false );
            }

            // No paintable row precedes the data inside the grid, so the paintable row just before
            // the grid's first paintable row is used, with its index counted from the top.
            if ( findFirstVisibleBodyRow && !firstVisibleBodyRowFound )
            {
               // There is only childs of the clearing grid in the paintable rows.
               firstVisibleRowPaintIndex = 0;
               firstVisibleRow = grid.GetFirstRow( RowState.Paintable, ref firstVisibleRowPaintIndex );

               if ( firstVisibleRow != null )
               {
                  firstVisibleRow = firstVisibleRow.GetPreviousRow( RowState.Paintable, ref firstVisibleRowPaintIndex );

                  if ( firstVisibleRow != null )
                  {
                     firstVisibleRowPaintIndex = this.GetRowPaintIndexFromTop( firstVisibleRow );
                     firstVisibleBodyRowFound = true;
                  }
               }
            }

            // Browse all the next lists and count their paintable rows.
            currentList = grid.GetNextList( grid.SortedDataRows, true, false );

            // Lists after the data rows are scanned in order. The first paintable row found there
            // becomes the new top, with index 0 assigned to it.
            while ( currentList != null )
            {
               for ( int rowIndex = 0, count = currentList.Count; rowIndex < count; rowIndex++ )
               {
                  Row row = ( currentList[ rowIndex ] as Row );

                  if ( ( row != null ) && ( row.GetPaintableAssumingParentIsPaintable() ) )
                  {
                     if ( findFirstVisibleBodyRow && !firstVisibleBodyRowFound )
                     {
                        firstVisibleRowPaintIndex = 0;
                        firstVisibleRow = row;
                        firstVisibleBodyRowFound = true;
                     }

                     if ( gridPaintable )
                     {
                        nbPaintableRow += 1;
                     }
                  }
               }

               currentList = grid.GetNextList( currentList, true, false );
            }

            // Nothing paintable remains in the grid's lists, so the row following the grid's last
            // paintable row is used.
            if ( findFirstVisibleBodyRow && !firstVisibleBodyRowFound )
            {
               // There is only childs of the clearing grid in the paintable rows.
               firstVisibleRowPaintIndex = -1;
               firstVisibleRow = grid.GetLastRow( RowState.Paintable, ref firstVisibleRowPaintIndex );

               if ( firstVisibleRow != null )
               {
                  firstVisibleRow = firstVisibleRow.GetNextRow( RowState.Paintable, ref firstVisibleRowPaintIndex );
                  firstVisibleBodyRowFound = true;
               }
            }

            // The page size is set to 0 here; the next Update sets it again from the rows that
            // fit.
            m_gridControl.ScrollManager.SetVerticalScrollLargeChange( 0 );     

            //Update the count of paintable rows of the grid
            int paintableRowDiff = grid.PaintableRowCount - nbPaintableRow;

            // paintableRowDiff is how many paintable rows the clear removed; the grid's count is
            // brought down to the remaining rows. Example: 12 counted before and 3 remaining give
            // 9. The vertical maximum is then taken from the root grid's count.
            if( paintableRowDiff != 0 )
            {
               grid.PaintableRowCount -= paintableRowDiff;
               m_gridControl.ScrollManager.SetVerticalScrollMaximum( m_gridControl.RootGrid.PaintableRowCount );
            }

            // Once a replacement row has been chosen, the index shift below does not apply.
            if( findFirstVisibleBodyRow )
            {
               this.SetFirstVisibleBodyRow( firstVisibleRow, firstVisibleRowPaintIndex );
               return;
            }

            bool offsetFirstVisibleRowPaintIndex = false;

            // Otherwise the first visible row survived, and its index must drop by the removed
            // count only when it lies after the cleared rows.
            DataRow parentDataRow = grid.ParentDataRow;

            if( parentDataRow == null )
            {
               // For the root grid, the only rows after its data that can hold the first row are
               // its own footer lists.
               MasterGrid masterGrid = (grid as MasterGrid);

               if( masterGrid != null )
               {
                  offsetFirstVisibleRowPaintIndex = ( m_firstVisibleBodyRow != null ) &&
                     ( ( m_firstVisibleBodyRow.ParentGroup == grid ) && ( ( m_firstVisibleBodyRow.ContainingList.ListType == Collections.StructuredListType.Footer ) ||
                     ( m_firstVisibleBodyRow.ContainingList.ListType == Collections.StructuredListType.HiddenFooter ) ) );
               }
            }
            else
            {
               // For a detail grid, the first row is after the cleared rows when it follows the
               // parent data row and is either outside this grid or in one of the grid's footer
               // lists.
               offsetFirstVisibleRowPaintIndex = ( m_firstVisibleBodyRow != null ) && ( parentDataRow.CompareTo( m_firstVisibleBodyRow ) == -1 ) &&
                  ( ( ( grid.IsParentOf( m_firstVisibleBodyRow ) == false ) ||
                  ( ( m_firstVisibleBodyRow.ParentGroup == grid ) && ( ( m_firstVisibleBodyRow.ContainingList.ListType == Collections.StructuredListType.Footer ) ||
                  ( m_firstVisibleBodyRow.ContainingList.ListType == Collections.StructuredListType.HiddenFooter ) ) ) ) );
            }

            // Example: a first row at index 40, after 9 rows were cleared above it, moves to index
            // 31.
            if( offsetFirstVisibleRowPaintIndex )
               this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex - paintableRowDiff );

         }
         finally
         {
            this.ResumeLayout();
         }
      }

      /// <summary>
      /// Starts a batch of paintable-state changes. Only the outermost call suspends layout,
      /// forwards the begin to the root grid, and resets the deferred first-row state that
      /// ChangePaintableRowState and AdviseUnchangedPaintableRowState fill in.
      /// </summary>
      public void BeginChangePaintableRowState()
      {
         m_inBatchChangePaintableCount++;

         if( m_inBatchChangePaintableCount > 1 )
            return;

         this.SuspendLayout();

         m_gridControl.RootGrid.BeginChangePaintableRowState();

         m_changeFirstVisible = false;
         m_newFirstVisibleRow = null;
      }

      /// <summary>
      /// Once a batched change has removed the first visible row, the first unchanged row reported
      /// afterwards is kept as its replacement; later reports do not override it. The root grid is
      /// told in every case.
      /// </summary>
      public void AdviseUnchangedPaintableRowState( Row unchangedRow )
      {
         if( ( m_changeFirstVisible ) && ( m_newFirstVisibleRow == null ) )
            m_newFirstVisibleRow = unchangedRow;

         m_gridControl.RootGrid.AdviseUnchangedPaintableRowState(unchangedRow);
      }

      /// <summary>
      /// Ends a batch. Inner calls only decrement, and an unmatched call leaves the count at 0. The
      /// outermost call resolves a deferred first-row change: an advised row keeps the old index;
      /// failing that, the row after previousPaintableRow keeps it; failing that, the previous row
      /// takes the index minus one, or the state becomes empty. The root grid is always notified
      /// and layout resumed, even if an earlier step throws.
      /// </summary>
      public void EndChangePaintableRowState( Row previousPaintableRow )
      {
         m_inBatchChangePaintableCount--;

         if( m_inBatchChangePaintableCount != 0 )
         {
            if( m_inBatchChangePaintableCount < 0 )
               m_inBatchChangePaintableCount = 0;

            return;
         }

         Row nextPaintableRow = null;

         try
         {
            if( previousPaintableRow != null )
            {
               int rowGroupLevel = 0;
               nextPaintableRow = previousPaintableRow.GetNextRow( RowState.Paintable, ref rowGroupLevel );
            }

            // The root grid has an updated paintable row count.
            if( m_changeFirstVisible )
            {
               if( m_newFirstVisibleRow != null )
               {
                  //  override calculation of first body visible row if requested
                  SetFirstVisibleBodyRow( m_newFirstVisibleRow, m_firstVisibleBodyRowPaintIndex );
               }
               else if( nextPaintableRow == null )
               {
                  // Example: at first index 5 with no row after previousPaintableRow, that row
                  // becomes the top at index 4. At index 0 there is no room above, so the state is
                  // cleared.
                  if( ( previousPaintableRow != null ) && ( m_firstVisibleBodyRowPaintIndex > 0 ) )
                     this.SetFirstVisibleBodyRow( previousPaintableRow, m_firstVisibleBodyRowPaintIndex - 1 );
                  else
                     this.SetFirstVisibleBodyRow( null, -1 );
               }
               else
               {
                  this.SetFirstVisibleBodyRow( nextPaintableRow, m_firstVisibleBodyRowPaintIndex );
               }
            }
         }
         finally
         {
            try
            {
               m_gridControl.RootGrid.EndChangePaintableRowState( previousPaintableRow, nextPaintableRow );
            }
            finally
            {
               this.ResumeLayout();
            }
         }
      }

      /// <summary>
      /// Records that one row became paintable or stopped being paintable. Fixed header and footer
      /// rows only invalidate, because they do not count toward body paint indexes. Body rows
      /// change their parent grid's paintable count by one, refresh the scroll maximum and
      /// invalidate. The first visible row and its index are then kept consistent by comparing
      /// positions. The root grid is notified last, with any neighbours computed here.
      /// </summary>
      public void ChangePaintableRowState( Row changedRow, DetailGrid changedRowParentGrid, bool changedRowIsInFixedHeaderFooter, bool paintable, Row previousPaintableRow, Row nextPaintableRow, bool previousNextRowCalculated )
      {
         if( changedRowIsInFixedHeaderFooter == true )
         {
            // As the row is not in the grid's body, we do not need to change anything about first visible, and visible count.
            this.Invalidate();
         }
         else
         {
            #region Update grid and scroll count

            // Each call moves the parent grid's count by exactly one; the vertical maximum is then
            // taken from the root grid's count.
            if( paintable == true )
               changedRowParentGrid.PaintableRowCount++;
            else
               changedRowParentGrid.PaintableRowCount--;

            m_gridControl.ScrollManager.SetVerticalScrollMaximum( m_gridControl.RootGrid.PaintableRowCount );

            this.Invalidate();

            #endregion

            // With no first visible row there is no index to keep in step.
            if( m_firstVisibleBodyRow != null )
            {
               // The row is before or after the first visible body row.
               // It may have some impact on the first visible body row of the grid.
               int comparisonResult = 0;

               // A row that can still be painted has a position to compare. A hidden row is placed
               // through the neighbours the caller passed; if it is not the first row and has no
               // neighbour, the result stays 0 and it is treated like the first row.
               if( changedRow.GetCanBePaintable() )
               {
                  // If changedRow can be painted...
                  comparisonResult = changedRow.CompareTo( m_firstVisibleBodyRow );
               }
               else
               {
                  // changedRow cannot be painted.
                  if( changedRow == m_firstVisibleBodyRow )
                  {
                     // Exactly the same row. We must recalculate a new first visible row.
                     comparisonResult = 0;
                  }
                  else
                  {
                     if( previousPaintableRow != null )
                     {
                        // Compare with its previous visible row.
                        comparisonResult = previousPaintableRow.CompareTo( m_firstVisibleBodyRow );

                        // We want to consider the row as if it were after.
                        if( comparisonResult == 0 )
                           comparisonResult = 1;
                     }
                     else if( nextPaintableRow != null )
                     {
                        // Compare with its next visible row.
                        comparisonResult = nextPaintableRow.CompareTo( m_firstVisibleBodyRow );

                        // We want to consider the row as if it were before.   
                        if( comparisonResult == 0 )
                           comparisonResult = -1;
                     }
                  }
               }

               // Zero means the same place as the first visible row. Negative means before it, so
               // the index moves by one. Positive means after it, so nothing changes.
               if( comparisonResult == 0 )
               {
                  // The row is at the same position as the first visible body row
                  // but will not be visible after.
                  if( paintable == false )
                  {
                     if( m_inBatchChangePaintableCount > 0 )
                     {
                        // In batch, we delay the calculation to the end. 
                        // We cannot calculate because we are changing a lot of values and some row may not be in the right order yet.
                        m_changeFirstVisible = true;
                     }
                     else
                     {
                        // We need to recalculate a new first visible.
                        if( ( previousNextRowCalculated == false ) && changedRow.GetCanBePaintable() )
                        {
                           // Neighbours are looked up in the root grid only when the caller did
                           // not supply them and the row still has a position. The flag then tells
                           // the root grid they are already computed.
                           int rowGroupLevel = 0;
                           MasterGrid rootGrid = changedRow.ContainingList.Parent.ParentGrid.GetRootGrid();
                           nextPaintableRow = rootGrid.GetNextGridRow( changedRow, RowState.Paintable, ref rowGroupLevel );
                           previousPaintableRow = rootGrid.GetPreviousGridRow( changedRow, RowState.Paintable, ref rowGroupLevel );

                           previousNextRowCalculated = true; // Will be use to call the grid.
                        }

                        // The next paintable row slides up into the removed row's paint index, so
                        // it keeps that index. If there is no next body row, the previous row
                        // becomes the top with the index minus one. A neighbour in a fixed header
                        // or footer does not count, and with no body neighbour the state becomes
                        // null and -1.
                        Row newFirstVisibleBodyRow = nextPaintableRow;
                        int newFirstVisibleBodyRowPaintIndex = -1;
                        bool isOnTheNext = false;

                        if( ( newFirstVisibleBodyRow == null ) || ( newFirstVisibleBodyRow.ContainingList.IsInGridBody() == false ) )
                        {
                           newFirstVisibleBodyRow = previousPaintableRow;
                           isOnTheNext = true;
                        }

                        if( ( newFirstVisibleBodyRow != null ) && ( newFirstVisibleBodyRow.ContainingList.IsInGridBody() == true ) )
                        {
                           if( isOnTheNext == true )
                           {
                              newFirstVisibleBodyRowPaintIndex = m_firstVisibleBodyRowPaintIndex - 1;
                           }
                           else
                           {
                              newFirstVisibleBodyRowPaintIndex = m_firstVisibleBodyRowPaintIndex;
                           }
                        }
                        else
                        {
                           // No more paintable row in the grid 
                           newFirstVisibleBodyRow = null;
                        }

                        this.SetFirstVisibleBodyRow( newFirstVisibleBodyRow, newFirstVisibleBodyRowPaintIndex );
                     }
                  }
               }
               else if( comparisonResult < 0 )
               {
                  // The row is before the first visible body row.
                  if( paintable == true )
                  {
                     // We need to update the paint index as a row has been added before us.
                     this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex + 1 );
                  }
                  else
                  {
                     // We need to update the paint index as a row has been removed before us.
                     this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex - 1 );
                  }
               }
            }
         }

         // The root grid is notified for fixed rows too, after the local counters are updated.
         this.m_gridControl.RootGrid.ChangePaintableRowState( changedRow, changedRowIsInFixedHeaderFooter, paintable, previousPaintableRow, nextPaintableRow, previousNextRowCalculated );
      }

      /// <summary>
      /// Called after a scrolling column's paintable or fixed state changed in a grid. It moves
      /// that grid from its old scrolling column count to its current one in the count table, which
      /// can change the horizontal maximum. A newly paintable scrolling column becomes first when
      /// none is set; a removed column at or before the first index clamps that index. It then
      /// invalidates and raises ScrollingColumnPaintableStateChanged.
      /// </summary>
      public void InvokeScrollingColumnPaintableStateChanged( DetailGrid grid, Column column,
          int oldPaintIndex, int oldPaintableScrollingColumnCount )
      {
         int currentPaintableScrollingColumnCount = grid.Columns.PaintableScrollingColumnCount;

         // Adding before removing means that when the count did not change, its tally never drops
         // to zero in between, so the maximum is not lowered and raised again.
         this.OffsetPaintableColumnCount( currentPaintableScrollingColumnCount, 1 );
         this.OffsetPaintableColumnCount( oldPaintableScrollingColumnCount, -1 );

         if ( column.GetPaintableAssumingParentIsPaintable() && ( !column.Fixed ) )
         {
            if ( !m_gridControl.RootGrid.InBatchInitialization &&
                m_firstVisibleColumnPaintIndex == -1 && ( !column.Fixed ) )
            {
               this.SetFirstVisibleColumn( column.PaintIndex );
            }
         }
         else
         {
            // During batch initialization, only a removed column that was exactly the first
            // visible one clears the first index. Outside it, the index is re-clamped.
            if ( m_gridControl.RootGrid.InBatchInitialization )
            {
               if ( oldPaintIndex == m_firstVisibleColumnPaintIndex && ( !column.Fixed ) )
               {
                  this.SetFirstVisibleColumn( -1 );
               }
            }
            else
            {
               if ( ( oldPaintIndex <= m_firstVisibleColumnPaintIndex ) )
               {
                  int newFirstVisiblePaintIndex = m_firstVisibleColumnPaintIndex;

                  // Example: a first index of 7 while the largest grid now has 6 scrolling columns
                  // gives 5. With no scrolling columns left the maximum is 0, the index becomes
                  // -1, and the first column is cleared.
                  if ( newFirstVisiblePaintIndex >= m_maxPaintableScrollingColumnCount )
                  {
                     newFirstVisiblePaintIndex = m_maxPaintableScrollingColumnCount - 1;
                  }

                  if ( newFirstVisiblePaintIndex == -1 )
                  {
                     this.SetFirstVisibleColumn( -1 );
                  }
                  else
                  {
                     this.SetFirstVisibleColumn( newFirstVisiblePaintIndex );
                  }
               }
            }
         }

         this.Invalidate();

         this.OnScrollingColumnPaintableStateChanged( new ColumnPaintableStateChangedEventArgs( grid, column, oldPaintIndex ) );
      }

      /// <summary>
      /// Raised once the first-column bookkeeping for a scrolling column change is done. It carries
      /// the grid, the column and the column's old paint index.
      /// </summary>
      public event ColumnPaintableStateChangedEventHandler ScrollingColumnPaintableStateChanged;
      protected virtual void OnScrollingColumnPaintableStateChanged( ColumnPaintableStateChangedEventArgs e )
      {
         if ( this.ScrollingColumnPaintableStateChanged != null )
            this.ScrollingColumnPaintableStateChanged( this, e );
      }

      /// <summary>
      /// Erases the last drop or resize line by invalidating its rectangle and forgetting it. It
      /// then asks the control to repaint right away, so the erased area is restored before a new
      /// line is drawn directly on screen.
      /// </summary>
      private void InvalidateAndResetPreviousLine()
      {
         if ( m_previousLineRectangle.Width > 0 && m_previousLineRectangle.Height > 0 )
            m_gridControl.Invalidate( m_previousLineRectangle );

         m_previousLineRectangle = Rectangle.Empty;
         m_previousLine = -1;

         m_gridControl.Update();
      }

      /// <summary>
      /// Nestable. While the count is positive, GetRowHeight stores each height it computes,
      /// including auto-fitted ones, in m_cachedRowHeight.
      /// </summary>
      public void BeginRowHeightCaching()
      {
         m_cachingRowHeight++;
      }

      /// <summary>
      /// At the outermost end, cached heights are kept only for rows in the current body layout.
      /// Keys are first copied to an array, because a Hashtable cannot be modified while its keys
      /// are enumerated. The field is read directly, since BodyVisibleRows would run Update.
      /// GetRowHeight keeps returning the retained values between passes.
      /// </summary>
      public void EndRowHeightCaching()
      {
         if ( m_cachingRowHeight > 0 )
         {
            m_cachingRowHeight--;
            if ( m_cachingRowHeight == 0 )
            {
               int removeCount = 0;
               Row[] rowsToRemove = new Row[ this.m_cachedRowHeight.Count ];

               foreach ( Row row in this.m_cachedRowHeight.Keys )
               {
                  if ( this.m_bodyVisibleRows.GetIndexFromRow( row ) == -1 )
                  {
                     rowsToRemove[ removeCount ] = row;
                     removeCount++;
                  }
               }

               for ( int i = removeCount - 1; i >= 0; i-- )
               {
                  this.m_cachedRowHeight.Remove( rowsToRemove[ i ] );
               }
            }
         }
      }

      /// <summary>
      /// Drops every cached height, so the next layout measures all rows again.
      /// </summary>
      public void ClearCachedRowHeight()
      {
         this.m_cachedRowHeight.Clear();
      }
      public bool LayoutSuspended
      {
         get
         {
            return ( m_suspendCount > 0 );
         }
      }

      /// <summary>
      /// A ColorToPaint shared by row and cell painting. PaintVisibleRows resets it for each row
      /// before painting and empties it afterwards, so it only describes a row while that row is
      /// being painted.
      /// </summary>
      internal VisualGridElement.ColorToPaint RowColorToPaintCache
      {
         get
         {
            return m_rowColorToPaint;
         }
      }

      /// <summary>
      /// Changes the first body row and its paint index together. A null row must come with -1 and
      /// a row with a real index, so the two cannot disagree. Outside Update, the index is also
      /// written to the vertical scroll bar (0 for no row). A different row additionally
      /// invalidates and raises FirstVisibleRowChanged; during Update, Update raises that event
      /// itself at the end.
      /// </summary>
      public void SetFirstVisibleBodyRow( Row row, int paintIndex )
      {
         if ( ( row == null ) && ( paintIndex != -1 ) )
            throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be equal to -1 when row is not initialized." );

         if ( ( row != null ) && ( paintIndex == -1 ) )
            throw new ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index cannot be equal to -1 when the row is initialized." );

         if ( m_firstVisibleBodyRow == row )
         {
            // Update the index but not the row since it did not change.
            m_firstVisibleBodyRowPaintIndex = paintIndex;

            // The index is stored before the scroll value is set, so
            // ScrollManager_VerticalScrollValueChanged sees equal values and does not invalidate
            // again.
            if ( !m_updating )
            {
               if ( paintIndex == -1 )
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = 0;
               }
               else
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = paintIndex;
               }
            }
         }
         else
         {
            m_firstVisibleBodyRowPaintIndex = paintIndex;
            m_firstVisibleBodyRow = row;

            if ( !m_updating )
            {
               if ( paintIndex == -1 )
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = 0;
               }
               else
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = paintIndex;
               }

               this.Invalidate();
               m_gridControl.OnFirstVisibleRowChanged( EventArgs.Empty );
            }
         }
      }

      /// <summary>
      /// Same contract as SetFirstVisibleBodyRow, for columns. -1 means no first column and puts 0
      /// in the horizontal bar, and a change outside Update invalidates. In every case the root
      /// grid's first visible column is refreshed, which can raise FirstVisibleColumnChanged.
      /// </summary>
      public void SetFirstVisibleColumn( int columnPaintIndex )
      {
         if ( m_firstVisibleColumnPaintIndex == columnPaintIndex )
         {
            if ( !m_updating )
            {
               if ( m_firstVisibleColumnPaintIndex == -1 )
               {
                  m_gridControl.ScrollManager.HorizontalScrollValue = 0;
               }
               else
               {
                  m_gridControl.ScrollManager.HorizontalScrollValue = m_firstVisibleColumnPaintIndex;
               }
            }
         }
         else
         {
            m_firstVisibleColumnPaintIndex = columnPaintIndex;

            if ( !m_updating )
            {
               if ( m_firstVisibleColumnPaintIndex == -1 )
               {
                  m_gridControl.ScrollManager.HorizontalScrollValue = 0;
               }
               else
               {
                  m_gridControl.ScrollManager.HorizontalScrollValue = m_firstVisibleColumnPaintIndex;
               }
               this.Invalidate();
            }
         }

         this.UpdateRootGridFirstVisibleColumn();
      }

      /// <summary>
      /// Maintains m_paintableColumnCount, a table from a scrolling column count to how many grids
      /// have that count. The largest count with a positive tally is the horizontal maximum; a
      /// count of 0 is not tracked. Example: grids with 5 and 3 columns give {5:1, 3:1} and a
      /// maximum of 5. When the first drops to 4, adding 4 keeps the maximum at 5, then removing 5
      /// empties its tally and the search falls to 4.
      /// </summary>
      internal void OffsetPaintableColumnCount( int columnCount, int offset )
      {
         if ( columnCount == 0 )
         {
            return;
         }

         // The lookup yields null for a count not yet in the table.
         object hashResult = m_paintableColumnCount[ columnCount ];

         //Add the columns to the block of the specified column count
         if ( hashResult == null )
         {
            // A new key takes the offset as its tally, even when the offset is -1.
            m_paintableColumnCount[ columnCount ] = offset;

            if ( columnCount > m_maxPaintableScrollingColumnCount )
            {
               m_maxPaintableScrollingColumnCount = columnCount;
               m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
            }
         }
         else
         {
            int result = (int)( hashResult );
            result += offset;

            m_paintableColumnCount[ columnCount ] = result;

            //Update the max paintable scrolling column count. 
            if ( offset == -1 )
            {
               // Only emptying the tally at the current maximum lowers it. The loop walks down to
               // the next count with a positive tally, or to 0.
               if ( ( columnCount == m_maxPaintableScrollingColumnCount ) && ( result <= 0 ) )
               {
                  do
                  {
                     columnCount--;

                     hashResult = m_paintableColumnCount[ columnCount ];
                     result = ( hashResult != null ) ? (int)( hashResult ) : 0;
                  }
                  while ( columnCount > 0 && result <= 0 );

                  m_maxPaintableScrollingColumnCount = columnCount;
                  m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
               }
            }
            else if ( columnCount > m_maxPaintableScrollingColumnCount )
            {
               m_maxPaintableScrollingColumnCount = columnCount;
               m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
            }
         }
      }

      /// <summary>
      /// Builds the area where a fixed column splitter is actually shown: the union of the visible
      /// rectangles of the rows that use it. Each rectangle is moved from its row's client position
      /// into the splitter's coordinates and trimmed to the splitter's rectangle. Example: a row at
      /// client X 10 and a splitter at 110 shift by -100. The Region is disposed here; only its
      /// data is kept.
      /// </summary>
      private RegionData CreateClipRegionForFixedColumnSplitter(
          Point fixedColumnSplitterClientPosition, Rectangle fixedColumnSplitterVisibleRectangle, VisibleRowList visibleRows )
      {
         // Build region from the visible rows.
         using ( Region region = new Region( Rectangle.Empty ) )
         {
            for ( int index = 0, count = visibleRows.Count; index != count; ++index )
            {
               VisibleRow visibleRow = visibleRows[ index ];

               Rectangle visibleRectangle = visibleRow.VisibleRectangle;

               Point clientPosition = visibleRow.ClientPosition;
               visibleRectangle.Offset( ( clientPosition.X - fixedColumnSplitterClientPosition.X ),
                  ( clientPosition.Y - fixedColumnSplitterClientPosition.Y ) );

               visibleRectangle.Intersect( fixedColumnSplitterVisibleRectangle );

               region.Union( visibleRectangle );
            }

            return region.GetRegionData();
         }
      }

      /// <summary>
      /// Removes from the clip the non-indented rows that belong directly to the group, moved into
      /// the margin's coordinates. CalculateVisibleRowRectangles leaves such rows over their own
      /// group's margin, so the margin must not paint under them.
      /// </summary>
      private void ClipRowsFromGroupMargin( Graphics graphics, GroupBase parentGroup,
          Point groupMarginClientPosition, VisibleRowList visibleRows )
      {
         for ( int index = 0, count = visibleRows.Count; index != count; ++index )
         {
            VisibleRow visibleRow = visibleRows[ index ];
            Row row = visibleRow.Row;

            if ( ( row.ParentGroup == parentGroup ) && ( !row.Indented ) )
            {
               Rectangle visibleRectangle = visibleRow.VisibleRectangle;

               Point clientPosition = visibleRow.ClientPosition;
               visibleRectangle.Offset( ( clientPosition.X - groupMarginClientPosition.X ),
                   ( clientPosition.Y - groupMarginClientPosition.Y ) );

               graphics.SetClip( visibleRectangle, CombineMode.Exclude );
            }
         }
      }

      /// <summary>
      /// For a detail grid without groups, adjusts a one-pixel column at the margin's right edge
      /// for every row in the margin. Beside rows of a nested group it is excluded from the clip;
      /// beside the grid's own rows it is added back, one pixel higher. Both are expressed in the
      /// margin's coordinates.
      /// </summary>
      private void ClipRowsFromDetailMargin( Graphics graphics, GroupBase parentGroup,
          Point groupMarginClientPosition, VisibleRowList visibleRows )
      {
         for ( int index = 0, count = visibleRows.Count; index != count; ++index )
         {
            VisibleRow visibleRow = visibleRows[ index ];
            Row row = visibleRow.Row;

            if ( row.ParentGroup != parentGroup )
            {
               Rectangle clipRectangle = new Rectangle( ( parentGroup.SideMargin.Width - 1 ), ( visibleRow.ClientPosition.Y - groupMarginClientPosition.Y ), 1, row.Height );
               graphics.SetClip( clipRectangle, CombineMode.Exclude );
            }
            else
            {
               Rectangle clipRectangle = new Rectangle( ( parentGroup.SideMargin.Width - 1 ), ( visibleRow.ClientPosition.Y - groupMarginClientPosition.Y - 1 ), 1, row.Height );
               graphics.SetClip( clipRectangle, CombineMode.Union );
            }
         }
      }

      /// <summary>
      /// Paints the whole control from the cached layout in a fixed order. First the background and
      /// border; then, clipped to the grid client area, the row selector pane, group margins, fixed
      /// headers, body rows, fixed footers, fixed column splitters and tree lines. Later steps draw
      /// over earlier ones, so splitters and tree lines appear above rows. The event's Graphics
      /// becomes current for nested GetGraphics calls and is not disposed.
      /// </summary>
      public void PaintGrid( PaintEventArgs e )
      {
         Graphics targetGraphics = this.GetGraphics( e.Graphics );

         try
         {
            Graphics graphics = e.Graphics;

            // A dirty layout is recomputed here before anything is drawn.
            this.Update();

            this.PaintGridBackground( e );

            Rectangle gridClientRectangle = this.GetGridClientRectangle();
            graphics.SetClip( gridClientRectangle );

            this.PaintRowSelectorPane( e );
            this.PaintGroupMargins( e );
            this.PaintVisibleRows( m_fixedHeaderVisibleRows, e );

            // Body rows are clipped to the body plus the row selector pane, so a partial last row
            // cannot draw over fixed footers. The container restores the previous clip afterwards.
            GraphicsContainer container = targetGraphics.BeginContainer();
            try
            {
               graphics.SetClip( m_gridBodyBounds );
               graphics.SetClip( m_rowSelectorPaneBounds, CombineMode.Union );
               this.PaintVisibleRows( m_bodyVisibleRows, e );
            }
            finally
            {
               targetGraphics.EndContainer( container );
            }

            this.PaintVisibleRows( m_fixedFooterVisibleRows, e );
            this.PaintFixedColumnSplitters( e );
            
            this.PaintDetailGridTreeLines( e );
         }
         finally
         {
            this.ReleaseGraphics( false );
         }
      }

      /// <summary>
      /// Paints the pane down the left side of the rows; it is skipped when it has no area or lies
      /// outside the invalid rectangle. Borders are painted before the clip narrows to the client
      /// area. Then come the background, the optional hot state and the foreground, drawn with idle
      /// and hot styles merged into a fresh style, and finally the pane's Paint event.
      /// </summary>
      private void PaintRowSelectorPane( PaintEventArgs e )
      {
         if ( ( m_rowSelectorPaneBounds.Width <= 0 ) || ( m_rowSelectorPaneBounds.Height <= 0 ) )
            return;

         if ( !m_rowSelectorPaneBounds.IntersectsWith( e.ClipRectangle ) ) 
            return;

         Graphics graphics = e.Graphics;

         using ( GraphicsManager graphicsManager = new GraphicsManager( graphics, new Point( 0, 0 ), 
            m_rowSelectorPaneClientPosition, 
            GetDisplayRectangleWithBorders( m_rowSelectorPaneDisplayRectangle, m_rowSelectorPaneBorders ) ) )
         {
            GroupBase parentGroup = m_rowSelectorPane.ParentGroup;

            // For the root grid, fixed header and footer rows extend across the pane, so those
            // rows are cut out of its clip.
            if ( parentGroup is MasterGrid )
            {
               this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedHeaderVisibleRows );
               this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedFooterVisibleRows );
            }

            StatelessVisualGridElementStyle displayVisualStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Idle );

            GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle,
                displayVisualStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );

            m_rowSelectorPane.PaintBorders( gridPaintEventArgs );

            graphics.SetClip( m_rowSelectorPaneClientRectangle, CombineMode.Intersect );

            m_rowSelectorPane.PaintBackground( gridPaintEventArgs );

            StatelessVisualGridElementStyle mergedDisplayVisualStyle = new StatelessVisualGridElementStyle();
            StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedDisplayVisualStyle );

            // update and merge Hot style
            if ( m_rowSelectorPane.GetHotUIState() )
            {
               displayVisualStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Hot );
               gridPaintEventArgs = new GridPaintEventArgs( graphics,
                   m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle,
                   displayVisualStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );

               m_rowSelectorPane.PaintHotState( gridPaintEventArgs );

               StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle,
                   mergedDisplayVisualStyle );
            }

            gridPaintEventArgs = new GridPaintEventArgs( graphics,
                m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle,
                mergedDisplayVisualStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );

            m_rowSelectorPane.PaintForeground( gridPaintEventArgs );

            m_rowSelectorPane.OnPaint( gridPaintEventArgs );
         }
      }

      /// <summary>
      /// Paints each visible group margin that meets the invalid rectangle. It first clips out the
      /// rows that cover the margin, so the margin shows only where no row is drawn, then follows
      /// the same border, background, hot and foreground sequence as the row selector pane.
      /// </summary>
      private void PaintGroupMargins( PaintEventArgs e )
      {
         int groupMarginCount = m_visibleGroupMargins.Count;
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         for ( int index = 0; index != groupMarginCount; ++index )
         {
            VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ index ];
            Rectangle bounds = visibleGroupMargin.Bounds;

            if ( bounds.IntersectsWith( clipRectangle ) )
            {
               GroupMargin groupSideMargin = visibleGroupMargin.GroupSideMargin;

               Point clientPosition = visibleGroupMargin.ClientPosition;

               using ( GraphicsManager graphicsManager = new GraphicsManager( graphics,
                   new Point( 0, 0 ),
                   clientPosition,
                   this.GetDisplayRectangleWithBorders( visibleGroupMargin.DisplayRectangle, visibleGroupMargin.Borders ) ) )
               {
                  GroupBase parentGroup = groupSideMargin.ParentGroup;

                  DetailGrid detailGrid = parentGroup as DetailGrid;

                  // We invert all the rows to leave the group margin "background" visible.
                  if ( ( detailGrid != null ) && ( detailGrid.Groups.Count == 0 ) )
                  {
                     this.ClipRowsFromDetailMargin( graphics,
                         parentGroup, clientPosition, visibleGroupMargin.VisibleRows );
                  }

                  this.ClipRowsFromGroupMargin( graphics, parentGroup,
                      clientPosition, m_bodyVisibleRows );

                  // Only the root grid's margins can lie beside fixed header and footer rows.
                  if ( parentGroup is MasterGrid )
                  {

                     this.ClipRowsFromGroupMargin( graphics, parentGroup,
                         clientPosition, m_fixedHeaderVisibleRows );

                     this.ClipRowsFromGroupMargin( graphics, parentGroup,
                         clientPosition, m_fixedFooterVisibleRows );
                  }

                  StatelessVisualGridElementStyle displayVisualStyle = groupSideMargin.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                      visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle,
                      displayVisualStyle, bounds.Width, false, m_gridControl );

                  groupSideMargin.PaintBorders( gridPaintEventArgs );

                  graphics.SetClip( visibleGroupMargin.ClientRectangle, CombineMode.Intersect );

                  groupSideMargin.PaintBackground( gridPaintEventArgs );

                  StatelessVisualGridElementStyle mergedDisplayVisualStyle = new StatelessVisualGridElementStyle();
                  StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedDisplayVisualStyle );

                  // Update and merge the Hot style.
                  if ( groupSideMargin.GetHotUIState() )
                  {
                     displayVisualStyle = groupSideMargin.GetDisplayVisualStyle( VisualGridElementState.Hot );
                     gridPaintEventArgs = new GridPaintEventArgs( graphics,
                         visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle,
                         displayVisualStyle, bounds.Width, false, m_gridControl );
                     groupSideMargin.PaintHotState( gridPaintEventArgs );

                     StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle,
                         mergedDisplayVisualStyle );
                  }

                  gridPaintEventArgs = new GridPaintEventArgs( graphics,
                      visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle,
                      mergedDisplayVisualStyle, bounds.Width, false, m_gridControl );

                  groupSideMargin.PaintForeground( gridPaintEventArgs );

                  groupSideMargin.OnPaint( gridPaintEventArgs );
               }
            }
         }
      }

      /// <summary>
      /// Paints a list of visible rows. For each row it paints the row selector and the detail grid
      /// manager area. If the row or its bottom border meets the invalid area, it then paints
      /// borders, backgrounds, selection, error and hot layers, foreground and Paint event, cell
      /// borders and cell foregrounds, and the row focus rectangle. Each layer's style is merged
      /// into the row's merged style as it applies.
      /// </summary>
      private void PaintVisibleRows( VisibleRowList visibleRows, PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;

         int visibleRowCount = visibleRows.Count;
         Row currentRow = m_gridControl.RootGrid.CurrentRow;

         for ( int rowIndex = 0; rowIndex != visibleRowCount; ++rowIndex )
         {
            VisibleRow visibleRow = visibleRows[ rowIndex ];
            Row row = visibleRow.Row;
            // The shared color cache is loaded for this row before any part of it is painted.
            m_rowColorToPaint.Reset( row, m_gridControl.ErrorBehaviors );

            Rectangle bounds = visibleRow.Bounds;
            Rectangle rowSelectorBounds = visibleRow.RowSelectorBounds;
            Rectangle detailManagerBounds = visibleRow.DetailManagerBounds;

            // The selector and the detail manager are tested on their own, because their
            // rectangles lie outside the row's bounds.
            if ( rowSelectorBounds.IntersectsWith( clipRectangle ) )
            {
               RowSelector rowSelector = row.RowSelector;

               using ( GraphicsManager graphicsManager = new GraphicsManager( graphics, new Point( 0, 0 ),
                   visibleRow.RowSelectorClientPosition,
                   visibleRow.RowSelectorVisibleRectangle ) )
               {
                  StatelessVisualGridElementStyle displayVisualStyle = rowSelector.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                      visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorClientRectangle, visibleRow.RowSelectorDisplayRectangle,
                      displayVisualStyle, rowSelectorBounds.Width, false, m_gridControl );

                  rowSelector.PaintBorders( gridPaintEventArgs );

                  graphics.SetClip( visibleRow.RowSelectorClientRectangle, CombineMode.Intersect );

                  rowSelector.PaintBackground( gridPaintEventArgs );

                  // update hot style
                  if ( rowSelector.GetHotUIState() )
                  {
                     StatelessVisualGridElementStyle.MergeVisualStyles( rowSelector.GetDisplayVisualStyle( VisualGridElementState.Hot ), displayVisualStyle );
                     rowSelector.PaintHotState( gridPaintEventArgs );
                  }

                  rowSelector.PaintForeground( gridPaintEventArgs );

                  rowSelector.OnPaint( gridPaintEventArgs );
               }
            }

            if ( detailManagerBounds.IntersectsWith( clipRectangle ) )
            {
               DetailGridManager detailGridManager = visibleRow.DetailManager;

               using ( GraphicsManager graphicsManager = new GraphicsManager( graphics, new Point( 0, 0 ),
                   visibleRow.DetailManagerClientPosition,
                   visibleRow.DetailManagerVisibleRectangle ) )
               {
                  StatelessVisualGridElementStyle displayVisualStyle = detailGridManager.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                      visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerClientRectangle, visibleRow.DetailManagerDisplayRectangle,
                      displayVisualStyle, detailManagerBounds.Width, false, m_gridControl );

                  detailGridManager.PaintBorders( gridPaintEventArgs );

                  graphics.SetClip( visibleRow.DetailManagerClientRectangle, CombineMode.Intersect );

                  detailGridManager.PaintBackground( gridPaintEventArgs );
                  detailGridManager.PaintForeground( gridPaintEventArgs );
                  detailGridManager.OnPaint( gridPaintEventArgs );
               }
            }

            // Testing the bottom border too keeps a row painted when only its bottom border, which
            // CalculateBodyVisibleRows can widen past the row, is invalid.
            if ( !bounds.IntersectsWith( clipRectangle ) &&
                !visibleRow.BottomBorderBounds.IntersectsWith( clipRectangle ) )
               continue;

            using ( GraphicsManager graphicsManager = new GraphicsManager( graphics,
                new Point( 0, 0 ), visibleRow.ClientPosition, visibleRow.VisibleRectangle ) )
            {
               // Update Idle style
               StatelessVisualGridElementStyle displayVisualStyle = row.GetDisplayVisualStyle( VisualGridElementState.Idle );
               visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Idle, displayVisualStyle );

               GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                   visibleRow.ClientPosition, visibleRow.ClientRectangle, visibleRow.DisplayRectangle,
                   visibleRow.MergedVisualStyle, visibleRow.BottomBorderWidth, false, m_gridControl );

               // The clip is widened by the bottom border before the borders are painted, then
               // narrowed to the client area for the rest of the row.
               graphics.SetClip( visibleRow.BottomBorderVisibleRectangle, CombineMode.Union );
               row.PaintBorders( gridPaintEventArgs );

               graphics.SetClip( visibleRow.ClientRectangle, CombineMode.Intersect );

               row.PaintBackground( gridPaintEventArgs );
               this.PaintVisibleCellsBackground( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               // Update Selected style
               SelectionUIState state = row.GetSelectionUIState();
               // An inactive selection is still painted unless the row's grid sets HideSelection.
               if ( state.IsActive || ( state.IsInactive && !row.ParentGrid.HideSelection ) )
               {
                  StatelessVisualGridElementStyle selectionDisplayVisualStyle = null;

                  if ( state.IsActive )
                  {
                     selectionDisplayVisualStyle = row.GetDisplayVisualStyle( VisualGridElementState.Selection );
                  }
                  else
                  {
                     selectionDisplayVisualStyle = row.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection );
                  }

                  visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Selection, selectionDisplayVisualStyle );
                  row.PaintSelectedState( gridPaintEventArgs );
               }

               // Error states exist only on cell rows. The cells' error layer is painted whether
               // or not the row itself shows an error.
               CellRow cellRow = row as CellRow;

               if ( cellRow != null )
               {
                  // Update Error style
                  if ( cellRow.GetErrorUIState() )
                  {
                     StatelessVisualGridElementStyle errorDisplayVisualStyle = cellRow.GetDisplayVisualStyle( VisualGridElementState.Error );

                     visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Error, errorDisplayVisualStyle );
                     cellRow.PaintErrorState( gridPaintEventArgs );
                  }

                  this.PaintVisibleCellsErrorState( visibleRow.VisibleCells, e, visibleRow.ClientPosition );
               }

               // Update Hot style
               if ( row.GetHotUIState() )
               {
                  StatelessVisualGridElementStyle hotDisplayVisualStyle = row.GetDisplayVisualStyle( VisualGridElementState.Hot );

                  visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Hot, hotDisplayVisualStyle );
                  row.PaintHotState( gridPaintEventArgs );
               }

               this.PaintVisibleCellsHotState( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               row.PaintForeground( gridPaintEventArgs );
               row.OnPaint( gridPaintEventArgs );

               this.PaintVisibleCellsBorders( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               this.PaintVisibleCellsForeground( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               // A row focus rectangle is drawn only when the focused grid has no current cell;
               // cell focus rectangles come from PaintVisibleCellsForeground.
               if ( ( currentRow == row )
                   && ( m_gridControl.CurrentCell == null ) //this can happens when we are dealing with a CellRow with no Cell yet to be updated.. GroupingRow can't be current..)
                   && m_gridControl.Focused && m_gridControl.ShowFocusRectangle )
               {
                  m_gridControl.PaintFocusRectangle( row, graphics,
                      visibleRow.DisplayRectangle,
                      displayVisualStyle.BackColor, displayVisualStyle.ForeColor, false );
               }
            }
         }

         // Leaves the cache empty so later code does not see the last painted row's colors.
         m_rowColorToPaint.Reset( null, ErrorBehaviors.None );
      }

      /// <summary>
      /// Paints the borders of each visible cell that meets the invalid area, using the cell's idle
      /// style. This runs after the row foreground, so cell borders lie on top of it.
      /// </summary>
      private void PaintVisibleCellsBorders( VisibleCellList visibleCells, PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         for ( int cellIndex = 0, count = visibleCells.Count; cellIndex != count; ++cellIndex )
         {
            VisibleCell visibleCell = visibleCells[ cellIndex ];
            Cell cell = visibleCell.Cell;

            Rectangle bounds = visibleCell.Bounds;

            if ( bounds.IntersectsWith( clipRectangle ) )
            {
               using ( new GraphicsManager( graphics,
                   actualClientPosition, visibleCell.ClientPosition,
                   this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  StatelessVisualGridElementStyle displayVisualStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs =
                      new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle,
                      displayVisualStyle, bounds.Width, false, m_gridControl );

                  cell.PaintBorders( gridPaintEventArgs );
               }
            }
         }
      }

      /// <summary>
      /// Paints cell backgrounds and prepares cell editors. A shown editor control takes the cell's
      /// appearance and, unless the cell is being edited, its value, so typing is not overwritten.
      /// An in-place editor turns off the cell's own foreground, passed on through
      /// visibleCell.PaintForeground. A CellViewerManager may paint the background itself and
      /// report that painting is complete.
      /// </summary>
      private void PaintVisibleCellsBackground( VisibleCellList visibleCells, PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         for ( int cellIndex = 0, count = visibleCells.Count; cellIndex != count; ++cellIndex )
         {
            VisibleCell visibleCell = visibleCells[ cellIndex ];
            Cell cell = visibleCell.Cell;

            Rectangle bounds = visibleCell.Bounds;

            if ( bounds.IntersectsWith( clipRectangle ) )
            {
               using ( new GraphicsManager( graphics,
                   actualClientPosition, visibleCell.ClientPosition,
                   this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  // update editor control (before cell is painted)
                  EditorContainer editorShown = cell.EditorShown;
                  CellViewerManager cellManager = cell.CellViewerManager;
                  bool paintEditorState = true;

                  if ( editorShown != null )
                  {
                     CellEditorManager cellEditorManager = editorShown.CellEditorManager;

                     if ( cellEditorManager != null )
                     {
                        cellEditorManager.SetControlAppearance( editorShown.Control, cell );

                        if ( cellEditorManager.InPlace == true )
                           paintEditorState = false;

                        if( cell.IsBeingEdited == false )
                           cellEditorManager.SetControlValue( editorShown.Control, cell );
                     }
                  }

                  try
                  {
                     // Cells Idle should be paint differently
                     StatelessVisualGridElementStyle.MergeVisualStyles( cell.GetDisplayVisualStyle( VisualGridElementState.Idle ), visibleCell.MergedVisualStyle );

                     // The idle style merged here is the base onto which the error and hot styles
                     // are merged later in the same paint pass.
                     GridPaintEventArgs gridPaintEventArgs =
                         new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle,
                         visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle,
                         bounds.Width, false, m_gridControl );

                     bool paintCellBackground = true;
                     if ( cellManager != null )
                     {
                        bool completePainting = false;
                        cellManager.PaintCellBackground( cell, gridPaintEventArgs, ref completePainting );
                        paintCellBackground = ( !completePainting );
                     }

                     if ( paintCellBackground )
                     {
                        cell.PaintBackground( gridPaintEventArgs );
                     }
                  }
                  catch
                  {
                     // Draw a border to let the user know that there is an error

                     Rectangle errorRectangle = visibleCell.DisplayRectangle;
                     // Any exception while painting a cell is swallowed and replaced by a mark: a
                     // red frame, a white inner frame and a red cross. Width and height lose one
                     // pixel because DrawRectangle covers one pixel more than the rectangle's size
                     // in each direction.
                     errorRectangle.Width--;
                     errorRectangle.Height--;

                     graphics.DrawRectangle( Pens.Red, errorRectangle );

                     errorRectangle.Inflate( -1, -1 );

                     graphics.DrawRectangle( Pens.White, errorRectangle );
                     graphics.DrawLine( Pens.Red, errorRectangle.Left, errorRectangle.Top, errorRectangle.Right, errorRectangle.Bottom );
                     graphics.DrawLine( Pens.Red, errorRectangle.Right, errorRectangle.Top, errorRectangle.Left, errorRectangle.Bottom );
                  }
                  finally
                  {
                     // Set in finally, so the foreground pass gets a value even when the
                     // background failed.
                     visibleCell.PaintForeground = paintEditorState;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints the error layer only for cells in an error state, and only when the grid's error
      /// behaviors include blinking or coloring cells. The error style is merged into the cell's
      /// merged style used by the foreground pass.
      /// </summary>
      private void PaintVisibleCellsErrorState( VisibleCellList visibleCells, PaintEventArgs e, Point actualClientPosition )
      {
         if ( ( m_gridControl.ErrorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) == 0 )
         {
            return;
         }

         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         for ( int cellIndex = 0, count = visibleCells.Count; cellIndex != count; ++cellIndex )
         {
            VisibleCell visibleCell = visibleCells[ cellIndex ];
            Cell cell = visibleCell.Cell;

            Rectangle bounds = visibleCell.Bounds;

            if ( ( bounds.IntersectsWith( clipRectangle ) ) && ( cell.GetErrorUIState() == true ) )
            {
               using ( new GraphicsManager( graphics,
                   actualClientPosition, visibleCell.ClientPosition,
                   this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     StatelessVisualGridElementStyle.MergeVisualStyles( cell.GetDisplayVisualStyle( VisualGridElementState.Error ), visibleCell.MergedVisualStyle );

                     GridPaintEventArgs gridPaintEventArgs =
                         new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle,
                         visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle,
                         bounds.Width, false, m_gridControl );

                     cell.PaintErrorState( gridPaintEventArgs );
                  }
                  catch
                  {
                     // Draw a border to let the user know that there is an error

                     Rectangle errorRectangle = visibleCell.DisplayRectangle;
                     // Same error mark as in the background pass.
                     errorRectangle.Width--;
                     errorRectangle.Height--;

                     graphics.DrawRectangle( Pens.Red, errorRectangle );

                     errorRectangle.Inflate( -1, -1 );

                     graphics.DrawRectangle( Pens.White, errorRectangle );
                     graphics.DrawLine( Pens.Red, errorRectangle.Left, errorRectangle.Top, errorRectangle.Right, errorRectangle.Bottom );
                     graphics.DrawLine( Pens.Red, errorRectangle.Right, errorRectangle.Top, errorRectangle.Left, errorRectangle.Bottom );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints the hot layer for hot cells that meet the invalid area and merges the hot style
      /// into their merged style.
      /// </summary>
      private void PaintVisibleCellsHotState( VisibleCellList visibleCells, PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         for ( int cellIndex = 0, count = visibleCells.Count; cellIndex != count; ++cellIndex )
         {
            VisibleCell visibleCell = visibleCells[ cellIndex ];
            Cell cell = visibleCell.Cell;

            Rectangle bounds = visibleCell.Bounds;

            if ( ( cell.GetHotUIState() ) && ( bounds.IntersectsWith( clipRectangle ) ) )
            {
               using ( new GraphicsManager( graphics,
                   actualClientPosition, visibleCell.ClientPosition,
                   this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     StatelessVisualGridElementStyle.MergeVisualStyles( cell.GetDisplayVisualStyle( VisualGridElementState.Hot ), visibleCell.MergedVisualStyle );

                     GridPaintEventArgs gridPaintEventArgs =
                         new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle,
                         visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle,
                         bounds.Width, false, m_gridControl );

                     cell.PaintHotState( gridPaintEventArgs );
                  }
                  catch
                  {
                     // Draw a border to let the user know that there is an error

                     Rectangle errorRectangle = visibleCell.DisplayRectangle;
                     errorRectangle.Width--;
                     errorRectangle.Height--;

                     graphics.DrawRectangle( Pens.Red, errorRectangle );

                     errorRectangle.Inflate( -1, -1 );

                     graphics.DrawRectangle( Pens.White, errorRectangle );
                     graphics.DrawLine( Pens.Red, errorRectangle.Left, errorRectangle.Top, errorRectangle.Right, errorRectangle.Bottom );
                     graphics.DrawLine( Pens.Red, errorRectangle.Right, errorRectangle.Top, errorRectangle.Left, errorRectangle.Bottom );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints cell foregrounds with the merged style built by the earlier cell passes. The flag
      /// left by PaintVisibleCellsBackground decides whether the cell paints its content, unless a
      /// CellViewerManager takes over. The Paint events and the focus rectangle are raised in
      /// finally, so they happen even after a painting error.
      /// </summary>
      private void PaintVisibleCellsForeground( VisibleCellList visibleCells, PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         for ( int cellIndex = 0, count = visibleCells.Count; cellIndex != count; ++cellIndex )
         {
            VisibleCell visibleCell = visibleCells[ cellIndex ];
            Cell cell = visibleCell.Cell;

            Rectangle bounds = visibleCell.Bounds;

            if ( !bounds.IntersectsWith( clipRectangle ) )
               continue;

            using ( new GraphicsManager( graphics,
                actualClientPosition, visibleCell.ClientPosition,
                this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
            {
               StatelessVisualGridElementStyle mergedDisplayVisualStyle = visibleCell.MergedVisualStyle;

               GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics,
                visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle,
                mergedDisplayVisualStyle, bounds.Width, false, m_gridControl );
               graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

               try
               {
                  // allow CellViewerManager to paint the foreground
                  CellViewerManager cellManager = cell.CellViewerManager;

                  bool paintCellForeground = visibleCell.PaintForeground;

                  if ( cellManager != null )
                  {
                     bool completePainting = false;
                     cellManager.PaintCellForeground( cell, gridPaintEventArgs, ref completePainting );
                     paintCellForeground = ( !completePainting );
                  }

                  if ( paintCellForeground )
                  {
                     cell.PaintForeground( gridPaintEventArgs );
                  }
               }
               catch
               {
                  // Draw a border to let the user know that there is an error

                  Rectangle errorRectangle = visibleCell.DisplayRectangle;
                  errorRectangle.Width--;
                  errorRectangle.Height--;

                  graphics.DrawRectangle( Pens.Red, errorRectangle );

                  errorRectangle.Inflate( -1, -1 );

                  graphics.DrawRectangle( Pens.White, errorRectangle );
                  graphics.DrawLine( Pens.Red, errorRectangle.Left, errorRectangle.Top, errorRectangle.Right, errorRectangle.Bottom );
                  graphics.DrawLine( Pens.Red, errorRectangle.Right, errorRectangle.Top, errorRectangle.Left, errorRectangle.Bottom );
               }
               finally
               {
                  // its OK, Cell is also responsible for sending a copy of the paint message to the CellViewerManager
                  cell.OnPaint( gridPaintEventArgs );

                  CellViewerManager cellManager = cell.CellViewerManager;
                  if ( cellManager != null )
                  {
                     cellManager.RaisePaint( cell, gridPaintEventArgs );
                  }

                  // The focus rectangle goes on the current cell while the grid contains focus,
                  // except when the cell is being edited with an editor that is not in-place.
                  if ( ( currentCell == cell ) && ( m_gridControl.ContainsFocus ) )
                  {
                     bool showFocusRectangle = m_gridControl.ShowFocusRectangle;

                     if ( showFocusRectangle && cell.IsBeingEdited )
                     {
                        EditorContainer editorShown = cell.EditorShown;
                        if ( editorShown != null && ( editorShown.CellEditorManager.InPlace == false ) )
                           showFocusRectangle = false;
                     }

                     if ( showFocusRectangle )
                     {
                        m_gridControl.PaintFocusRectangle( cell, graphics,
                            visibleCell.DisplayRectangle,
                            mergedDisplayVisualStyle.ForeColor, mergedDisplayVisualStyle.BackColor, false );
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Draws tree lines for detail grids inside their margins, clipped to the grid body and kept
      /// off plus/minus buttons. x is one pixel left of the margin's center; a 17 px margin at X 0
      /// gives x = 7. Each row of the grid that shows a tree line gets a horizontal line at its
      /// middle, starting at x + 1 with width Right - x - 2 (8 in the example). A vertical line
      /// runs down from the margin top.
      /// </summary>
      private void PaintDetailGridTreeLines( PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;

         GraphicsContainer container = graphics.BeginContainer();

         try
         {
            //When the paint had to be executed we may have a painting damage outside the grid body
            graphics.SetClip( m_gridBodyBounds );

            int visibleGroupMarginCount = m_visibleGroupMargins.Count;
            for ( int index = 0; index < visibleGroupMarginCount; index++ )
            {
               VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ index ];
               DetailGridMargin detailGridMargin = visibleGroupMargin.GroupSideMargin as DetailGridMargin;

               if ( detailGridMargin != null )
               {
                  DetailGrid detailGrid = detailGridMargin.ParentGrid;

                  bool groupShowsTreeLines = detailGrid.ShowTreeLines;

                  Rectangle visibleGroupMarginBounds = visibleGroupMargin.Bounds;
                  int x = visibleGroupMarginBounds.X + ( ( visibleGroupMarginBounds.Width - 1 ) / 2 ) - 1;

                  VisibleRowList visibleRows = visibleGroupMargin.VisibleRows;
                  int visibleRowCount = visibleRows.Count;

                  for ( int i = 0; i < visibleRowCount; i++ )
                  {
                     VisibleRow visibleRow = visibleRows[ i ];
                     Row row = visibleRow.Row;

                     // We do not want to draw tree lines on top on the frame button.
                     DetailGridManager detailGridManager = visibleRow.DetailManager;
                     if ( detailGridManager != null )
                     {
                        Rectangle visibleDetailManagerBounds = visibleRow.DetailManagerBounds;
                        // The exclusions accumulate over the rows, so every button in the margin
                        // stays free of lines.
                        graphics.SetClip( detailGridManager.GetButtonRectangle( visibleDetailManagerBounds ), CombineMode.Exclude );
                     }

                     DetailGrid visualParentGrid = row.VisualParentGrid;

                     if ( groupShowsTreeLines && ( visualParentGrid == detailGrid ) && row.ShowTreeLine )
                     {
                        // Draw the horizontal lines.
                        Rectangle visibleRowBounds = visibleRow.Bounds;
                        int y = visibleRowBounds.Y + ( ( visibleRowBounds.Height - 1 ) / 2 );
                        m_gridControl.DrawHorizontalTreeLine( graphics,
                        (x + 1), y,                                         // x, y
                        ( visibleGroupMarginBounds.Right - x - 2 ),     // width
                        ( y - visibleGroupMarginBounds.Top + 1 ) );         // offset
                     }
                  }

                  // Draw the small vertical line.
                  int smallVerticalLineHeight = -1;
                  int rowGroupLevel = 0;
                  Row currentRow;

                  // The vertical line's end is found by walking backwards from the last paintable
                  // row of the grid's containing list, or of the grid itself. The walk stops at
                  // the first qualifying row that shows a tree line.
                  Xceed.Grid.Collections.IStructuredList containingList = detailGrid.ContainingList;

                  if ( containingList != null )
                  {
                     currentRow = containingList.GetLastRow( RowState.Paintable, ref rowGroupLevel );
                  }
                  else
                  {
                     currentRow = detailGrid.GetLastRow( RowState.Paintable, ref rowGroupLevel );
                  }

                  while ( currentRow != null )
                  {
                     DetailGrid childDetailGrid = currentRow.VisualParentGrid;

                     if ( ( ( containingList != null ) && ( containingList.IndexOf( currentRow.ParentGroup ) > containingList.IndexOf( detailGrid ) ) )
                        || ( childDetailGrid == detailGrid ) )
                     {
                        if ( childDetailGrid.ShowTreeLines && currentRow.ShowTreeLine )
                        {
                           VisibleRow visibleRow = m_bodyVisibleRows.GetVisibleRowFromRow( currentRow );

                           // If that row is laid out, the line ends at its middle, limited to the
                           // margin bottom. If it lies after the first visible row but is not laid
                           // out, the line runs to the margin bottom. If it lies above the first
                           // visible row, no vertical line is drawn.
                           if ( visibleRow != null )
                           {
                              Rectangle visibleRowBounds = visibleRow.Bounds;
                              smallVerticalLineHeight = Math.Min( visibleRowBounds.Y + ( visibleRowBounds.Height / 2 ) - 1, visibleGroupMarginBounds.Bottom );
                              break;
                           }

                           if ( this.m_firstVisibleBodyRow.CompareTo( currentRow ) < 0 )
                           {
                              // The child row is in the grid body, but its not visible.  We then need to draw the line for the whole
                              // visibleGroupMarginBounds.
                              smallVerticalLineHeight = visibleGroupMarginBounds.Bottom;
                           }

                           break;
                        }
                     }

                     currentRow = currentRow.GetPreviousRow( RowState.Paintable, ref rowGroupLevel );
                  }

                  if ( smallVerticalLineHeight != -1 )
                  {
                     m_gridControl.DrawVerticalTreeLine( graphics,
                        x,
                        visibleGroupMarginBounds.Top,
                        ( smallVerticalLineHeight - visibleGroupMarginBounds.Top + 1 ),
                        ( smallVerticalLineHeight - visibleGroupMarginBounds.Top ) );
                  }
               }
            }
         }
         finally
         {
            graphics.EndContainer( container );
         }
      }

      /// <summary>
      /// Paints each visible fixed column splitter that meets the invalid area. It clips to the
      /// splitter's visible region so the splitter shows only beside rows that use it, then paints
      /// borders. Inside a container that restores the clip, it paints background, hot state and
      /// foreground with merged styles, then raises the Paint event.
      /// </summary>
      private void PaintFixedColumnSplitters( PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         Rectangle clipRectangle = e.ClipRectangle;

         for ( int index = 0, visibleFixedColumnSplitterCount = m_fixedVisibleColumnSplitters.Count; index < visibleFixedColumnSplitterCount; index++ )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ index ];

            Rectangle visibleFixedColumnSplitterBounds = visibleFixedColumnSplitter.Bounds;

            if ( !visibleFixedColumnSplitterBounds.IntersectsWith( clipRectangle ) ) 
               continue;

            FixedColumnSplitter fixedColumnSplitter = visibleFixedColumnSplitter.FixedColumnSplitter;
 
            Rectangle fixedColumnSplitterDisplayRectangle = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );

            Point clientPosition = visibleFixedColumnSplitter.ClientPosition;

            using ( GraphicsManager graphicsManager = new GraphicsManager( graphics,
                new Point( 0, 0 ), 
                visibleFixedColumnSplitter.ClientPosition,
                fixedColumnSplitterDisplayRectangle ) )
            {
               StatelessVisualGridElementStyle displayVisualStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Idle );
               FixedColumnSplitterPaintEventArgs gsplitterPaintEventArgs = new FixedColumnSplitterPaintEventArgs( 
                   graphics, clientPosition,
                   visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle,
                   displayVisualStyle, visibleFixedColumnSplitterBounds.Width, false, m_gridControl,
                   visibleFixedColumnSplitter.VisibleRows );

               using ( Region region = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
               {
                  graphics.SetClip( region, CombineMode.Intersect );
               }

               fixedColumnSplitter.PaintBorders( gsplitterPaintEventArgs );

               GraphicsContainer container = graphics.BeginContainer();
               try
               {
                  graphics.SetClip( visibleFixedColumnSplitter.ClientRectangle, CombineMode.Intersect );
                  fixedColumnSplitter.PaintBackground( gsplitterPaintEventArgs );

                  StatelessVisualGridElementStyle mergedDisplayVisualStyle = new StatelessVisualGridElementStyle();
                  StatelessVisualGridElementStyle.MergeVisualStyles( gsplitterPaintEventArgs.DisplayVisualStyle, mergedDisplayVisualStyle );
                  
                  if ( fixedColumnSplitter.GetHotUIState() )
                  {
                     displayVisualStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Hot );
                     gsplitterPaintEventArgs = new FixedColumnSplitterPaintEventArgs( 
                         graphics, clientPosition,
                         visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle,
                         displayVisualStyle, visibleFixedColumnSplitterBounds.Width, false, m_gridControl,
                         visibleFixedColumnSplitter.VisibleRows );
                     fixedColumnSplitter.PaintHotState( gsplitterPaintEventArgs );
                     StatelessVisualGridElementStyle.MergeVisualStyles( gsplitterPaintEventArgs.DisplayVisualStyle,
                         mergedDisplayVisualStyle );
                  }

                  gsplitterPaintEventArgs = new FixedColumnSplitterPaintEventArgs( 
                      graphics, clientPosition,
                      visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle,
                      mergedDisplayVisualStyle, visibleFixedColumnSplitterBounds.Width, false, m_gridControl,
                      visibleFixedColumnSplitter.VisibleRows );

                  fixedColumnSplitter.PaintForeground( gsplitterPaintEventArgs );
                  fixedColumnSplitter.OnPaint( gsplitterPaintEventArgs );
               }
               finally
               {
                  graphics.EndContainer( container );
               }
            }
         }
      }

      /// <summary>
      /// Draws a drop indicator directly on the control, outside a paint event, at x = dropLine: a
      /// vertical line inset 4 px at each end, with a small triangle at top and bottom. It redraws
      /// only when the position or area changed, erasing the previous one first. Example: dropLine
      /// 100 covers 96 to 104, and the top triangle has corners (96, top), (104, top), (100, top +
      /// 4).
      /// </summary>
      public void PaintDropLine( int dropLine, Rectangle clientRectangle )
      {
         if ( m_gridControl == null )
            return;

         Rectangle lineRectangle = new Rectangle( dropLine - 4, clientRectangle.Top, 8, clientRectangle.Height );

         if ( ( m_previousLine != dropLine ) || ( m_previousLineRectangle != lineRectangle ) )
         {
            this.InvalidateAndResetPreviousLine();

            // For an empty area nothing is drawn or remembered, so the next call draws again.
            if ( ( lineRectangle.Height > 0 ) && ( lineRectangle.Width > 0 ) )
            {
               Graphics graphics = this.GetGraphics();

               try
               {

                  using ( Pen pen = new Pen( DropLineColor, DropLineWidth ) )
                     graphics.DrawLine( pen, dropLine, clientRectangle.Top + 4, dropLine, clientRectangle.Bottom - 4 );

                  using ( Brush brush = new SolidBrush( DropLineColor ) )
                  {
                     graphics.FillPolygon( brush, new Point[] {
						        new Point(dropLine - 4, clientRectangle.Top), 
						        new Point(dropLine + 4, clientRectangle.Top), 
						        new Point(dropLine, clientRectangle.Top + 4)
					        } );
                     graphics.FillPolygon( brush, new Point[] {
                           new Point(dropLine - 4 - DropLineWidth, clientRectangle.Bottom), 
                           new Point(dropLine + 4 + 1, clientRectangle.Bottom), 
                           new Point(dropLine, clientRectangle.Bottom - 4 - 1)
					        } );
                  }
               }
               finally
               {
                  this.ReleaseGraphics();
               }

               // Remembered so that InvalidateAndResetPreviousLine can erase it later.
               m_previousLine = dropLine;
               m_previousLineRectangle = lineRectangle;
            }
         }
      }

      /// <summary>
      /// Draws the moving line shown while resizing, across the grid client area at position (a row
      /// edge if horizontal, a column edge if not), with a half-transparent checkerboard brush.
      /// Only a new position redraws, after erasing the previous line. A position outside the
      /// client area leaves nothing drawn.
      /// </summary>
      public void PaintResizingLine( int position, int thickness, bool horizontal )
      {
         if ( m_gridControl == null )
            return;

         if ( position != m_previousLine )
         {
            Rectangle gridClientRectangle = this.GetGridClientRectangle();
            this.InvalidateAndResetPreviousLine();

            bool insideGrid;

            if ( horizontal )
            {
               insideGrid = ( position >= gridClientRectangle.Top ) && ( position < gridClientRectangle.Bottom );
            }
            else
            {
               insideGrid = ( position >= gridClientRectangle.Left ) && ( position < gridClientRectangle.Right );
            }

            if ( insideGrid )
            {
               // a white and black ChessBoard like texture with 80% ARGB.
               using ( Bitmap texture = new Bitmap( 2, 2 ) )
               {
                  // Alpha is (255 * 200) / 255 = 200. The four pixels alternate white and black,
                  // and the texture brush tiles them.
                  Color transparentWhite = Color.FromArgb( ( 0xFF * 200 ) / 255, Color.White );
                  Color transparentBlack = Color.FromArgb( ( 0xFF * 200 ) / 255, Color.Black );

                  texture.SetPixel( 0, 0, transparentWhite );
                  texture.SetPixel( 1, 0, transparentBlack );
                  texture.SetPixel( 1, 1, transparentWhite );
                  texture.SetPixel( 0, 1, transparentBlack );

                  using ( TextureBrush brush = new TextureBrush( texture ) )
                  {
                     Graphics graphics = this.GetGraphics();
                     try
                     {
                        m_previousLine = position;

                        if ( horizontal )
                            m_previousLineRectangle = new Rectangle(gridClientRectangle.Left, m_previousLine, gridClientRectangle.Width, thickness);
                        else
                            m_previousLineRectangle = new Rectangle(m_previousLine, gridClientRectangle.Top, thickness, gridClientRectangle.Height);
                        
                        graphics.SetClip( gridClientRectangle, CombineMode.Intersect );

                        graphics.FillRectangle( brush, this.m_previousLineRectangle );
                     }
                     finally
                     {
                        this.ReleaseGraphics();
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Fills the control background, draws the gradient map over the whole client area and the
      /// background image inside the grid client area, then draws the border and the square between
      /// the two scroll bars.
      /// </summary>
      private void PaintGridBackground( PaintEventArgs e )
      {
         Rectangle gridControlClientRectangle = m_gridControl.ClientRectangle;
         Graphics graphics = e.Graphics;

         //Painting background color
         using ( SolidBrush backgroundBrush = new SolidBrush( m_gridControl.BackColor ) )
         {
            graphics.FillRectangle( backgroundBrush, gridControlClientRectangle );
         }

         //Painting gradient map
         GradientMap gradientMap = m_gridControl.GetGradientMapCore();
         GradientStyle gradientStyle;
         if ( gradientMap.GradientMode == GradientMode.Horizontal )
         {
            gradientStyle = GradientStyle.Horizontal;
         }
         else
         {
            gradientStyle = GradientStyle.Vertical;
         }

         double[] offsets;
         Color[] colors;

         gradientMap.GetOffsetColorPairs( out offsets, out colors );
         DrawTool.DrawGradientMap( graphics, gridControlClientRectangle, gradientStyle, offsets, colors );

         //Painting Background
         Image backgroundImage = m_gridControl.BackgroundImage;

         if ( backgroundImage != null )
         {
             DrawTool.DrawImage(graphics, this.GetGridClientRectangle(), backgroundImage, m_gridControl.BackgroundImageAlignment, (ImageStyle)m_gridControl.BackgroundImageStyle, true, 1d);
         }

         //Painting the grid border
         BorderStyle borderStyle = m_gridControl.BorderStyle;

         switch ( borderStyle )
         {
            case BorderStyle.FixedSingle:
               {
                  ControlPaint.DrawBorder( graphics, gridControlClientRectangle, Color.Black, ButtonBorderStyle.Solid );
                  break;
               }
            case BorderStyle.Fixed3D:
               {
                  ControlPaint.DrawBorder( graphics, gridControlClientRectangle, SystemColors.WindowFrame, m_gridBorderWidth, ButtonBorderStyle.Outset, SystemColors.WindowFrame, m_gridBorderWidth, ButtonBorderStyle.Outset, SystemColors.Control, m_gridBorderWidth, ButtonBorderStyle.Inset, SystemColors.Control, m_gridBorderWidth, ButtonBorderStyle.Inset );
                  break;
               }
         }

         //Paint the little empty square between scrollbars
         if ( ( this.VerticalScrollRequired ) && ( this.HorizontalScrollRequired ) )
         {
            // The square sits inside the border in the bottom-right corner. Example: a 300 x 200
            // client area with a 2 px border and 17 px bars gives a 17 x 17 square at (281, 181).
            int width = m_gridControl.ScrollManager.VerticalScrollWidth;
            int height = m_gridControl.ScrollManager.HorizontalScrollHeight;
            int x = gridControlClientRectangle.Right - width - m_gridBorderWidth;
            int y = gridControlClientRectangle.Bottom - height - m_gridBorderWidth;

            graphics.FillRectangle( SystemBrushes.Control, x, y, width, height );
         }
      }

      /// <summary>
      /// Draws a horizontal grid line width pixels long (the end point is inclusive) with the root
      /// grid's shared pen. A dashed pen is first backed by the back pen, if it is not transparent,
      /// so the gaps show the back color. The dash offset is shifted by dashOffset to keep the
      /// pattern continuous across separately drawn segments, then restored because the pen is
      /// shared.
      /// </summary>
      public void DrawHorizontalGridLine( Graphics graphics, int x, int y, int width, int dashOffset )
      {
         Pen pen = m_gridControl.RootGrid.GridLinePen;

         if ( pen.DashStyle == DashStyle.Solid )
         {
            graphics.DrawLine( pen, x, y, ( x + width - 1 ), y );
            return;
         }

         // if the dash style is not solid, we need to respect the BackColor of the GridLine,
         // in case the color is not solid. We therefore paint the lines twice, once so respect
         // the backColor, and once to respect the color.

         Pen backPen = m_gridControl.RootGrid.GridLineBackPen;
         if ( backPen != null && backPen.Color != Color.Transparent )
         {
            graphics.DrawLine( backPen, x, y, ( x + width - 1 ), y );
         }

         pen.DashOffset += dashOffset;

         // Bug 7140. The behavior for GDI+ is different when the pen has a DashStyle and width is 2
         // and the image is scrolled so the row is not aligned to an even boundary.
         // For width = 1 and Solid style, GDI+ automatically "Guesses" which pixels to draw.
         if ( width != 2 || ( ( pen.DashOffset % 2 ) != 1 ) )
            graphics.DrawLine( pen, x, y, ( x + width - 1 ), y );

         pen.DashOffset -= dashOffset;
      }

      /// <summary>
      /// Vertical counterpart of DrawHorizontalGridLine, with the same dash handling.
      /// </summary>
      public void DrawVerticalGridLine( Graphics graphics, int x, int y, int height, int dashOffset )
      {
         Pen pen = m_gridControl.RootGrid.GridLinePen;

         if ( pen.DashStyle == DashStyle.Solid )
         {
            graphics.DrawLine( pen, x, y, x, ( y + height - 1 ) );
            return;
         }

         // if the dash style is not solid, we need to respect the BackColor of the GridLine,
         // in case the color is not solid. We therefore paint the lines twice, once so respect
         // the backColor, and once to respect the color.
         Pen backPen = m_gridControl.RootGrid.GridLineBackPen;
         if ( backPen != null && backPen.Color != Color.Transparent )
         {
            graphics.DrawLine( backPen, x, y, x, ( y + height - 1 ) );
         }

         pen.DashOffset += dashOffset;

         // Bug 7140. The behavior for GDI+ is different when the pen has a DashStyle and height is 2
         // and the image is scrolled so the row is not aligned to an even boundary.
         // For height = 1 and Solid style, GDI+ automatically "Guesses" which pixels to draw.
         if ( height != 2 || ( ( pen.DashOffset % 2 ) != 1 ) )
            graphics.DrawLine( pen, x, y, x, ( y + height - 1 ) );

         pen.DashOffset -= dashOffset;
      }

      /// <summary>
      /// These list getters lay out first; code running inside Update reads the fields directly
      /// instead.
      /// </summary>
      internal Xceed.Grid.Collections.VisibleRowList BodyVisibleRows
      {
         get
         {
            this.Update();
            return m_bodyVisibleRows;
         }
      }

      internal Xceed.Grid.Collections.VisibleRowList FixedHeaderVisibleRows
      {
         get
         {
            this.Update();
            return m_fixedHeaderVisibleRows;
         }
      }

      internal Xceed.Grid.Collections.VisibleRowList FixedFooterVisibleRows
      {
         get
         {
            this.Update();
            return m_fixedFooterVisibleRows;
         }
      }

      private Xceed.Grid.Collections.VisibleGroupMarginList VisibleGroupMargins
      {
         get
         {
            this.Update();
            return m_visibleGroupMargins;
         }
      }

      private Xceed.Grid.Collections.VisibleFixedColumnSplitterList VisibleFixedColumnSplitters
      {
         get
         {
            this.Update();
            return m_fixedVisibleColumnSplitters;
         }
      }

      /// <summary>
      /// Decides which scroll bars are shown, sizes the grid and body rectangles for them, and
      /// synchronizes the first visible row and column with the scroll values. Forced modes show a
      /// bar from the start and enable it only when content overflows; automatic modes add a bar on
      /// overflow. Adding one bar shrinks the space and can require the other, so measuring repeats
      /// until stable, and also repeats when setting scroll values changes them.
      /// </summary>
      private void CalculateGridRectangleAdjustedToScrollBar( Graphics graphics, out Rectangle gridRectangle )
      {
         bool needVerticalScrollBar;
         bool needHorizontalScrollBar;

         GridScrollBars scrollBars = m_gridControl.ScrollBars;

         // needVerticalScrollBar becomes the enabled state of a shown bar: a forced bar starts
         // disabled until rows overflow, and an automatic bar is enabled whenever it is shown.
         if ( ( scrollBars == GridScrollBars.ForcedBoth ) ||
             ( scrollBars == GridScrollBars.ForcedVertical ) )
         {
            m_verticalScrollRequired = true;
            needVerticalScrollBar = false;
         }
         else
         {
            m_verticalScrollRequired = false;
            needVerticalScrollBar = true;
         }

         if ( ( scrollBars == GridScrollBars.ForcedBoth ) ||
             ( scrollBars == GridScrollBars.ForcedHorizontal ) )
         {
            m_horizontalScrollRequired = true;
            needHorizontalScrollBar = false;
         }
         else
         {
            m_horizontalScrollRequired = false;
            needHorizontalScrollBar = true;
         }

         // GetGridClientRectangle reads the scroll-required flags just set, so a forced bar is
         // already subtracted.
         gridRectangle = this.GetGridClientRectangle();
         m_gridBodyBounds = gridRectangle;

         if ( gridRectangle.Width > 0 && gridRectangle.Height > 0 && m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() )
         {
            int rowSelectorWidth = m_rowSelectorPane.Width;
            m_gridBodyBounds.X += rowSelectorWidth;
            m_gridBodyBounds.Width -= rowSelectorWidth;
         }

         ScrollManager scrollManager = m_gridControl.ScrollManager;
         bool broken = true;

         int bottomPageRowCount = 0;
         int rightmostPageColumnCount = 0;
         bool sync = true;
         Rectangle gridBodyRectangle = m_gridBodyBounds;

         // Sets the first visible row and column from the current scroll values before measuring.
         this.SynchronizeWithScrollBars();

         while ( broken )
         {
            while ( sync )
            {
               // Fixed headers take space from the top and fixed footers from the bottom; once the
               // body has no height left, the remaining rows are not subtracted.
               if ( m_gridBodyBounds.Height > 0 )
               {
                  foreach ( Row headerRow in m_gridControl.FixedHeaderRows )
                  {
                     if ( headerRow.GetPaintableAssumingParentIsPaintable() )
                     {
                        int rowHeight = this.GetRowHeight( headerRow, graphics );

                        m_gridBodyBounds.Y += rowHeight;
                        m_gridBodyBounds.Height -= rowHeight;

                        if ( m_gridBodyBounds.Height <= 0 )
                        {
                           break;
                        }
                     }
                  }
               }

               if ( m_gridBodyBounds.Height > 0 )
               {
                  Xceed.Grid.Collections.RowList fixedFooterRows = m_gridControl.FixedFooterRows;

                  for ( int i = fixedFooterRows.Count - 1; i >= 0; i-- )
                  {
                     Row row = fixedFooterRows[ i ];
                     if ( row.GetPaintableAssumingParentIsPaintable() )
                     {
                        m_gridBodyBounds.Height -= this.GetRowHeight( row, graphics );

                        if ( m_gridBodyBounds.Height <= 0 )
                        {
                           break;
                        }
                     }
                  }
               }

               // Page sizes: how many rows fit entirely at the end of the list, and how many
               // scrolling columns fit at the right end.
               bottomPageRowCount = this.GetBottomPageRowCount( graphics );
               rightmostPageColumnCount = this.GetRightmostPageColumnCount();

               sync = false;

               // Not all rows fit, so an automatic vertical bar is added and its width is taken
               // from both rectangles. Measuring repeats because the body is now narrower and may
               // need a horizontal bar.
               if ( bottomPageRowCount < m_gridControl.RootGrid.PaintableRowCount )
               {
                  if ( ( m_verticalScrollRequired == false )
                     && ( ( scrollBars == GridScrollBars.Vertical ) || ( scrollBars == GridScrollBars.Both ) ) )
                  {
                     m_verticalScrollRequired = true;

                     int width = m_gridControl.ScrollManager.VerticalScrollWidth;

                     gridRectangle.Width -= width;
                     gridBodyRectangle.Width -= width;

                     sync = true;
                  }

                  needVerticalScrollBar = true;
               }

               if ( rightmostPageColumnCount < m_maxPaintableScrollingColumnCount )
               {
                  if ( ( m_horizontalScrollRequired == false )
                      && ( ( scrollBars == GridScrollBars.Horizontal ) || ( scrollBars == GridScrollBars.Both ) ) )
                  {
                     m_horizontalScrollRequired = true;

                     int height = m_gridControl.ScrollManager.HorizontalScrollHeight;

                     gridRectangle.Height -= height;
                     gridBodyRectangle.Height -= height;

                     sync = true;
                  }

                  needHorizontalScrollBar = true;
               }

               // The body bounds go back to their value before the fixed rows were subtracted,
               // since the next pass subtracts them again.
               if ( sync == true )
               {
                  m_gridBodyBounds = gridBodyRectangle;
               }
            }

            int oldFirstVerticalScrollValue = scrollManager.VerticalScrollValue;
            int oldFirstHorizontalScrollValue = scrollManager.HorizontalScrollValue;

            // The large changes are the page sizes, so paging moves one screen of whole rows or
            // columns.
            scrollManager.SetVerticalScrollLargeChange( bottomPageRowCount );
            scrollManager.SetHorizontalScrollLargeChange( rightmostPageColumnCount );

            // A disabled bar or an empty grid scrolls to 0; otherwise each bar is set to the
            // stored first index.
            if ( ( needVerticalScrollBar == false ) || ( m_firstVisibleBodyRowPaintIndex < 0 ) )
            {
               if ( scrollManager.VerticalScrollValue != 0 )
               {
                  scrollManager.VerticalScrollValue = 0;
               }
            }
            else
            {
               scrollManager.VerticalScrollValue = m_firstVisibleBodyRowPaintIndex;
            }

            if ( ( needHorizontalScrollBar == false ) || ( m_firstVisibleColumnPaintIndex < 0 ) )
            {
               if ( scrollManager.HorizontalScrollValue != 0 )
               {
                  scrollManager.HorizontalScrollValue = 0;
               }
            }
            else
            {
               scrollManager.HorizontalScrollValue = m_firstVisibleColumnPaintIndex;
            }

            // If the scroll manager holds a different value than the one assigned, the first row
            // and column are synchronized to it and the whole measurement is redone.
            if ( ( oldFirstVerticalScrollValue != scrollManager.VerticalScrollValue )
                || ( oldFirstHorizontalScrollValue != scrollManager.HorizontalScrollValue ) )
            {
               // Due to the scroll change, we need to recalculate
               // the location of the rows.
               this.SynchronizeWithScrollBars();
               m_gridBodyBounds = gridBodyRectangle;
               sync = true;
            }
            else
            {
               broken = false;
            }
         }

         // The enabled state is set only on bars that are shown; visibility follows the required
         // flags.
         if (m_verticalScrollRequired)
         {
             scrollManager.SetVerticalScrollEnabled(needVerticalScrollBar);
         }
         if (m_horizontalScrollRequired)
         {
             scrollManager.SetHorizontalScrollEnabled(needHorizontalScrollBar);
         }

         scrollManager.VerticalScrollVisible = m_verticalScrollRequired;
         scrollManager.HorizontalScrollVisible = m_horizontalScrollRequired;
      }

      /// <summary>
      /// Width from the first scrolling column's left edge to the right edge of the grid client
      /// area, never negative. This is the room the scrolling columns share.
      /// </summary>
      private int GetAvailableScrollingColumnsWidth( DetailGrid grid )
      {
         if ( !m_updating )
         {
            this.Update();
         }

         int result = this.GetGridClientRectangle().Right - this.GetFirstScrollingColumnLeftPosition( grid, m_gridBodyBounds.Left );

         if ( result > 0 )
            return result;

         return 0;
      }

      /// <summary>
      /// Returns a row's height, using a cached value first. Without one, outside a caching period
      /// the row's Height is returned unmeasured; inside it, an auto-height row is measured,
      /// including top and bottom borders, and the result is cached. The measured height is capped
      /// by MaxHeight (-1 means no cap); if not capped, it is raised to MinHeight. Example: 30 px
      /// fitted plus 1 px borders gives 32; MaxHeight 25 makes it 25.
      /// </summary>
      private int GetRowHeight( Row row, Graphics graphics )
      {
         Object cachedValue = m_cachedRowHeight[ row ];
         if ( cachedValue == null )
         {
            if ( m_cachingRowHeight == 0 )
               return row.Height;

            int rowHeight;

            AutoHeightMode autoHeightMode = row.AutoHeightMode;

            if ( !row.HasFixedHeight() && ( autoHeightMode != AutoHeightMode.None ) )
            {
               // We have to calculate the row height.
               Borders borders = row.Borders;
               rowHeight = row.GetFittedDisplayHeight( autoHeightMode, graphics, false );

               // row.Borders overridden (and not just set) because row.Borders could contain the default borders.
               rowHeight += borders.Top + borders.Bottom;

               int maxHeight = row.MaxHeight;

               if ( maxHeight != -1 && rowHeight > maxHeight )
               {
                  rowHeight = maxHeight;
               }
               else
               {
                  int minHeight = row.MinHeight;

                  if ( rowHeight < minHeight )
                  {
                     rowHeight = minHeight;
                  }
               }
            }
            else
            {
               rowHeight = row.Height;
            }

            m_cachedRowHeight[ row ] = rowHeight;
            return rowHeight;
         }
         else
         {
            return (int)cachedValue;
         }
      }

      /// <summary>
      /// Counts how many rows fit fully when the list is scrolled to its end. It walks upwards from
      /// the last paintable row and stops at the first row that does not fit. Example: a 100 px
      /// body and 40 px rows leave 60, then 20, then -20, so 2 rows.
      /// </summary>
      private int GetBottomPageRowCount( Graphics graphics )
      {
         int result = 0;
         int rowGroupLevel = 0;

         Row row = m_gridControl.RootGrid.GetLastRow( RowState.Paintable, ref result );

         if ( row != null )
         {
            int remainingHeight = m_gridBodyBounds.Height;
            
            while ( row != null && remainingHeight > 0 )
            {
               remainingHeight -= this.GetRowHeight( row, graphics );

               if ( remainingHeight >= 0 )
               {
                  result++;
                  row = row.GetPreviousRow( RowState.Paintable, ref rowGroupLevel );
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Flattens a detail grid template tree depth first: the grid, then each template's own
      /// flattened list. Example: a grid with templates A (holding A1) and B gives [grid, A, A1,
      /// B].
      /// </summary>
      private static DetailGrid[] GetDetailGridToUse( DetailGrid detailGrid )
      {
         Xceed.Grid.Collections.DetailGridTemplateList list = detailGrid.DetailGridTemplatesToUse;
         int templateCount = list.Count;

         if ( templateCount == 0 )
         {
            return new DetailGrid[] { detailGrid };
         }

         DetailGrid[][] tempResult = new DetailGrid[ templateCount ][];
         int totalDetailGrid = 0;

         for ( int i = 0; i < templateCount; i++ )
         {
            tempResult[ i ] = PaintManager.GetDetailGridToUse( list[ i ] );
            totalDetailGrid += tempResult[ i ].Length;
         }

         DetailGrid[] result = new DetailGrid[ 1 + totalDetailGrid ];
         result[ 0 ] = detailGrid;
         int index = 1;

         for ( int i = 0; i < templateCount; i++ )
         {
            DetailGrid[] temp = tempResult[ i ];
            temp.CopyTo( result, index );

            index += temp.Length;
         }

         return result;
      }

      /// <summary>
      /// Collects the grids whose columns appear on screen: the root grid, plus the visual parent
      /// grid of each row from the first visible row down while height remains, together with their
      /// ancestors, without duplicates. Row.Height is used here rather than the measured height.
      /// </summary>
      private DetailGrid[] GetDetailGridFromVisibleBodyRows()
      {
         MasterGrid rootGrid = m_gridControl.RootGrid;

         //Optimize in the case we don't have detail grid
         if( rootGrid.HaveDetailGrids == false )
            return new DetailGrid[ 1 ] { rootGrid };

         int remainingHeight = m_gridBodyBounds.Height;
         int index = 0;
         Row currentRow = m_firstVisibleBodyRow;
         ArrayList arrayList = new ArrayList( 64 );
         arrayList.Add( rootGrid );

         while ( ( currentRow != null ) && ( remainingHeight > 0 ) )
         {
            DetailGrid currentGrid = currentRow.VisualParentGrid;

            while ( currentGrid != null )
            {
               if ( arrayList.IndexOf( currentGrid ) == -1 )
               {
                  arrayList.Add( currentGrid );
               }

               currentGrid = currentGrid.ParentGrid;
            }

            remainingHeight -= currentRow.Height;

            currentRow = currentRow.GetNextRow( RowState.Paintable, ref index );
         }

         DetailGrid[] result = new DetailGrid[ arrayList.Count ];
         arrayList.CopyTo( result );

         return result;
      }

      /// <summary>
      /// Computes one right-end page size shared by the relevant grids: the templates when detail
      /// grids are synchronized, otherwise the grids on screen. For each grid it counts the
      /// scrolling columns that do not fit on its last page; the page size is the maximum column
      /// count minus the largest such number. Example: maximum 10, grid A 10 columns with 4 fitting
      /// (6 left out), grid B all fitting: 10 - 6 = 4.
      /// </summary>
      private int GetRightmostPageColumnCount()
      {
         DetailGrid[] detailGridList;

         if ( m_gridControl.RootGrid.SynchronizeDetailGridsToUse )
            detailGridList = PaintManager.GetDetailGridToUse( m_gridControl.RootGrid );
         else
            detailGridList = this.GetDetailGridFromVisibleBodyRows();

         int minRightMostPageColNumber = -1;
         int result = 0;

         for ( int i = 0; i < detailGridList.Length; i++ )
         {
            DetailGrid grid = detailGridList[ i ];

            int rightMostPageColNumber = this.GetRightmostPageColumnCount( grid );
            int paintableColumnNumber = ( grid.Columns.PaintableScrollingColumnCount - rightMostPageColNumber );

            if ( paintableColumnNumber > minRightMostPageColNumber )
            {
               minRightMostPageColNumber = paintableColumnNumber;
               result = ( m_maxPaintableScrollingColumnCount - minRightMostPageColNumber );
            }
         }

         return result;
      }

      /// <summary>
      /// Get the number of scrolling columns that are visible entirely. (the partial columns are not included)
      /// </summary>       
      private int GetRightmostPageColumnCount( DetailGrid grid )
      {
         int result = 0;
         int paintIndex = grid.Columns.PaintableScrollingColumnCount - 1;

         int pixelsLeft = this.GetAvailableScrollingColumnsWidth( grid );

         while ( ( paintIndex >= 0 ) && ( pixelsLeft > 0 ) )
         {
            pixelsLeft -= grid.Columns.GetScrollingColumnFromPaintIndex( paintIndex ).Width;

            if ( pixelsLeft >= 0 )
            {
               result++;
            }

            paintIndex--;
         }

         return result;
      }

      /// <summary>
      /// Places the row selector pane in a full-height strip at the left of the grid display
      /// rectangle and moves that rectangle's left edge past it. The client rectangle is the pane's
      /// size minus its borders, at origin 0; the client position is inside the borders; the
      /// display rectangle equals the client rectangle. If the pane is not paintable or the area is
      /// empty, ResetBounds' empty values remain.
      /// </summary>
      private void CalculateRowSelectorPaneRectangles( ref Rectangle gridDisplayRectangle )
      {
         if ( ( gridDisplayRectangle.Width > 0 ) && ( gridDisplayRectangle.Height > 0 ) && m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() )
         {
            int rowSelectorWidth = m_rowSelectorPane.Width;
            m_rowSelectorPaneBounds = new Rectangle( gridDisplayRectangle.X, gridDisplayRectangle.Y, rowSelectorWidth, gridDisplayRectangle.Height );
            m_rowSelectorPaneBorders = m_rowSelectorPane.Borders;

            m_rowSelectorPaneClientRectangle = new Rectangle( 0, 0,
                m_rowSelectorPaneBounds.Width - m_rowSelectorPaneBorders.Left - m_rowSelectorPaneBorders.Right,
                m_rowSelectorPaneBounds.Height - m_rowSelectorPaneBorders.Top - m_rowSelectorPaneBorders.Bottom );

            m_rowSelectorPaneDisplayRectangle = m_rowSelectorPaneClientRectangle;

            m_rowSelectorPaneClientPosition = new Point( m_rowSelectorPaneBounds.X + m_rowSelectorPaneBorders.Left,
                m_rowSelectorPaneBounds.Y + m_rowSelectorPaneBorders.Top );

            gridDisplayRectangle.X += rowSelectorWidth;
            gridDisplayRectangle.Width -= rowSelectorWidth;
         }
      }


      /// <summary>
      /// Builds one visible splitter per grid splitter and attaches the rows that show it. In the
      /// fixed sections, a row qualifies if its grid has fixed columns or it requests a splitter.
      /// In the body, a requesting row also has to be a non-data row of a detail grid list. Summary
      /// rows never qualify. An unpaintable splitter ends a fixed section's scan but only skips
      /// that body row. Each splitter then gets its rectangle and row-limited region.
      /// </summary>
      private void CalculateFixedColumnSplitters()
      {
         Rectangle gridClientRectangle = this.GetGridClientRectangle();

         foreach ( VisibleRow visibleRow in this.m_fixedHeaderVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;

            if ( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid parentGrid = cellRow.VisualParentGrid;
               FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

               if ( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false )
                  break;

               if ( ( parentGrid.Columns.PaintableFixedColumnCount != 0 ) ||
                   ( cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.True ) )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                  if ( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, gridClientRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
               }
            }
         }

         foreach ( VisibleRow visibleRow in this.m_bodyVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;

            if ( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid parentGrid = cellRow.VisualParentGrid;

               if ( ( parentGrid.Columns.PaintableFixedColumnCount != 0 ) ||
                   ( ( ( cellRow.ContainingList.ListType != Xceed.Grid.Collections.StructuredListType.Data )
                   && cellRow.ContainingList.Parent is DetailGrid ) && ( cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.True ) ) )
               {
                  FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

                  if ( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
                  {
                     VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                     if ( visibleFixedColumnSplitter == null )
                     {
                        visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, gridClientRectangle );
                        m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                     }

                     visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }
         }

         foreach ( VisibleRow visibleRow in this.m_fixedFooterVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;
            if ( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid parentGrid = cellRow.VisualParentGrid;
               FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

               if ( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false )
                  break;

               if ( ( parentGrid.Columns.PaintableFixedColumnCount != 0 ) ||
                   ( cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.True ) )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                  if ( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, gridClientRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
               }
            }
         }

         foreach ( VisibleFixedColumnSplitter visibleFixedColumnSplitter in this.m_fixedVisibleColumnSplitters )
         {
            Rectangle fixedColumnSplitterVisibleRectangle = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );

            visibleFixedColumnSplitter.SetVisibleRectangle( fixedColumnSplitterVisibleRectangle );
            visibleFixedColumnSplitter.SetVisibleRegion( this.CreateClipRegionForFixedColumnSplitter(
                visibleFixedColumnSplitter.ClientPosition, fixedColumnSplitterVisibleRectangle, visibleFixedColumnSplitter.VisibleRows ) );
         }
      }

      /// <summary>
      /// Positions a splitter just left of the grid's first scrolling column, over the full client
      /// height. Without fixed columns, the group side margin widths are subtracted, placing it
      /// before the group margins. Example: first scrolling column at 120, two 15 px levels and a 4
      /// px splitter give bounds starting at 86. Its display rectangle is its size inside the
      /// borders, offset by the left and top borders.
      /// </summary>
      private VisibleFixedColumnSplitter CreateVisibleFixedColumnSplitter( DetailGrid detailGrid, Rectangle gridClientRectangle )
      {
         FixedColumnSplitter splitter = detailGrid.FixedColumnSplitter;
         int width = splitter.Width;
         Borders borders = splitter.Borders;

         int firstScrolledColumnPosition = this.GetFirstScrollingColumnLeftPosition( detailGrid, m_gridBodyBounds.Left );

         if ( detailGrid.Columns.PaintableFixedColumnCount == 0 )
         {
            Xceed.Grid.Collections.GroupLevelList groupLevels = detailGrid.GroupLevels;

            for ( int i = 0, count = groupLevels.Count; i < count; i++ )
            {
               firstScrolledColumnPosition -= groupLevels[ i ].GroupSideMarginWidth;
            }
         }

         Rectangle bounds = new Rectangle( ( firstScrolledColumnPosition - width ),
             gridClientRectangle.Top, width, gridClientRectangle.Height );


         Rectangle displayBounds = new Rectangle( 0, 0, bounds.Width, bounds.Height );

         displayBounds.Offset( borders.Left, borders.Top );
         displayBounds.Height -= ( borders.Top + borders.Bottom );
         displayBounds.Width -= ( borders.Left + borders.Right );

         Point clientPosition = new Point( bounds.X + borders.Left, bounds.Y + borders.Top );

         return new VisibleFixedColumnSplitter(
             detailGrid.FixedColumnSplitter,
             bounds,
             displayBounds,
             displayBounds,
             clientPosition,
             borders );
      }

      /// <summary>
      /// Get the offset from the left border of the grid where
      /// the first fixed column should be painted.
      /// </summary>       
      private int GetFirstFixedColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         // Recursive: a detail grid starts where its parent grid's first fixed column starts, plus
         // its own group level margins and its side margin when paintable. Example: root at 20
         // with two 15 px levels gives 50; a detail grid with a 12 px side margin gives 62. The
         // cache is keyed by grid alone, emptied by ResetBounds, and not written while layout is
         // suspended.
         Object cachedValue = m_firstFixedColumnLeftPosition[ grid ];

         if ( cachedValue != null )
            return (int)cachedValue;

         DetailGrid parentGrid = grid.ParentGrid;

         int result;

         if ( parentGrid == null )
         {
            result = gridLeftPosition;
         }
         else
         {
            result = this.GetFirstFixedColumnLeftPosition( parentGrid, gridLeftPosition );
         }

         //Add all the groups left side margins offset
         GroupLevelList groups = grid.GroupLevels;
         for ( int i = 0, count = groups.Count; i < count; i++ )
         {
            result += groups[ i ].GroupSideMarginWidth;
         }

         //Add the grid's side margin width
         if ( grid.SideMargin.GetPaintableAssumingParentIsPaintable() )
         {
            result += grid.SideMargin.Width;
         }

         if ( !this.LayoutSuspended )
         {
            m_firstFixedColumnLeftPosition[ grid ] = result;
         }

         return result;
      }

      /// <summary>
      /// Get the offset from the left border of the grid where
      /// the first scrolled column should be painted.
      /// </summary>       
      private int GetFirstScrollingColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         // Adds the widths of the paintable fixed columns, and of a paintable splitter, to the
         // first fixed column position.
         int left = this.GetFirstFixedColumnLeftPosition( grid, gridLeftPosition );
         int fixedColumnCount = grid.Columns.PaintableFixedColumnCount;

         for ( int index = 0; index < fixedColumnCount; index++ )
         {
            left += grid.Columns.GetFixedColumnFromPaintIndex( index ).Width;
         }

         FixedColumnSplitter splitter = grid.FixedColumnSplitter;

         if ( splitter.GetPaintableAssumingParentIsPaintable() )
            left += splitter.Width;

         return left;
      }

      /// <summary>
      /// Lays out fixed header rows from the top of the remaining rectangle, each row shrinking it.
      /// It stops once no height is left; a header cut off at the bottom still gets its visible
      /// row.
      /// </summary>
      private void CalculateFixedHeaderVisibleRows( Graphics graphics, ref Rectangle gridRectangle )
      {
         if ( gridRectangle.Height <= 0 )
         {
            return;
         }

         MasterGrid grid = m_gridControl.RootGrid;

         foreach ( Row row in grid.FixedHeaderRows )
         {
            if ( row.GetPaintableAssumingParentIsPaintable() )
            {
               VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, grid, row, row.Borders, ref gridRectangle );
               m_fixedHeaderVisibleRows.InternalAdd( visibleRow );

               if ( gridRectangle.Height <= 0 )
               {
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Lays out body rows from the first visible row downwards while height remains, so the last
      /// row may be cut off. The counter passed to GetNextRow also serves as the index of the
      /// previous visible row in m_bodyVisibleRows, whose bottom border is widened when the new row
      /// reaches further right.
      /// </summary>
      private void CalculateBodyVisibleRows( Graphics graphics, ref Rectangle gridRectangle )
      {
         int firstVisibleBodyRowGroupLevel = 0;
         Row row = m_firstVisibleBodyRow;

         while ( ( row != null ) && ( gridRectangle.Height > 0 ) )
         {
            Borders borders = row.Borders;
            DetailGrid visualParentGrid = row.VisualParentGrid;

            VisibleRow newVisibleRow = this.CalculateVisibleRowRectangles( graphics, visualParentGrid, row, borders, ref gridRectangle );

            if ( firstVisibleBodyRowGroupLevel > 0 )
            {
               // Recalculate the bottom border of the previous row as the left postion of the
               // two rows could be different.
               VisibleRow previousVisibleRow = m_bodyVisibleRows[ firstVisibleBodyRowGroupLevel - 1 ];

               Borders previousBorders = previousVisibleRow.Borders;
               Rectangle previousVisibleRectangle = previousVisibleRow.VisibleRectangle;

               if ( newVisibleRow.Borders.Right != 0 )
               {
                  // right is the new row's visible right edge in the previous row's coordinates;
                  // the previous bottom border is stretched to it so the border runs under both
                  // rows.
                  int right = newVisibleRow.VisibleRectangle.Right + newVisibleRow.ClientPosition.X - previousVisibleRow.ClientPosition.X;

                  if ( previousBorders.Right != 0 )
                  {
                     right = Math.Max( right, previousVisibleRectangle.Right );
                  }

                  int bottomBorderWidth = right - ( previousVisibleRow.DisplayRectangle.Left - previousBorders.Left );

                  if ( bottomBorderWidth != previousVisibleRow.BottomBorderWidth )
                  {
                     Rectangle previousVisibleRowBounds = previousVisibleRow.Bounds;
                     int visibleBottomBorderHeight = previousBorders.Bottom;

                     previousVisibleRow.BottomBorderWidth = bottomBorderWidth;
                     previousVisibleRow.BottomBorderVisibleRectangle =
                         new Rectangle( previousVisibleRectangle.X, previousVisibleRectangle.Bottom - visibleBottomBorderHeight,
                         right - previousVisibleRectangle.X, visibleBottomBorderHeight );
                     previousVisibleRow.BottomBorderBounds =
                            new Rectangle( previousVisibleRowBounds.X,
                                previousVisibleRowBounds.Bottom - visibleBottomBorderHeight,
                                bottomBorderWidth,
                                visibleBottomBorderHeight );
                  }
               }
            }

            m_bodyVisibleRows.InternalAdd( newVisibleRow );

            row = row.GetNextRow( RowState.Paintable, ref firstVisibleBodyRowGroupLevel );
         }
      }

      /// <summary>
      /// Fixed footers are laid out from the last one upwards, each anchored to the current bottom
      /// of the remaining rectangle, so the list holds them bottom first.
      /// </summary>
      private void CalculateFixedFooterVisibleRows( Graphics graphics, ref Rectangle gridRectangle )
      {
         if ( gridRectangle.Height <= 0 )
         {
            return;
         }

         MasterGrid grid = m_gridControl.RootGrid;
         Xceed.Grid.Collections.RowList list = grid.FixedFooterRows;

         for ( int i = ( list.Count - 1 ); i >= 0; i-- )
         {
            Row row = list[ i ];

            if ( row.GetPaintableAssumingParentIsPaintable() )
            {
               VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, grid, row, row.Borders, ref gridRectangle );
               m_fixedFooterVisibleRows.InternalAdd( visibleRow );

               if ( gridRectangle.Height <= 0 )
               {
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Computes every rectangle of one row: bounds in grid coordinates, display and client
      /// rectangles relative to the row, the clipped visible parts, the bottom border, the row
      /// selector, an optional detail grid manager and the visible cells. gridRectangle is
      /// consumed: body and header rows take height from its top, fixed footers from its bottom.
      /// </summary>
      private VisibleRow CalculateVisibleRowRectangles( Graphics graphics,
          DetailGrid grid, Row row,
          Borders rowBorders,
          ref Rectangle gridRectangle )
      {
         if ( row == null )
         {
            throw new ArgumentNullException( "row" );
         }
         
         bool isInFixedHeaderFooter = row.ContainingList.IsInFixedHeaderFooter();
         bool isIndented = row.Indented;

         CellRow cellRow = row as CellRow;
         // Cells are copied into an array indexed by column index, so the column loops below fetch
         // each column's cell directly.
         Cell[] cells = null;

         if ( cellRow != null )
         {
            Xceed.Grid.Collections.CellList cellList = cellRow.Cells;
            cells = new Cell[ cellList.Count ];
            cellList.CopyTo( cells, 0 );
         }

         Rectangle rowBounds = gridRectangle;
         // The width covers all paintable columns and the splitter; the margins left of the
         // columns are added further down.
         rowBounds.Height = this.GetRowHeight( row, graphics );

         rowBounds.Width = this.GetRowWidth( grid );

         // Non-indented fixed rows extend left over the row selector pane.
         if ( isInFixedHeaderFooter && !isIndented )
         {
            rowBounds.X -= m_rowSelectorPaneBounds.Width;
            rowBounds.Width += m_rowSelectorPaneBounds.Width;
         }

         int removedHeight = 0;
         int overflowDownHeight = 0;

         Xceed.Grid.Collections.IStructuredList containingList = row.ContainingList;
         // FixedFooter rows are anchored to the bottom; all others take the top.
         // overflowDownHeight is the part below the area and removedHeight the part above it.
         // Example: 50 px left and a 60 px row: a body row overflows by 10 at the bottom, while a
         // footer loses 10 at its top.
         if ( ( containingList.ListType != Xceed.Grid.Collections.StructuredListType.FixedFooter ) || ( containingList.IsInFixedHeaderFooter() == false ) )
         {
            gridRectangle.Y += rowBounds.Height;
            gridRectangle.Height -= rowBounds.Height;

            if ( gridRectangle.Height < 0 )
            {
               overflowDownHeight = -gridRectangle.Height;
            }
         }
         else
         {
            rowBounds.Y = gridRectangle.Bottom - rowBounds.Height;
            gridRectangle.Height -= rowBounds.Height;

            if ( gridRectangle.Height < 0 )
            {
               removedHeight = -gridRectangle.Height;
            }
         }

         // Calculate the group and detail margins
         GroupBase rowGroup = row.ParentGroup;
         bool firstGroup = true;

         int firstFixedColumnLeftPosition = this.GetFirstFixedColumnLeftPosition( grid, gridRectangle.X );

         // Even if there is no fixed columns, we must add the width of the RowSelectorPane
         rowBounds.Width += firstFixedColumnLeftPosition - gridRectangle.X;

         // Body rows move right past the margins of their outer groups. A non-indented row stays
         // over its own group's margin; an indented row moves past that margin too.
         if ( !isInFixedHeaderFooter )
         {
            for ( GroupMargin groupMargin = rowGroup.SideMargin; groupMargin != null; groupMargin = PaintManager.GetPreviousMargin( groupMargin ) )
            {
               if( ( groupMargin != null ) && ( groupMargin.GetPaintableAssumingParentIsPaintable() ) )
               {
                  if ( !firstGroup || isIndented )
                  {
                     int groupMarginWidth = groupMargin.Width;

                     rowBounds.X += groupMarginWidth;
                     rowBounds.Width -= groupMarginWidth;
                  }
               }

               firstGroup = false;
            }
         }



         // The display rectangle is the row's area inside its borders at origin 0 of its client
         // coordinates; textClientPosition is where that area starts in grid coordinates.
         Rectangle displayRectangle = new Rectangle( 0, 0,
               rowBounds.Width - rowBorders.Left - rowBorders.Right, rowBounds.Height - rowBorders.Top - rowBorders.Bottom );

         Point textClientPosition = new Point( rowBounds.X + rowBorders.Left, rowBounds.Y + rowBorders.Top );

         Rectangle visibleRectangle = rowBounds;

         //Cancel the scrollable columns offset
         int scrollableColumnOffset = 0;

         // Scrolled-off columns shift the row left and shorten its visible part. Example: 80 and
         // 60 px columns before first index 2 give an offset of 140.
         int firstScrollColPaintIndex = GetFirstVisibleScrollingColumnPaintIndex( grid );
         for ( int i = 0; i < firstScrollColPaintIndex; i++ )
         {
            scrollableColumnOffset += grid.Columns.GetScrollingColumnFromPaintIndex( i ).Width;
         }
         rowBounds.X -= scrollableColumnOffset;
         visibleRectangle.Width -= scrollableColumnOffset;

         //Cancel a bit more of the visible rectangle by taking into account the left border of the row
         //when there is some random offset introduced by too large columns
         int visibilityOffset = Math.Min( scrollableColumnOffset, rowBorders.Left );
         // The left border scrolls away with the columns, and visibilityOffset is the part of it
         // that is gone. Example: an offset of 140 and a 1 px border move the text position 1 px
         // left and the display rectangle 139 px left.
         textClientPosition.X -= visibilityOffset;
         displayRectangle.X -= scrollableColumnOffset - visibilityOffset;

         // The client rectangle starts at minus the remaining left border (0 once the border has
         // scrolled off) and spans the visible width.
         Rectangle clientRectangle = new Rectangle( -(rowBorders.Left - visibilityOffset),
             -rowBorders.Top, visibleRectangle.Width, visibleRectangle.Height );

         Rectangle displayVisibleRectangle = new Rectangle( 0, 0,
             displayRectangle.Width + displayRectangle.X, displayRectangle.Height );

         //Adjust the visible rectangle to consider the right border of the grid
         int widthDiff = ( rowBounds.Right - gridRectangle.Right );

         // The part past the grid's right edge is removed from the client and visible widths; the
         // display part loses only what goes beyond the right border. Example: 10 px past the edge
         // with a 2 px border shortens the display by 8 and the others by 10.
         if ( widthDiff > 0 )
         {
            if ( widthDiff > rowBorders.Right )
            {
               displayVisibleRectangle.Width -= ( widthDiff - rowBorders.Right );
            }

            clientRectangle.Width -= widthDiff;
            visibleRectangle.Width -= widthDiff;
         }

         //Here we need to adjust the visible rectangle in case we removed any part of the top or bottom.
         //We want to adjust the display rectangle with a respect to the borders.
         if ( overflowDownHeight > 0 )
         {
            // Bottom cut: client and visible heights lose the whole overflow; the display loses
            // only the part beyond the bottom border.
            clientRectangle.Height -= overflowDownHeight;
            visibleRectangle.Height -= overflowDownHeight;

            int displayHeightAffected = ( overflowDownHeight - rowBorders.Bottom );

            if ( displayHeightAffected > 0 )
            {
               displayVisibleRectangle.Height -= displayHeightAffected;
            }
         }

         if ( removedHeight > 0 )
         {
            // Top cut, which applies to fixed footers: the visible part moves down. When the cut
            // passes the top border, the display rectangle moves up and the text position moves
            // down by the amount inside the border, keeping content aligned; otherwise only the
            // client rectangle moves.
            visibleRectangle.Height -= removedHeight;
            visibleRectangle.Y += removedHeight;

            int displayHeightAffected = ( removedHeight - rowBorders.Top );

            if ( displayHeightAffected > 0 )
            {
               clientRectangle.Y = 0;
               displayVisibleRectangle.Height -= displayHeightAffected;
               displayRectangle.Y -= displayHeightAffected;
               textClientPosition.Y += displayHeightAffected;
            }
            else
            {
               clientRectangle.Y += removedHeight;
            }
         }

         // The bottom border spans the full row width for now; CalculateBodyVisibleRows may widen
         // it when the next row reaches further right.
         int bottomBorderWidth = rowBounds.Width;

         Rectangle bottomBorderBounds = new Rectangle( rowBounds.X, rowBounds.Bottom - rowBorders.Bottom,
             bottomBorderWidth, rowBorders.Bottom );

         Rectangle bottomBorderVisibleRectangle = new Rectangle( displayRectangle.X - rowBorders.Left,
             displayRectangle.Bottom, bottomBorderWidth, rowBorders.Bottom );

         bottomBorderVisibleRectangle.Intersect( visibleRectangle );

         #region RowSelector calculations

         RowSelector rowSelector = row.RowSelector;

         Rectangle rowSelectorBounds;
         Rectangle rowSelectorDisplayRectangle;
         Rectangle rowSelectorClientRectangle;
         Rectangle rowSelectorVisibleRectangle;
         Point rowSelectorClientPosition;

         ///////////////////////////////////////////////////////
         // Calculate the RowSelector (the RowSelectorPane has a special behavior)
         if ( ( rowSelector.GetPaintableAssumingParentIsPaintable() ) && ( m_rowSelectorPaneBounds.Width > 0 ) && ( !m_rowSelectorPaneBounds.IntersectsWith( visibleRectangle ) ) )
         {
            // A row selector is laid out only when it is paintable, the pane has width, and the
            // row's visible part does not overlap the pane (non-indented fixed rows do overlap
            // it). It takes the pane's horizontal extent at the row's vertical extent and is
            // clipped the same way as the row.
            rowSelectorBounds = m_rowSelectorPaneBounds;
            rowSelectorBounds.Y = rowBounds.Y;
            rowSelectorBounds.Height = rowBounds.Height;

            Borders rowSelectBorders = rowSelector.Borders;

            rowSelectorDisplayRectangle = new Rectangle( 0, 0,
               rowSelectorBounds.Width - rowSelectBorders.Left - rowSelectBorders.Right,
               rowSelectorBounds.Height - rowSelectBorders.Top - rowSelectBorders.Bottom );

            rowSelectorVisibleRectangle = rowSelectorDisplayRectangle;
            rowSelectorClientRectangle = new Rectangle( -rowSelectBorders.Left, -rowSelectBorders.Top, rowSelectorBounds.Width, rowSelectorBounds.Height );
            rowSelectorClientPosition = new Point( rowSelectorBounds.X + rowSelectBorders.Left, rowSelectorBounds.Y + rowSelectBorders.Top );

            widthDiff = ( rowSelectorBounds.Right - gridRectangle.Right );

            if ( widthDiff > 0 )
            {
               if ( widthDiff > rowSelectBorders.Right )
               {
                  rowSelectorVisibleRectangle.Width -= ( widthDiff - rowSelectBorders.Right );
               }

               rowSelectorClientRectangle.Width -= widthDiff;
            }

            if ( overflowDownHeight > 0 )
            {
               rowSelectorClientRectangle.Height -= overflowDownHeight;

               int displayHeightAffected = ( overflowDownHeight - rowSelectBorders.Bottom );

               if ( displayHeightAffected > 0 )
               {
                  rowSelectorVisibleRectangle.Height -= displayHeightAffected;
               }
            }

            if ( removedHeight > 0 )
            {
               rowSelectorClientRectangle.Height -= removedHeight;

               int displayHeightAffected = ( removedHeight - rowSelectBorders.Top );

               if ( displayHeightAffected > 0 )
               {
                  rowSelectorClientRectangle.Y = 0;
                  rowSelectorVisibleRectangle.Height -= displayHeightAffected;
                  rowSelectorDisplayRectangle.Y -= displayHeightAffected;
                  rowSelectorClientPosition.Y += displayHeightAffected;
               }
               else
               {
                  rowSelectorClientRectangle.Y += removedHeight;
               }
            }
         }
         else
         {
            rowSelectorBounds = Rectangle.Empty;
            rowSelectorDisplayRectangle = Rectangle.Empty;
            rowSelectorClientRectangle = Rectangle.Empty;
            rowSelectorVisibleRectangle = Rectangle.Empty;
            rowSelectorClientPosition = Point.Empty;
         }

         #endregion

         DetailGridManager detailGridManager = null;
         Xceed.Grid.DataRow dataRow = row as Xceed.Grid.DataRow;

         // A detail grid manager (the expand area) is created only for a data row showing
         // plus/minus whose visual grid has detail grids and a paintable side margin with width.
         // CalculateGroupMargins places it later.
         if ( ( dataRow != null ) && ( dataRow.ShowPlusMinus == ShowRowExpandCollapse.True ) )
         {
            DetailGrid detailGrid = dataRow.VisualParentGrid;

            if ( detailGrid != null && detailGrid.HaveDetailGrids )
            {
               GroupMargin detailGridSideMargin = detailGrid.SideMargin;

               if ( ( detailGridSideMargin != null )
                   && ( detailGridSideMargin.GetPaintableAssumingParentIsPaintable() )
                   && ( detailGridSideMargin.Width > 0 ) )
               {
                  detailGridManager = new DetailGridManager( dataRow );
               }
            }
         }


         VisibleRow newVisibleRow = new VisibleRow( row, detailGridManager,
             rowBounds, displayRectangle, displayVisibleRectangle, clientRectangle, rowBorders, bottomBorderWidth, bottomBorderVisibleRectangle, bottomBorderBounds, textClientPosition, rowSelectorBounds, rowSelectorDisplayRectangle, rowSelectorVisibleRectangle, rowSelectorClientRectangle, rowSelectorClientPosition );

         #region Calculate the visible cell for the visible row
         if ( cellRow != null )
         {
            Xceed.Grid.Collections.CellList cellList = cellRow.Cells;

            // Without a one-to-one match between cells and columns, the row keeps no visible
            // cells.
            if ( !cellList.MatchWithColumn )
               return newVisibleRow;

            Xceed.Grid.Collections.ColumnList columns = grid.Columns;
            int fixedColumnCount = columns.PaintableFixedColumnCount;
            int rightPosition = gridRectangle.Right;
            int x = firstFixedColumnLeftPosition;
            bool firstVisibleCell = true;

            // When this cells are in fixed header/footer rows, they will be on top of the first/last visible body row.
            // These cells will be larger than the cell that is painted from the grid body, because they do not have a the group margin
            // column as their first column (because of the way the paint code works in PaintVisibleCellsBackground).
            // In the case when the grid only contains a single row, the background of the right hand side of cells will be painted
            // INCORRECTLY because the cells are smaller than the background area (see bug 9848).
            // This is only a problem in grids in which the groups are hidden.  Therefore, if that's the case, we still need enough
            // info so we can move the first cell to the left of the side margin when they being painted.

            bool cellRowIsInFixedHeaderFooter = cellRow.ContainingList.IsInFixedHeaderFooter();

            DetailGrid cellRowParentGrid = cellRow.VisualParentGrid;
            GroupMargin cellRowParentGridSideMargin = cellRowParentGrid.SideMargin;
            int cellRowParentGridSideMarginWidth = ( ( cellRowIsInFixedHeaderFooter ) && ( cellRowParentGridSideMargin != null ) && ( cellRowParentGridSideMargin.GetPaintableAssumingParentIsPaintable() ) )
                ? ( cellRowParentGridSideMargin.Width ) : ( 0 );

            // x starts at the first fixed column's left edge, and both column loops stop at the
            // grid's right edge. A cell that cannot be painted still advances x by its column's
            // width, so later cells keep their places.
            if ( fixedColumnCount > 0 )
            {
               // paint the fixed region
               for ( int i = 0; ( x < rightPosition ) && ( i < fixedColumnCount ); i++ )
               {
                  Column column = columns.GetFixedColumnFromPaintIndex( i );
                  Cell cell = cells[ column.Index ];

                  if ( cell.GetPaintableAssumingParentIsPaintable() )
                  {
                     newVisibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( cell, rowBounds, visibleRectangle, ref x, firstVisibleCell, cellRowParentGridSideMarginWidth ) );
                  }
                  else
                  {
                     x += column.Width;
                  }

                  firstVisibleCell = false;
               }
            }

            // paint the scrolled region
            if ( firstScrollColPaintIndex != -1 && m_maxPaintableScrollingColumnCount != 0 )
            {
               // The splitter width separates fixed from scrolling cells. For a non-data row of a
               // detail grid that requests a splitter, that width is also added to the leftward
               // stretch of the row's first visible cell.
               FixedColumnSplitter fixedColumnSplitter = cellRowParentGrid.FixedColumnSplitter;

               if ( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
               {
                  int fixedColumnSplitterWidth = fixedColumnSplitter.Width;

                  x += fixedColumnSplitterWidth;

                  if ( cellRow.ContainingList.ListType != Xceed.Grid.Collections.StructuredListType.Data && cellRow.ContainingList.Parent is DetailGrid && ( cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.True ) )
                  {
                     cellRowParentGridSideMarginWidth += fixedColumnSplitterWidth;
                  }
               }

               // Scrolling cells start at the clamped first visible scrolling column.
               int index = firstScrollColPaintIndex;
               int scrollingColumnCount = columns.PaintableScrollingColumnCount;

               while ( ( x < rightPosition ) && ( index < scrollingColumnCount ) )
               {
                  Column column = columns.GetScrollingColumnFromPaintIndex( index );
                  Cell cell = cells[ column.Index ];

                  if ( cell.GetPaintableAssumingParentIsPaintable() )
                  {
                     newVisibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( cell, rowBounds, visibleRectangle, ref x, firstVisibleCell, cellRowParentGridSideMarginWidth ) );
                  }
                  else
                  {
                     x += column.Width;
                  }

                  index++;
                  firstVisibleCell = false;
               }
            }
         }

         #endregion

         return newVisibleRow;
      }

      /// <summary>
      /// Computes a cell's rectangles from the running x, then advances x by the column width. The
      /// first visible cell is stretched left to the row's visible left edge plus
      /// leftMarginWidthForFirstVisibleCell. Visible parts are trimmed right, top and bottom beyond
      /// the cell borders. Example: x 60, visible left 20, margin 0: bounds start at 20, 40 px
      /// wider. A cell without a column gets empty rectangles and leaves x unchanged.
      /// </summary>
      private VisibleCell CalculateVisibleCellRectangles( Cell cell, Rectangle rowBounds, Rectangle rowVisibleBounds, ref int x, bool firstVisibleCell, int leftMarginWidthForFirstVisibleCell )
      {
         Column column = cell.ParentColumn;

         if ( column == null )
         {
            return new VisibleCell( cell, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty, Point.Empty, Borders.Empty );
         }

         int columnWidth = column.Width;

         // Calculate the cell bounds
         Rectangle cellBounds = new Rectangle( x, rowBounds.Y, columnWidth, rowBounds.Height );

         if ( firstVisibleCell )
         {
            cellBounds.X = rowVisibleBounds.Left + leftMarginWidthForFirstVisibleCell;
            cellBounds.Width += ( x - cellBounds.X );
         }

         Borders cellBorders = cell.Borders;

         Rectangle displayRectangle = new Rectangle( 0, 0,
             cellBounds.Width - cellBorders.Left - cellBorders.Right, cellBounds.Height - cellBorders.Top - cellBorders.Bottom );

         Rectangle visibleRectangle = displayRectangle;

         Point clientPosition = new Point( cellBounds.X + cellBorders.Left, cellBounds.Y + cellBorders.Top );

         // Calculate the visible cell bounds
         if ( cellBounds.Right > rowVisibleBounds.Right )
         {
            int widthDiff = cellBounds.Right - rowVisibleBounds.Right - cellBorders.Right;

            if ( widthDiff > 0 )
            {
               visibleRectangle.Width -= widthDiff;
            }
         }

         if ( cellBounds.Top < rowVisibleBounds.Top )
         {
            // Trimming at the top also moves the display rectangle up and the client position
            // down, so the content stays in place.
            int heightDiff = rowVisibleBounds.Top - cellBounds.Top - cellBorders.Top;

            if ( heightDiff > 0 )
            {
               visibleRectangle.Height -= heightDiff;
               displayRectangle.Y -= heightDiff;
               clientPosition.Y += heightDiff;
            }
         }

         if ( cellBounds.Bottom > rowVisibleBounds.Bottom )
         {
            int heightDiff = cellBounds.Bottom - rowVisibleBounds.Bottom - cellBorders.Bottom;

            if ( heightDiff > 0 )
            {
               visibleRectangle.Height -= heightDiff;
            }
         }

         x = x + columnWidth;

         return new VisibleCell( cell, cellBounds, displayRectangle, visibleRectangle, clientPosition, cellBorders );
      }

      /// <summary>
      /// Calculate the position of the group margins related to visible rows.
      /// </summary>       
      private void CalculateGroupMargins()
      {
         // For each body row, each paintable margin with width, from the row's group outwards,
         // either grows with the row or is created at the row's top. Each margin thus covers the
         // rows beside it, down to the body bottom, and records them for painting and clipping. A
         // row with a detail manager gets its manager rectangles in the column of its visual
         // grid's side margin.
         foreach ( VisibleRow visibleRow in this.m_bodyVisibleRows )
         {
            Row row = visibleRow.Row;

            GroupBase group = row.ParentGroup;

            if ( group != null )
            {
               for ( GroupMargin marginGroup = group.SideMargin; marginGroup != null; marginGroup = GetPreviousMargin( marginGroup ) )
               {
                  if ( ( marginGroup.Width > 0 ) && ( marginGroup.GetPaintableAssumingParentIsPaintable() ) )
                  {
                     int newHeight;
                     VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ marginGroup ];

                     Rectangle visibleRowBounds = visibleRow.Bounds;

                     // Example: a row from 380 to 420 in a body ending at 400 contributes 20.
                     if ( visibleRowBounds.Bottom > m_gridBodyBounds.Bottom )
                     {
                        newHeight = m_gridBodyBounds.Bottom - visibleRowBounds.Top;
                     }
                     else
                     {
                        newHeight = visibleRowBounds.Height;
                     }

                     if ( visibleGroupMargin != null )
                     {
                        visibleGroupMargin.IncreaseHeight( newHeight );
                     }
                     else
                     {
                        // A new margin starts at this row; its left edge comes from the outer
                        // margins already laid out.
                        int x = this.GetLeftPositionOfTheGroupMargin( marginGroup, m_gridBodyBounds.X );
                        
                        Rectangle visibleRowRowBounds = visibleRow.Bounds;

                        Rectangle bounds = new Rectangle( x, visibleRowRowBounds.Y, marginGroup.Width, newHeight );

                        Borders borders = marginGroup.Borders;

                        Rectangle display = new Rectangle( 0, 0,
                            bounds.Width - borders.Left - borders.Right, bounds.Height - borders.Top - borders.Bottom );

                        Point clientPosition = new Point( bounds.X + borders.Left, bounds.Y + borders.Top );

                        visibleGroupMargin = new VisibleGroupMargin( marginGroup, bounds, display, display, clientPosition, borders );
                        m_visibleGroupMargins.InternalAdd( visibleGroupMargin );
                     }

                     visibleGroupMargin.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }

            DetailGridManager visualDetailManager = visibleRow.DetailManager;

            //Create a dummy margin for the detail grid manager
            if ( visualDetailManager != null )
            {
               Rectangle bounds = Rectangle.Empty;
               Rectangle display = Rectangle.Empty;
               Rectangle visible = Rectangle.Empty;
               Rectangle client = Rectangle.Empty;
               Point clientPosition = Point.Empty;

               GroupMargin visualGroupParent = row.VisualParentGrid.SideMargin;
               VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( visualGroupParent );

               if ( visibleGroupMargin != null )
               {
                  bounds = visibleGroupMargin.Bounds;
                  bounds.Y = visibleRow.Bounds.Y;
                  bounds.Height = visibleRow.Bounds.Height;

                  Borders borders = visualDetailManager.Borders;

                  visible = new Rectangle( 0, 0,
                      bounds.Width - borders.Left - borders.Right, bounds.Height - borders.Top - borders.Bottom );

                  client = visible;

                  display = new Rectangle( -borders.Left, -borders.Top, bounds.Width, bounds.Height );
                  clientPosition = new Point( bounds.X + borders.Left, bounds.Y + borders.Top );
               }

               visibleRow.DetailManagerBounds = bounds;
               visibleRow.DetailManagerDisplayRectangle = visible;
               visibleRow.DetailManagerVisibleRectangle = display;
               visibleRow.DetailManagerClientRectangle = client;
               visibleRow.DetailManagerClientPosition = clientPosition;
            }
         }
      }

      /// <summary>
      /// Returns the margin of the enclosing group. For a detail grid, that is the group containing
      /// its parent data row; for a group, its parent group. Returns null at the root or when there
      /// is none.
      /// </summary>
      internal static GroupMargin GetPreviousMargin( GroupMargin currentMargin )
      {
         if ( currentMargin == null )
            return null;

         GroupBase group = currentMargin.ParentGroup;

         if ( group != null )
         {
            DetailGrid detailGrid = group as DetailGrid;

            if ( detailGrid != null )
            {
               DataRow row = detailGrid.ParentDataRow;

               if ( row != null )
               {
                  group = row.ParentGroup;

                  if ( group != null )
                  {
                     return group.SideMargin;
                  }
               }
            }
            else
            {
               group = group.ParentGroup;

               if ( group != null )
               {
                  return group.SideMargin;
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Left edge of a margin: the X of its visible instance if it has one. Otherwise,
      /// recursively, the left edge of the enclosing margin plus that margin's width, where
      /// unpaintable detail grid margins add nothing. The grid's left edge ends the recursion.
      /// </summary>
      private int GetLeftPositionOfTheGroupMargin( GroupMargin currentMargin, int gridLeftPosition )
      {
         if ( currentMargin == null )
         {
            throw new ArgumentNullException( "currentMargin" );
         }

         VisibleGroupMargin visibleGroup = m_visibleGroupMargins[ currentMargin ];

         if ( visibleGroup == null )
         {
            currentMargin = PaintManager.GetPreviousMargin( currentMargin );

            if ( currentMargin == null )
            {
               return gridLeftPosition;
            }

            if ( !( currentMargin.ParentGroup is DetailGrid ) || ( currentMargin.GetPaintableAssumingParentIsPaintable() ) )
            {
               return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition ) + currentMargin.Width;
            }
            else
            {
               return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition );
            }
         }
         else
         {
            return visibleGroup.Bounds.X;
         }
      }

      /// <summary>
      /// Finds the laid-out row in the list for the row's section; the list getters run Update
      /// first. Returns null for a row that is not laid out.
      /// </summary>
      private VisibleRow GetVisibleRowFromRow( Row row )
      {
         if ( row == null )
         {
            return null;
         }

         VisibleRow visibleRow = null;

         Xceed.Grid.Collections.IStructuredList containingList = row.ContainingList;

         if ( containingList != null )
         {
            if ( containingList.IsInFixedHeaderFooter() )
            {
               if ( containingList.ListType == Xceed.Grid.Collections.StructuredListType.FixedHeader )
               {
                  visibleRow = this.FixedHeaderVisibleRows.GetVisibleRowFromRow( row );
               }
               else
               {
                  visibleRow = this.FixedFooterVisibleRows.GetVisibleRowFromRow( row );
               }
            }
            else
            {
               visibleRow = this.BodyVisibleRows.GetVisibleRowFromRow( row );
            }
         }

         return visibleRow;
      }

      private VisibleCell GetVisibleCellFromCell( Cell cell )
      {
         if ( ( cell == null ) || ( cell.ParentRow == null ) )
         {
            return null;
         }

         VisibleRow visibleRow = this.GetVisibleRowFromRow( cell.ParentRow );

         if ( visibleRow != null )
         {
            return visibleRow.VisibleCells.GetVisibleCellFromCell( cell );
         }

         return null;
      }

      private VisibleGroupMargin GetVisibleGroupMarginFromGroupMargin( GroupMargin groupMargin )
      {
         if ( groupMargin == null )
         {
            return null;
         }

         return this.VisibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( groupMargin );
      }

      private VisibleFixedColumnSplitter GetVisibleFixedColumnSplitterFromFixedColumnSplitter( FixedColumnSplitter fixedColumnSplitter )
      {
         if ( fixedColumnSplitter == null )
         {
            return null;
         }

         return this.VisibleFixedColumnSplitters.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );
      }

      /// <summary>
      /// Sum of paintable column widths plus the splitter, cached per grid for one Update.
      /// </summary>
      private int GetRowWidth( DetailGrid grid )
      {
         Object cachedValue = m_cachedRowWidth[ grid ];

         if ( cachedValue != null )
         {
            return (int)cachedValue;
         }

         int width = 0;

         foreach ( Column column in grid.Columns )
         {
            if ( column.GetPaintableAssumingParentIsPaintable() )
            {
               width += column.Width;
            }
         }

         FixedColumnSplitter splitter = grid.FixedColumnSplitter;

         if ( splitter.GetPaintableAssumingParentIsPaintable() )
         {
            width += splitter.Width;
         }

         m_cachedRowWidth[ grid ] = width;
         return width;
      }

      private void ResetCachedRowWidth()
      {
         m_cachedRowWidth = new Hashtable( 4 );
      }

      /// <summary>
      /// Hit test within a list of rows. A point inside a row's visible area returns the cell under
      /// it, or else the row. Otherwise the row's bottom border, row selector and detail manager
      /// are tested, in that order. Row-relative rectangles are converted to grid coordinates
      /// before testing.
      /// </summary>
      private VisualGridElement GetVisualGridElementAtPoint( Xceed.Grid.Collections.VisibleRowList visibleRows, int x, int y )
      {
         foreach ( VisibleRow visibleRow in visibleRows )
         {
            Row row = visibleRow.Row;

            Rectangle rowBounds = row.ClientRectangleToGrid( visibleRow.VisibleRectangle );

            if ( rowBounds.Contains( x, y ) )
            {
               CellRow cellRow = row as CellRow;

               if ( ( cellRow != null ) && ( cellRow.Cells.Count != 0 ) )
               {
                  foreach ( VisibleCell visibleCell in visibleRow.VisibleCells )
                  {
                     rowBounds = visibleCell.Bounds;

                     if ( rowBounds.Contains( x, y ) )
                     {
                        return visibleCell.Cell;
                     }
                  }
               }

               return row;
            }

            // See if the bottom border is affected by the click
            rowBounds = row.ClientRectangleToGrid( visibleRow.BottomBorderVisibleRectangle );

            if ( rowBounds.Contains( x, y ) )
            {
               return row;
            }

            // Are we over the row selector
            rowBounds = row.RowSelector.ClientRectangleToGrid( visibleRow.RowSelectorVisibleRectangle );

            if ( rowBounds.Contains( x, y ) )
            {
               return row.RowSelector;
            }

            // Are we over the detail manager
            DetailGridManager detailManager = visibleRow.DetailManager;

            if ( detailManager != null )
            {
               rowBounds = detailManager.ClientRectangleToGrid( visibleRow.DetailManagerVisibleRectangle );

               if ( rowBounds.Contains( x, y ) )
               {
                  return detailManager;
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Grows a display rectangle by its borders. Example: (0, 0, 50, 20) with 1 px borders gives
      /// (-1, -1, 52, 22).
      /// </summary>
      private Rectangle GetDisplayRectangleWithBorders( Rectangle displayRectangle, Borders borders )
      {
         displayRectangle.X -= borders.Left;
         displayRectangle.Y -= borders.Top;
         displayRectangle.Width += ( borders.Left + borders.Right );
         displayRectangle.Height += ( borders.Top + borders.Bottom );

         return displayRectangle;
      }

      // Return the negitive number of rows before the current column
      public int GetHorizontalScrollOffsetFromPixelOffset( DetailGrid grid, ref int pixelOffset, int currentColumnPaintIndex )
      {
         // A positive offset walks right from the column, counting columns that fit fully; running
         // out of columns takes back the last count. A negative offset walks left, counting
         // (negatively) the columns that still fit, which gives the right-aligned position used by
         // BringColumnIntoView. pixelOffset is left holding the remainder.
         int scrollOffset = 0;

         if ( grid.Columns.Count == 0 )
         {
            return 0;
         }

         if ( pixelOffset > 0 )
         {

            Column currentColumn = ( currentColumnPaintIndex == -1 ? null : grid.Columns.GetScrollingColumnFromPaintIndex( currentColumnPaintIndex ) );
            Column lastColumn = null;

            while ( pixelOffset > 0 && currentColumn != null )
            {
               pixelOffset -= currentColumn.Width;

               if ( pixelOffset >= 0 )
               {
                  scrollOffset++;
                  lastColumn = currentColumn;
                  currentColumn = currentColumn.GetNextPaintableColumn();
               }
            }

            if ( currentColumn == null )
            {
               currentColumn = lastColumn;
               scrollOffset--;
            }
         }
         else
         {
            // Optimize to skip a lot of rows when possible
            Column currentColumn = grid.Columns.GetScrollingColumnFromPaintIndex( currentColumnPaintIndex );
            Column previousColumn = currentColumn.GetPreviousPaintableColumn();

            while ( pixelOffset < 0 && previousColumn != null )
            {
               pixelOffset += previousColumn.Width;
               if ( pixelOffset <= 0 )
               {
                  currentColumn = previousColumn;
                  scrollOffset--;
                  previousColumn = previousColumn.GetPreviousPaintableColumn();
               }
            }
         }

         return scrollOffset;
      }

      /// <summary>
      /// Row version of the horizontal method. A negative offset walks up through previous rows,
      /// counting negatively those that still fit, and leaves currentRow at the new top. For a
      /// positive offset the count is the reference counter advanced by GetNextRow; currentRow
      /// stops at the first row that does not fit, or at the last row when the list ends.
      /// </summary>
      public int GetVerticalScrollOffsetFromPixelOffset( Graphics graphics, ref int pixelOffset, ref Row currentRow )
      {
         if ( currentRow == null )
         {
            return 0;
         }

         int scrollOffset = 0;

         if ( pixelOffset > 0 )
         {
            Row lastRow = null;
            while ( pixelOffset > 0 && currentRow != null )
            {
               pixelOffset -= this.GetRowHeight( currentRow, graphics );

               if ( pixelOffset >= 0 )
               {
                  lastRow = currentRow;
                  currentRow = currentRow.GetNextRow( RowState.Paintable, ref scrollOffset );
               }
            }

            if ( currentRow == null )
            {
               currentRow = lastRow;
            }
         }
         else
         {
            int rowGroupParentLevel = 0;
            // Optimize to skip a lot of rows when possible
            Row previousRow = currentRow.GetPreviousRow( RowState.Paintable, ref rowGroupParentLevel );

            while ( pixelOffset < 0 && previousRow != null )
            {
               pixelOffset += this.GetRowHeight( previousRow, graphics );
               if ( pixelOffset <= 0 )
               {
                  currentRow = previousRow;
                  scrollOffset--;

                  previousRow = previousRow.GetPreviousRow( RowState.Paintable, ref rowGroupParentLevel );
               }
            }
         }

         return scrollOffset;
      }

      /// <summary>
      /// Returns the last scrolling column at least partly visible in the grid, or null when there
      /// is no first column or no scrolling column. Example: 250 px from the first visible column
      /// with 100 px columns leaves 150, then 50, then the third column crosses the edge and is
      /// returned. If the columns run out first, the last one is returned.
      /// </summary>
      public Column GetLastVisibleColumn( DetailGrid detailGrid )
      {
         if ( !m_updating )
         {
            this.Update();
         }

         if ( m_firstVisibleColumnPaintIndex == -1 )
         {
            return null;
         }

         if ( detailGrid.Columns.PaintableScrollingColumnCount == 0 )
         {
            return null;
         }

         int columnsLeft = this.GetAvailableScrollingColumnsWidth( detailGrid );

         Column lastColumn = null;

         Column column = detailGrid.Columns.GetScrollingColumnFromPaintIndex( this.GetFirstVisibleScrollingColumnPaintIndex( detailGrid ) );

         while ( columnsLeft > 0 && column != null )
         {
            columnsLeft -= column.Width;
            lastColumn = column;

            if ( columnsLeft > 0 )
            {
               column = column.GetNextPaintableColumn();
            }
         }

         if ( column == null )
         {
            return lastColumn;
         }

         return column;
      }

      /// <summary>
      /// Lists the columns on screen for a grid together with their left edges: the fixed columns,
      /// a gap for a paintable splitter, then scrolling columns from the clamped first index, up to
      /// the right edge of gridRectangle. The last column listed can be partly visible.
      /// </summary>
      public void GetVisibleColumnPositions( DetailGrid detailGrid, Rectangle gridRectangle, out Column[] visibleColumns, out int[] visibleColumnLeftPositions )
      {
         ArrayList list = new ArrayList( 32 );
         ArrayList positionList = new ArrayList( 32 );

         int leftPosition = this.GetFirstFixedColumnLeftPosition( detailGrid, gridRectangle.X );
         Xceed.Grid.Collections.ColumnList columns = detailGrid.Columns;
         int fixedColumnCount = columns.PaintableFixedColumnCount;
         int rightPosition = gridRectangle.Right;

         if ( fixedColumnCount > 0 )
         {
            // paint the fixed region
            for ( int i = 0; ( leftPosition < rightPosition ) && ( i < fixedColumnCount ); i++ )
            {
               Column column = columns.GetFixedColumnFromPaintIndex( i );

               list.Add( column );
               positionList.Add( leftPosition );
               leftPosition += column.Width;
            }
         }

         // paint the scrolled region
         int index = this.GetFirstVisibleScrollingColumnPaintIndex( detailGrid );
         if ( index != -1 && m_maxPaintableScrollingColumnCount != 0 )
         {
            FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

            if ( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
            {
               leftPosition += fixedColumnSplitter.Width;
            }

            int scrollingColumnCount = columns.PaintableScrollingColumnCount;

            while ( ( leftPosition < rightPosition ) && ( index < scrollingColumnCount ) )
            {
               Column column = columns.GetScrollingColumnFromPaintIndex( index );

               list.Add( column );
               positionList.Add( leftPosition );

               leftPosition += column.Width;
               index++;
            }
         }

         int count = list.Count;

         visibleColumns = new Column[ count ];
         visibleColumnLeftPositions = new int[ count ];

         list.CopyTo( visibleColumns );
         positionList.CopyTo( visibleColumnLeftPositions );
      }

      /// <summary>
      /// The control's client area minus the border on each side and any shown scroll bars, never
      /// negative. Example: 300 x 200 with a 2 px border and both 17 px bars gives (2, 2, 279,
      /// 179).
      /// </summary>
      public Rectangle GetGridClientRectangle()
      {
         Rectangle result = m_gridControl.ClientRectangle;
         result.Inflate( -m_gridBorderWidth, -m_gridBorderWidth );

         if ( this.VerticalScrollRequired )
         {
            result.Width -= m_gridControl.ScrollManager.VerticalScrollWidth;
         }

         if ( this.HorizontalScrollRequired )
         {
            result.Height -= m_gridControl.ScrollManager.HorizontalScrollHeight;
         }

         if ( result.Width < 0 )
         {
            result.Width = 0;
         }

         if ( result.Height < 0 )
         {
            result.Height = 0;
         }

         return result;
      }

      /// <summary>
      /// Calculate the position of the column related to visible row.
      /// </summary>       
      public int GetFirstVisibleScrollingColumnPaintIndex( DetailGrid grid )
      {
         // Clamps the stored first column index so the last page is not left partly empty. The
         // result is at most the column count minus the columns that fit at the right end,
         // assuming at least one fits. Example: 10 columns, 4 fitting at the end and a stored
         // index of 8 give 6. A stored -1 stays -1.
         if ( !m_updating )
         {
            this.Update();
         }

         int rightmostPageColumnCount = this.GetRightmostPageColumnCount( grid );
         int paintableColumnCount = grid.Columns.PaintableScrollingColumnCount;

         if ( rightmostPageColumnCount == 0 && paintableColumnCount != 0 )
         {
            rightmostPageColumnCount = 1;
         }

         return Math.Min( m_firstVisibleColumnPaintIndex, ( paintableColumnCount - rightmostPageColumnCount ) );
      }

      /// <summary>
      /// Paint index of a body row among all paintable rows, or -1 for fixed rows and rows that
      /// cannot be reached. A laid-out row is found directly. Otherwise the search walks outwards
      /// in both directions from the current row (if fromCurrentRow and that row is in the body) or
      /// from the first visible row. The distance counted by GetNextRow or GetPreviousRow is added
      /// to the starting index.
      /// </summary>
      public int GetRowPaintIndex( Row row, bool fromCurrentRow )
      {
         if ( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         if ( row.ContainingList.IsInFixedHeaderFooter() )
         {
            return -1;
         }

         this.Update();
         int visibleBodyRowIndex = this.m_bodyVisibleRows.GetIndexFromRow( row );

         if ( visibleBodyRowIndex != -1 )
         {
            return m_firstVisibleBodyRowPaintIndex + visibleBodyRowIndex;
         }

         Row currentRow = null;
         if ( fromCurrentRow )
         {
            currentRow = m_gridControl.RootGrid.CurrentRow;
            visibleBodyRowIndex = m_gridControl.RootGrid.CurrentRowPaintIndex;
         }

         if ( ( currentRow == null ) || ( currentRow.ContainingList.IsInFixedHeaderFooter() ) )
         {
            currentRow = m_firstVisibleBodyRow;
            visibleBodyRowIndex = m_firstVisibleBodyRowPaintIndex;
         }

         if ( currentRow == null )
            return -1;

         if ( currentRow == row )
            return visibleBodyRowIndex;

         int nextRowGroupLevel = 0;
         int previousRowGroupLevel = 0;
         Row nextRow = currentRow.GetNextRow( RowState.Paintable, ref nextRowGroupLevel );
         Row previousRow = currentRow.GetPreviousRow( RowState.Paintable, ref previousRowGroupLevel );

         // Both directions advance one row per pass, so a row n rows away is found after about n
         // passes on either side.
         while ( previousRow != null || nextRow != null )
         {
            if ( previousRow == row )
            {
               visibleBodyRowIndex += previousRowGroupLevel;
               break;
            }

            if ( nextRow == row )
            {
               visibleBodyRowIndex += nextRowGroupLevel;
               break;
            }

            if ( previousRow != null )
            {
               previousRow = previousRow.GetPreviousRow( RowState.Paintable, ref previousRowGroupLevel );
            }

            if ( nextRow != null )
            {
               nextRow = nextRow.GetNextRow( RowState.Paintable, ref nextRowGroupLevel );
            }
         }

         if ( previousRow != row && nextRow != row )
         {
            return -1;
         }

         return visibleBodyRowIndex;
      }

      /// <summary>
      /// Paint index from a full walk starting at the root grid's first paintable row, linear in
      /// the rows before the target. It needs no anchor row, which suits ClearGridBody.
      /// </summary>
      public int GetRowPaintIndexFromTop( Row row )
      {
         if ( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         if ( row.ContainingList.IsInFixedHeaderFooter() )
         {
            return -1;
         }

         this.Update();
         int firstRowGroupLevel = 0;
         Row currentRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref firstRowGroupLevel );

         while ( currentRow != null )
         {
            if ( currentRow == row )
            {
               return firstRowGroupLevel;
            }

            currentRow = currentRow.GetNextRow( RowState.Paintable, ref firstRowGroupLevel );
         }

         return -1;
      }

      /// <summary>
      /// The GetVisualElement methods look an element up by type in the cached layout and return
      /// one of its rectangles, or an empty one when the element is not laid out. Rows, cells, the
      /// row selector pane, group margins, detail managers, row selectors and fixed column
      /// splitters are handled; other types get an empty result.
      /// </summary>
      public Rectangle GetVisualElementBounds( VisualGridElement element )
      {
         if ( element is Row )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( (Row)element );

            if ( visibleRow != null )
            {
               return visibleRow.Bounds;
            }

            return Rectangle.Empty;
         }

         if ( element is Cell )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( (Cell)element );

            if ( visibleCell != null )
            {
               return visibleCell.Bounds;
            }

            return Rectangle.Empty;
         }

         if ( element is RowSelectorPane )
         {
            this.Update();

            return m_rowSelectorPaneBounds;
         }

         if ( element is GroupMargin )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( (GroupMargin)element );

            if ( visibleGroupMargin != null )
            {
               return visibleGroupMargin.Bounds;
            }

            return Rectangle.Empty;
         }

         if ( element is DetailGridManager )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (DetailGridManager)element ).DataRow );

            if ( visibleRow != null )
            {
               return visibleRow.DetailManagerBounds;
            }
            return Rectangle.Empty;
         }

         if ( element is RowSelector )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (RowSelector)element ).Row );

            if ( visibleRow != null )
            {
               return visibleRow.RowSelectorBounds;
            }

            return Rectangle.Empty;
         }

         if ( element is FixedColumnSplitter )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( (FixedColumnSplitter)element );

            if ( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.Bounds;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Same lookup as GetVisualElementBounds, returning client rectangles.
      /// </summary>
      public Rectangle GetVisualElementClientRectangle( VisualGridElement element )
      {
         if ( element is Row )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( (Row)element );

            if ( visibleRow != null )
            {
               return visibleRow.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is Cell )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( (Cell)element );

            if ( visibleCell != null )
            {
               return visibleCell.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is RowSelectorPane )
         {
            this.Update();

            return m_rowSelectorPaneClientRectangle;
         }

         if ( element is GroupMargin )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( (GroupMargin)element );

            if ( visibleGroupMargin != null )
            {
               return visibleGroupMargin.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is DetailGridManager )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (DetailGridManager)element ).DataRow );

            if ( visibleRow != null )
            {
               return visibleRow.DetailManagerClientRectangle;
            }
            return Rectangle.Empty;
         }

         if ( element is RowSelector )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (RowSelector)element ).Row );

            if ( visibleRow != null )
            {
               return visibleRow.RowSelectorClientRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is FixedColumnSplitter )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( (FixedColumnSplitter)element );

            if ( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Same lookup, returning display rectangles.
      /// </summary>
      public Rectangle GetVisualElementDisplayRectangle( VisualGridElement element )
      {
         if ( element is Row )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( (Row)element );

            if ( visibleRow != null )
            {
               return visibleRow.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is Cell )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( (Cell)element );

            if ( visibleCell != null )
            {
               return visibleCell.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is RowSelectorPane )
         {
            this.Update();

            return m_rowSelectorPaneDisplayRectangle;
         }

         if ( element is GroupMargin )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( (GroupMargin)element );

            if ( visibleGroupMargin != null )
            {
               return visibleGroupMargin.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is DetailGridManager )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (DetailGridManager)element ).DataRow );

            if ( visibleRow != null )
            {
               return visibleRow.DetailManagerDisplayRectangle;
            }
            return Rectangle.Empty;
         }

         if ( element is RowSelector )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (RowSelector)element ).Row );

            if ( visibleRow != null )
            {
               return visibleRow.RowSelectorDisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is FixedColumnSplitter )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( (FixedColumnSplitter)element );

            if ( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Same lookup, returning client positions; Point.Empty when the element is not laid out.
      /// </summary>
      public Point GetVisualElementClientPosition( VisualGridElement element )
      {
         if ( element is Row )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( (Row)element );

            if ( visibleRow != null )
            {
               return visibleRow.ClientPosition;
            }

            return Point.Empty;
         }

         if ( element is Cell )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( (Cell)element );

            if ( visibleCell != null )
            {
               return visibleCell.ClientPosition;
            }

            return Point.Empty;
         }

         if ( element is RowSelectorPane )
         {
            this.Update();

            return m_rowSelectorPaneClientPosition;
         }

         if ( element is GroupMargin )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( (GroupMargin)element );

            if ( visibleGroupMargin != null )
            {
               return visibleGroupMargin.ClientPosition;
            }

            return Point.Empty;
         }

         if ( element is DetailGridManager )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (DetailGridManager)element ).DataRow );

            if ( visibleRow != null )
            {
               return visibleRow.DetailManagerClientPosition;
            }
            return Point.Empty;
         }

         if ( element is RowSelector )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (RowSelector)element ).Row );

            if ( visibleRow != null )
            {
               return visibleRow.RowSelectorClientPosition;
            }

            return Point.Empty;
         }

         if ( element is FixedColumnSplitter )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( (FixedColumnSplitter)element );

            if ( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.ClientPosition;
            }

            return Point.Empty;
         }

         return Point.Empty;
      }

      /// <summary>
      /// Same lookup, returning each kind of element's stored visible part.
      /// </summary>
      public Rectangle GetVisualElementVisibleRectangle( VisualGridElement element )
      {
         if ( element is Row )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( (Row)element );

            if ( visibleRow != null )
            {
               return visibleRow.VisibleRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is Cell )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( (Cell)element );

            if ( visibleCell != null )
            {
               return visibleCell.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is RowSelectorPane )
         {
            this.Update();

            return m_rowSelectorPaneDisplayRectangle;
         }

         if ( element is GroupMargin )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( (GroupMargin)element );

            if ( visibleGroupMargin != null )
            {
               return visibleGroupMargin.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is DetailGridManager )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (DetailGridManager)element ).DataRow );

            if ( visibleRow != null )
            {
               return visibleRow.DetailManagerVisibleRectangle;
            }
            return Rectangle.Empty;
         }

         if ( element is RowSelector )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( ( (RowSelector)element ).Row );

            if ( visibleRow != null )
            {
               return visibleRow.RowSelectorVisibleRectangle;
            }

            return Rectangle.Empty;
         }

         if ( element is FixedColumnSplitter )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( (FixedColumnSplitter)element );

            if ( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Visible rectangle of one row selector, or empty when its row is not laid out.
      /// </summary>
      public Rectangle GetRowSelectorVisibleRectangle( RowSelector rowSelector )
      {
         VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

         if ( visibleRow != null )
         {
            return visibleRow.RowSelectorVisibleRectangle;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Returns the row shown just above the given one. For a fixed header row, that is the
      /// previous fixed header; for a body row, the previous body row, with the first body row
      /// followed upwards by the last fixed header. Fixed footer rows and rows that are not laid
      /// out give null.
      /// </summary>
      public Row GetPreviousVisibleRowFromRow( Row row )
      {
         VisibleRow visibleRow = this.GetVisibleRowFromRow( row );
         Row previousVisibleRow = null;

         Int32 index = 0;

         if ( visibleRow != null )
         {
            if ( this.FixedHeaderVisibleRows.Contains( visibleRow ) )
            {
               index = this.FixedHeaderVisibleRows.IndexOf( visibleRow );
               if ( index > 0 )
                  previousVisibleRow = this.FixedHeaderVisibleRows[ index - 1 ].Row;
            }
            else if ( this.BodyVisibleRows.Contains( visibleRow ) )
            {
               index = this.BodyVisibleRows.IndexOf( visibleRow );

               if ( index > 0 )
                  previousVisibleRow = this.BodyVisibleRows[ index - 1 ].Row;
               else if ( this.FixedHeaderVisibleRows.Count > 0 )
                  previousVisibleRow = this.FixedHeaderVisibleRows[ this.FixedHeaderVisibleRows.Count - 1 ].Row;
            }
         }

         return previousVisibleRow;
      }

      public VisualGridElement GetVisualGridElementAtPoint( Point point )
      {
         return this.GetVisualGridElementAtPoint( point.X, point.Y );
      }

      public VisualGridElement GetVisualGridElementAtPoint( int x, int y )
      {
         return this.GetVisualGridElementAtPoint( x, y, false );
      }

      /// <summary>
      /// Hit test in priority order: splitters (unless excluded), fixed headers, fixed footers,
      /// body rows, group margins, then the row selector pane. Points outside the grid client area
      /// return null. A splitter's region is stored in its own coordinates, so a copy is moved to
      /// its client position before testing.
      /// </summary>
      public VisualGridElement GetVisualGridElementAtPoint( int x, int y, bool excludeFixedColumnSplitter )
      {
         Rectangle gridClientRectangle = this.GetGridClientRectangle();

         if ( !gridClientRectangle.Contains( x, y ) )
         {
            // The mouse is between the border and the scrollbars
            return null;
         }

         if ( !excludeFixedColumnSplitter )
         {
            foreach ( VisibleFixedColumnSplitter visibleFixedColumnSplitter in this.VisibleFixedColumnSplitters )
            {
               Point position = visibleFixedColumnSplitter.ClientPosition;

               using ( Region visibleRegion = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
               {
                  visibleRegion.Translate( position.X, position.Y );

                  if ( visibleRegion.IsVisible( x, y ) )
                  {
                     return visibleFixedColumnSplitter.FixedColumnSplitter;
                  }
               }
            }
         }

         VisualGridElement result = this.GetVisualGridElementAtPoint( this.FixedHeaderVisibleRows, x, y );
         if ( result != null )
         {
            return result;
         }

         result = this.GetVisualGridElementAtPoint( this.FixedFooterVisibleRows, x, y );
         if ( result != null )
         {
            return result;
         }

         result = this.GetVisualGridElementAtPoint( this.BodyVisibleRows, x, y );
         if ( result != null )
         {
            return result;
         }

         foreach ( VisibleGroupMargin visibleGroupMargin in this.VisibleGroupMargins )
         {
            gridClientRectangle = visibleGroupMargin.Bounds;

            if ( gridClientRectangle.Contains( x, y ) )
            {
               return visibleGroupMargin.GroupSideMargin;
            }
         }

         if ( m_rowSelectorPaneBounds.Contains( x, y ) )
         {
            return m_rowSelectorPane;
         }

         return null;
      }

      /// <summary>
      /// Recomputes the whole layout when it is dirty and not suspended. The order matters: scroll
      /// bars and body size first, then the row selector pane, fixed headers from the top, fixed
      /// footers from the bottom, body rows in what remains, and finally margins and splitters,
      /// which depend on the rows. m_dirty is cleared before calculating, so getters reached inside
      /// return without recursing.
      /// </summary>
      private void Update()
      {
         if ( !m_dirty )
            return;

         if ( this.LayoutSuspended )
            return;

         if ( m_updating )
         {
            throw new InvalidOperationException( "An attempt was made to update the PaintManager while it is already updating." );
         }

         m_gridControl.ScrollManager.SuspendScrolling();
         this.BeginRowHeightCaching();
         m_updating = true;
         Row oldFirstVisibleRow = m_firstVisibleBodyRow;
         Graphics graphics = this.GetGraphics();
         try
         {
            this.ResetCachedRowWidth();
            this.ResetBounds();
            m_dirty = false;

            Rectangle gridRectangle;
            this.CalculateGridRectangleAdjustedToScrollBar( graphics, out gridRectangle );

            this.CalculateRowSelectorPaneRectangles( ref gridRectangle );
            this.CalculateFixedHeaderVisibleRows( graphics, ref gridRectangle );
            this.CalculateFixedFooterVisibleRows( graphics, ref gridRectangle );           

            m_gridBodyBounds = gridRectangle;

            this.CalculateBodyVisibleRows( graphics, ref gridRectangle );
            this.CalculateGroupMargins();
            this.CalculateFixedColumnSplitters();
         }
         catch
         {
            // On failure, the partial layout is discarded before the exception is rethrown.
            this.ResetBounds();
            throw;
         }
         finally
         {
            m_updating = false;
            this.ReleaseGraphics();
            this.EndRowHeightCaching();
            m_gridControl.ScrollManager.ResumeScrolling();
         }


         // Done after m_updating is cleared, because UpdateRootGridFirstVisibleColumn returns
         // early during updates. The row change event is raised here because
         // SetFirstVisibleBodyRow does not raise it while updating.
         this.UpdateRootGridFirstVisibleColumn();

         if ( oldFirstVisibleRow != m_firstVisibleBodyRow )
         {
            m_gridControl.OnFirstVisibleRowChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Clears the computed layout: pane rectangles, body bounds, the first fixed column cache and
      /// every visible list. The first visible row and column and the row height cache are kept.
      /// </summary>
      private void ResetBounds()
      {
         m_rowSelectorPaneBounds = Rectangle.Empty;
         m_rowSelectorPaneClientPosition = Point.Empty;
         m_rowSelectorPaneClientRectangle = Rectangle.Empty;
         m_rowSelectorPaneDisplayRectangle = Rectangle.Empty;
         m_gridBodyBounds = Rectangle.Empty;

         m_firstFixedColumnLeftPosition = new Hashtable( 5 );

         m_bodyVisibleRows.InternalClear();
         m_fixedFooterVisibleRows.InternalClear();
         m_fixedHeaderVisibleRows.InternalClear();
         m_visibleGroupMargins.InternalClear();
         m_fixedVisibleColumnSplitters.InternalClear();
      }

      /// <summary>
      /// Moves the first visible row to the vertical scroll value by walking from the nearest of
      /// three starting points: the current first row, the top, or the bottom of the paintable
      /// rows. The first visible column is taken from the horizontal scroll value directly. If the
      /// walk fails, the old row, index and column are restored and the error rethrown.
      /// </summary>
      private void SynchronizeWithScrollBars()
      {
         Row oldFirstRow = m_firstVisibleBodyRow;
         int oldFirstRowPaintIndex = m_firstVisibleBodyRowPaintIndex;
         int oldFirstCol = m_firstVisibleColumnPaintIndex;

         try
         {
            int firstRowPaintIndex = m_firstVisibleBodyRowPaintIndex;
            Row firstRow = m_firstVisibleBodyRow;

            if ( firstRowPaintIndex == -1 )
            {
               firstRowPaintIndex = ( m_gridControl.RootGrid.PaintableRowCount == 0 ) ? ( -1 ) : ( 0 );

               if ( firstRowPaintIndex != -1 )
               {
                  int rowGroupLevel = 0;
                  firstRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref rowGroupLevel );
               }
            }

            if ( firstRowPaintIndex != -1 )
            {
               // row is the signed distance from the current first row to the target. Example:
               // current 50 and target 10 give -40, and since 10 < 40 the walk starts at the top
               // and goes down 10. Example: 100 rows, current 10, target 95 give 85, and with only
               // 4 rows after the target the walk starts at the last row and goes up 4.
               int row = m_gridControl.ScrollManager.VerticalScrollValue - firstRowPaintIndex;
               int abs_row = Math.Abs( row );
               firstRowPaintIndex += row;

               if ( firstRowPaintIndex < abs_row )
               {
                  int rowGroupLevel = 0;
                  row = firstRowPaintIndex;
                  firstRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref rowGroupLevel );
               }
               else
               {
                  int left_over = ( m_gridControl.RootGrid.PaintableRowCount - 1 ) - firstRowPaintIndex;

                  if ( left_over < abs_row )
                  {
                     int rowGroupLevel = 0;
                     row = -left_over;
                     firstRow = m_gridControl.RootGrid.GetLastRow( RowState.Paintable, ref rowGroupLevel );
                  }
               }

               if ( row > 0 )
               {
                  while ( row != 0 )
                  {
                     if ( firstRow == null )
                     {
                        throw new InvalidOperationException( "An attempt was made to synchronize with the scroll bars. For an unknown reason, it was impossible to synchronize with the scroll bars." );
                     }

                     int rowGroupLevel = 0;
                     firstRow = firstRow.GetNextRow( RowState.Paintable, ref rowGroupLevel );
                     row--;
                  }
               }
               else
               {
                  while ( row != 0 )
                  {
                     if ( firstRow == null )
                     {
                        throw new InvalidOperationException( "An attempt was made to synchronize with the scroll bars. For an unknown reason, it was impossible to synchronize with the scroll bars." );
                     }

                     int rowGroupLevel = 0;
                     firstRow = firstRow.GetPreviousRow( RowState.Paintable, ref rowGroupLevel );
                     row++;
                  }
               }
            }

            this.SetFirstVisibleBodyRow( firstRow, firstRowPaintIndex );
            this.SetFirstVisibleColumn( m_gridControl.ScrollManager.HorizontalScrollValue );
         }
         catch
         {
            this.SetFirstVisibleBodyRow( oldFirstRow, oldFirstRowPaintIndex );
            this.SetFirstVisibleColumn( oldFirstCol );
            throw;
         }
      }

      /// <summary>
      /// Sums heights from the group's first paintable row until the group ends or the total
      /// exceeds the height. Example: a 100 px body and 30 px rows give 30, 60, 90, then 120, so
      /// the result is false.
      /// </summary>
      private bool AllRowsOfGroupFitInGridBody( Graphics graphics, GroupBase group, int gridBodyHeight )
      {
         int rowGroupLevel = 0;
         int processedHeight = 0;

         Row row = group.GetFirstRow( RowState.Paintable, ref rowGroupLevel );

         while ( row != null && processedHeight <= gridBodyHeight )
         {
            processedHeight += this.GetRowHeight( row, graphics );

            row = row.GetNextRow( RowState.Paintable, ref rowGroupLevel );

            if ( row != null )
            {
               GroupBase rowGroup = row.ParentGroup;
               if ( ( rowGroup != group ) && ( !rowGroup.IsChildOf( group ) ) )
               {
                  break;
               }
            }
         }

         return processedHeight <= gridBodyHeight;
      }

      /// <summary>
      /// Collects the group and its ancestors, and across each detail grid boundary the parent data
      /// row and that row's ancestors, up to the root. Then, from the outermost element inwards, it
      /// makes each element visible and expands each group, except the first group when
      /// expandFirstGroup is false.
      /// </summary>
      private void MakeGroupVisibleAndExpanded( GroupBase firstGroup, bool expandFirstGroup )
      {
         ArrayList list = new ArrayList();
         GroupBase nextGroup = firstGroup;

         do
         {
            while ( nextGroup != null )
            {
               list.Add( nextGroup );
               nextGroup = nextGroup.ParentGroup;
            }

            int count = list.Count;
            if ( count != 0 )
            {
               DetailGrid rootGrid = list[ count - 1 ] as DetailGrid;
               if ( rootGrid != null )
               {
                  DataRow row = rootGrid.ParentDataRow;
                  if ( row != null )
                  {
                     list.Add( row );
                     nextGroup = ( row == null ) ? ( null ) : ( row.ParentGroup );
                  }
               }
            }
         }
         while ( nextGroup != null );

         // Go in reverse order, closer and closer to the grid body
         // This is important: because the first group (in the list)
         // is the one that "visualy" contains the others, we must
         // expande/make visible the parent groups first.
         for ( int i = list.Count - 1; i >= 0; i-- )
         {
            GridElement ele = (GridElement)list[ i ];
            ele.MakeVisible();

            nextGroup = ele as GroupBase;
            if ( nextGroup != null )
            {
               if ( ( expandFirstGroup ) || ( firstGroup != nextGroup ) )
               {
                  nextGroup.Expand();
               }
            }
         }
      }

      /// <summary>
      /// Recomputes the root grid's first visible scrolling column from the clamped index (null
      /// when there is none) and raises FirstVisibleColumnChanged when it changes.
      /// </summary>
      private void UpdateRootGridFirstVisibleColumn()
      {
         //With the sync scroll it isn't possible anymore to update in the middle of a grid body
         if ( m_updating )
         {
            return;
         }

         Column oldFirstColumn = m_rootGridFirstVisibleColumn;

         MasterGrid grid = m_gridControl.RootGrid;
         int index = this.GetFirstVisibleScrollingColumnPaintIndex( grid );

         Xceed.Grid.Collections.ColumnList columns = grid.Columns;
         int scrollingColumnCount = columns.PaintableScrollingColumnCount;
         if ( index == -1 || index >= scrollingColumnCount )
         {
            // There is no paintable scrolling column to show.
            m_rootGridFirstVisibleColumn = null;
         }
         else
         {
            m_rootGridFirstVisibleColumn = columns.GetScrollingColumnFromPaintIndex( index );
         }

         if ( oldFirstColumn != m_rootGridFirstVisibleColumn )
         {
            m_gridControl.OnFirstVisibleColumnChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// A scroll value that differs from the stored first row index came from elsewhere, such as
      /// the user, so the layout is invalidated. Values set by SetFirstVisibleBodyRow already
      /// match, and values set during Update are ignored.
      /// </summary>
      private void ScrollManager_VerticalScrollValueChanged( object sender, EventArgs e )
      {
         if ( m_gridControl.ScrollManager.VerticalScrollValue != m_firstVisibleBodyRowPaintIndex && !m_updating )
         {
            this.Invalidate();
         }
      }

      /// <summary>
      /// Horizontal counterpart, compared with the first column index.
      /// </summary>
      private void ScrollManager_HorizontalScrollValueChanged( object sender, EventArgs e )
      {
         if ( m_gridControl.ScrollManager.HorizontalScrollValue != m_firstVisibleColumnPaintIndex && !m_updating )
         {
            this.Invalidate();
         }
      }

      // Paint Flags
      private bool m_dirty = true;

      // Paint Position Controller
      private Hashtable m_firstFixedColumnLeftPosition = new Hashtable( 5 );

      // Paint Positions Declaration
      private Xceed.Grid.Collections.VisibleRowList m_bodyVisibleRows = new Xceed.Grid.Collections.VisibleRowList();
      /// <summary>
      /// Visible rows per section; ResetBounds empties them and Update refills them. Fixed footers
      /// are stored bottom first.
      /// </summary>
      private Xceed.Grid.Collections.VisibleRowList m_fixedHeaderVisibleRows = new Xceed.Grid.Collections.VisibleRowList();
      private Xceed.Grid.Collections.VisibleRowList m_fixedFooterVisibleRows = new Xceed.Grid.Collections.VisibleRowList();
      private Xceed.Grid.Collections.VisibleGroupMarginList m_visibleGroupMargins = new Xceed.Grid.Collections.VisibleGroupMarginList();
      private Xceed.Grid.Collections.VisibleFixedColumnSplitterList m_fixedVisibleColumnSplitters = new Xceed.Grid.Collections.VisibleFixedColumnSplitterList();

      /// <summary>
      /// Paint index of m_firstVisibleBodyRow, -1 when that row is null.
      /// </summary>
      private int m_firstVisibleBodyRowPaintIndex = -1;
      /// <summary>
      /// Stored first scrolling column index; GetFirstVisibleScrollingColumnPaintIndex returns the
      /// clamped value.
      /// </summary>
      private int m_firstVisibleColumnPaintIndex = -1;

      // Maximum Paint Position Controller
      private Hashtable m_paintableColumnCount = new Hashtable( 32 );

      // Paint Width Storing Container
      private Hashtable m_cachedRowHeight = new Hashtable( 20 );
      /// <summary>
      /// Row widths per grid, replaced with an empty table at each Update.
      /// </summary>
      private Hashtable m_cachedRowWidth = new Hashtable( 4 );

      // Drawing Line Property
      private int m_previousLine = -1;
      /// <summary>
      /// Rectangle of the last drop or resize line drawn on screen, erased by
      /// InvalidateAndResetPreviousLine.
      /// </summary>
      private Rectangle m_previousLineRectangle;

      // Cached graphics instance
      private Graphics m_cachedGraphics;
      /// <summary>
      /// Number of outstanding GetGraphics calls.
      /// </summary>
      private int m_cachedGraphicsRefCount;
      /// <summary>
      /// Graphics instances set aside by nested GetGraphics calls; while the count is positive,
      /// this list holds one fewer entry than the count.
      /// </summary>
      private ArrayList m_oldCachedGraphics = new ArrayList( 2 );

      private GridControl m_gridControl;

      /// <summary>
      /// Nesting depth of SuspendLayout.
      /// </summary>
      private int m_suspendCount;
      /// <summary>
      /// Nesting depth of Begin/EndChangePaintableRowState.
      /// </summary>
      private int m_inBatchChangePaintableCount;
      /// <summary>
      /// True while Update runs. Setters then skip scroll bar writes and events, which Update
      /// handles at its end.
      /// </summary>
      private bool m_updating;

      /// <summary>
      /// Horizontal scroll maximum, maintained by OffsetPaintableColumnCount.
      /// </summary>
      private int m_maxPaintableScrollingColumnCount;

      /// <summary>
      /// Whether each scroll bar is shown, decided in CalculateGridRectangleAdjustedToScrollBar.
      /// </summary>
      private bool m_verticalScrollRequired;
      private bool m_horizontalScrollRequired;

      private Row m_firstVisibleBodyRow;
      /// <summary>
      /// Replacement first row advised during a batch after the first visible row was removed;
      /// m_changeFirstVisible records that removal.
      /// </summary>
      private Row m_newFirstVisibleRow;
      private bool m_changeFirstVisible;

      private Column m_rootGridFirstVisibleColumn;

      /// <summary>
      /// Last row requested by BringRowIntoView while layout was suspended; ResumeLayout handles
      /// it.
      /// </summary>
      private Row m_pendingBringRowIntoView;

      private VisualGridElement.ColorToPaint m_rowColorToPaint = new VisualGridElement.ColorToPaint();

      private RowSelectorPane m_rowSelectorPane;
      /// <summary>
      /// Row selector pane rectangles, valid after Update and empty when the pane is hidden.
      /// </summary>
      private Rectangle m_rowSelectorPaneBounds;
      private Rectangle m_rowSelectorPaneClientRectangle;
      private Rectangle m_rowSelectorPaneDisplayRectangle;
      private Point m_rowSelectorPaneClientPosition;
      private Borders m_rowSelectorPaneBorders;

      /// <summary>
      /// Area left for body rows, in grid coordinates.
      /// </summary>
      private Rectangle m_gridBodyBounds;

      /// <summary>
      /// Nesting depth of BeginRowHeightCaching; m_cachedRowHeight is filled only while it is
      /// positive.
      /// </summary>
      private int m_cachingRowHeight;

      /// <summary>
      /// Starts at 0, so there is no border inset until a value is set.
      /// </summary>
      private int m_gridBorderWidth;
      /// <summary>
      /// Semi-transparent hot-track color (alpha 200) for drop indicators.
      /// </summary>
      private static readonly Color DropLineColor = Color.FromArgb( 200, SystemColors.HotTrack );
      private const int DropLineWidth = 2;
   }
}
