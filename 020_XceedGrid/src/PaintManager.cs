/*
 * Lays out and paints the grid control's visible area: the body rectangle, the fixed header, body
 * and fixed footer rows with their cells, the group margins, the row selector pane and the fixed
 * column splitters. Layout is lazy. Invalidate marks the state dirty, and geometry accessors such
 * as GridBodyRectangle and BodyVisibleRows call Update, which rebuilds everything unless layout is
 * suspended. The scroll position is held as the first visible body row with its paint index, plus
 * the first visible scrolling column paint index. These are kept in step with the ScrollManager
 * both ways: the setters push values to the scroll bars, and SynchronizeWithScrollBars pulls them
 * back during Update. SuspendLayout and ResumeLayout nest by count, and one Graphics object is
 * shared by reference count through GetGraphics and ReleaseGraphics.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.UI;
using Xceed.Utils.Drawing;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid
{
   /// <summary>
   /// Each instance serves one GridControl. The geometry fields are only meaningful after Update
   /// has run with the state not dirty and layout not suspended; while suspended they hold the
   /// cleared values left by ResetBounds.
   /// </summary>
   internal class PaintManager
   {
      /// <summary>
      /// The row selector pane is stored as given and is read during every layout pass. Scroll
      /// events are not hooked here, so Initialize must be called once the control's ScrollManager
      /// exists.
      /// </summary>
      public PaintManager( GridControl grid, RowSelectorPane rowSelectorPane )
      {
         if( grid == null )
            throw new ArgumentNullException( "grid" );

         m_gridControl = grid;
         m_rowSelectorPane = rowSelectorPane;
         // Starts with empty visible lists and bounds; m_dirty starts true, so the first geometry
         // request performs a full layout.
         this.ResetBounds();
      }

      /// <summary>
      /// Lets a scroll bar moved by the user mark the layout dirty. The handlers ignore changes
      /// equal to the stored first visible indices, so values pushed by this class do not dirty the
      /// layout again.
      /// </summary>
      public void Initialize()
      {
         m_gridControl.ScrollManager.VerticalScrollValueChanged += new EventHandler( this.ScrollManager_VerticalScrollValueChanged );
         m_gridControl.ScrollManager.HorizontalScrollValueChanged += new EventHandler( this.ScrollManager_HorizontalScrollValueChanged );
      }

      /// <summary>
      /// Calls Update first, so the value reflects the current scroll state. It is the area left
      /// after the row selector pane, fixed header rows and fixed footer rows were laid out, in
      /// control client coordinates. While layout is suspended, Update does nothing and this is
      /// Rectangle.Empty.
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
      /// Gives the x where the grid's first fixed column starts: the body left edge plus the group
      /// level margins and paintable side margins of the grid and all its ancestor grids.
      /// </summary>
      public int FirstFixedColumnLeftPosition( DetailGrid grid )
      {
         this.Update();
         return this.GetFirstFixedColumnLeftPosition( grid, m_gridBodyBounds.Left );
      }

      /// <summary>
      /// Gives the x where the first scrolling column would start if no horizontal scrolling
      /// applied: the fixed column start plus the widths of the paintable fixed columns and the
      /// splitter, if the splitter is paintable.
      /// </summary>
      public int FirstScrollingColumnLeftPosition( DetailGrid grid )
      {
         this.Update();
         return this.GetFirstScrollingColumnLeftPosition( grid, m_gridBodyBounds.Left );
      }
      /// <summary>
      /// Returns the root grid's first visible scrolling column as last computed by
      /// UpdateRootGridFirstVisibleColumn, or null. It does not trigger Update, so it can lag
      /// behind until the next layout pass.
      /// </summary>
      public Column RootGridFirstVisibleRow
      {
         get
         {
            return m_rootGridFirstVisibleColumn;
         }
      }

      /// <summary>
      /// Returns the stored top body row without calling Update; it is null when the body has no
      /// paintable row.
      /// </summary>
      public Row FirstVisibleBodyRow
      {
         get
         {
            return m_firstVisibleBodyRow;
         }
      }

      /// <summary>
      /// Calls Update first because SynchronizeWithScrollBars, run during Update, may move the top
      /// row to match the scroll bar. The value is -1 when there is no top row.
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
      /// The Update call is skipped while a layout pass is running, because
      /// CalculateGridRectangleAdjustedToScrollBar sets this flag itself and GetGridClientRectangle
      /// reads it mid-pass. Calling Update there would hit the re-entry check.
      /// </summary>
      public bool HorizontalScrollRequired
      {
         get
         {
            if( !m_updating )
            {
               this.Update();
            }

            return m_horizontalScrollRequired;
         }
      }

      /// <summary>
      /// Same rule as HorizontalScrollRequired: no Update while one is already in progress.
      /// </summary>
      public bool VerticalScrollRequired
      {
         get
         {
            if( !m_updating )
            {
               this.Update();
            }

            return m_verticalScrollRequired;
         }
      }

      /// <summary>
      /// Thickness in pixels removed from every side of the client area by GetGridClientRectangle.
      /// It is also used for the Fixed3D border and to place the size grip.
      /// </summary>
      public int GridBorderWidth
      {
         get
         {
            return m_gridBorderWidth;
         }
         set
         {
            // Zero is allowed and means no inset; negative widths are rejected before any state
            // changes.
            if( value < 0 )
            {
               throw new System.ArgumentOutOfRangeException( "GridBorderWidth", value, "GridBorderWidth must be greater than or equal to 0." );
            }

            // Only a real change dirties the layout, so assigning the same value costs nothing.
            if( m_gridBorderWidth != value )
            {
               m_gridBorderWidth = value;
               this.Invalidate();
            }
         }
      }

      /// <summary>
      /// True from an Invalidate call until Update starts recalculating; Update clears it before
      /// laying out.
      /// </summary>
      public bool IsDirty
      {
         get
         {
            return m_dirty;
         }
      }

      /// <summary>
      /// The largest paintable scrolling column count over all tracked grids, kept by
      /// OffsetPaintableColumnCount. It is the horizontal scroll maximum.
      /// </summary>
      public int MaxPaintableColumnCount
      {
         get
         {
            return m_maxPaintableScrollingColumnCount;
         }
      }

      /// <summary>
      /// Only the first call after a clean state invalidates the control, so bursts of changes
      /// produce a single repaint request.
      /// </summary>
      public void Invalidate()
      {
         if( m_dirty == false )
         {
            m_dirty = true;

            m_gridControl.Invalidate();
         }
      }

      /// <summary>
      /// Nesting is counted. Only the outermost call clears the computed bounds and suspends scroll
      /// events; afterwards Update returns at once, so geometry accessors see empty values until
      /// ResumeLayout.
      /// </summary>
      public void SuspendLayout()
      {
         if( m_suspendCount == 0 )
         {
            this.ResetBounds();
            m_gridControl.ScrollManager.SuspendScrolling();
         }

         m_suspendCount++;
      }

      /// <summary>
      /// Extra calls beyond the matching SuspendLayout are ignored rather than driving the count
      /// negative.
      /// </summary>
      public void ResumeLayout()
      {
         if( m_suspendCount > 0 )
         {
            m_suspendCount--;

            // On the outermost resume the layout is marked dirty instead of rebuilt at once,
            // scroll events resume, and then the one deferred BringRowIntoView request, if any, is
            // run.
            if( m_suspendCount == 0 )
            {
               this.Invalidate();
               m_gridControl.ScrollManager.ResumeScrolling();

               if( m_pendingBringRowIntoView != null )
               {
                  try
                  {
                     // While layout was suspended, the row may have moved to another control or
                     // stopped being paintable; in that case the request is dropped silently.
                     if( ( m_pendingBringRowIntoView.GridControl == m_gridControl ) && ( m_pendingBringRowIntoView.GetCanBePaintable() == true ) )
                     {
                        this.BringRowIntoView( m_pendingBringRowIntoView );
                     }
                  }
                  finally
                  {
                     // Cleared even when BringRowIntoView throws, so a failing request is not
                     // retried on the next resume.
                     m_pendingBringRowIntoView = null;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Each call must be paired with ReleaseGraphics. A Graphics created here by CreateGraphics
      /// is disposed when the last holder releases it.
      /// </summary>
      public System.Drawing.Graphics GetGraphics()
      {
         return this.GetGraphics( null );
      }

      /// <summary>
      /// Acts as a stack of Graphics objects counted by m_cachedGraphicsRefCount. For example,
      /// PaintGrid passes e.Graphics (count 1). Update then calls GetGraphics() and pushes
      /// e.Graphics while reusing it (count 2), so the layout measures with the paint Graphics.
      /// Each release pops until the count returns to 0.
      /// </summary>
      private System.Drawing.Graphics GetGraphics( System.Drawing.Graphics graphics )
      {
         // This prevents a problem when nesting a calculation using GetGraphics and ReleaseGraphics
         // without the Update call first.
         if( m_cachedGraphics != null )
         {
            // Every nested acquire pushes the current object, so the stack holds one entry for
            // each outstanding acquire beyond the first. ReleaseGraphics pops exactly one per
            // release while the count stays above zero.
            m_oldCachedGraphics.Add( m_cachedGraphics );
         }

         if( graphics != null )
         {
            m_cachedGraphics = graphics;
         }
         else if( m_cachedGraphics == null )
         {
            // A new Graphics is created only when none is cached; a nested parameterless call
            // reuses the current one.
            m_cachedGraphics = m_gridControl.CreateGraphics();
         }

         m_cachedGraphicsRefCount++;

         return m_cachedGraphics;
      }

      /// <summary>
      /// Disposes the Graphics when the count reaches zero. This suits Graphics objects created by
      /// GetGraphics, not those owned by a paint event.
      /// </summary>
      public void ReleaseGraphics()
      {
         this.ReleaseGraphics( true );
      }

      /// <summary>
      /// PaintGrid passes false, because the Graphics it registered belongs to the PaintEventArgs
      /// and must not be disposed here.
      /// </summary>
      private void ReleaseGraphics( bool disposeGraphics )
      {
         // The count is clamped at zero, so an unmatched release does not make it negative.
         if( m_cachedGraphicsRefCount > 0 )
         {
            m_cachedGraphicsRefCount--;
         }

         if( m_cachedGraphicsRefCount == 0 )
         {
            if( m_cachedGraphics != null )
            {
               if( disposeGraphics )
               {
                  m_cachedGraphics.Dispose();
               }

               m_cachedGraphics = null;
            }
         }
         else
         {
            // Restores the Graphics that was current before the matching nested acquire, keeping
            // the stack in step with the count.
            int ucCached = m_oldCachedGraphics.Count - 1;
            m_cachedGraphics = m_oldCachedGraphics[ ucCached ] as System.Drawing.Graphics;
            m_oldCachedGraphics.RemoveAt( ucCached );
         }
      }

      /// <summary>
      /// Expands the group and its ancestors, then scrolls vertically so that either the group's
      /// first row sits at the top or its last row sits at the bottom. paramDescription is only
      /// inserted into exception messages.
      /// </summary>
      public void BringGroupIntoView( GroupBase group, string paramDescription )
      {
         if( group == null )
         {
            throw new ArgumentNullException( "group" );
         }

         // The group must belong to this control and be able to be painted; otherwise the request
         // is rejected before anything changes.
         if( ( group.GridControl != m_gridControl ) || ( group.GetCanBePaintable() == false ) )
         {
            throw new System.ArgumentException( "The " + paramDescription + " cannot be brought into view because it does not belong to the grid.", "group" );
         }

         // Unlike BringRowIntoView, a group request is not deferred during suspension; it throws.
         if( this.LayoutSuspended == true )
         {
            throw new System.InvalidOperationException( "An attempt was made to bring a " + paramDescription + " into view while the layout is suspended." );
         }

         Rectangle gridBodyRectangle = this.GridBodyRectangle;
         // With no body area, for example when header and footer rows fill the control, there is
         // nothing to scroll.
         if( gridBodyRectangle.IsEmpty == true )
            return;

         // The Graphics is used to measure row heights while deciding where the group fits.
         System.Drawing.Graphics graphics = this.GetGraphics();
         try
         {
            // Expansion happens before scanning the body rows; BodyVisibleRows calls Update, so
            // the scan runs against the layout as it stands after the groups are expanded.
            this.MakeGroupVisibleAndExpanded( group, true );

            // Starts as the full body height; it becomes the pixel distance used to place the last
            // row at the bottom.
            int pixelOffset = this.GridBodyRectangle.Height;
            int visibleRowCount = 0;

            bool isFirstRow = true;
            bool isGroupVisible = false;
            bool isGroupFullyVisible = false;

            // After the scan, isGroupVisible reflects only the last visible row,
            // isGroupFullyVisible is true when the top visible row belongs to the group, and
            // visibleRowCount counts the group's rows in view. Example: top A and B in the group,
            // C outside gives true, false and 2.
            foreach( VisibleRow visibleRow in this.BodyVisibleRows )
            {
               GroupBase rowParentGroup = visibleRow.Row.ParentGroup;

               if( ( rowParentGroup == group ) || rowParentGroup.IsChildOf( group ) )
               {
                  isGroupVisible = true;
                  isGroupFullyVisible = isGroupFullyVisible || isFirstRow;

                  visibleRowCount++;
               }
               else
               {
                  isGroupVisible = false;
               }

               isFirstRow = false;
            }

            // If the first row of the group is in full view, stop here.
            if( isGroupFullyVisible && isGroupVisible )
            {
               // Reached when both the top and the bottom visible rows belong to the group.
               return;
            }

            // If only some rows of the group are visible, but they are visible in full,
            // stop here.
            if( !isGroupFullyVisible && !isGroupVisible && ( visibleRowCount != 0 ) )
            {
               // Reached when the group's rows sit strictly between the top and the bottom visible
               // rows.
               return;
            }

            int rowIndex = 0;
            // rowIndex is filled by reference here and reused for the GetLastRow call below.
            Row firstRow = group.GetFirstRow( RowState.Paintable, ref rowIndex );

            if( firstRow == null )
            {
               throw new System.ArgumentException( "The " + paramDescription + " cannot be brought into view because it does not have any visible row's.", "group" );
            }

            // Compares the summed heights of the group's rows with the full body height.
            bool allRowsFitInGridBody = this.AllRowsOfGroupFitInGridBody( graphics, group, pixelOffset );
            int verticalScrollIncrement;

            // The last row is aligned to the bottom in two cases: the group fits and starts below
            // the current top, or the group does not fit and starts above the current top. In
            // every other case the first row becomes the top.
            if( ( allRowsFitInGridBody && ( firstRow.CompareTo( this.FirstVisibleBodyRow ) > 0 ) )
               || ( !allRowsFitInGridBody && ( firstRow.CompareTo( this.FirstVisibleBodyRow ) < 0 ) ) )
            {
               Row lastRow = group.GetLastRow( RowState.Paintable, ref rowIndex );

               if( lastRow == null )
               {
                  throw new System.ArgumentException( "The " + paramDescription + " cannot be brought into view because it does not have any visible row's.", "group" );
               }

               // Begins with the last row's own paint index and then backs up by however many rows
               // fit above it.
               verticalScrollIncrement = this.GetRowPaintIndex( lastRow, true );

               // pixelOffset becomes the negative space left above the last row. Example: body 200
               // px and last row 20 px give -180. With 20 px rows above it, nine rows fit, so the
               // scroll value becomes the last row index minus 9 and ten rows show.
               pixelOffset = -( pixelOffset - this.GetRowHeight( lastRow, graphics ) );
               // A last row as tall as the body or taller leaves pixelOffset at zero or above, so
               // it goes to the top by itself.
               if( pixelOffset < 0 )
               {
                  verticalScrollIncrement += this.GetVerticalScrollOffsetFromPixelOffset( graphics, ref pixelOffset, ref lastRow );
               }
            }
            else
            {
               // The group's first row becomes the top body row.
               verticalScrollIncrement = this.GetRowPaintIndex( firstRow, true );
            }

            // Setting the scroll value raises VerticalScrollValueChanged; the handler marks the
            // layout dirty because the value differs from the stored index.
            m_gridControl.ScrollManager.VerticalScrollValue = verticalScrollIncrement;
         }
         finally
         {
            this.ReleaseGraphics();
         }
      }

      /// <summary>
      /// Brings a row into view by scrolling vertically only. While layout is suspended, the
      /// request is stored and run by ResumeLayout.
      /// </summary>
      public void BringRowIntoView( Row row )
      {
         if( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         // Rows from another control, or rows that cannot be painted, are rejected even when the
         // request would be deferred.
         if( ( row.GridControl != m_gridControl ) || ( row.GetCanBePaintable() == false ) )
         {
            throw new System.ArgumentException( "The row cannot be brought into view because it does not belong to the grid.", "row" );
         }

         if( this.LayoutSuspended == true )
         {
            // Only the last row requested during a suspension is kept; earlier requests are
            // replaced.
            m_pendingBringRowIntoView = row;
            return;
         }

         // Fixed header rows are always visible.
         if( row.ContainingList.IsInFixedHeaderFooter() == true )
         {
            // Fixed header and footer rows never scroll, so only MakeVisible is needed.
            row.MakeVisible();
            return;
         }

         // Rows that are neither in fixed header or footer lists nor in the grid body are
         // templates and cannot be scrolled to.
         if( row.ContainingList.IsInGridBody() == false )
         {
            throw new System.InvalidOperationException( "An attempt was made to bring a row template into view." );
         }

         Rectangle gridBodyRectangle = this.GridBodyRectangle;
         if( gridBodyRectangle.IsEmpty == true )
            return;

         // Empty when the row is not among the rows laid out in the current view.
         Rectangle rowVisibleRectangle = this.GetVisualElementBounds( row );

         // The row is not visible.
         if( rowVisibleRectangle.IsEmpty == true )
         {
            System.Drawing.Graphics graphics = this.GetGraphics();
            try
            {
               // The parent groups are expanded so the row becomes paintable and reachable when
               // paint indices are counted.
               GroupBase rowParentGroup = row.ParentGroup;

               if( rowParentGroup != null )
               {
                  // A row that shows even when its group is collapsed does not need its own group
                  // expanded, only the groups above it.
                  this.MakeGroupVisibleAndExpanded( rowParentGroup, !row.VisibleWhenCollapsed );
               }

               row.MakeVisible();

               // Searches from the current row when possible; -1 means the row was not found among
               // the paintable body rows, so nothing scrolls.
               int verticalScrollValue = this.GetRowPaintIndex( row, true );
               if( verticalScrollValue == -1 )
                  return;

               // A row below the current top goes to the bottom of the body; a row above it simply
               // becomes the top.
               if( verticalScrollValue > this.FirstVisibleBodyRowPaintIndex )
               {
                  Rectangle gridBodyRect = this.GridBodyRectangle;
                  // Negative free space above the row. Example: body 300 px and row 25 px give
                  // -275, which GetVerticalScrollOffsetFromPixelOffset turns into the number of
                  // rows that fit above it.
                  int pixelOffset = -( gridBodyRect.Height - this.GetRowHeight( row, graphics ) );
                  if( pixelOffset < 0 )
                  {
                     verticalScrollValue += this.GetVerticalScrollOffsetFromPixelOffset( graphics, ref pixelOffset, ref row );
                  }
               }

               m_gridControl.ScrollManager.VerticalScrollValue = verticalScrollValue;
            }
            finally
            {
               this.ReleaseGraphics();
            }

            return;
         }

         // The bottom of the row is not visible.
         int nDelta = rowVisibleRectangle.Bottom - this.GridBodyRectangle.Bottom;
         // The row is laid out but its bottom passes the body's bottom edge by nDelta pixels. Top
         // rows are scrolled off one at a time until that overflow is covered. Example: 5 px of
         // overflow and an 18 px top row give one step.
         if( nDelta > 0 )
         {
            int iTop = 0;
            // Stops before the last visible row, so the target row itself is never scrolled off
            // the top.
            int nCount = this.BodyVisibleRows.Count - 1;
            int iPaintIndex = this.FirstVisibleBodyRowPaintIndex;

            while( ( nDelta > 0 ) && ( iTop < nCount ) )
            {
               nDelta -= this.BodyVisibleRows[ iTop ].Bounds.Height;
               iTop++;
               iPaintIndex++;
            }

            // Each removed top row adds one to the paint index of the new top.
            m_gridControl.ScrollManager.VerticalScrollValue = iPaintIndex;
            return;
         }
      }

      /// <summary>
      /// Scrolls horizontally so the column is fully shown. Scroll values are paint indices among
      /// the scrolling columns, not pixels.
      /// </summary>
      public void BringColumnIntoView( Column column )
      {
         if( column == null )
         {
            throw new ArgumentNullException( "column" );
         }

         // Column requests are not deferred during suspension; they throw.
         if( this.LayoutSuspended == true )
         {
            throw new System.InvalidOperationException( "An attempt was made to bring a column into view while the layout is suspended." );
         }

         // MakeVisible runs before the scroll math, so a hidden column takes part in the paint
         // indices used below.
         column.MakeVisible();

         // Fixed columns are always visible.
         if( column.Fixed == true )
         {
            return;
         }

         // The effective first visible index, clamped so that grids with fewer columns do not
         // scroll past their last page.
         int firstVisibleScrollingColumnPaintIndex = this.GetFirstVisibleScrollingColumnPaintIndex( column.ParentGrid );
         int columnScrollValue = column.PaintIndex;

         // The column is not fully visible, on the left.
         if( columnScrollValue < firstVisibleScrollingColumnPaintIndex )
         {
            // A column left of the first visible one becomes the first visible one.
            m_gridControl.ScrollManager.HorizontalScrollValue = columnScrollValue;
            return;
         }

         // The column is not fully visible, on the right.
         if( columnScrollValue > firstVisibleScrollingColumnPaintIndex )
         {
            DetailGrid columnParentGrid = column.ParentGrid;
            Column lastVisibleColumn = this.GetLastVisibleColumn( columnParentGrid );

            // Only acts when the column is at or past the last, possibly cut, visible column;
            // columns already in full view cause no scroll.
            if( columnScrollValue >= lastVisibleColumn.PaintIndex )
            {
               // The negative space left of the column once it is placed against the right edge.
               // Example: 300 px available and a 100 px column give -200. Previous columns of 80
               // and 90 px fit, a 70 px one does not, so the scroll value becomes the column index
               // minus 2.
               int increment = -( this.GetAvailableScrollingColumnsWidth( columnParentGrid ) - column.Width );

               if( increment < 0 )
               {
                  columnScrollValue += this.GetHorizontalScrollOffsetFromPixelOffset( columnParentGrid, ref increment, columnScrollValue );
               }

               m_gridControl.ScrollManager.HorizontalScrollValue = columnScrollValue;
            }
         }
      }

      /// <summary>
      /// Validates the cell, then scrolls its row into view and its column into view. During
      /// suspension this throws instead of deferring the row part.
      /// </summary>
      public void BringCellIntoView( Cell cell )
      {
         if( cell == null )
         {
            throw new ArgumentNullException( "cell" );
         }

         if( cell.ParentRow == null )
         {
            throw new System.ArgumentException( "The cell cannot be brought into view because it does not have a parent row.", "cell" );
         }

         if( cell.ParentColumn == null )
         {
            throw new System.ArgumentException( "The cell cannot be brought into view because it does not have a parent column.", "cell" );
         }

         if( this.LayoutSuspended == true )
         {
            throw new System.InvalidOperationException( "An attempt was made to bring a cell into view while the layout is suspended." );
         }

         // The cell will be horizontally and vertically visible. 
         this.BringRowIntoView( cell.ParentRow );
         // The column pass runs after the row pass, so a scroll caused by the row is already
         // applied when the column's position is measured.
         this.BringColumnIntoView( cell.ParentColumn );

         // Called after both scrolls, as for rows and columns.
         cell.MakeVisible();
      }

      /// <summary>
      /// Renders one laid-out row into a bitmap and returns a copy cut to the row's bounds clipped
      /// to the client area. The caller owns that copy. The result is null when the row is not laid
      /// out or the copy fails.
      /// </summary>
      public System.Drawing.Bitmap GetRowSnapshot( Row row )
      {
         VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

         if( visibleRow == null )
         {
            return null;
         }

         // A one-entry list lets PaintVisibleRows draw this row alone.
         VisibleRowList visibleRows = new VisibleRowList();
         visibleRows.InternalAdd( visibleRow );

         Rectangle rowVisibleRectangle = visibleRow.Bounds;
         Rectangle gridClientRectangle = this.GetGridClientRectangle();

         // The bitmap reaches the client area's bottom-right corner, so row coordinates, which are
         // control client coordinates, need no translation.
         using( Bitmap bitmap = new Bitmap( gridClientRectangle.Right, gridClientRectangle.Bottom ) )
         {
            using( Graphics graphics = Graphics.FromImage( bitmap ) )
            {
               PaintEventArgs pe = new PaintEventArgs( graphics, gridClientRectangle );
               this.PaintVisibleRows( visibleRows, pe );
            }

            Rectangle bounds = Rectangle.Intersect( gridClientRectangle, rowVisibleRectangle );

            try
            {
               // Bitmap.Clone reports an invalid rectangle, such as an empty intersection when the
               // row lies outside the client area, with OutOfMemoryException. That case is caught
               // and returns null.
               return bitmap.Clone( bounds, bitmap.PixelFormat );
            }
            catch( OutOfMemoryException )
            {
            }
         }

         return null;
      }

      /// <summary>
      /// Puts the root grid's first paintable row at the top, using the index GetFirstRow returns,
      /// or clears the top to null and -1 when no row can be painted. The scroll bar follows
      /// through SetFirstVisibleBodyRow.
      /// </summary>
      public void ResetFirstVisibleBodyRow()
      {
         int index = 0;
         Row row = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref index );
         if( row == null )
         {
            this.SetFirstVisibleBodyRow( null, -1 );
         }
         else
         {
            this.SetFirstVisibleBodyRow( row, index );
         }
      }

      /// <summary>
      /// Adjusts the top row, the paintable row counts and the scroll maximum when a grid's data
      /// rows are cleared. All work runs inside SuspendLayout, so the layout is rebuilt only once,
      /// at the closing ResumeLayout.
      /// </summary>
      public void ClearGridBody( DetailGrid grid )
      {
         this.SuspendLayout();

         try
         {
            // Captured before the counts are touched; rows are counted only when the grid itself
            // could be painted.
            bool wasPaintable = grid.GetPaintable();
            int rowRemovedCount = 0;
            // True when the current top row lies inside this grid and is either inside one of its
            // groups or is one of its own data rows, meaning the top row is among those being
            // cleared. A header or footer row of the grid itself does not count.
            bool beforeRowsAvailable = ( ( m_firstVisibleBodyRow != null ) && grid.IsParentOf( m_firstVisibleBodyRow ) && ( ( m_firstVisibleBodyRow.ParentGroup != grid ) || ( m_firstVisibleBodyRow.ContainingList.ListType == StructuredListType.Data ) ) );
            bool rowFound = false;
            int firstVisibleBodyRowPaintIndex = -1;
            Row row = null;

            // Find the paint index and the row to use BEFORE the removed rows.
            IStructuredList previousList = grid.GetPreviousList( grid.SortedDataRows, true, false );
            // Walks backward over the lists that come before SortedDataRows. The nearest paintable
            // row found this way becomes the replacement top, with its index counted from the top
            // of the root grid.
            while( previousList != null )
            {
               for( int i = previousList.Count - 1; i >= 0; i-- )
               {
                  Row beforeRow = previousList[ i ] as Row;

                  if( beforeRow != null )
                  {
                     // The result of this call is cached, so no performance penalty is involved.
                     bool beforeRowIsPaintable = beforeRow.GetPaintableAssumingParentIsPaintable();

                     if( beforeRowIsPaintable == true )
                     {
                        if( beforeRowsAvailable && !rowFound )
                        {
                           firstVisibleBodyRowPaintIndex = this.GetRowPaintIndexFromTop( beforeRow );
                           row = beforeRow;

                           rowFound = true;
                        }

                        // We only want to count removed rows that are paintable.
                        if( wasPaintable == true )
                        {
                           // Rows in the lists around SortedDataRows are counted here and in the
                           // forward walk. Example: 12 paintable rows made of 2 headers, 9 data
                           // rows and 1 footer give 3 here. The difference computed below is then
                           // 9, the number of rows that go away.
                           rowRemovedCount++;
                        }
                     }
                  }
               }

               previousList = grid.GetPreviousList( previousList, true, false );
            }

            // No row found before the removed rows.
            if( beforeRowsAvailable && !rowFound )
            {
               // Try to use a footer row.
               firstVisibleBodyRowPaintIndex = 0;
               // No preceding paintable row was found. The walk starts at the grid's first
               // paintable row and steps to the paintable row before it, which lies outside this
               // grid; its index is then counted from the top.
               row = grid.GetFirstRow( RowState.Paintable, ref firstVisibleBodyRowPaintIndex );
               if( row != null )
               {
                  row = row.GetPreviousRow( RowState.Paintable, ref firstVisibleBodyRowPaintIndex );

                  if( row != null )
                  {
                     firstVisibleBodyRowPaintIndex = this.GetRowPaintIndexFromTop( row );
                     rowFound = true;
                  }
               }
            }

            // Find the paint index and the row to use AFTER the removed rows.
            previousList = grid.GetNextList( grid.SortedDataRows, true, false );
            // The same walk forward over the lists after SortedDataRows, which also finishes the
            // count of rows that remain.
            while( previousList != null )
            {
               int count = previousList.Count;

               for( int i = 0; i < count; i++ )
               {
                  Row afterRow = previousList[ i ] as Row;

                  if( afterRow != null )
                  {
                     // The result of this call is cached, so no performance penalty is involved.
                     bool afterRowIsPaintable = afterRow.GetPaintableAssumingParentIsPaintable();

                     if( afterRowIsPaintable == true )
                     {
                        if( beforeRowsAvailable && !rowFound )
                        {
                           // A following row chosen as the replacement top is given paint index 0.
                           firstVisibleBodyRowPaintIndex = 0;
                           row = afterRow;

                           rowFound = true;
                        }


                        // We only want to count removed rows that are paintable.
                        if( wasPaintable == true )
                        {
                           rowRemovedCount++;
                        }
                     }
                  }
               }

               previousList = grid.GetNextList( previousList, true, false );
            }

            // No row found after the removed rows.
            if( beforeRowsAvailable && !rowFound )
            {
               // Try to use a footer row.
               firstVisibleBodyRowPaintIndex = -1;
               // Last fallback: step from the grid's last paintable row to the next paintable row
               // after it; the paint index is carried by reference from -1 through both calls.
               row = grid.GetLastRow( RowState.Paintable, ref firstVisibleBodyRowPaintIndex );
               if( row != null )
               {
                  row = row.GetNextRow( RowState.Paintable, ref firstVisibleBodyRowPaintIndex );
                  rowFound = true;
               }
            }

            // The large change is zeroed here; the next Update sets it again from the number of
            // rows that fit on the last page.
            m_gridControl.ScrollManager.SetVerticalScrollLargeChange( 0 );

            // The old paintable count minus the rows that remain, which is the number of rows
            // cleared; zero means nothing changes.
            int paintableRowCountChanged = grid.PaintableRowCount - rowRemovedCount;
            if( paintableRowCountChanged != 0 )
            {
               grid.PaintableRowCount -= paintableRowCountChanged;
               // The vertical scroll maximum always follows the root grid's paintable row count.
               m_gridControl.ScrollManager.SetVerticalScrollMaximum( m_gridControl.RootGrid.PaintableRowCount );
            }

            // The top row is being cleared, so it is replaced by the row chosen above, or by null
            // and -1 when none was found.
            if( beforeRowsAvailable )
            {
               this.SetFirstVisibleBodyRow( row, firstVisibleBodyRowPaintIndex );
            }
            else
            {
               // The top row survives. Its paint index must drop by the number of cleared rows
               // only when it sits after them.
               bool updateScrollIndex = false;
               DataRow grandParentRow = grid.ParentDataRow;

               if( grandParentRow == null )
               {
                  MasterGrid masterGrid = grid as MasterGrid;
                  if( masterGrid != null )
                  {
                     // For the root grid, that is the case only when the top row is one of the
                     // grid's own footer or hidden footer rows.
                     updateScrollIndex = ( ( m_firstVisibleBodyRow != null ) && ( m_firstVisibleBodyRow.ParentGroup == grid ) && ( ( m_firstVisibleBodyRow.ContainingList.ListType == StructuredListType.Footer ) || ( m_firstVisibleBodyRow.ContainingList.ListType == StructuredListType.HiddenFooter ) ) );
                  }
               }
               else
               {
                  // For a detail grid, the top row must come after the grid's parent data row and
                  // be either outside this grid or one of its own footer or hidden footer rows.
                  updateScrollIndex = ( ( m_firstVisibleBodyRow != null )
                     && ( grandParentRow.CompareTo( m_firstVisibleBodyRow ) == -1 )
                     && ( ( !grid.IsParentOf( m_firstVisibleBodyRow ) || ( m_firstVisibleBodyRow.ParentGroup == grid ) && ( ( m_firstVisibleBodyRow.ContainingList.ListType == StructuredListType.Footer ) || ( m_firstVisibleBodyRow.ContainingList.ListType == StructuredListType.HiddenFooter ) ) ) ) );
               }

               if( updateScrollIndex == true )
               {
                  // Example: a top row at index 40 after 9 cleared rows moves to index 39 minus 8,
                  // that is 31.
                  this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex - paintableRowCountChanged );
               }
            }
         }
         finally
         {
            // The matching resume marks the layout dirty and runs any deferred BringRowIntoView.
            this.ResumeLayout();
         }
      }

      /// <summary>
      /// Opens a batch of paintable state changes. Only the outermost call suspends layout, opens
      /// the root grid's batch and forgets any earlier replacement for the top row.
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
      /// Records the first row reported as unchanged after the top row was hidden during the batch.
      /// EndChangePaintableRowState uses it as the new top.
      /// </summary>
      public void AdviseUnchangedPaintableRowState( Row unchangedRow )
      {
         // Store the first unchanged row in the chain.
         if( m_changeFirstVisible && ( m_newFirstVisibleRow == null ) )
         {
            m_newFirstVisibleRow = unchangedRow;
         }

         m_gridControl.RootGrid.AdviseUnchangedPaintableRowState( unchangedRow );
      }

      /// <summary>
      /// Closes a batch. Inner calls only lower the count, clamped at zero. The outermost call
      /// resolves the top row and then closes the root grid's batch and resumes layout.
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
            // The row after previousPaintableRow is looked up after all the batch's changes, so it
            // reflects the final state.
            if( previousPaintableRow != null )
            {
               int index = 0;
               nextPaintableRow = previousPaintableRow.GetNextRow( RowState.Paintable, ref index );
            }

            // Set by ChangePaintableRowState when the top row was hidden during the batch.
            if( m_changeFirstVisible )
            {
               // Use the first unchanged row, if any. Otherwise, the whole chain may have been removed.
               if( m_newFirstVisibleRow != null )
               {
                  // The first unchanged row takes over the same paint index, since the hidden rows
                  // before it no longer count.
                  this.SetFirstVisibleBodyRow( m_newFirstVisibleRow, m_firstVisibleBodyRowPaintIndex );
               }
               else if( nextPaintableRow == null )
               {
                  // Nothing follows the removed chain. The row before it moves up one slot, or the
                  // top is cleared when there is no row before it or the old index was 0. Example:
                  // index 10 gives the previous row at 9.
                  if( previousPaintableRow != null && m_firstVisibleBodyRowPaintIndex > 0 )
                     this.SetFirstVisibleBodyRow( previousPaintableRow, m_firstVisibleBodyRowPaintIndex - 1 );
                  else
                     this.SetFirstVisibleBodyRow( null, -1 );
               }
               else
               {
                  // The first paintable row after the chain takes over the same slot.
                  this.SetFirstVisibleBodyRow( nextPaintableRow, m_firstVisibleBodyRowPaintIndex );
               }
            }
         }
         finally
         {
            try
            {
               // Nested finally blocks ensure ResumeLayout runs even when the root grid's end call
               // throws.
               m_gridControl.RootGrid.EndChangePaintableRowState( previousPaintableRow, nextPaintableRow );
            }
            finally
            {
               this.ResumeLayout();
            }
         }
      }

      /// <summary>
      /// Called for each row whose paintable state changes. It updates the owning grid's row count
      /// and the scroll maximum, moves the top row or its index when needed, and forwards the
      /// change to the root grid.
      /// </summary>
      public void ChangePaintableRowState( Row changedRow, DetailGrid changedRowParentGrid, bool changedRowIsInFixedHeaderFooter, bool paintable, Row previousPaintableRow, Row nextPaintableRow, bool previousNextRowCalculated )
      {
         // Fixed header and footer rows do not take part in the body counts, so only a repaint is
         // needed.
         if( changedRowIsInFixedHeaderFooter )
         {
            // Fixed header/footer rows are always paintable (we just need to update a part of the report so another method is used).
            this.Invalidate();
         }
         else
         {
            // Update the grid's PaintableRowCount value
            if( paintable )
            {
               // The count belongs to the changed row's own parent grid; the scroll maximum is
               // then read from the root grid.
               changedRowParentGrid.PaintableRowCount += 1;
            }
            else
            {
               changedRowParentGrid.PaintableRowCount -= 1;
            }

            m_gridControl.ScrollManager.SetVerticalScrollMaximum( m_gridControl.RootGrid.PaintableRowCount );

            // Refresh the control, so it is updated.
            this.Invalidate();

            // If we have nothing in the grid body, there is nothing else to do.
            if( m_firstVisibleBodyRow != null )
            {
               // The result is below 0 when the changed row comes before the top row, 0 when it is
               // the top row, and above 0 when it comes after.
               int rowIndicesComparisonResult = 0;

               // Compare the changed row with the first visible row. To be able to correctly compare
               // with a non paintable row, we use a paintable row around it (the next or previous).
               if( changedRow.GetCanBePaintable() )
               {
                  rowIndicesComparisonResult = changedRow.CompareTo( m_firstVisibleBodyRow );
               }
               else
               {
                  if( changedRow == m_firstVisibleBodyRow )
                  {
                     rowIndicesComparisonResult = 0;
                  }
                  else if( previousPaintableRow != null )
                  {
                     // The changed row sits just after its previous paintable neighbour. When that
                     // neighbour is the top row, the changed row comes after the top, so 0 becomes
                     // 1.
                     rowIndicesComparisonResult = previousPaintableRow.CompareTo( m_firstVisibleBodyRow );

                     if( rowIndicesComparisonResult == 0 )
                     {
                        rowIndicesComparisonResult = 1;
                     }
                  }
                  else if( nextPaintableRow != null )
                  {
                     // The changed row sits just before its next paintable neighbour. When that
                     // neighbour is the top row, the changed row comes before it, so 0 becomes -1.
                     rowIndicesComparisonResult = nextPaintableRow.CompareTo( m_firstVisibleBodyRow );

                     if( rowIndicesComparisonResult == 0 )
                     {
                        rowIndicesComparisonResult = -1;
                     }
                  }
               }

               // This is the currently used row: change the value store in the paint manager.
               if( rowIndicesComparisonResult == 0 )
               {
                  if( !paintable )
                  {
                     // Only hiding the top row matters. Inside a batch the replacement is
                     // postponed to EndChangePaintableRowState, which also sees
                     // AdviseUnchangedPaintableRowState calls.
                     if( m_inBatchChangePaintableCount > 0 )
                     {
                        m_changeFirstVisible = true;
                     }
                     else
                     {
                        // When the caller did not supply neighbours and the row can still be
                        // painted, they are looked up from the root grid.
                        if( !previousNextRowCalculated && changedRow.GetCanBePaintable() )
                        {
                           int index = 0;
                           MasterGrid rootGrid = changedRow.ContainingList.Parent.ParentGrid.GetRootGrid();
                           nextPaintableRow = rootGrid.GetNextGridRow( changedRow, RowState.Paintable, ref index );
                           previousPaintableRow = rootGrid.GetPreviousGridRow( changedRow, RowState.Paintable, ref index );
                           previousNextRowCalculated = true;
                        }

                        // The next paintable body row keeps the same paint index; failing that,
                        // the previous one takes index - 1; failing both, the top is cleared.
                        // Example: top index 5 with only a previous row gives that row at 4.
                        Row row = nextPaintableRow;
                        int rowIndex = -1;

                        bool usePreviousRow = false;
                        // A neighbour outside the grid body, such as a fixed footer row, cannot
                        // become the top, so the other side is tried.
                        if( ( row == null ) || !row.ContainingList.IsInGridBody() )
                        {
                           row = previousPaintableRow;
                           usePreviousRow = true;
                        }

                        if( ( row != null ) && row.ContainingList.IsInGridBody() )
                        {
                           if( usePreviousRow )
                              rowIndex = m_firstVisibleBodyRowPaintIndex - 1;
                           else
                              rowIndex = m_firstVisibleBodyRowPaintIndex;
                        }
                        else
                        {
                           row = null;
                        }

                        // A row and an index that are both null/-1 or both set meet the check in
                        // SetFirstVisibleBodyRow.
                        this.SetFirstVisibleBodyRow( row, rowIndex );
                     }
                  }
               }
               // The row is before the row currently used.
               else if( rowIndicesComparisonResult < 0 )
               {
                  // The row will be added: just increase the value. 
                  if( paintable )
                     this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex + 1 );
                  else
                     this.SetFirstVisibleBodyRow( m_firstVisibleBodyRow, m_firstVisibleBodyRowPaintIndex - 1 );
               }
            }
         }

         // Updated other grids, but not the root grid, since it is the one that contain the actual
         // body and the Update is not completed yet.
         m_gridControl.RootGrid.ChangePaintableRowState( changedRow, changedRowIsInFixedHeaderFooter, paintable, previousPaintableRow, nextPaintableRow, previousNextRowCalculated );
      }
      /// <summary>
      /// Called when a scrolling column's paintable state changes in a grid. It moves the grid's
      /// tally between column counts, keeps the first visible column in range, repaints and raises
      /// ScrollingColumnPaintableStateChanged.
      /// </summary>
      public void InvokeScrollingColumnPaintableStateChanged( DetailGrid grid, Column column, int oldPaintIndex, int oldPaintableScrollingColumnCount )
      {
         ColumnList gridColumns = grid.Columns;
         int newPaintableScrollingColumnCount = gridColumns.PaintableScrollingColumnCount;

         // The new count is added before the old one is removed, so the maximum only drops when no
         // grid keeps it. Example: tallies {5:1}; hiding a column adds {4:1}, then removing 5
         // lowers the maximum to 4.
         this.OffsetPaintableColumnCount( newPaintableScrollingColumnCount, 1 );
         this.OffsetPaintableColumnCount( oldPaintableScrollingColumnCount, - 1 );

         // The column became a paintable scrolling column.
         if( ( column.GetPaintableAssumingParentIsPaintable() == true ) && ( column.Fixed == false ) )
         {
            if( m_gridControl.RootGrid.InBatchInitialization == false )
            {
               // Outside batch initialization, a newly shown column becomes the first visible one
               // only when no column was first visible before.
               if( ( m_firstVisibleColumnPaintIndex == -1 ) && ( column.Fixed == false ) )
               {
                  this.SetFirstVisibleColumn( column.PaintIndex );
               }
            }
         }
         else
         {
            // The column was hidden or made fixed. During batch initialization the first visible
            // index is cleared only when it pointed at this column's old slot.
            if( m_gridControl.RootGrid.InBatchInitialization )
            {
               if( ( oldPaintIndex == m_firstVisibleColumnPaintIndex ) && ( column.Fixed == false ) )
               {
                  this.SetFirstVisibleColumn( -1 );
               }
            }
            else
            {
               // A column removed at or before the first visible slot can push that slot past the
               // end. It is clamped to the new maximum - 1. Example: first visible 7 with a
               // maximum of 6 becomes 5; a maximum of 0 gives -1.
               if( oldPaintIndex <= m_firstVisibleColumnPaintIndex )
               {
                  int newFirstVisible = m_firstVisibleColumnPaintIndex;

                  if( newFirstVisible >= m_maxPaintableScrollingColumnCount )
                     newFirstVisible = m_maxPaintableScrollingColumnCount - 1;

                  if( newFirstVisible == -1 )
                  {
                     this.SetFirstVisibleColumn( -1 );
                  }
                  else
                  {
                     this.SetFirstVisibleColumn( newFirstVisible );
                  }
               }
            }
         }

         // Runs in every branch, so the layout is rebuilt on the next access.
         this.Invalidate();

         // The arguments carry the grid, the column and the paint index it had before the change.
         this.OnScrollingColumnPaintableStateChanged( new ColumnPaintableStateChangedEventArgs( grid, column, oldPaintIndex ) );
      }
      public event ColumnPaintableStateChangedEventHandler ScrollingColumnPaintableStateChanged;
      /// <summary>
      /// Raises the event only when a handler is attached.
      /// </summary>
      protected virtual void OnScrollingColumnPaintableStateChanged( ColumnPaintableStateChangedEventArgs e )
      {
         if( this.ScrollingColumnPaintableStateChanged != null )
            this.ScrollingColumnPaintableStateChanged( this, e );
      }
      /// <summary>
      /// Erases the last drop or resizing line by invalidating its rectangle, then repaints at once
      /// through Control.Update so the old line is gone before a new one is drawn directly.
      /// </summary>
      private void InvalidateAndResetPreviousLine()
      {
         if( ( m_previousLineRectangle.Width > 0 ) && ( m_previousLineRectangle.Height > 0 ) )
         {
            m_gridControl.Invalidate( m_previousLineRectangle );
         }

         m_previousLineRectangle = System.Drawing.Rectangle.Empty;
         m_previousLine = -1;

         m_gridControl.Update();
      }

      /// <summary>
      /// While the count is above zero, GetRowHeight measures auto-height rows and stores the
      /// results. Update wraps its whole layout in one Begin/End pair.
      /// </summary>
      public void BeginRowHeightCaching()
      {
         m_cachingRowHeight++;
      }

      /// <summary>
      /// The last matching end purges cached heights of rows no longer in the body's visible rows.
      /// The remaining entries are still returned by GetRowHeight outside caching, because it reads
      /// the cache first.
      /// </summary>
      public void EndRowHeightCaching()
      {
         if( m_cachingRowHeight > 0 )
         {
            m_cachingRowHeight--;

            if( m_cachingRowHeight == 0 )
            {
               // We need to clean the cache. We need to remove the rows
               // that are not visible anymore.
               int rowsToRemoveCount = 0;
               // Keys are copied into an array first, because removing entries from a Hashtable
               // while enumerating its keys would break the enumeration.
               Row[] rowsToRemove = new Row[ m_cachedRowHeight.Count ];

               foreach( Row row in m_cachedRowHeight.Keys )
               {
                  if( this.m_bodyVisibleRows.GetIndexFromRow( row ) == -1 )
                  {
                     rowsToRemove[ rowsToRemoveCount ] = row;
                     rowsToRemoveCount++;
                  }
               }

               for( int i = rowsToRemoveCount - 1; i >= 0; i-- )
               {
                  m_cachedRowHeight.Remove( rowsToRemove[ i ] );
               }
            }
         }
      }

      /// <summary>
      /// Drops every stored height. GetRowHeight then recalculates during caching and falls back to
      /// Row.Height outside it.
      /// </summary>
      public void ClearCachedRowHeight()
      {
         m_cachedRowHeight.Clear();
      }

      public bool LayoutSuspended
      {
         get
         {
            return ( m_suspendCount > 0 );
         }
      }

      /// <summary>
      /// One ColorToPaint instance shared by all row painting. PaintVisibleRows resets it for each
      /// row and resets it to no row when it finishes.
      /// </summary>
      internal VisualGridElement.ColorToPaint RowColorToPaintCache
      {
         get
         {
            return m_rowColorToPaint;
         }
      }

      /// <summary>
      /// Sets the top body row and its paint index; a null row must come with -1 and a row must
      /// come with a real index. Outside Update, the scroll bar follows.
      /// </summary>
      public void SetFirstVisibleBodyRow( Row row, int paintIndex )
      {
         if( ( row == null ) && ( paintIndex != -1 ) )
         {
            throw new System.ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index must be equal to -1 when row is not initialized." );
         }

         if( ( row != null ) && ( paintIndex == -1 ) )
         {
            throw new System.ArgumentOutOfRangeException( "paintIndex", paintIndex, "The paint index cannot be equal to -1 when the row is initialized." );
         }

         // We are using the same value.
         if( m_firstVisibleBodyRow == row )
         {
            // Same row: only the index is updated. Since the field is set before the scroll bar,
            // the scroll handler sees equal values and does not dirty the layout again.
            m_firstVisibleBodyRowPaintIndex = paintIndex;

            // During Update the scroll bar is adjusted by
            // CalculateGridRectangleAdjustedToScrollBar, so values are not pushed here.
            if( !m_updating )
            {
               if( paintIndex == -1 )
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = 0;
               }
               else
               {
                  m_gridControl.ScrollManager.VerticalScrollValue = paintIndex;
               }
            }
         }
         // New value.
         else
         {
            // A different row also repaints and raises FirstVisibleRowChanged, but only outside
            // Update; Update raises that event itself by comparing rows after the layout.
            m_firstVisibleBodyRowPaintIndex = paintIndex;
            m_firstVisibleBodyRow = row;

            if( !m_updating )
            {
               if( paintIndex == -1 )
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
      /// Same pattern for the first visible scrolling column: -1 maps to scroll value 0, and only a
      /// real change outside Update repaints. The root grid's first visible column is refreshed on
      /// every call.
      /// </summary>
      public void SetFirstVisibleColumn( int columnPaintIndex )
      {
         if( m_firstVisibleColumnPaintIndex == columnPaintIndex )
         {
            if( !m_updating )
            {
               if( m_firstVisibleColumnPaintIndex == -1 )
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

            if( !m_updating )
            {
               if( m_firstVisibleColumnPaintIndex == -1 )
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

         // Does nothing during Update; Update refreshes the column itself once it finishes.
         this.UpdateRootGridFirstVisibleColumn();
      }

      /// <summary>
      /// m_paintableColumnCount maps a paintable scrolling column count to how many grids currently
      /// have that count. m_maxPaintableScrollingColumnCount is the largest count with a positive
      /// tally and is used as the horizontal scroll maximum.
      /// </summary>
      internal void OffsetPaintableColumnCount( int columnCount, int offset )
      {
         // Grids without scrolling columns are not tracked.
         if( columnCount == 0 )
         {
            return;
         }

         object oCurrentValue = m_paintableColumnCount[ columnCount ];

         if( oCurrentValue == null )
         {
            // The first time a count appears, the offset is stored as is, even -1.
            m_paintableColumnCount[ columnCount ] = offset;
            if( columnCount > m_maxPaintableScrollingColumnCount )
            {
               m_maxPaintableScrollingColumnCount = columnCount;

               m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
            }
         }
         else
         {
            int count = ( int )oCurrentValue;

            count += offset;
            m_paintableColumnCount[ columnCount ] = count;

            // Removing the last grid at the maximum count walks down to the next count with a
            // positive tally, treating missing keys as zero. Example: {3:2, 6:1} with max 6;
            // removing 6 checks 5 and 4 and settles on 3, or on 0 if nothing is left.
            if( offset == -1 )
            {
               if( ( columnCount == m_maxPaintableScrollingColumnCount ) && ( count <= 0 ) )
               {
                  while( ( columnCount > 0 ) && ( count <= 0 ) )
                  {
                     columnCount--;

                     oCurrentValue = m_paintableColumnCount[ columnCount ];
                     count = ( oCurrentValue == null ) ? 0 : ( int )oCurrentValue;
                  }

                  m_maxPaintableScrollingColumnCount = columnCount;
                  
                  m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
               }
            }
            else
            {
               // An increase beyond the current maximum raises it.
               if( columnCount > m_maxPaintableScrollingColumnCount )
               {
                  m_maxPaintableScrollingColumnCount = columnCount;

                  m_gridControl.ScrollManager.SetHorizontalScrollMaximum( m_maxPaintableScrollingColumnCount );
               }
            }
         }
      }

      /// <summary>
      /// Builds the area where a splitter may paint: the union of each listed row's visible
      /// rectangle, shifted into the splitter's client coordinates and cut to the splitter's own
      /// rectangle. It is returned as RegionData so the temporary Region can be disposed here.
      /// </summary>
      private System.Drawing.Drawing2D.RegionData CreateClipRegionForFixedColumnSplitter( Point fixedColumnSplitterClientPosition, Rectangle fixedColumnSplitterVisibleRectangle, VisibleRowList visibleRows )
      {
         Region fixedColumnSplitterClipRegion = new Region( Rectangle.Empty );
         try
         {
            int count = visibleRows.Count;

            for( int i = 0; i != count; i++ )
            {
               VisibleRow visibleRow = visibleRows[ i ];
               Row row = visibleRow.Row;

               // We need to expand the clipping region to the visible region of the fixed column splitter
               // (on the grid) for the columns that come BEFORE the fixed column splitter.
               Rectangle rectangle = visibleRow.VisibleRectangle;
               Point referentialPosition = visibleRow.ClientPosition;

               // The offset converts the row-relative rectangle into coordinates relative to the
               // splitter's client position.
               rectangle.Offset( referentialPosition.X - fixedColumnSplitterClientPosition.X, referentialPosition.Y - fixedColumnSplitterClientPosition.Y );
               rectangle.Intersect( fixedColumnSplitterVisibleRectangle );

               fixedColumnSplitterClipRegion.Union( rectangle );
            }

            return fixedColumnSplitterClipRegion.GetRegionData();
         }
         finally
         {
            fixedColumnSplitterClipRegion.Dispose();
         }
      }

      /// <summary>
      /// Removes from the current clip every visible row that belongs directly to parentGroup and
      /// is not indented, shifted into the margin's client coordinates, so the margin does not
      /// paint over those rows.
      /// </summary>
      private void ClipRowsFromGroupMargin( Graphics graphics, GroupBase parentGroup, Point groupMarginClientPosition, VisibleRowList visibleRows )
      {
         int count = visibleRows.Count;

         for( int i = 0; i != count; i++ )
         {
            VisibleRow visibleRow = visibleRows[ i ];
            Row row = visibleRow.Row;

            // The indented rows are not part of the parent. 
            if( ( row.ParentGroup == parentGroup ) && ( row.Indented == false ) )
            {
               // We need to exclude the same area the parent GroupSideMargin itself excluded
               // due to the overlapping borders.
               Rectangle rectangle = visibleRow.VisibleRectangle;
               Point referentialPosition = visibleRow.ClientPosition;

               // Row rectangles are relative to each row's client position, so they are shifted by
               // the difference between that position and the margin's.
               rectangle.Offset( referentialPosition.X - groupMarginClientPosition.X, referentialPosition.Y - groupMarginClientPosition.Y );
               graphics.SetClip( rectangle, System.Drawing.Drawing2D.CombineMode.Exclude );
            }
         }
      }

      /// <summary>
      /// Edits the clip one row at a time along the one-pixel column at the margin's right edge.
      /// Rows of other groups remove that pixel column; the parent's own rows add it back, starting
      /// one pixel higher. Later rows win, so list order matters.
      /// </summary>
      private void ClipRowsFromDetailMargin( Graphics graphics, GroupBase parentGroup, Point groupMarginClientPosition, VisibleRowList visibleRows )
      {
         int count = visibleRows.Count;

         for( int i = 0; i != count; i++ )
         {
            VisibleRow visibleRow = visibleRows[ i ];
            Row row = visibleRow.Row;

            if( row.ParentGroup != parentGroup )
            {
               System.Drawing.Rectangle excludeRect = new Rectangle( parentGroup.SideMargin.Width - 1, visibleRow.ClientPosition.Y - groupMarginClientPosition.Y, 1, row.Height );

               graphics.SetClip( excludeRect, System.Drawing.Drawing2D.CombineMode.Exclude );
            }
            else
            {
               System.Drawing.Rectangle unionRect = new Rectangle( parentGroup.SideMargin.Width - 1, visibleRow.ClientPosition.Y - groupMarginClientPosition.Y - 1, 1, row.Height );

               graphics.SetClip( unionRect, System.Drawing.Drawing2D.CombineMode.Union );
            }
         }
      }

      /// <summary>
      /// Paints in a fixed order: background, row selector pane, group margins, fixed header rows,
      /// body rows, fixed footer rows, splitters and tree lines. Each layer is drawn over the
      /// earlier ones.
      /// </summary>
      public void PaintGrid( System.Windows.Forms.PaintEventArgs e )
      {
         // The paint event's Graphics becomes the shared one, so the Update below measures with
         // it. It is released at the end without being disposed.
         System.Drawing.Graphics graphics = this.GetGraphics( e.Graphics );

         try
         {
            // Brings the layout up to date before painting, so the geometry matches the current
            // scroll state.
            this.Update();

            this.PaintGridBackground( e );

            // Everything after the background is kept inside the client area, off the border and
            // the scroll bars.
            graphics.SetClip( this.GetGridClientRectangle() );

            this.PaintRowSelectorPane( e );
            this.PaintGroupMargins( e );

            // Since the fixed header/footer does not use a negative X origin value, no need
            // to clip while painting them.
            this.PaintVisibleRows( m_fixedHeaderVisibleRows, e );

            // The container isolates the body clip, so the fixed footer rows painted afterwards
            // use the client clip again.
            System.Drawing.Drawing2D.GraphicsContainer containerState = graphics.BeginContainer();

            try
            {
               e.Graphics.SetClip( m_gridBodyBounds );

               // The pane area is added to the body clip because the row selectors of body rows
               // are drawn inside the pane.
               e.Graphics.SetClip( m_rowSelectorPaneBounds, CombineMode.Union );

               this.PaintVisibleRows( m_bodyVisibleRows, e );
            }
            finally
            {
               graphics.EndContainer( containerState );
            }

            this.PaintVisibleRows( m_fixedFooterVisibleRows, e );
            // Splitters and tree lines are drawn after all rows, so they appear over the rows.
            this.PaintFixedColumnSplitters( e );
            this.PaintDetailGridTreeLines( e );
         }
         finally
         {
            this.ReleaseGraphics( false );
         }
      }
      /// <summary>
      /// Paints the row selector pane. Borders are drawn before the clip is narrowed to the client
      /// rectangle. Then come the background, the hot state when the pane is hot, and the
      /// foreground with the idle and hot styles merged.
      /// </summary>
      private void PaintRowSelectorPane( System.Windows.Forms.PaintEventArgs e )
      {
         // Nothing is painted when the pane has no area or lies outside the area being repainted.
         if( ( m_rowSelectorPaneBounds.Width <= 0 ) || ( m_rowSelectorPaneBounds.Height <= 0 ) )
            return;

         if( m_rowSelectorPaneBounds.IntersectsWith( e.ClipRectangle ) == false )
            return;

         Graphics graphics = e.Graphics;
         using( new GraphicsManager( graphics, new Point( 0, 0 ), m_rowSelectorPaneClientPosition, this.GetDisplayRectangleWithBorders( m_rowSelectorPaneDisplayRectangle, m_rowSelectorPaneBorders ) ) )
         {
            GroupBase rowSelectorPaneParentGroup = m_rowSelectorPane.ParentGroup;

            // At root level, the fixed header and footer rows cover the pane's strip (their bounds
            // were widened over it during layout), so they are removed from the pane's clip.
            if( rowSelectorPaneParentGroup is MasterGrid )
            {
               this.ClipRowsFromGroupMargin( graphics, rowSelectorPaneParentGroup, m_rowSelectorPaneClientPosition, m_fixedHeaderVisibleRows );
               this.ClipRowsFromGroupMargin( graphics, rowSelectorPaneParentGroup, m_rowSelectorPaneClientPosition, m_fixedFooterVisibleRows );
            }

            StatelessVisualGridElementStyle idleStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Idle );
            GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics, m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle, idleStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );

            m_rowSelectorPane.PaintBorders( gridPaintEventArgs );

            // The background and later layers are limited to the pane's client area; the borders
            // were already drawn outside it.
            graphics.SetClip( m_rowSelectorPaneClientRectangle, CombineMode.Intersect );

            m_rowSelectorPane.PaintBackground( gridPaintEventArgs );

            // Collects the idle style, and the hot style when present, into a fresh style used for
            // the foreground.
            StatelessVisualGridElementStyle mergedStyle = new StatelessVisualGridElementStyle();

            StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedStyle );

            if( m_rowSelectorPane.GetHotUIState() == true )
            {
               idleStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Hot );
               gridPaintEventArgs = new GridPaintEventArgs( graphics, m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle, idleStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );
               m_rowSelectorPane.PaintHotState( gridPaintEventArgs );

               StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedStyle );
            }

            // A fresh argument object carries the merged style, so the foreground and OnPaint see
            // idle and hot together.
            gridPaintEventArgs = new GridPaintEventArgs( graphics, m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle, mergedStyle, m_rowSelectorPaneBounds.Width, false, m_gridControl );

            m_rowSelectorPane.PaintForeground( gridPaintEventArgs );

            m_rowSelectorPane.OnPaint( gridPaintEventArgs );
         }
      }

      /// <summary>
      /// Paints each visible group margin that meets the repaint area. Each margin's clip excludes
      /// the rows it must not cover, then it follows the same borders, background, hot and
      /// foreground order as the pane.
      /// </summary>
      private void PaintGroupMargins( System.Windows.Forms.PaintEventArgs e )
      {
         int count = m_visibleGroupMargins.Count;
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;

         for( int i = 0; i != count; i++ )
         {
            VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ i ];

            Rectangle boundsRectangle = visibleGroupMargin.Bounds;

            // Margins outside the repaint area are skipped entirely.
            if( boundsRectangle.IntersectsWith( paintRectangle ) == false )
               continue;

            GroupMargin groupSideMargin = visibleGroupMargin.GroupSideMargin;

            Point position = visibleGroupMargin.ClientPosition;

            using( new GraphicsManager( graphics, new Point( 0, 0 ), position, this.GetDisplayRectangleWithBorders( visibleGroupMargin.DisplayRectangle, visibleGroupMargin.Borders ) ) )
            {
               GroupBase groupSideMarginParentGroup = groupSideMargin.ParentGroup;

               DetailGrid detailGrid = groupSideMarginParentGroup as DetailGrid;
               if( detailGrid != null )
               {
                  // Groups can be displayed even in detail grids. 
                  if( detailGrid.Groups.Count == 0 )
                  {
                     // If there are no groups in the detail grid, the side margin just becomes an extension to the plus/minus button.
                     // To paint it, the rows it contains are clipped from it.
                     this.ClipRowsFromDetailMargin( graphics, groupSideMarginParentGroup, position, visibleGroupMargin.VisibleRows );
                  }
               }

               // Clip off any painting that would appear behind the body.
               ClipRowsFromGroupMargin( graphics, groupSideMarginParentGroup, position, m_bodyVisibleRows );

               // Root-level margins also run beside the fixed header and footer rows, so those
               // rows are removed from the clip as well.
               if( groupSideMarginParentGroup is MasterGrid )
               {
                  this.ClipRowsFromGroupMargin( graphics, groupSideMarginParentGroup, position, m_fixedHeaderVisibleRows );
                  this.ClipRowsFromGroupMargin( graphics, groupSideMarginParentGroup, position, m_fixedFooterVisibleRows );
               }

               StatelessVisualGridElementStyle idleStyle = groupSideMargin.GetDisplayVisualStyle( VisualGridElementState.Idle );
               GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle, idleStyle, boundsRectangle.Width, false, m_gridControl );

               groupSideMargin.PaintBorders( gridPaintEventArgs );

               // Background and foreground stay inside the margin's client rectangle; borders were
               // drawn first, outside it.
               graphics.SetClip( visibleGroupMargin.ClientRectangle, CombineMode.Intersect );

               groupSideMargin.PaintBackground( gridPaintEventArgs );

               // As for the pane, idle and hot styles are merged into a new style for the
               // foreground pass.
               StatelessVisualGridElementStyle mergedStyle = new StatelessVisualGridElementStyle();
               StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedStyle );

               if( groupSideMargin.GetHotUIState() )
               {
                  idleStyle = groupSideMargin.GetDisplayVisualStyle( VisualGridElementState.Hot );
                  gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle, idleStyle, boundsRectangle.Width, false, m_gridControl );

                  groupSideMargin.PaintHotState( gridPaintEventArgs );

                  StatelessVisualGridElementStyle.MergeVisualStyles( gridPaintEventArgs.DisplayVisualStyle, mergedStyle );
               }

               gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle, mergedStyle, boundsRectangle.Width, false, m_gridControl );

               groupSideMargin.PaintForeground( gridPaintEventArgs );

               groupSideMargin.OnPaint( gridPaintEventArgs );
            }
         }
      }

      /// <summary>
      /// For each row in the list, paints its row selector and detail manager, then the row in
      /// layers: borders, background, cell backgrounds, selection, error, cell errors, hot, cell
      /// hot states, foreground, OnPaint, cell borders, cell foregrounds and the focus rectangle.
      /// </summary>
      private void PaintVisibleRows( VisibleRowList visibleRows, System.Windows.Forms.PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         int count = visibleRows.Count;
         // Read once, for comparing each row with the current row when drawing the focus
         // rectangle.
         Row rootGridCurrentRow = m_gridControl.RootGrid.CurrentRow;

         for( int i = 0; i != count; i++ )
         {
            VisibleRow visibleRow = visibleRows[ i ];
            Row row = visibleRow.Row;

            // The shared colour cache is pointed at this row and at the control's error behaviours
            // before the row and its cells paint.
            m_rowColorToPaint.Reset( row, m_gridControl.ErrorBehaviors );

            Rectangle visibleRectangle = visibleRow.Bounds;

            // Paint the row selector.
            Rectangle rowSelectorVisibleRectangle = visibleRow.RowSelectorBounds;
            // The row selector is painted whenever its own rectangle meets the repaint area, even
            // when the row body does not.
            if( rowSelectorVisibleRectangle.IntersectsWith( paintRectangle ) == true )
            {
               RowSelector rowSelector = row.RowSelector;

               using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorVisibleRectangle ) )
               {
                  StatelessVisualGridElementStyle idleStyle = rowSelector.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorClientRectangle, visibleRow.RowSelectorDisplayRectangle, idleStyle, rowSelectorVisibleRectangle.Width, false, m_gridControl );

                  rowSelector.PaintBorders( gridPaintEventArgs );

                  // The selector's borders were drawn outside its client rectangle; the later
                  // layers stay inside it.
                  graphics.SetClip( visibleRow.RowSelectorClientRectangle, CombineMode.Intersect );
                  rowSelector.PaintBackground( gridPaintEventArgs );

                  if( rowSelector.GetHotUIState() == true )
                  {
                     StatelessVisualGridElementStyle mergedStyle = rowSelector.GetDisplayVisualStyle( VisualGridElementState.Hot );

                     // The hot style is merged into idleStyle, the style object the selector's
                     // paint arguments were built from, before the hot state and foreground are
                     // painted.
                     StatelessVisualGridElementStyle.MergeVisualStyles( mergedStyle, idleStyle );
                     rowSelector.PaintHotState( gridPaintEventArgs );
                  }

                  rowSelector.PaintForeground( gridPaintEventArgs );
                  rowSelector.OnPaint( gridPaintEventArgs );
               }
            }

            // Paint the detail grid manager.
            Rectangle detailManagerVisibleRectangle = visibleRow.DetailManagerBounds;
            // The detail manager is painted from its own rectangle, which CalculateGroupMargins
            // placed in the grid's side margin beside the row.
            if( detailManagerVisibleRectangle.IntersectsWith( paintRectangle ) == true )
            {
               DetailGridManager detailManager = visibleRow.DetailManager;

               using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerVisibleRectangle ) )
               {
                  StatelessVisualGridElementStyle idleStyle = detailManager.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerClientRectangle, visibleRow.DetailManagerDisplayRectangle, idleStyle, detailManagerVisibleRectangle.Width, false, m_gridControl );

                  detailManager.PaintBorders( gridPaintEventArgs );

                  graphics.SetClip( visibleRow.DetailManagerClientRectangle, CombineMode.Intersect );

                  detailManager.PaintBackground( gridPaintEventArgs );
                  detailManager.PaintForeground( gridPaintEventArgs );
                  detailManager.OnPaint( gridPaintEventArgs );
               }
            }

            // We need to paint the BottomBorder even if the row itself wasn't visible.
            if( ( visibleRectangle.IntersectsWith( paintRectangle ) == false )
               && ( visibleRow.BottomBorderBounds.IntersectsWith( paintRectangle ) == false ) )
            {
               continue;
            }

            // The remaining layers are drawn relative to the row's client position and visible
            // rectangle.
            using( GraphicsManager bottomBorderGraphicsManager = new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.ClientPosition, visibleRow.VisibleRectangle ) )
            {
               StatelessVisualGridElementStyle idleStyle = row.GetDisplayVisualStyle( VisualGridElementState.Idle );
               // The row's merged style is rebuilt from the idle style; the later states merge
               // their own styles into it for the foreground.
               visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Idle, idleStyle );

               GridPaintEventArgs gridPaintEventArgs = new GridPaintEventArgs( graphics, visibleRow.ClientPosition, visibleRow.ClientRectangle, visibleRow.DisplayRectangle, visibleRow.MergedVisualStyle, visibleRow.BottomBorderWidth, false, m_gridControl );

               // The bottom border strip, which may be wider than the row, is added to the clip
               // before the borders are drawn.
               graphics.SetClip( visibleRow.BottomBorderVisibleRectangle, CombineMode.Union );
               row.PaintBorders( gridPaintEventArgs );

               graphics.SetClip( visibleRow.ClientRectangle, CombineMode.Intersect );
               row.PaintBackground( gridPaintEventArgs );
               // Cell backgrounds follow the row background at once, so the row's selection, error
               // and hot layers paint over them.
               this.PaintVisibleCellsBackground( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               SelectionUIState selectionUIState = row.GetSelectionUIState();

               // An active selection is always shown; an inactive one only when the grid does not
               // hide its selection.
               if( selectionUIState.IsActive || ( ( selectionUIState.IsInactive == true ) && ( row.ParentGrid.HideSelection == false ) ) )
               {
                  DetailGrid detailGrid = row.ParentGrid;
                  StatelessVisualGridElementStyle mergedStyle = null;

                  if( selectionUIState.IsActive == true )
                  {
                     mergedStyle = row.GetDisplayVisualStyle( VisualGridElementState.Selection );
                  }
                  else
                  {
                     mergedStyle = row.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection );
                  }

                  visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Selection, mergedStyle );

                  row.PaintSelectedState( gridPaintEventArgs );
               }

               CellRow cellRow = row as CellRow;

               // Error layers apply only to rows that carry cells.
               if( cellRow != null )
               {
                  if( cellRow.GetErrorUIState() == true )
                  {
                     StatelessVisualGridElementStyle mergedStyle = cellRow.GetDisplayVisualStyle( VisualGridElementState.Error );
                     visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Error, mergedStyle );
                     cellRow.PaintErrorState( gridPaintEventArgs );
                  }

                  // Cell error states come after the row's error state, so they paint over it.
                  this.PaintVisibleCellsErrorState( visibleRow.VisibleCells, e, visibleRow.ClientPosition );
               }

               if( row.GetHotUIState() == true )
               {
                  StatelessVisualGridElementStyle mergedStyle = row.GetDisplayVisualStyle( VisualGridElementState.Hot );
                  visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Hot, mergedStyle );
                  row.PaintHotState( gridPaintEventArgs );
               }

               this.PaintVisibleCellsHotState( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               row.PaintForeground( gridPaintEventArgs );

               row.OnPaint( gridPaintEventArgs );

               // Cell borders and foregrounds come after the row's foreground and OnPaint, so cell
               // content ends up on top.
               this.PaintVisibleCellsBorders( visibleRow.VisibleCells, e, visibleRow.ClientPosition );
               this.PaintVisibleCellsForeground( visibleRow.VisibleCells, e, visibleRow.ClientPosition );

               // The row gets the focus rectangle only when it is the root grid's current row, no
               // cell is current, and the control is focused and shows focus rectangles. The
               // object cast makes the comparison a reference check.
               if( (object)rootGridCurrentRow == row
                  && m_gridControl.CurrentCell == null
                  && m_gridControl.Focused == true
                  && m_gridControl.ShowFocusRectangle == true )
               {
                  m_gridControl.PaintFocusRectangle( row, graphics, visibleRow.DisplayRectangle, idleStyle.BackColor, idleStyle.ForeColor, false );
               }
            }
         }

         // Clears the row reference from the shared colour cache once all rows are painted.
         m_rowColorToPaint.Reset( null, ErrorBehaviors.None );
      }
      /// <summary>
      /// Draws the borders of each cell meeting the repaint area. No client clip is set, so borders
      /// lying outside a cell's client rectangle are drawn as well.
      /// </summary>
      private void PaintVisibleCellsBorders( VisibleCellList visibleCells, System.Windows.Forms.PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;

            Rectangle rectangle = visibleCell.Bounds;

            if( rectangle.IntersectsWith( paintRectangle ) )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  StatelessVisualGridElementStyle idleStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs cellGridPaintEventArgs = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, idleStyle, rectangle.Width, false, m_gridControl );

                  cell.PaintBorders( cellGridPaintEventArgs );
               }
            }
         }
      }

      /// <summary>
      /// Paints each cell's background and also brings a shown editor's look in line with the cell.
      /// Its last step records on the VisibleCell whether the foreground pass should draw the
      /// cell's own content.
      /// </summary>
      private void PaintVisibleCellsBackground( VisibleCellList visibleCells, System.Windows.Forms.PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;

            Rectangle rectangle = visibleCell.Bounds;

            if( rectangle.IntersectsWith( paintRectangle ) )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  EditorContainer editor = cell.EditorShown;
                  CellViewerManager viewer = cell.CellViewerManager;
                  bool shouldPaintForeground = true;

                  // A cell with a shown editor has the editor control styled from the cell on
                  // every paint.
                  if( editor != null )
                  {
                     CellEditorManager editorManager = editor.CellEditorManager;
                     if( editorManager != null )
                     {
                        editorManager.SetControlAppearance( editor.Control, cell );

                        // An in-place editor draws the content itself, so the cell's own
                        // foreground is suppressed.
                        if( editorManager.InPlace == true )
                        {
                           shouldPaintForeground = false;
                        }

                        // The editor's value is refreshed from the cell only while the user is not
                        // editing, so typed input is not overwritten.
                        if( cell.IsBeingEdited == false )
                        {
                           editorManager.SetControlValue( editor.Control, cell );
                        }
                     }
                  }

                  try
                  {
                     StatelessVisualGridElementStyle idleStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );
                     // The idle style is merged into the cell's merged style, which the error, hot
                     // and foreground passes extend and read.
                     StatelessVisualGridElementStyle.MergeVisualStyles( idleStyle, visibleCell.MergedVisualStyle );

                     GridPaintEventArgs cellGridPaintEventArgs = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle, rectangle.Width, false, m_gridControl );

                     // First, try to paint the customized background.
                     bool paintCellBackground = true;
                     // A viewer can take over the background by setting the ref flag; the default
                     // background is then skipped.
                     if( viewer != null )
                     {
                        bool customizedBackground = false;
                        viewer.PaintCellBackground( cell, cellGridPaintEventArgs, ref customizedBackground );
                        paintCellBackground = !customizedBackground;
                     }

                     if( paintCellBackground == true )
                     {
                        cell.PaintBackground( cellGridPaintEventArgs );
                     }
                  }
                  catch
                  {
                     // Any exception while painting the background is drawn over the cell: a red
                     // frame, a white inner frame and a red diagonal cross, and painting continues
                     // with the next cell.
                     Rectangle displayRectangle = visibleCell.DisplayRectangle;

                     // One pixel is taken off each size because DrawRectangle outlines a rectangle
                     // one pixel wider and taller than its size.
                     displayRectangle.Width = displayRectangle.Width - 1;
                     displayRectangle.Height = displayRectangle.Height - 1;
                     graphics.DrawRectangle( System.Drawing.Pens.Red, displayRectangle );
                     displayRectangle.Inflate( -1, -1 );
                     graphics.DrawRectangle( System.Drawing.Pens.White, displayRectangle );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Left, displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Right, displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
                  }
                  finally
                  {
                     // Written even after a failure, so the foreground pass always finds a current
                     // value for this cell.
                     visibleCell.PaintForeground = shouldPaintForeground;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints the error state of cells that report one, only when the control's error behaviours
      /// include cell blinking or cell colouring.
      /// </summary>
      private void PaintVisibleCellsErrorState( VisibleCellList visibleCells, System.Windows.Forms.PaintEventArgs e, Point actualClientPosition )
      {
         ErrorBehaviors errorBehaviors = m_gridControl.ErrorBehaviors;
         if( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) == 0 )
            return;

         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;

            Rectangle rectangle = visibleCell.Bounds;

            // Cells are skipped unless they both meet the repaint area and report an error state.
            if( ( rectangle.IntersectsWith( paintRectangle ) == true ) && cell.GetErrorUIState() )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     StatelessVisualGridElementStyle mergedStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Error );
                     StatelessVisualGridElementStyle.MergeVisualStyles( mergedStyle, visibleCell.MergedVisualStyle );

                     GridPaintEventArgs cellGridPaintEventArgs = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle, rectangle.Width, false, m_gridControl );

                     cell.PaintErrorState( cellGridPaintEventArgs );
                  }
                  catch
                  {
                     Rectangle displayRectangle = visibleCell.DisplayRectangle;

                     displayRectangle.Width = displayRectangle.Width - 1;
                     displayRectangle.Height = displayRectangle.Height - 1;
                     graphics.DrawRectangle( System.Drawing.Pens.Red, displayRectangle );
                     displayRectangle.Inflate( -1, -1 );
                     graphics.DrawRectangle( System.Drawing.Pens.White, displayRectangle );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Left, displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Right, displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints the hot state of each hot cell meeting the repaint area, merging the hot style into
      /// the cell's merged style for the foreground pass, with the same failure drawing as the
      /// other cell passes.
      /// </summary>
      private void PaintVisibleCellsHotState( VisibleCellList visibleCells, System.Windows.Forms.PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;

            Rectangle rectangle = visibleCell.Bounds;

            if( ( cell.GetHotUIState() == true ) && rectangle.IntersectsWith( paintRectangle ) )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     StatelessVisualGridElementStyle mergedStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Hot );

                     StatelessVisualGridElementStyle.MergeVisualStyles( mergedStyle, visibleCell.MergedVisualStyle );

                     GridPaintEventArgs cellGridPaintEventArgs = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle, rectangle.Width, false, m_gridControl );
                     cell.PaintHotState( cellGridPaintEventArgs );
                  }
                  catch
                  {
                     Rectangle displayRectangle = visibleCell.DisplayRectangle;

                     displayRectangle.Width = displayRectangle.Width - 1;
                     displayRectangle.Height = displayRectangle.Height - 1;
                     graphics.DrawRectangle( System.Drawing.Pens.Red, displayRectangle );
                     displayRectangle.Inflate( -1, -1 );
                     graphics.DrawRectangle( System.Drawing.Pens.White, displayRectangle );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Left, displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Right, displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints each cell's content with the style merged by the earlier passes. The cell's
      /// OnPaint, the viewer's Paint event and the focus rectangle run in the finally block even
      /// when drawing fails.
      /// </summary>
      private void PaintVisibleCellsForeground( VisibleCellList visibleCells, System.Windows.Forms.PaintEventArgs e, Point actualClientPosition )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;
         Cell currentCell = m_gridControl.CurrentCell;

         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;

            Rectangle rectangle = visibleCell.Bounds;

            if( rectangle.IntersectsWith( paintRectangle ) )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  StatelessVisualGridElementStyle mergedStyle = visibleCell.MergedVisualStyle;

                  GridPaintEventArgs cellGridPaintEventArgs = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, mergedStyle, rectangle.Width, false, m_gridControl );

                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     // First, try to paint the customized foreground.
                     CellViewerManager viewer = cell.CellViewerManager;
                     // Comes from the background pass, which clears it for in-place editors.
                     bool paintCellForeground = visibleCell.PaintForeground;
                     // When a viewer exists, its answer replaces the flag: the cell paints its own
                     // foreground whenever the viewer did not customize it.
                     if( viewer != null )
                     {
                        bool customizedForeground = false;
                        viewer.PaintCellForeground( cell, cellGridPaintEventArgs, ref customizedForeground );
                        paintCellForeground = !customizedForeground;
                     }

                     if( paintCellForeground == true )
                     {
                        cell.PaintForeground( cellGridPaintEventArgs );
                     }
                  }
                  catch
                  {
                     Rectangle displayRectangle = visibleCell.DisplayRectangle;

                     displayRectangle.Width = displayRectangle.Width - 1;
                     displayRectangle.Height = displayRectangle.Height - 1;
                     graphics.DrawRectangle( System.Drawing.Pens.Red, displayRectangle );
                     displayRectangle.Inflate( -1, -1 );
                     graphics.DrawRectangle( System.Drawing.Pens.White, displayRectangle );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Left, displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
                     graphics.DrawLine( System.Drawing.Pens.Red, displayRectangle.Right, displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
                  }
                  finally
                  {
                     cell.OnPaint( cellGridPaintEventArgs );

                     CellViewerManager viewer = cell.CellViewerManager;
                     if( viewer != null )
                     {
                        viewer.RaisePaint( cell, cellGridPaintEventArgs );
                     }

                     // The focus rectangle is drawn only on the current cell, and only while the
                     // control contains focus.
                     if( currentCell == cell && m_gridControl.ContainsFocus )
                     {
                        bool showFocusRectangle = m_gridControl.ShowFocusRectangle;

                        // A cell being edited with an editor that is not in place shows no focus
                        // rectangle.
                        if( showFocusRectangle && cell.IsBeingEdited )
                        {
                           EditorContainer editor = cell.EditorShown;
                           if( ( editor != null ) && ( editor.CellEditorManager.InPlace == false ) )
                           {
                              showFocusRectangle = false;
                           }
                        }

                        if( showFocusRectangle )
                        {
                           m_gridControl.PaintFocusRectangle( cell, graphics, visibleCell.DisplayRectangle, mergedStyle.ForeColor, mergedStyle.BackColor, false );
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Draws tree lines for each visible detail grid margin: a horizontal connector for each of
      /// the grid's tree-lined rows, and one vertical line from the margin's top down to the centre
      /// of the grid's last tree-lined row, or to the margin's bottom.
      /// </summary>
      private void PaintDetailGridTreeLines( System.Windows.Forms.PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         // A container holds the body clip and the button exclusions, so they do not leak into
         // later painting.
         GraphicsContainer containerState = graphics.BeginContainer();

         try
         {
            graphics.SetClip( this.m_gridBodyBounds );

            Rectangle paintRectangle = e.ClipRectangle;

            int count = this.m_visibleGroupMargins.Count;
            for( int i = 0; i < count; i++ )
            {
               VisibleGroupMargin visibleGroupMargin = this.m_visibleGroupMargins[ i ];

               DetailGridMargin detailGridMargin = visibleGroupMargin.GroupSideMargin as DetailGridMargin;
               if( detailGridMargin != null )
               {
                  DetailGrid detailGrid = detailGridMargin.ParentGrid;
                  bool paintTreeLines = detailGrid.ShowTreeLines;

                  System.Drawing.Rectangle detailViewMarginVisibleRectangle = visibleGroupMargin.Bounds;
                  // The vertical line's x sits at the margin's centre minus one. Example: X 10 and
                  // width 17 give 10 + 8 - 1 = 17.
                  int topTreeLineX = detailViewMarginVisibleRectangle.X + ( ( detailViewMarginVisibleRectangle.Width - 1 ) / 2 ) - 1;

                  VisibleRowList rows = visibleGroupMargin.VisibleRows;
                  int rowCount = rows.Count;

                  for( int j = 0; j < rowCount; j++ )
                  {
                     VisibleRow row = rows[ j ];
                     Row detailRow = row.Row;
                     DetailGridManager detailGridManager = row.DetailManager;

                     if( detailGridManager != null )
                     {
                        // Plus/minus buttons are removed from the clip, so lines never cross them.
                        graphics.SetClip( detailGridManager.GetButtonRectangle( row.DetailManagerBounds ), System.Drawing.Drawing2D.CombineMode.Exclude );
                     }

                     DetailGrid parentGrid = detailRow.VisualParentGrid;

                     // Connectors are drawn only for rows whose visual grid is this detail grid
                     // and which show a tree line.
                     if( paintTreeLines && ( parentGrid == detailGrid ) && detailRow.ShowTreeLine == true )
                     {
                        System.Drawing.Rectangle visibleRowRectangle = row.Bounds;
                        // Example: a row at Y 100 with height 21 has its centre at 110.
                        int detailRowCenterY = visibleRowRectangle.Y + ( ( visibleRowRectangle.Height - 1 ) / 2 );

                        m_gridControl.DrawHorizontalTreeLine( graphics, topTreeLineX + 1, detailRowCenterY, detailViewMarginVisibleRectangle.Right - topTreeLineX - 2, detailRowCenterY - detailViewMarginVisibleRectangle.Top + 1 );
                     }
                  }

                  // -1 means no vertical line is drawn for this margin.
                  int verticalLineY = -1;
                  int nIndex = 0;

                  Row lastRow;
                  // The search runs backward from the last paintable row of the grid's containing
                  // list when there is one, otherwise from the grid's own last paintable row.
                  IStructuredList containingList = detailGrid.ContainingList;

                  if( containingList != null )
                  {
                     lastRow = containingList.GetLastRow( RowState.Paintable, ref nIndex );
                  }
                  else
                  {
                     lastRow = detailGrid.GetLastRow( RowState.Paintable, ref nIndex );
                  }

                  while( lastRow != null )
                  {
                     DetailGrid rowParentGrid = lastRow.VisualParentGrid;

                     // Accepts rows of groups placed after this grid in the containing list, as
                     // well as rows whose visual grid is this grid.
                     if( ( ( containingList != null ) && ( containingList.IndexOf( lastRow.ParentGroup ) > containingList.IndexOf( detailGrid ) ) )
                        || ( rowParentGrid == detailGrid ) )
                     {
                        if( rowParentGrid.ShowTreeLines && ( lastRow.ShowTreeLine == true ) )
                        {
                           VisibleRow lastVisibleRow = this.m_bodyVisibleRows.GetVisibleRowFromRow( lastRow );

                           if( lastVisibleRow != null )
                           {
                              System.Drawing.Rectangle visibleRowRectangle = lastVisibleRow.Bounds;
                              // The vertical line ends at the laid-out row's centre, capped at the
                              // margin's bottom.
                              verticalLineY = System.Math.Min( visibleRowRectangle.Y + ( visibleRowRectangle.Height / 2 ) - 1, detailViewMarginVisibleRectangle.Bottom );

                              break;
                           }

                           // A row at or above the top body row leaves no line to draw; a row
                           // below the body makes the line run to the margin's bottom.
                           if( m_firstVisibleBodyRow.CompareTo( lastRow ) >= 0 )
                              break;

                           verticalLineY = detailViewMarginVisibleRectangle.Bottom;
                           break;
                        }

                     }

                     lastRow = lastRow.GetPreviousRow( RowState.Paintable, ref nIndex );
                  }

                  if( verticalLineY != -1 )
                  {
                     // The height and the final argument are measured from the margin's top, so
                     // the line starts at the top of the visible margin.
                     m_gridControl.DrawVerticalTreeLine( graphics, topTreeLineX, detailViewMarginVisibleRectangle.Top, verticalLineY - detailViewMarginVisibleRectangle.Top + 1, verticalLineY - detailViewMarginVisibleRectangle.Top );
                  }
               }

            }
         }
         finally
         {
            graphics.EndContainer( containerState );
         }
      }
      /// <summary>
      /// Paints each splitter that meets the repaint area, clipped to the region where its rows
      /// show it. Borders come first; background, hot state and foreground are then drawn inside a
      /// container clipped to the client rectangle.
      /// </summary>
      private void PaintFixedColumnSplitters( System.Windows.Forms.PaintEventArgs e )
      {
         Graphics graphics = e.Graphics;
         Rectangle paintRectangle = e.ClipRectangle;

         int count = this.m_fixedVisibleColumnSplitters.Count;

         for( int i = 0; i < count; i++ )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.m_fixedVisibleColumnSplitters[ i ];

            Rectangle boundsRectangle = visibleFixedColumnSplitter.Bounds;

            if( boundsRectangle.IntersectsWith( paintRectangle ) == false )
               continue;

            FixedColumnSplitter fixedColumnSplitter = visibleFixedColumnSplitter.FixedColumnSplitter;
            Rectangle displayRectangle = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );
            Point position = visibleFixedColumnSplitter.ClientPosition;

            using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleFixedColumnSplitter.ClientPosition, displayRectangle ) )
            {
               StatelessVisualGridElementStyle idleStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Idle );
               FixedColumnSplitterPaintEventArgs fixedColumnSplitterPEA = new FixedColumnSplitterPaintEventArgs( graphics, position, visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle, idleStyle, boundsRectangle.Width, false, m_gridControl, visibleFixedColumnSplitter.VisibleRows );

               // SetClip keeps its own copy of the clip, so the Region built from the stored data
               // can be disposed at once.
               using( Region region = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
               {
                  graphics.SetClip( region, CombineMode.Intersect );
               }

               fixedColumnSplitter.PaintBorders( fixedColumnSplitterPEA );

               {
                  // The container confines the client clip to these layers and restores the region
                  // clip afterwards.
                  GraphicsContainer containerState = graphics.BeginContainer();
                  try
                  {
                     graphics.SetClip( visibleFixedColumnSplitter.ClientRectangle, CombineMode.Intersect );

                     fixedColumnSplitter.PaintBackground( fixedColumnSplitterPEA );
                     StatelessVisualGridElementStyle mergedStyle = new StatelessVisualGridElementStyle();
                     StatelessVisualGridElementStyle.MergeVisualStyles( fixedColumnSplitterPEA.DisplayVisualStyle, mergedStyle );

                     if( fixedColumnSplitter.GetHotUIState() )
                     {
                        idleStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Hot );
                        fixedColumnSplitterPEA = new FixedColumnSplitterPaintEventArgs( graphics, position, visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle, idleStyle, boundsRectangle.Width, false, m_gridControl, visibleFixedColumnSplitter.VisibleRows );

                        fixedColumnSplitter.PaintHotState( fixedColumnSplitterPEA );

                        StatelessVisualGridElementStyle.MergeVisualStyles( fixedColumnSplitterPEA.DisplayVisualStyle, mergedStyle );
                     }

                     fixedColumnSplitterPEA = new FixedColumnSplitterPaintEventArgs( graphics, position, visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle, mergedStyle, boundsRectangle.Width, false, m_gridControl, visibleFixedColumnSplitter.VisibleRows );

                     fixedColumnSplitter.PaintForeground( fixedColumnSplitterPEA );

                     fixedColumnSplitter.OnPaint( fixedColumnSplitterPEA );
                  }
                  finally
                  {
                     graphics.EndContainer( containerState );
                  }
               }
            }
         }
      }
      /// <summary>
      /// Draws the drag-and-drop marker straight onto the control: a vertical line with a small
      /// triangle at each end, inside an 8 px wide rectangle centred on dropLine. It is redrawn
      /// only when the line or the rectangle changes.
      /// </summary>
      public void PaintDropLine( int dropLine, Rectangle clientRectangle )
      {
         if( m_gridControl == null )
            return;

         // Example: dropLine 200 gives a rectangle from x 196 to 204 spanning the client
         // rectangle's height.
         Rectangle drawRectangle = new Rectangle( dropLine - 4, clientRectangle.Top, 8, clientRectangle.Height );

         if( ( m_previousLine != dropLine ) || ( m_previousLineRectangle != drawRectangle ) )
         {
            // The old marker is erased first, even when the new one turns out too small to draw.
            this.InvalidateAndResetPreviousLine();

            // With an empty rectangle nothing is drawn and the previous position is not recorded,
            // so the same call repeats the erase.
            if( ( drawRectangle.Height > 0 ) && ( drawRectangle.Width > 0 ) )
            {
               Graphics graphics = this.GetGraphics();

               try
               {
                  using( Pen pen = new Pen( DropLineColor, DropLineWidth ) )
                  {
                     // The stem stops 4 px short of each end, leaving room for the triangles.
                     graphics.DrawLine( pen, dropLine, clientRectangle.Top + 4, dropLine, clientRectangle.Bottom - 4 );
                  }

                  using( Brush brush = new SolidBrush( DropLineColor ) )
                  {
                     // Draw the top box
                     graphics.FillPolygon( brush, new Point[] {
                                                                     new Point(dropLine - 4 , clientRectangle.Top), 
                                                                     new Point(dropLine + 4 , clientRectangle.Top), 
                                                                     new Point(dropLine , clientRectangle.Top + 4)} );

                     // Draw the bottom box
                     graphics.FillPolygon( brush, new Point[] {
                                                                     new Point(dropLine - 4 - 2, clientRectangle.Bottom), 
                                                                     new Point(dropLine + 4 + 1, clientRectangle.Bottom), 
                                                                     new Point(dropLine, clientRectangle.Bottom - 4 - 1)} );
                  }
               }
               finally
               {
                  this.ReleaseGraphics();
               }

               // Remembered so the next call can skip an identical marker and can erase this one.
               m_previousLine = dropLine;
               m_previousLineRectangle = drawRectangle;
            }
         }
      }

      /// <summary>
      /// Draws a resize guide as a band filled with a checkered, partly transparent pattern across
      /// the client area. Only the position is compared with the previous call, so a change in
      /// thickness or direction at the same position is not redrawn.
      /// </summary>
      public void PaintResizingLine( int position, int thickness, bool horizontal )
      {
         if( ( m_gridControl == null ) || ( position == m_previousLine ) )
            return;

         Rectangle gridClientRectangle = this.GetGridClientRectangle();

         // The previous band is erased before deciding whether the new position is inside the
         // client area.
         this.InvalidateAndResetPreviousLine();
         bool draw;

         if( horizontal == true )
         {
            draw = ( position >= gridClientRectangle.Top ) && ( position < gridClientRectangle.Bottom );
         }
         else
         {
            draw = ( position >= gridClientRectangle.Left ) && ( position < gridClientRectangle.Right );
         }

         if( draw == true )
         {
            // A 2x2 bitmap alternating white and black makes the checkerboard fill.
            using( Bitmap mybitmap = new Bitmap( 2, 2 ) )
            {
               // Alpha 200 of 255 lets the content show faintly through the band.
               Color pixColor1 = Color.FromArgb( 200, Color.White );
               Color pixColor2 = Color.FromArgb( 200, Color.Black );

               mybitmap.SetPixel( 0, 0, pixColor1 );
               mybitmap.SetPixel( 1, 0, pixColor2 );
               mybitmap.SetPixel( 1, 1, pixColor1 );
               mybitmap.SetPixel( 0, 1, pixColor2 );

               using( TextureBrush texturedBrush = new TextureBrush( mybitmap ) )
               {
                  Graphics graphics = this.GetGraphics();

                  try
                  {
                     // Recorded before drawing, so the next call erases this band.
                     m_previousLine = position;

                     if( horizontal == true )
                     {
                        m_previousLineRectangle = new Rectangle( gridClientRectangle.Left, m_previousLine, gridClientRectangle.Width, thickness );
                     }
                     else
                     {
                        m_previousLineRectangle = new Rectangle( m_previousLine, gridClientRectangle.Top, thickness, gridClientRectangle.Height );
                     }

                     // The band is cut to the client area, off the border and scroll bars.
                     graphics.SetClip( gridClientRectangle, CombineMode.Intersect );
                     graphics.FillRectangle( texturedBrush, m_previousLineRectangle );
                  }
                  finally
                  {
                     this.ReleaseGraphics();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Fills the whole control with the back colour, then the gradient map, the background image
      /// inside the client rectangle, the border for the chosen style, and the size grip when both
      /// scroll bars show.
      /// </summary>
      private void PaintGridBackground( System.Windows.Forms.PaintEventArgs e )
      {
         Rectangle clientRectangle = m_gridControl.ClientRectangle;
         Graphics graphics = e.Graphics;

         Color backColor = m_gridControl.BackColor;

         // First, fill the background.
         using( System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush( backColor ) )
         {
            graphics.FillRectangle( backgroundBrush, clientRectangle );
         }

         GradientMap gradientMap = m_gridControl.GetGradientMapCore();

         GradientStyle gradientStyle;

         // Only a horizontal gradient mode maps to a horizontal gradient; every other mode is
         // drawn vertically.
         if( gradientMap.GradientMode == GradientMode.Horizontal )
         {
            gradientStyle = GradientStyle.Horizontal;
         }
         else
         {
            gradientStyle = GradientStyle.Vertical;
         }

         double[] gradientOffsets;
         Color[] gradientColors;

         gradientMap.GetOffsetColorPairs( out gradientOffsets, out gradientColors );

         DrawTool.DrawGradientMap( graphics, clientRectangle, gradientStyle, gradientOffsets, gradientColors );

         System.Drawing.Image backgroundImage = m_gridControl.BackgroundImage;
         if( backgroundImage != null )
         {
            DrawTool.DrawImage( graphics, this.GetGridClientRectangle(), backgroundImage, m_gridControl.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )m_gridControl.BackgroundImageStyle, true, 1 );
         }

         // BorderStyle.None draws no border. Fixed3D draws outset outer and inset inner edges
         // m_gridBorderWidth thick; FixedSingle draws a one-pixel black frame.
         switch( m_gridControl.BorderStyle )
         {
            case System.Windows.Forms.BorderStyle.Fixed3D:
               {
                  System.Windows.Forms.ControlPaint.DrawBorder( graphics, clientRectangle,
                     SystemColors.WindowFrame, m_gridBorderWidth, System.Windows.Forms.ButtonBorderStyle.Outset,
                     SystemColors.WindowFrame, m_gridBorderWidth, System.Windows.Forms.ButtonBorderStyle.Outset,
                     SystemColors.Control, m_gridBorderWidth, System.Windows.Forms.ButtonBorderStyle.Inset,
                     SystemColors.Control, m_gridBorderWidth, System.Windows.Forms.ButtonBorderStyle.Inset );
                  break;
               }
            case System.Windows.Forms.BorderStyle.FixedSingle:
               {
                  System.Windows.Forms.ControlPaint.DrawBorder( graphics, clientRectangle, Color.Black, System.Windows.Forms.ButtonBorderStyle.Solid );
                  break;
               }
         }

         // Paint the grip
         if( this.VerticalScrollRequired && this.HorizontalScrollRequired )
         {
            int verticalScrollWidth = m_gridControl.ScrollManager.VerticalScrollWidth;
            int horizontalScrollHeight = m_gridControl.ScrollManager.HorizontalScrollHeight;

            // The grip fills the corner between the two scroll bars inside the border. Example:
            // right 500, bar 17, border 2 give left 481.
            int gripLeft = clientRectangle.Right - verticalScrollWidth - m_gridBorderWidth;
            int gripTop = clientRectangle.Bottom - horizontalScrollHeight - m_gridBorderWidth;

            graphics.FillRectangle( SystemBrushes.Control, gripLeft, gripTop, verticalScrollWidth, horizontalScrollHeight );
         }
      }

      /// <summary>
      /// Draws a horizontal grid line with the root grid's pen. Dashed pens draw the back pen
      /// first, then the dashes shifted by dashOffset; the pen is restored afterwards because every
      /// line shares it.
      /// </summary>
      public void DrawHorizontalGridLine( System.Drawing.Graphics graphics, int x, int y, int width, int dashOffset )
      {
         Pen pen = m_gridControl.RootGrid.GridLinePen;

         if( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid )
         {
            // DrawLine includes both end points, so x + width - 1 covers exactly width pixels.
            graphics.DrawLine( pen, x, y, x + width - 1, y );
            return;
         }

         Pen backPen = m_gridControl.RootGrid.GridLineBackPen;
         // A transparent back pen is skipped because it would draw nothing.
         if( ( backPen != null ) && ( backPen.Color != Color.Transparent ) )
         {
            graphics.DrawLine( backPen, x, y, x + width - 1, y );
         }

         pen.DashOffset += dashOffset;

         // A 2 px line is skipped when the shifted dash offset is odd; longer lines are always
         // drawn.
         if( ( width != 2 ) || ( ( ( pen.DashOffset % 2 ) != 1 ) ) )
         {
            graphics.DrawLine( pen, x, y, x + width - 1, y );
         }

         // The shared pen's offset is restored so the next line starts from the same dash phase.
         pen.DashOffset -= dashOffset;
      }

      /// <summary>
      /// Vertical counterpart of DrawHorizontalGridLine, with the same pen sharing, 2 px rule and
      /// offset restore.
      /// </summary>
      public void DrawVerticalGridLine( System.Drawing.Graphics graphics, int x, int y, int height, int dashOffset )
      {
         Pen pen = m_gridControl.RootGrid.GridLinePen;

         if( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Solid )
         {
            graphics.DrawLine( pen, x, y, x, y + height - 1 );
            return;
         }

         Pen backPen = m_gridControl.RootGrid.GridLineBackPen;
         if( ( backPen != null ) && ( backPen.Color != Color.Transparent ) )
         {
            graphics.DrawLine( backPen, x, y, x, y + height - 1 );
         }

         pen.DashOffset += dashOffset;

         if( ( height != 2 ) || ( ( ( pen.DashOffset % 2 ) != 1 ) ) )
         {
            graphics.DrawLine( pen, x, y, x, y + height - 1 );
         }

         pen.DashOffset -= dashOffset;

      }
      /// <summary>
      /// Each visible-list accessor calls Update first, so callers always get lists built for the
      /// current scroll state.
      /// </summary>
      internal VisibleRowList BodyVisibleRows
      {
         get
         {
            this.Update();
            return m_bodyVisibleRows;
         }
      }

      internal VisibleRowList FixedHeaderVisibleRows
      {
         get
         {
            this.Update();
            return m_fixedHeaderVisibleRows;
         }
      }

      internal VisibleRowList FixedFooterVisibleRows
      {
         get
         {
            this.Update();
            return m_fixedFooterVisibleRows;
         }
      }

      private VisibleGroupMarginList VisibleGroupMargins
      {
         get
         {
            this.Update();
            return m_visibleGroupMargins;
         }
      }

      private VisibleFixedColumnSplitterList VisibleFixedColumnSplitters
      {
         get
         {
            this.Update();
            return m_fixedVisibleColumnSplitters;
         }
      }

      /// <summary>
      /// Calculate the grid rectangle and also the scrollbars.
      /// </summary>
      private void CalculateGridRectangleAdjustedToScrollBar( System.Drawing.Graphics graphics, out System.Drawing.Rectangle gridRectangle )
      {
         // Forced scroll bars start as required but disabled. The auto flags turn true when
         // content overflows, and at the end a shown bar is enabled only then, so a forced bar is
         // greyed out while everything fits.
         bool autoScrollV, autoScrollH;

         GridScrollBars gridScrollBars = m_gridControl.ScrollBars;
         if( ( gridScrollBars == GridScrollBars.ForcedBoth ) || ( gridScrollBars == GridScrollBars.ForcedVertical ) )
         {
            m_verticalScrollRequired = true;
            autoScrollV = false;
         }
         else
         {
            m_verticalScrollRequired = false;
            autoScrollV = true;
         }

         if( ( gridScrollBars == GridScrollBars.ForcedBoth ) || ( gridScrollBars == GridScrollBars.ForcedHorizontal ) )
         {
            m_horizontalScrollRequired = true;
            autoScrollH = false;
         }
         else
         {
            m_horizontalScrollRequired = false;
            autoScrollH = true;
         }

         // GetGridClientRectangle already removes forced bars, because the required flags were set
         // just above.
         gridRectangle = this.GetGridClientRectangle();

         m_gridBodyBounds = gridRectangle;

         // Leave room for the row selector pane.
         if( ( gridRectangle.Width > 0 ) && ( gridRectangle.Height > 0 ) && m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() )
         {
            // The pane strip is taken from the left of the body.
            int rowSelectorPaneWidth = m_rowSelectorPane.Width;

            m_gridBodyBounds.X += rowSelectorPaneWidth;
            m_gridBodyBounds.Width -= rowSelectorPaneWidth;
         }

         ScrollManager scrollManager = m_gridControl.ScrollManager;
         bool updating = true;
         int prevNbRowPerPage = 0;
         int prevNbColumnPerPage = 0;
         // The body rectangle before the header and footer rows are subtracted; each retry
         // restarts from it, minus any bar added.
         System.Drawing.Rectangle initialGridRectangle = m_gridBodyBounds;  // Copy the grid rectangle before adjusting to scrolling

         bool synchronizing = true;

         // The top row is first matched to the scroll bar, because the column page count below can
         // depend on which rows are in view.
         this.SynchronizeWithScrollBars();

         // The inner loop repeats until the set of needed bars stops changing. A bar is only ever
         // added, so it runs at most three times. The outer loop repeats until pushing the first
         // visible indices leaves the scroll values unchanged.
         while( synchronizing )
         {
            while( updating )
            {
               // begin adjusting the grid rectangle to the scrollbars

               if( m_gridBodyBounds.Height > 0 )
               {
                  // first, adjust the grid rectangle considering the header rows.
                  foreach( Row row in m_gridControl.FixedHeaderRows )
                  {
                     // Fixed header rows push the body's top down by their measured heights,
                     // stopping once no height remains.
                     if( row.GetPaintableAssumingParentIsPaintable() )
                     {
                        int rowHeight = this.GetRowHeight( row, graphics );
                        m_gridBodyBounds.Y += rowHeight;
                        m_gridBodyBounds.Height -= rowHeight;

                        if( m_gridBodyBounds.Height <= 0 )
                        {
                           break;
                        }
                     }
                  }
               }

               if( m_gridBodyBounds.Height > 0 )
               {
                  // next, adjust the grid rectangle considering the footer rows
                  // the footer rows are iterated in the reverse order, because we need to start with the last one

                  RowList rows = m_gridControl.FixedFooterRows;
                  // Fixed footer rows shrink the body from the bottom, starting with the last row.
                  for( int i = rows.Count - 1; i >= 0; i-- )
                  {
                     Row row = rows[ i ];
                     if( row.GetPaintableAssumingParentIsPaintable() )
                     {
                        m_gridBodyBounds.Height -= this.GetRowHeight( row, graphics );

                        if( m_gridBodyBounds.Height <= 0 )
                        {
                           break;
                        }
                     }
                  }
               }

               // Rows that fit on the last page and columns that fit on the rightmost page decide
               // whether each bar is needed.
               prevNbRowPerPage = this.GetBottomPageRowCount( graphics );
               prevNbColumnPerPage = this.GetRightmostPageColumnCount();

               updating = false;

               // Example: 50 paintable rows with 20 fitting on the last page means a vertical bar
               // is needed, if the mode allows one.
               if( prevNbRowPerPage < m_gridControl.RootGrid.PaintableRowCount )
               {
                  if( this.m_verticalScrollRequired == false )
                  {
                     if( ( gridScrollBars == GridScrollBars.Vertical ) || ( gridScrollBars == GridScrollBars.Both ) )
                     {
                        this.m_verticalScrollRequired = true;

                        int verticalScrollWidth = m_gridControl.ScrollManager.VerticalScrollWidth;

                        // A new vertical bar narrows the area, which can change how many columns
                        // fit, so the loop measures again.
                        gridRectangle.Width -= verticalScrollWidth;
                        initialGridRectangle.Width -= verticalScrollWidth;

                        updating = true;
                     }
                  }

                  // Overflowing content also enables a bar that was forced on.
                  autoScrollV = true;
               }

               if( prevNbColumnPerPage < m_maxPaintableScrollingColumnCount )
               {
                  if( this.m_horizontalScrollRequired == false )
                  {
                     if( ( gridScrollBars == GridScrollBars.Horizontal ) || ( gridScrollBars == GridScrollBars.Both ) )
                     {
                        this.m_horizontalScrollRequired = true;

                        int horizontalScrollHeight = m_gridControl.ScrollManager.HorizontalScrollHeight;

                        gridRectangle.Height -= horizontalScrollHeight;
                        initialGridRectangle.Height -= horizontalScrollHeight;

                        updating = true;
                     }
                  }

                  autoScrollH = true;
               }

               // Retries from the saved rectangle, now reduced by the new bar.
               if( updating )
                  m_gridBodyBounds = initialGridRectangle;
               // end adjusting the grid rectangle to the scrollbars
            }

            // these value will reset vertical and horizontal scrollbar values, if needed
            int oldVerticalScrollValue = scrollManager.VerticalScrollValue;
            int oldHorizontalScrollValue = scrollManager.HorizontalScrollValue;

            // The large change is the number of rows or columns that fit on the last page.
            scrollManager.SetVerticalScrollLargeChange( prevNbRowPerPage );
            scrollManager.SetHorizontalScrollLargeChange( prevNbColumnPerPage );

            // A disabled forced bar, or an empty body, resets the value to 0; otherwise the
            // current top index is pushed to the bar.
            if( ( !autoScrollV ) || ( m_firstVisibleBodyRowPaintIndex < 0 ) )
            {
               if( scrollManager.VerticalScrollValue != 0 )
               {
                  scrollManager.VerticalScrollValue = 0;
               }
            }
            else
            {
               scrollManager.VerticalScrollValue = m_firstVisibleBodyRowPaintIndex;
            }

            if( ( !autoScrollH ) || ( m_firstVisibleColumnPaintIndex < 0 ) )
            {
               if( scrollManager.HorizontalScrollValue != 0 )
               {
                  scrollManager.HorizontalScrollValue = 0;
               }
            }
            else
            {
               scrollManager.HorizontalScrollValue = m_firstVisibleColumnPaintIndex;
            }

            // If the ScrollManager now holds a different value than before, the top row and column
            // are matched to it again and the whole measurement repeats.
            if( ( oldVerticalScrollValue != scrollManager.VerticalScrollValue ) || ( oldHorizontalScrollValue != scrollManager.HorizontalScrollValue ) )
            {
               this.SynchronizeWithScrollBars();
               m_gridBodyBounds = initialGridRectangle;
               updating = true;
            }
            else
            {
               synchronizing = false;
            }
         }

         // Only a shown bar has its enabled state set.
         if( m_verticalScrollRequired )
            scrollManager.SetVerticalScrollEnabled( autoScrollV );

         if( m_horizontalScrollRequired )
            scrollManager.SetHorizontalScrollEnabled( autoScrollH );

         scrollManager.VerticalScrollVisible = m_verticalScrollRequired;
         scrollManager.HorizontalScrollVisible = m_horizontalScrollRequired;
      }

      /// <summary>
      /// Width from the first scrolling column's unscrolled left position to the client area's
      /// right edge, never negative. Example: right 600 and scrolling left 250 give 350.
      /// </summary>
      private int GetAvailableScrollingColumnsWidth( DetailGrid grid )
      {
         if( !m_updating )
         {
            this.Update();
         }

         int width = this.GetGridClientRectangle().Right - this.GetFirstScrollingColumnLeftPosition( grid, m_gridBodyBounds.Left );

         if( width > 0 )
            return width;

         return 0;
      }

      /// <summary>
      /// The cache is read first in every case. Outside caching, an uncached row returns Row.Height
      /// without storing it. Inside caching, auto-height rows are measured with the Graphics, their
      /// borders are added, and the result is clamped and stored.
      /// </summary>
      private int GetRowHeight( Row row, System.Drawing.Graphics graphics )
      {
         // This method is quite slow. So we cache the result in a hash table
         // if the caching is available. By the way, the AutoHeight stuff
         // can be pretty slow too.
         object cache = m_cachedRowHeight[ row ];

         if( cache == null )
         {
            // No caching is active, so the height stored in the row is used as is.
            if( m_cachingRowHeight == 0 )
            {
               return row.Height;
            }

            int rowHeight;
            AutoHeightMode autoHeightMode = row.AutoHeightMode;

            if( ( !row.HasFixedHeight() ) && ( autoHeightMode != AutoHeightMode.None ) )
            {
               Borders rowBorders = row.Borders;
               // Example: a fitted height of 30 with top and bottom borders of 1 gives 32.
               rowHeight = row.GetFittedDisplayHeight( autoHeightMode, graphics, false ) + ( rowBorders.Top + rowBorders.Bottom );

               int maxHeight = row.MaxHeight;
               // A MaxHeight of -1 means no maximum. MinHeight is only checked when the maximum
               // did not clamp, so 32 with a maximum of 25 gives 25, and 32 with a minimum of 40
               // gives 40.
               if( maxHeight != -1 && rowHeight > maxHeight )
               {
                  rowHeight = maxHeight;
               }
               else
               {
                  int minHeight = row.MinHeight;
                  if( rowHeight < minHeight )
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

         return ( int )cache;
      }

      /// <summary>
      /// Counts how many rows, starting from the last paintable row and going up, fit fully in the
      /// body height.
      /// </summary>
      private int GetBottomPageRowCount( System.Drawing.Graphics graphics )
      {
         int rowCount = 0;
         int index = 0;

         Row lastRow = m_gridControl.RootGrid.GetLastRow( RowState.Paintable, ref rowCount );

         if( lastRow != null )
         {
            int availableArea = m_gridBodyBounds.Height;

            // Example: body 100 and rows of 30 from the bottom give 3 rows and 10 px left; the
            // next row takes the space below zero and ends the walk.
            while( ( lastRow != null ) && ( availableArea > 0 ) )
            {
               availableArea -= this.GetRowHeight( lastRow, graphics );

               if( availableArea >= 0 )
               {
                  rowCount++;
                  lastRow = lastRow.GetPreviousRow( RowState.Paintable, ref index );
               }
            }
         }

         return rowCount;
      }

      /// <summary>
      /// Flattens a grid and its detail grid templates depth first, with each grid before its own
      /// templates. Example: root with templates A (with A1) and B gives root, A, A1, B.
      /// </summary>
      private static DetailGrid[] GetDetailGridToUse( DetailGrid detailGrid )
      {
         DetailGridTemplateList detailGridTemplates = detailGrid.DetailGridTemplatesToUse;
         int templateCount = detailGridTemplates.Count;

         // A grid without templates yields just itself.
         if( templateCount == 0 )
         {
            return new DetailGrid[] { detailGrid };
         }

         DetailGrid[][] assembledDetailGrids = new DetailGrid[ templateCount ][];
         int totalCount = 0;

         for( int i = 0; i < templateCount; i++ )
         {
            assembledDetailGrids[ i ] = GetDetailGridToUse( detailGridTemplates[ i ] );
            totalCount += assembledDetailGrids[ i ].Length;
         }

         // Slot 0 holds the grid itself; the templates' lists follow in template order.
         DetailGrid[] combinedList = new DetailGrid[ 1 + totalCount ];
         combinedList[ 0 ] = detailGrid;
         int destinationIndex = 1;
         for( int i = 0; i < templateCount; i++ )
         {
            DetailGrid[] currentList = assembledDetailGrids[ i ];

            currentList.CopyTo( combinedList, destinationIndex );
            destinationIndex += currentList.Length;
         }

         return combinedList;
      }

      /// <summary>
      /// Lists the grids whose rows appear in the body: the root grid first, then each row's visual
      /// grid and its ancestors, walking down from the top row until the body height is used up.
      /// Row.Height is used here, not the cached heights.
      /// </summary>
      private DetailGrid[] GetDetailGridFromVisibleBodyRows()
      {
         MasterGrid rootGrid = m_gridControl.RootGrid;

         // Without detail grids only the root grid can appear.
         if( !rootGrid.HaveDetailGrids )
         {
            return new DetailGrid[] { rootGrid };
         }

         int pixelOffset = m_gridBodyBounds.Height;
         int nIndex = 0;

         Row currentRow = m_firstVisibleBodyRow;
         System.Collections.ArrayList gridList = new System.Collections.ArrayList( 64 );
         gridList.Add( rootGrid );

         while( ( currentRow != null ) && ( pixelOffset > 0 ) )
         {
            // First, find the grid from the row.
            for( DetailGrid rowDetailGrid = currentRow.VisualParentGrid; rowDetailGrid != null; rowDetailGrid = rowDetailGrid.ParentGrid )
            {
               // The linear lookup keeps each grid only once.
               if( gridList.IndexOf( rowDetailGrid ) == -1 )
               {
                  gridList.Add( rowDetailGrid );
               }
            }

            pixelOffset -= currentRow.Height;

            currentRow = currentRow.GetNextRow( RowState.Paintable, ref nIndex );
         }

         DetailGrid[] resultList = new DetailGrid[ gridList.Count ];
         gridList.CopyTo( resultList );

         return resultList;
      }

      /// <summary>
      /// Returns the column page size used as the horizontal large change and to decide whether a
      /// horizontal bar is needed. The grid with the most columns left of its last page sets it:
      /// the maximum column count minus that number.
      /// </summary>
      private int GetRightmostPageColumnCount()
      {
         DetailGrid[] detailGridsInTheBody;

         // With synchronized detail grids every template is measured; otherwise only grids that
         // have rows in view are.
         if( m_gridControl.RootGrid.SynchronizeDetailGridsToUse == true )
         {
            detailGridsInTheBody = GetDetailGridToUse( m_gridControl.RootGrid );
         }
         else
         {
            detailGridsInTheBody = this.GetDetailGridFromVisibleBodyRows();
         }

         int maxPaintIndexVisibleOffset = -1;
         int scrollValue = 0;

         for( int i = 0; i < detailGridsInTheBody.Length; i++ )
         {
            DetailGrid detailGridInUse = detailGridsInTheBody[ i ];

            int maxColumnPageCountTmp = this.GetRightmostPageColumnCount( detailGridInUse );
            int numberOfPaintableScrollingColumns = detailGridInUse.Columns.PaintableScrollingColumnCount;

            // Columns that lie left of the grid's last page. Example: 10 scrolling columns with 4
            // fitting gives 6.
            int paintIndexVisibleOffset = numberOfPaintableScrollingColumns - maxColumnPageCountTmp;

            if( paintIndexVisibleOffset > maxPaintIndexVisibleOffset )
            {
               maxPaintIndexVisibleOffset = paintIndexVisibleOffset;

               // Example: a maximum of 10 and an offset of 6 give 4 columns per page.
               scrollValue = this.m_maxPaintableScrollingColumnCount - maxPaintIndexVisibleOffset;
            }
         }

         return scrollValue;
      }

      /// <summary>
      /// Counts the columns, from the last scrolling column going left, that fit fully in the
      /// available width.
      /// </summary>
      private int GetRightmostPageColumnCount( DetailGrid grid )
      {
         // Iterate through all the columns from the end and count the widths.
         int maxColumnPageCount = 0;
         int currentPaintIndex = grid.Columns.PaintableScrollingColumnCount - 1;

         ReadOnlyGroupList gridGroups = grid.Groups;

         int rightmostAvailableWidth = this.GetAvailableScrollingColumnsWidth( grid );


         // Stops at the first column that does not fit, or when the columns run out.
         while( ( currentPaintIndex >= 0 ) && ( rightmostAvailableWidth > 0 ) )
         {
            rightmostAvailableWidth -= grid.Columns.GetScrollingColumnFromPaintIndex( currentPaintIndex ).Width;

            if( rightmostAvailableWidth >= 0 )
            {
               maxColumnPageCount++;
            }

            currentPaintIndex--;
         }

         return maxColumnPageCount;
      }

      /// <summary>
      /// Places the pane as a strip at the left edge, the full height of the given rectangle, then
      /// takes its width out of that rectangle. Its client rectangle is relative to the pane's
      /// client position.
      /// </summary>
      private void CalculateRowSelectorPaneRectangles( ref Rectangle gridDisplayRectangle )
      {
         if( ( gridDisplayRectangle.Width > 0 ) && ( gridDisplayRectangle.Height > 0 ) && m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() )
         {
            int rowSelectorPaneWidth = m_rowSelectorPane.Width;

            m_rowSelectorPaneBounds = new Rectangle( gridDisplayRectangle.X, gridDisplayRectangle.Y, rowSelectorPaneWidth, gridDisplayRectangle.Height );
            m_rowSelectorPaneBorders = m_rowSelectorPane.Borders;
            // Client size is the pane's size minus its borders.
            m_rowSelectorPaneClientRectangle = new Rectangle( 0, 0, m_rowSelectorPaneBounds.Width - m_rowSelectorPaneBorders.Left - m_rowSelectorPaneBorders.Right, m_rowSelectorPaneBounds.Height - m_rowSelectorPaneBorders.Top - m_rowSelectorPaneBorders.Bottom );

            m_rowSelectorPaneDisplayRectangle = m_rowSelectorPaneClientRectangle;
            // The client position is in control coordinates, just inside the top-left borders.
            m_rowSelectorPaneClientPosition = new Point( m_rowSelectorPaneBounds.X + m_rowSelectorPaneBorders.Left, m_rowSelectorPaneBounds.Y + m_rowSelectorPaneBorders.Top );

            gridDisplayRectangle.X += rowSelectorPaneWidth;
            gridDisplayRectangle.Width -= rowSelectorPaneWidth;
         }
      }

      /// <summary>
      /// Gathers the rows that show each grid's fixed column splitter, creating one visible
      /// splitter per splitter on first use, then computes each one's visible rectangle and clip
      /// region. Summary rows and rows without cells are left out.
      /// </summary>
      private void CalculateFixedColumnSplitters()
      {
         Rectangle gridClientRectangle = this.GetGridClientRectangle();

         foreach( VisibleRow visibleRow in m_fixedHeaderVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;

            if( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid detailGrid = cellRow.VisualParentGrid;

               FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

               // In the fixed header loop, a splitter that cannot be painted ends the loop for all
               // the remaining header rows.
               if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false )
                  break;

               // A header row shows the splitter when its grid has paintable fixed columns, or
               // when the row asks for it with WhenFixedColumnsExist.
               if( detailGrid.Columns.PaintableFixedColumnCount != 0 || cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
                  if( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = CreateVisibleFixedColumnSplitter( detailGrid, gridClientRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
               }
            }
         }

         foreach( VisibleRow visibleRow in m_bodyVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;

            if( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid detailGrid = cellRow.VisualParentGrid;
               int paintableFixedColumnCount = detailGrid.Columns.PaintableFixedColumnCount;

               // A body row qualifies when its grid has paintable fixed columns. Otherwise it
               // qualifies only if it is a non-data row of a detail grid's list that asks for the
               // splitter with WhenFixedColumnsExist.
               if( ( paintableFixedColumnCount != 0 )
                  || ( ( cellRow.ContainingList.ListType != StructuredListType.Data ) && ( cellRow.ContainingList.Parent is DetailGrid ) && ( cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist ) ) )
               {
                  FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

                  if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
                  {
                     VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
                     if( visibleFixedColumnSplitter == null )
                     {
                        visibleFixedColumnSplitter = CreateVisibleFixedColumnSplitter( detailGrid, gridClientRectangle );
                        m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                     }

                     visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }
         }

         // Same rules as the header loop, including ending the loop at the first unpaintable
         // splitter.
         foreach( VisibleRow visibleRow in m_fixedFooterVisibleRows )
         {
            CellRow cellRow = visibleRow.Row as CellRow;

            if( ( cellRow != null ) && !( cellRow is SummaryRow ) )
            {
               DetailGrid detailGrid = cellRow.VisualParentGrid;

               FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

               if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == false )
                  break;

               if( detailGrid.Columns.PaintableFixedColumnCount != 0 || cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
                  if( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = CreateVisibleFixedColumnSplitter( detailGrid, gridClientRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
               }
            }
         }

         foreach( VisibleFixedColumnSplitter visibleFixedColumnSplitter in this.m_fixedVisibleColumnSplitters )
         {
            Rectangle fixedColumnSplitterClientPosition = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );

            visibleFixedColumnSplitter.SetVisibleRectangle( fixedColumnSplitterClientPosition );
            // The region is built only after all rows have been gathered, so it covers every row
            // that shows this splitter.
            visibleFixedColumnSplitter.SetVisibleRegion( this.CreateClipRegionForFixedColumnSplitter( visibleFixedColumnSplitter.ClientPosition, fixedColumnSplitterClientPosition, visibleFixedColumnSplitter.VisibleRows ) );
         }
      }

      /// <summary>
      /// Places the splitter immediately left of the first scrolling column's unscrolled position,
      /// across the full client height. Example: scrolling left 300 and splitter width 4 give x
      /// 296.
      /// </summary>
      private VisibleFixedColumnSplitter CreateVisibleFixedColumnSplitter( DetailGrid detailGrid, Rectangle gridClientRectangle )
      {
         FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

         int splitterWidth = fixedColumnSplitter.Width;
         Borders splitterBorderWidths = fixedColumnSplitter.Borders;

         // This position already includes the splitter's width, which is why the width is
         // subtracted below.
         int actualLeftPositionOfFixedColumnSplitter = this.GetFirstScrollingColumnLeftPosition( detailGrid, m_gridBodyBounds.Left );

         // With no fixed columns, the splitter is moved left by the grid's group level margins.
         if( detailGrid.Columns.PaintableFixedColumnCount == 0 )
         {
            GroupLevelList groupLevels = detailGrid.GroupLevels;

            int colorGroupLevelCount = groupLevels.Count;
            for( int i = 0; i < colorGroupLevelCount; i++ )
            {
               actualLeftPositionOfFixedColumnSplitter -= groupLevels[ i ].GroupSideMarginWidth;
            }
         }

         Rectangle displayRectangle = new Rectangle( actualLeftPositionOfFixedColumnSplitter - splitterWidth, gridClientRectangle.Top, splitterWidth, gridClientRectangle.Height );

         // The display rectangle is relative to the client position and shrunk by the splitter's
         // borders.
         Rectangle partialDisplayRectangleEntry = new Rectangle( 0, 0, displayRectangle.Width, displayRectangle.Height );
         partialDisplayRectangleEntry.Offset( splitterBorderWidths.Left, splitterBorderWidths.Top );
         partialDisplayRectangleEntry.Height -= ( splitterBorderWidths.Top + splitterBorderWidths.Bottom );
         partialDisplayRectangleEntry.Width -= ( splitterBorderWidths.Left + splitterBorderWidths.Right );

         Point splitterClientPosition = new Point( displayRectangle.X + splitterBorderWidths.Left, displayRectangle.Y + splitterBorderWidths.Top );

         return new VisibleFixedColumnSplitter( detailGrid.FixedColumnSplitter, displayRectangle, partialDisplayRectangleEntry, partialDisplayRectangleEntry, splitterClientPosition, splitterBorderWidths );
      }

      /// <summary>
      /// Recursively adds, for the grid and each ancestor grid, the widths of its group levels and
      /// its side margin when that margin can be painted. Example: left 20 with one 16 px level
      /// gives 36; a child grid with a 12 px margin gives 48.
      /// </summary>
      private int GetFirstFixedColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         // Check if this result has already been cached.
         object cache = m_firstFixedColumnLeftPosition[ grid ];
         // The cache is keyed by grid only, so within one layout the first gridLeftPosition used
         // for a grid determines the value. ResetBounds replaces the table.
         if( cache != null )
         {
            return ( int )cache;
         }

         DetailGrid parentDetailGrid = grid.ParentGrid;

         int startPosition;
         if( parentDetailGrid == null )
         {
            startPosition = gridLeftPosition;
         }
         else
         {
            startPosition = GetFirstFixedColumnLeftPosition( parentDetailGrid, gridLeftPosition );
         }

         GroupLevelList groupLevels = grid.GroupLevels;

         int colorGroupLevelCount = groupLevels.Count;
         for( int i = 0; i < colorGroupLevelCount; i++ )
         {
            startPosition += groupLevels[ i ].GroupSideMarginWidth;
         }

         GroupMargin sideMargin = grid.SideMargin;

         if( sideMargin.GetPaintableAssumingParentIsPaintable() == true )
         {
            startPosition += grid.SideMargin.Width;
         }

         // Results are not cached while layout is suspended, when the computed bounds are not
         // kept.
         if( !this.LayoutSuspended )
         {
            m_firstFixedColumnLeftPosition[ grid ] = startPosition;
         }

         return startPosition;
      }

      /// <summary>
      /// Adds the paintable fixed column widths, and the splitter width when the splitter can be
      /// painted, to the fixed column start.
      /// </summary>
      private int GetFirstScrollingColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         int startPosition = GetFirstFixedColumnLeftPosition( grid, gridLeftPosition );

         int paintableFixedColumnCount = grid.Columns.PaintableFixedColumnCount;
         for( int i = 0; i < paintableFixedColumnCount; i++ )
         {
            startPosition += grid.Columns.GetFixedColumnFromPaintIndex( i ).Width;
         }

         FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
         if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
         {
            startPosition += fixedColumnSplitter.Width;
         }

         return startPosition;
      }
      /// <summary>
      /// Lays out each paintable fixed header row from the top of the rectangle, shrinking it, and
      /// stops once no height remains; the row that crosses the edge is kept and clipped.
      /// </summary>
      private void CalculateFixedHeaderVisibleRows( System.Drawing.Graphics graphics, ref Rectangle gridRectangle )
      {
         if( gridRectangle.Height <= 0 )
         {
            return;
         }

         MasterGrid rootGrid = m_gridControl.RootGrid;

         foreach( Row row in rootGrid.FixedHeaderRows )
         {
            if( row.GetPaintableAssumingParentIsPaintable() )
            {
               VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, rootGrid, row, row.Borders, ref gridRectangle );

               m_fixedHeaderVisibleRows.InternalAdd( visibleRow );

               if( gridRectangle.Height <= 0 )
               {
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Lays out body rows from the top row downward until the rectangle's height is used up; the
      /// last row may be partly cut off.
      /// </summary>
      private void CalculateBodyVisibleRows( System.Drawing.Graphics graphics, ref Rectangle gridRectangle )
      {
         int pIndex = 0;
         Row currentRow = m_firstVisibleBodyRow;

         while( ( currentRow != null ) && ( gridRectangle.Height > 0 ) )
         {
            Borders rowBorders = currentRow.Borders;

            DetailGrid detailGrid = currentRow.VisualParentGrid;

            // Calculate rectangles for visible row
            VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, detailGrid, currentRow, rowBorders, ref gridRectangle );

            // pIndex is advanced by GetNextRow and is used to find the visible row added just
            // before this one.
            if( pIndex > 0 )
            {
               VisibleRow previousVisibleRow = m_bodyVisibleRows[ pIndex - 1 ];

               Borders previousRowBorders = previousVisibleRow.Borders;

               Rectangle previousRowVisibleBounds = previousVisibleRow.VisibleRectangle;

               // When this row has a right border, the previous row's bottom border is widened to
               // meet this row's right edge, so the horizontal border joins rows of different
               // widths.
               if( visibleRow.Borders.Right != 0 )
               {
                  Rectangle visibleRowVisibleRectangle = visibleRow.VisibleRectangle;
                  // This row's right edge is converted into the previous row's coordinates through
                  // the difference of their client positions.
                  int bottomBorderRight = visibleRowVisibleRectangle.Right + visibleRow.ClientPosition.X - previousVisibleRow.ClientPosition.X;
                  // When the previous row also has a right border, the wider of the two edges
                  // wins.
                  if( previousRowBorders.Right != 0 )
                  {
                     bottomBorderRight = System.Math.Max( bottomBorderRight, previousRowVisibleBounds.Right );
                  }

                  // Measured from the previous row's outer left edge, just outside its left
                  // border.
                  int bottomBorderWidth = bottomBorderRight - ( previousVisibleRow.DisplayRectangle.Left - previousRowBorders.Left );

                  if( bottomBorderWidth != previousVisibleRow.BottomBorderWidth )
                  {
                     Rectangle previousRowBounds = previousVisibleRow.Bounds;
                     int thickness = previousRowBorders.Bottom;

                     previousVisibleRow.BottomBorderWidth = bottomBorderWidth;
                     previousVisibleRow.BottomBorderVisibleRectangle = new System.Drawing.Rectangle( previousRowVisibleBounds.X, previousRowVisibleBounds.Bottom - thickness, bottomBorderRight - previousRowVisibleBounds.X, thickness );
                     previousVisibleRow.BottomBorderBounds = new System.Drawing.Rectangle( previousRowBounds.X, ( previousRowBounds.Bottom - thickness ), bottomBorderWidth, thickness );
                  }
               }
            }

            // Added after the neighbour fix, so the next row can adjust this one in turn.
            m_bodyVisibleRows.InternalAdd( visibleRow );
            currentRow = currentRow.GetNextRow( RowState.Paintable, ref pIndex );
         }
      }

      private void CalculateFixedFooterVisibleRows( System.Drawing.Graphics graphics, ref Rectangle gridRectangle )
      {
         if( gridRectangle.Height <= 0 )
         {
            return;
         }

         MasterGrid rootGrid = m_gridControl.RootGrid;
         RowList rows = rootGrid.FixedFooterRows;

         // The footer rows start at the bottom and goes up to the top, contrary to the header rows.
         for( int i = rows.Count - 1; i >= 0; i-- )
         {
            // Footer rows are handled from the last one up; CalculateVisibleRowRectangles places
            // each at the bottom of the remaining rectangle.
            Row row = rows[ i ];
            if( row.GetPaintableAssumingParentIsPaintable() )
            {
               VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, rootGrid, row, row.Borders, ref gridRectangle );

               m_fixedFooterVisibleRows.InternalAdd( visibleRow );

               if( gridRectangle.Height <= 0 )
               {
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Computes a row's geometry: outer bounds in control coordinates, display and client areas
      /// relative to clientPosition, clipping at the right, top and bottom edges, bottom border
      /// areas, row selector, detail manager and visible cells. It also removes the row's height
      /// from gridRectangle.
      /// </summary>
      private VisibleRow CalculateVisibleRowRectangles( System.Drawing.Graphics graphics, DetailGrid grid, Row row, Borders rowBorders, ref Rectangle gridRectangle )
      {
         if( row == null )
         {
            throw new System.ArgumentNullException( "row" );
         }

         bool isInFixedHeaderFooter = row.ContainingList.IsInFixedHeaderFooter();
         bool isIndented = row.Indented;

         CellRow cellRow = row as CellRow;
         Cell[] visibleCellArray = null;
         CellList currentVisibleCells;

         // Since merged cells can exist, the number of visible cells
         // cannot be estimated before this point.
         if( cellRow != null )
         {
            currentVisibleCells = cellRow.Cells;
            visibleCellArray = new Cell[ currentVisibleCells.Count ];
            currentVisibleCells.CopyTo( visibleCellArray, 0 );
         }

         // Check first if we are really visible.
         Rectangle rowBounds = gridRectangle;
         // The row's unscrolled width is the sum of its grid's paintable columns and splitter.
         rowBounds.Height = this.GetRowHeight( row, graphics );
         rowBounds.Width = this.GetRowWidth( grid );

         // Fixed rows that are not indented stretch left over the pane, since the pane was already
         // removed from the rectangle.
         if( isInFixedHeaderFooter && !isIndented )
         {
            rowBounds.X -= m_rowSelectorPaneBounds.Width;
            rowBounds.Width += m_rowSelectorPaneBounds.Width;
         }

         int preClipping = 0;
         int postClipping = 0;

         IStructuredList containingList = row.ContainingList;
         // Every row except fixed footers takes its height from the top; overflow below the area
         // becomes postClipping. Example: 15 px left and a 20 px row give 5.
         if( ( containingList.ListType != StructuredListType.FixedFooter ) || !containingList.IsInFixedHeaderFooter() )
         {
            gridRectangle.Y += rowBounds.Height;
            gridRectangle.Height -= rowBounds.Height;

            if( gridRectangle.Height < 0 )
            {
               postClipping = -gridRectangle.Height;
            }
         }
         else
         {
            // Fixed footer rows are anchored to the bottom; overflow above the area becomes
            // preClipping.
            rowBounds.Y = gridRectangle.Bottom - rowBounds.Height;
            gridRectangle.Height -= rowBounds.Height;

            if( gridRectangle.Height < 0 )
            {
               preClipping = -gridRectangle.Height;
            }
         }

         GroupBase rowParentGroup = row.ParentGroup;
         bool isInContainingGroup = true;
         int fixedColumnLeftPosition = this.GetFirstFixedColumnLeftPosition( grid, gridRectangle.X );

         // The row is widened by the margins between the area's left edge and the grid's first
         // fixed column.
         rowBounds.Width = rowBounds.Width + ( fixedColumnLeftPosition - gridRectangle.X );

         // For body rows, the margin chain is walked outward from the row's own group. Each
         // paintable outer margin moves the row right and narrows it; the row's own margin does so
         // only when the row is indented. Example: one 16 px outer margin gives X + 16.
         if( isInFixedHeaderFooter == false )
         {
            for( GroupMargin parentGroupMargin = rowParentGroup.SideMargin; parentGroupMargin != null; parentGroupMargin = PaintManager.GetPreviousMargin( parentGroupMargin ) )
            {
               if( ( parentGroupMargin != null ) && ( parentGroupMargin.GetPaintableAssumingParentIsPaintable() == true ) )
               {
                  if( ( isInContainingGroup == false )
                     || isIndented )
                  {
                     int currentMarginWidth = parentGroupMargin.Width;

                     rowBounds.X += currentMarginWidth;
                     rowBounds.Width -= currentMarginWidth;
                  }
               }

               isInContainingGroup = false;
            }
         }

         // Client size is the row size minus borders, and the client position sits inside the
         // top-left borders.
         Rectangle displayRectangle = new Rectangle( 0, 0, rowBounds.Width - ( rowBorders.Left + rowBorders.Right ), rowBounds.Height - ( rowBorders.Top + rowBorders.Bottom ) );
         Point clientPosition = new Point( rowBounds.X + rowBorders.Left, rowBounds.Y + rowBorders.Top );

         Rectangle visibleRectangle = rowBounds;

         // Sum of the widths of the scrolling columns scrolled off to the left. Example: columns
         // of 100 and 80 hidden give 180.
         int horizontalOffset = 0;

         int scrollingFirstVisibleColumnIndex = this.GetFirstVisibleScrollingColumnPaintIndex( grid );

         for( int i = 0; i < scrollingFirstVisibleColumnIndex; i++ )
         {
            horizontalOffset += grid.Columns.GetScrollingColumnFromPaintIndex( i ).Width;
         }

         rowBounds.X -= horizontalOffset;
         visibleRectangle.Width -= horizontalOffset;

         // The client position moves left only as far as the left border; the rest moves the
         // display rectangle. Example: border 1 and offset 180 give client X - 1 and display X -
         // 179.
         int clientPositionOffset = System.Math.Min( horizontalOffset, rowBorders.Left );
         clientPosition.X -= clientPositionOffset;
         displayRectangle.X -= ( horizontalOffset - clientPositionOffset );

         // The visible part including borders, relative to the client position, and the visible
         // part of the client area.
         Rectangle partialDisplayRectangle = new Rectangle( -( rowBorders.Left - clientPositionOffset ), -( rowBorders.Top ), visibleRectangle.Width, visibleRectangle.Height );
         Rectangle partialVisibleRectangle = new Rectangle( 0, 0, displayRectangle.Width + displayRectangle.X, displayRectangle.Height );

         // Pixels of the row past the right edge. The client area only loses what goes beyond the
         // right border. Example: 5 px over with a 1 px border trims 4.
         int verticalOffset = ( rowBounds.Right - gridRectangle.Right );
         if( verticalOffset > 0 )
         {
            if( verticalOffset > rowBorders.Right )
            {
               partialVisibleRectangle.Width -= ( verticalOffset - rowBorders.Right );
            }

            partialDisplayRectangle.Width -= verticalOffset;
            visibleRectangle.Width -= verticalOffset;
         }

         // Cuts the rows that extend past the bottom; the client area loses only what goes beyond
         // the bottom border.
         if( postClipping > 0 )
         {
            partialDisplayRectangle.Height -= postClipping;
            visibleRectangle.Height -= postClipping;

            int clientPositionVerticalOffset = postClipping - rowBorders.Bottom;
            if( clientPositionVerticalOffset > 0 )
            {
               partialVisibleRectangle.Height -= clientPositionVerticalOffset;
            }
         }

         // Top cut for fixed footers: once it exceeds the top border, the client position moves
         // down and the display rectangle moves up by the excess.
         if( preClipping > 0 )
         {
            visibleRectangle.Height -= preClipping;
            visibleRectangle.Y += preClipping;

            int clientPositionVerticalOffset = preClipping - rowBorders.Top;
            if( clientPositionVerticalOffset > 0 )
            {
               partialDisplayRectangle.Y = 0;
               partialVisibleRectangle.Height -= clientPositionVerticalOffset;
               displayRectangle.Y -= clientPositionVerticalOffset;
               clientPosition.Y += clientPositionVerticalOffset;
            }
            else
            {
               partialDisplayRectangle.Y += preClipping;
            }
         }

         // The bottom border spans the full unscrolled row width; CalculateBodyVisibleRows may
         // widen it later for the row above another.
         int bottomBorderWidth = rowBounds.Width;
         Rectangle bottomBorderVisibleRectangle = new Rectangle( rowBounds.X, rowBounds.Bottom - rowBorders.Bottom, bottomBorderWidth, rowBorders.Bottom );
         Rectangle bottomBorderBounds = new Rectangle( displayRectangle.X - rowBorders.Left, displayRectangle.Bottom, bottomBorderWidth, rowBorders.Bottom );
         // Limited to the part of the row that is visible.
         bottomBorderBounds.Intersect( visibleRectangle );

         Rectangle rowSelectorPaneBounds;
         Rectangle rowSelectorPaneClientRectangle;
         Rectangle rowSelectorPaneDisplayRectangle;
         Rectangle rowSelectorPartialDisplayRectangleEntry;
         Rectangle rowSelectorPartialVisibleRectangleEntry;
         Point rowSelectorPaneClientPosition;

         RowSelector rowSelector = row.RowSelector;
         // A row selector is laid out only when the pane is shown, the selector can be painted,
         // and the row does not already cover the pane, as fixed rows do.
         if( rowSelector.GetPaintableAssumingParentIsPaintable() && ( m_rowSelectorPaneBounds.Width > 0 ) && !m_rowSelectorPaneBounds.IntersectsWith( visibleRectangle ) )
         {
            // The selector takes the pane strip at the row's vertical extent.
            rowSelectorPaneBounds = m_rowSelectorPaneBounds;
            rowSelectorPaneBounds.Y = rowBounds.Y;
            rowSelectorPaneBounds.Height = rowBounds.Height;

            Borders rowSelectorBorders = rowSelector.Borders;

            rowSelectorPaneClientRectangle = new Rectangle( 0, 0, rowSelectorPaneBounds.Width - rowSelectorBorders.Left - rowSelectorBorders.Right, rowSelectorPaneBounds.Height - rowSelectorBorders.Top - rowSelectorBorders.Bottom );

            rowSelectorPaneDisplayRectangle = rowSelectorPaneClientRectangle;
            rowSelectorPartialVisibleRectangleEntry = rowSelectorPaneDisplayRectangle;
            rowSelectorPartialDisplayRectangleEntry = new Rectangle( -rowSelectorBorders.Left, -rowSelectorBorders.Top, rowSelectorPaneBounds.Width, rowSelectorPaneBounds.Height );

            rowSelectorPaneClientPosition = new Point( rowSelectorPaneBounds.X + rowSelectorBorders.Left, rowSelectorPaneBounds.Y + rowSelectorBorders.Top );

            // The same right, bottom and top clipping as the row, applied to the selector's
            // rectangles.
            verticalOffset = ( rowSelectorPaneBounds.Right - gridRectangle.Right );
            if( verticalOffset > 0 )
            {
               if( verticalOffset > rowSelectorBorders.Right )
               {
                  rowSelectorPartialVisibleRectangleEntry.Width -= ( verticalOffset - rowSelectorBorders.Right );
               }

               rowSelectorPartialDisplayRectangleEntry.Width -= verticalOffset;
            }

            if( postClipping > 0 )
            {
               rowSelectorPartialDisplayRectangleEntry.Height -= postClipping;

               int clientPositionVerticalOffset = postClipping - rowSelectorBorders.Bottom;
               if( clientPositionVerticalOffset > 0 )
               {
                  rowSelectorPartialVisibleRectangleEntry.Height -= clientPositionVerticalOffset;
               }
            }

            if( preClipping > 0 )
            {
               rowSelectorPartialDisplayRectangleEntry.Height -= preClipping;

               int clientPositionVerticalOffset = preClipping - rowSelectorBorders.Top;
               if( clientPositionVerticalOffset > 0 )
               {
                  rowSelectorPartialDisplayRectangleEntry.Y = 0;
                  rowSelectorPartialVisibleRectangleEntry.Height -= clientPositionVerticalOffset;
                  rowSelectorPaneClientRectangle.Y -= clientPositionVerticalOffset;
                  rowSelectorPaneClientPosition.Y += clientPositionVerticalOffset;
               }
               else
               {
                  rowSelectorPartialDisplayRectangleEntry.Y += preClipping;
               }
            }

         }
         else
         {
            rowSelectorPaneBounds = Rectangle.Empty;
            rowSelectorPaneClientRectangle = Rectangle.Empty;
            rowSelectorPaneDisplayRectangle = Rectangle.Empty;
            rowSelectorPartialDisplayRectangleEntry = Rectangle.Empty;
            rowSelectorPartialVisibleRectangleEntry = Rectangle.Empty;

            rowSelectorPaneClientPosition = Point.Empty;
         }

         // Check if the DetailGridManager should be shown
         DetailGridManager detailGridManager = null;
         DataRow currentDataRow = row as DataRow;
         // A DetailGridManager is created only for data rows whose ShowPlusMinus is Never, in
         // grids with detail grids and a paintable side margin wider than zero.
         if( currentDataRow != null && currentDataRow.ShowPlusMinus == ShowPlusMinus.Never )
         {
            DetailGrid parentGrid = currentDataRow.VisualParentGrid;

            if( parentGrid != null && parentGrid.HaveDetailGrids )
            {
               GroupMargin sideMargin = parentGrid.SideMargin;

               if( sideMargin != null && sideMargin.GetPaintableAssumingParentIsPaintable() && sideMargin.Width > 0 )
               {
                  detailGridManager = new DetailGridManager( currentDataRow );
               }
            }
         }

         VisibleRow visibleRow = new VisibleRow( row, detailGridManager, rowBounds, displayRectangle, partialVisibleRectangle, partialDisplayRectangle, rowBorders, bottomBorderWidth, bottomBorderBounds, bottomBorderVisibleRectangle, clientPosition, rowSelectorPaneBounds, rowSelectorPaneClientRectangle, rowSelectorPartialVisibleRectangleEntry, rowSelectorPartialDisplayRectangleEntry, rowSelectorPaneClientPosition );

         // We are visible...check if we have any cells to process.
         if( cellRow != null )
         {
            CellList actualVisibleCells = cellRow.Cells;

            // We need to make sure that we don't cut a merged cell.
            // If that is not the case, we just fall back to an enumeration,
            // performance-wise.
            if( actualVisibleCells.MatchWithColumn == false )
            {
               return visibleRow;
            }

            ColumnList columns = grid.Columns;

            int fixedColumnPageCount = columns.PaintableFixedColumnCount;
            // Cells are placed left to right from the first fixed column, stopping at the right
            // edge: fixed columns, then the splitter gap, then scrolling columns from the first
            // visible one.
            int currentLeft = fixedColumnLeftPosition;
            int rightLimit = gridRectangle.Right;

            bool isFirstVisibleCell = true;
            bool isFixedHeaderFooter = cellRow.ContainingList.IsInFixedHeaderFooter();
            DetailGrid cellRowParentGrid = cellRow.VisualParentGrid;

            GroupMargin detailGridRowSelectorLeftBorder = cellRowParentGrid.SideMargin;
            int detailGridRowSelectorLeftBorderWidth = ( ( detailGridRowSelectorLeftBorder == null ) || !detailGridRowSelectorLeftBorder.GetPaintableAssumingParentIsPaintable() ) ? 0 : detailGridRowSelectorLeftBorder.Width;
            // In fixed header and footer rows, the first visible cell also covers the grid's side
            // margin.
            int leftMarginWidthForFirstVisibleCell = ( !isFixedHeaderFooter ) ? 0 : detailGridRowSelectorLeftBorderWidth;

            if( fixedColumnPageCount > 0 )
            {
               for( int currentColumnIndex = 0; ( currentLeft < rightLimit ) && ( currentColumnIndex < fixedColumnPageCount ); currentColumnIndex++ )
               {
                  Column fixedColumn = columns.GetFixedColumnFromPaintIndex( currentColumnIndex );

                  Cell currentCell = actualVisibleCells[ fixedColumn.Index ];
                  // A cell that cannot be painted still moves x by its column's width, keeping
                  // later cells aligned.
                  if( currentCell.GetPaintableAssumingParentIsPaintable() )
                  {
                     visibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( currentCell, rowBounds, visibleRectangle, ref currentLeft, isFirstVisibleCell, leftMarginWidthForFirstVisibleCell ) );
                  }
                  else
                  {
                     // Since the cell might not be visible, we cannot forget about its width.
                     currentLeft += fixedColumn.Width;
                  }

                  // Cleared after the first column even when that cell was skipped, so only the
                  // first column can be stretched.
                  isFirstVisibleCell = false;
               }
            }

            // Do not consider any scrolling columns if they are not visible
            if( ( scrollingFirstVisibleColumnIndex != -1 ) && ( m_maxPaintableScrollingColumnCount != 0 ) )
            {
               // the FixedColumnSplitter is in-between the Fixed Columns and the Scrolling Columns
               FixedColumnSplitter fixedColumnSplitter = cellRowParentGrid.FixedColumnSplitter;
               if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
               {
                  // compute the FixedColumnSplitter visible area
                  int fixedColumnSplitterWidths = fixedColumnSplitter.Width;

                  // The splitter sits between the fixed and scrolling cells, so x jumps by its
                  // width.
                  currentLeft += fixedColumnSplitterWidths;

                  // we don't want to show the LeftBorder of the DetailGrid if there is a FixedColumnSplitter
                  if( cellRow.ContainingList.ListType != StructuredListType.Data && cellRow.ContainingList.Parent is DetailGrid && cellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist )
                  {
                     // For such rows the first visible cell is stretched over the splitter too.
                     leftMarginWidthForFirstVisibleCell += fixedColumnSplitterWidths;
                  }
               }

               // Loops from the first visible scrolling column until the right edge or the last
               // scrolling column.
               for( int currentColumnIndex = scrollingFirstVisibleColumnIndex, scrollingColumnPageCount = columns.PaintableScrollingColumnCount; ( currentLeft < rightLimit ) && ( currentColumnIndex < scrollingColumnPageCount ); currentColumnIndex++ )
               {
                  Column scrollingColumn = columns.GetScrollingColumnFromPaintIndex( currentColumnIndex );

                  Cell currentCell = actualVisibleCells[ scrollingColumn.Index ];
                  if( currentCell.GetPaintableAssumingParentIsPaintable() )
                  {
                     visibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( currentCell, rowBounds, visibleRectangle, ref currentLeft, isFirstVisibleCell, leftMarginWidthForFirstVisibleCell ) );
                  }
                  else
                  {
                     currentLeft += scrollingColumn.Width;
                  }

                  isFirstVisibleCell = false;
               }
            }
         }

         return visibleRow;
      }

      /// <summary>
      /// Places a cell at x with its column's width and the row's height. x then advances by the
      /// column width, even when the first cell was stretched to the row's visible left edge plus
      /// the margin.
      /// </summary>
      private VisibleCell CalculateVisibleCellRectangles( Cell cell, Rectangle rowBounds, Rectangle rowVisibleBounds, ref int x, bool firstVisibleCell, int leftMarginWidthForFirstVisibleCell )
      {
         Column column = cell.ParentColumn;

         // A cell without a column gets empty geometry and does not advance x.
         if( column == null )
         {
            return new VisibleCell( cell, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty, Point.Empty, Borders.Empty );
         }

         int columnWidth = column.Width;

         Rectangle cellBounds = new Rectangle( x, rowBounds.Y, columnWidth, rowBounds.Height );

         if( firstVisibleCell )
         {
            // Example: x 120, row visible left 40 and no margin give X 40 and a width of 100 + 80
            // = 180.
            cellBounds.X = rowVisibleBounds.Left + leftMarginWidthForFirstVisibleCell;
            cellBounds.Width += ( x - cellBounds.X );
         }

         Borders cellBorders = cell.Borders;
         Rectangle displayRectangle = new Rectangle( 0, 0, cellBounds.Width - cellBorders.Left - cellBorders.Right, cellBounds.Height - cellBorders.Top - cellBorders.Bottom );
         Rectangle partialDisplayRectangle = displayRectangle;
         Point position = new Point( cellBounds.X + cellBorders.Left, cellBounds.Y + cellBorders.Top );

         // Right, top and bottom cuts apply only to the part beyond each border, like the row's
         // own clipping.
         if( cellBounds.Right > rowVisibleBounds.Right )
         {
            int rightOffset = cellBounds.Right - rowVisibleBounds.Right - cellBorders.Right;
            if( rightOffset > 0 )
            {
               partialDisplayRectangle.Width -= rightOffset;
            }
         }

         if( cellBounds.Top < rowVisibleBounds.Top )
         {
            int topOffset = ( rowVisibleBounds.Top - cellBounds.Top - cellBorders.Top );
            if( topOffset > 0 )
            {
               partialDisplayRectangle.Height -= topOffset;
               displayRectangle.Y -= topOffset;
               position.Y += topOffset;
            }
         }

         if( cellBounds.Bottom > rowVisibleBounds.Bottom )
         {
            int bottomOffset = cellBounds.Bottom - rowVisibleBounds.Bottom - cellBorders.Bottom;
            if( bottomOffset > 0 )
            {
               partialDisplayRectangle.Height -= bottomOffset;
            }
         }

         x = x + columnWidth;

         return new VisibleCell( cell, cellBounds, displayRectangle, partialDisplayRectangle, position, cellBorders );
      }

      /// <summary>
      /// Creates a VisibleGroupMargin for every paintable margin beside the body rows. Each row
      /// either creates the entry or lengthens it, with heights cut at the body's bottom. Each row
      /// with a detail manager gets the manager's rectangles placed in its grid's side margin.
      /// </summary>
      private void CalculateGroupMargins()
      {
         Row row;
         GroupBase rowParentGroup;
         GroupMargin currentGroupSideMargin;

         // calculate the visible group margins
         foreach( VisibleRow visibleRow in m_bodyVisibleRows )
         {
            row = visibleRow.Row;
            rowParentGroup = row.ParentGroup;

            if( rowParentGroup != null )
            {
               // Walks from the row's own group margin outward through every enclosing margin.
               for( currentGroupSideMargin = rowParentGroup.SideMargin;
                  currentGroupSideMargin != null;
                  currentGroupSideMargin = PaintManager.GetPreviousMargin( currentGroupSideMargin ) )
               {

                  if( currentGroupSideMargin.Width > 0 && currentGroupSideMargin.GetPaintableAssumingParentIsPaintable() )
                  {
                     VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ currentGroupSideMargin ];

                     int borderHeight;
                     int groupMarginHeight = visibleRow.Bounds.Height;

                     // A row crossing the body's bottom only adds the part above it.
                     if( visibleRow.Bounds.Bottom > m_gridBodyBounds.Bottom )
                     {
                        borderHeight = m_gridBodyBounds.Bottom - visibleRow.Bounds.Top;
                     }
                     else
                     {
                        borderHeight = groupMarginHeight;
                     }

                     if( visibleGroupMargin != null )
                     {
                        visibleGroupMargin.IncreaseHeight( borderHeight );
                     }
                     else
                     {
                        // The first row to reach this margin decides its left position and top.
                        int groupMarginLeft = this.GetLeftPositionOfTheGroupMargin( currentGroupSideMargin, m_gridBodyBounds.X );
                        System.Drawing.Rectangle visibleRowBounds = visibleRow.Bounds;

                        Rectangle displayRectangle = new Rectangle( groupMarginLeft, visibleRowBounds.Y, currentGroupSideMargin.Width, borderHeight );
                        Borders groupMarginBorders = currentGroupSideMargin.Borders;
                        Rectangle partialDisplayRectangleEntry = new Rectangle( 0, 0, displayRectangle.Width - groupMarginBorders.Left - groupMarginBorders.Right, displayRectangle.Height - groupMarginBorders.Top - groupMarginBorders.Bottom );
                        Point position = new Point( displayRectangle.X + groupMarginBorders.Left, displayRectangle.Y + groupMarginBorders.Top );

                        visibleGroupMargin = new VisibleGroupMargin( currentGroupSideMargin, displayRectangle, partialDisplayRectangleEntry, partialDisplayRectangleEntry, position, groupMarginBorders );
                        m_visibleGroupMargins.InternalAdd( visibleGroupMargin );
                     }

                     // Rows are recorded per margin for clipping, tree lines and splitter-free
                     // margins.
                     visibleGroupMargin.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }

            // calculate also the position of the expand/collapse button in relation to the visible group margins
            DetailGridManager detailGridManager = visibleRow.DetailManager;
            if( detailGridManager != null )
            {
               Rectangle visibleMarginRect = Rectangle.Empty;
               Rectangle displayRect = Rectangle.Empty;
               Rectangle visibleRect = Rectangle.Empty;
               Rectangle clientRect = Rectangle.Empty;
               Point clientPosition = Point.Empty;

               DetailGrid grid = row.VisualParentGrid;
               GroupMargin groupMargin = grid.SideMargin;

               VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( groupMargin );
               // When the grid's side margin is not in view, the detail manager keeps empty
               // rectangles.
               if( visibleGroupMargin != null )
               {
                  visibleMarginRect = visibleGroupMargin.Bounds;

                  Rectangle rowBounds = visibleRow.Bounds;
                  visibleMarginRect.Y = rowBounds.Y;
                  visibleMarginRect.Height = visibleRow.Bounds.Height;

                  Borders gridBorders = detailGridManager.Borders;

                  displayRect = new Rectangle( 0, 0, visibleMarginRect.Width - gridBorders.Left - gridBorders.Right, visibleMarginRect.Height - gridBorders.Top - gridBorders.Bottom );
                  clientRect = displayRect;
                  visibleRect = new Rectangle( -gridBorders.Left, -gridBorders.Top, visibleMarginRect.Width, visibleMarginRect.Height );
                  clientPosition = new Point( visibleMarginRect.X + gridBorders.Left, visibleMarginRect.Y + gridBorders.Top );
               }

               visibleRow.DetailManagerBounds = visibleMarginRect;
               visibleRow.DetailManagerDisplayRectangle = displayRect;
               visibleRow.DetailManagerVisibleRectangle = visibleRect;
               visibleRow.DetailManagerClientRectangle = clientRect;
               visibleRow.DetailManagerClientPosition = clientPosition;
            }
         }
      }

      /// <summary>
      /// Returns the next margin outward. For a detail grid it is the margin of the group holding
      /// the grid's parent data row; for other groups it is the parent group's margin; it is null
      /// at the top or for a grid with no parent data row.
      /// </summary>
      internal static GroupMargin GetPreviousMargin( GroupMargin currentMargin )
      {
         if( currentMargin == null )
            return null;

         GroupBase parentGroup = currentMargin.ParentGroup;

         if( parentGroup != null )
         {
            DetailGrid parentDetailGrid = parentGroup as DetailGrid;
            if( parentDetailGrid != null )
            {
               DataRow parentDataRow = parentDetailGrid.ParentDataRow;
               if( parentDataRow != null )
               {
                  parentGroup = parentDataRow.ParentGroup;
                  if( parentGroup != null )
                  {
                     return parentGroup.SideMargin;
                  }
               }
            }
            else
            {
               parentGroup = parentGroup.ParentGroup;
               if( parentGroup != null )
               {
                  return parentGroup.SideMargin;
               }
            }
         }

         return null;
      }

      /// <summary>
      /// A margin already in view reports its own left edge. Otherwise the position is built from
      /// the next margin outward plus that margin's width, recursively, down to gridLeftPosition.
      /// Example: an outer margin at 20 that is 16 px wide gives 36.
      /// </summary>
      private int GetLeftPositionOfTheGroupMargin( GroupMargin currentMargin, int gridLeftPosition )
      {
         if( currentMargin == null )
         {
            throw new ArgumentNullException( "currentMargin" );
         }

         VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ currentMargin ];

         if( visibleGroupMargin == null )
         {
            currentMargin = PaintManager.GetPreviousMargin( currentMargin );
            if( currentMargin == null )
            {
               return gridLeftPosition;
            }

            // In the case of MasterGrid sideMargin, when we call GetPreviousMargin, we can get a sidemargin with detailGrid as Parent.
            // If this parent is not Paintable, we don't want to update the indexMargin because the rectangle represent the not paintable rectangle. 
            if( !( currentMargin.ParentGroup is DetailGrid ) || currentMargin.GetPaintableAssumingParentIsPaintable() )
            {
               return GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition ) + currentMargin.Width;
            }
            else
            {
               return GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition );
            }
         }

         return visibleGroupMargin.Bounds.X;
      }

      /// <summary>
      /// Chooses the fixed header, fixed footer or body list from the row's containing list. The
      /// lookup calls Update first; null means the row is not laid out.
      /// </summary>
      private VisibleRow GetVisibleRowFromRow( Row row )
      {
         if( row == null )
         {
            return null;
         }

         VisibleRow visibleRow = null;

         IStructuredList rowContainingList = row.ContainingList;
         if( rowContainingList != null )
         {
            if( rowContainingList.IsInFixedHeaderFooter() )
            {
               StructuredListType listType = rowContainingList.ListType;
               if( listType == StructuredListType.FixedHeader )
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
         if( cell == null || cell.ParentRow == null )
            return null;

         VisibleRow visibleRow = this.GetVisibleRowFromRow( cell.ParentRow );

         if( visibleRow != null )
            return visibleRow.VisibleCells.GetVisibleCellFromCell( cell );

         return null;
      }

      private VisibleGroupMargin GetVisibleGroupMarginFromGroupMargin( GroupMargin groupMargin )
      {
         if( groupMargin == null )
         {
            return null;
         }

         return this.VisibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( groupMargin );
      }

      private VisibleFixedColumnSplitter GetVisibleFixedColumnSplitterFromFixedColumnSplitter( FixedColumnSplitter fixedColumnSplitter )
      {
         if( fixedColumnSplitter == null )
         {
            return null;
         }

         return this.VisibleFixedColumnSplitters.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );
      }

      /// <summary>
      /// Sum of the grid's paintable column widths plus its paintable splitter. It is cached per
      /// grid until the next Update resets the table.
      /// </summary>
      private int GetRowWidth( DetailGrid grid )
      {
         // Try using the cache first.
         object cache = m_cachedRowWidth[ grid ];
         if( cache != null )
         {
            return ( int )cache;
         }

         int width = 0;

         foreach( Column c in grid.Columns )
         {
            if( c.GetPaintableAssumingParentIsPaintable() == true )
            {
               width += c.Width;
            }
         }

         FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
         if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
         {
            width += fixedColumnSplitter.Width;
         }

         m_cachedRowWidth[ grid ] = width;

         return width;
      }

      /// <summary>
      /// Hit test within one list. Inside a row's visible rectangle a cell is preferred over the
      /// row. Outside it, the row's bottom border, row selector and detail manager are checked, in
      /// that order.
      /// </summary>
      private VisualGridElement GetVisualGridElementAtPoint( VisibleRowList visibleRows, int x, int y )
      {
         foreach( VisibleRow visibleRow in visibleRows )
         {
            Row row = visibleRow.Row;
            // Converted to grid coordinates to compare with the point.
            Rectangle visibleRect = row.ClientRectangleToGrid( visibleRow.VisibleRectangle );

            if( visibleRect.Contains( x, y ) )
            {
               CellRow cellRow = row as CellRow;
               if( ( cellRow != null ) && ( cellRow.Cells.Count != 0 ) )
               {
                  foreach( VisibleCell visibleCell in visibleRow.VisibleCells )
                  {
                     Rectangle visibleCellRect = visibleCell.Bounds;

                     if( visibleCellRect.Contains( x, y ) )
                     {
                        return visibleCell.Cell;
                     }
                  }
               }

               return row;
            }
            else
            {
               Rectangle rowBottomBorderRect = row.ClientRectangleToGrid( visibleRow.BottomBorderVisibleRectangle );

               if( rowBottomBorderRect.Contains( x, y ) )
               {
                  return row;
               }

               Rectangle rowSelectorRect = row.RowSelector.ClientRectangleToGrid( visibleRow.RowSelectorVisibleRectangle );

               if( rowSelectorRect.Contains( x, y ) )
               {
                  return row.RowSelector;
               }

               DetailGridManager detailGridManager = visibleRow.DetailManager;

               if( detailGridManager != null )
               {
                  Rectangle detailGridManagerVisibleRect = detailGridManager.ClientRectangleToGrid( visibleRow.DetailManagerVisibleRectangle );

                  if( detailGridManagerVisibleRect.Contains( x, y ) )
                  {
                     return detailGridManager;
                  }
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Grows a rectangle outward by the given borders. Example: (0,0,50,20) with 1 px borders
      /// gives (-1,-1,52,22).
      /// </summary>
      private System.Drawing.Rectangle GetDisplayRectangleWithBorders( Rectangle displayRectangle, Borders borders )
      {
         displayRectangle.X -= borders.Left;
         displayRectangle.Y -= borders.Top;
         displayRectangle.Width += borders.Left + borders.Right;
         displayRectangle.Height += borders.Top + borders.Bottom;

         return displayRectangle;
      }

      // returns the number of steps right or left to scroll and
      // the pixeloffset (negative value means scroll right, positive scroll left)
      public int GetHorizontalScrollOffsetFromPixelOffset( DetailGrid grid, ref int pixelOffset, int currentColumnPaintIndex )
      {
         if( grid.Columns.Count == 0 )
         {
            return 0;
         }

         int scrollSteps = 0;

         // Scroll Right
         if( pixelOffset > 0 )
         {
            // A positive offset walks right from the current column, counting columns that fit
            // fully, and leaves the remaining pixels in pixelOffset.
            Column currentColumn = ( currentColumnPaintIndex == -1 ) ? null : grid.Columns.GetScrollingColumnFromPaintIndex( currentColumnPaintIndex );
            Column lastColumn = null;

            while( pixelOffset > 0 && currentColumn != null )
            {
               pixelOffset = pixelOffset - currentColumn.Width;

               if( pixelOffset >= 0 )
               {
                  scrollSteps++;
                  lastColumn = currentColumn;
                  currentColumn = currentColumn.GetNextPaintableColumn();
               }
            }

            // Scroll at most to last column
            if( currentColumn == null )
            {
               // Walking past the last column backs off one step, so scrolling stops at the last
               // column.
               currentColumn = lastColumn;
               scrollSteps--;
            }
         }
         // Scroll Left
         else
         {
            // A zero or negative offset walks left while previous columns still fit. Example: -200
            // with columns of 80, 90 and 70 gives -2 steps and +40 left over.
            Column currentColumn = grid.Columns.GetScrollingColumnFromPaintIndex( currentColumnPaintIndex );
            Column previousColumn = currentColumn.GetPreviousPaintableColumn();

            while( pixelOffset < 0 && previousColumn != null )
            {
               pixelOffset = pixelOffset + previousColumn.Width;

               if( pixelOffset <= 0 )
               {
                  currentColumn = previousColumn;
                  scrollSteps--;
                  previousColumn = previousColumn.GetPreviousPaintableColumn();
               }
            }
         }

         return scrollSteps;
      }

      // returns the number of steps down or up to scroll and
      // the pixeloffset (negative value means scroll down, positive scroll up)
      public int GetVerticalScrollOffsetFromPixelOffset( System.Drawing.Graphics graphics, ref int pixelOffset, ref Row currentRow )
      {
         // Returns the number of rows to scroll and updates currentRow to the row reached.
         if( currentRow == null )
         {
            return 0;
         }

         int scrollSteps = 0;

         // Scroll Down
         if( pixelOffset > 0 )
         {
            // Downward, scrollSteps is handed to GetNextRow by reference and holds whatever that
            // call adds up.
            Row lastRow = null;

            while( pixelOffset > 0 && currentRow != null )
            {
               pixelOffset -= this.GetRowHeight( currentRow, graphics );

               if( pixelOffset >= 0 )
               {
                  lastRow = currentRow;
                  currentRow = currentRow.GetNextRow( RowState.Paintable, ref scrollSteps );
               }
            }

            // Scroll at most to last row
            if( currentRow == null )
            {
               currentRow = lastRow;
            }
         }
         // Scroll Up
         else
         {
            // Upward, each previous row that still fits subtracts one step and becomes the current
            // row.
            int nIndex = 0;
            Row previousRow = currentRow.GetPreviousRow( RowState.Paintable, ref nIndex );

            while( pixelOffset < 0 && previousRow != null )
            {
               pixelOffset = pixelOffset + this.GetRowHeight( previousRow, graphics );

               if( pixelOffset <= 0 )
               {
                  currentRow = previousRow;
                  scrollSteps--;
                  previousRow = previousRow.GetPreviousRow( RowState.Paintable, ref nIndex );
               }
            }
         }

         return scrollSteps;
      }

      /// <summary>
      /// Returns the last column reached from the effective first visible scrolling column within
      /// the available width, which may be cut at the right edge. It is null when no column is
      /// first visible or the grid has no scrolling columns.
      /// </summary>
      public Column GetLastVisibleColumn( DetailGrid detailGrid )
      {
         if( !m_updating )
         {
            this.Update();
         }

         if( m_firstVisibleColumnPaintIndex == -1 )
            return null;

         if( detailGrid.Columns.PaintableScrollingColumnCount == 0 )
            return null;

         int availablewidth = this.GetAvailableScrollingColumnsWidth( detailGrid );

         Column lastVisibleColumn = null;
         Column currentColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( GetFirstVisibleScrollingColumnPaintIndex( detailGrid ) );

         // Example: 250 px with 100 px columns leaves 150, 50, then -50, so the third column,
         // partly cut, is returned.
         while( availablewidth > 0 && currentColumn != null )
         {
            availablewidth = availablewidth - currentColumn.Width;
            lastVisibleColumn = currentColumn;

            if( availablewidth > 0 )
            {
               currentColumn = currentColumn.GetNextPaintableColumn();
            }
         }

         // Running out of columns returns the last one seen.
         if( currentColumn == null )
            return lastVisibleColumn;

         return currentColumn;
      }

      /// <summary>
      /// Lists each column that starts before the rectangle's right edge, with its left x: fixed
      /// columns from the first fixed position, then the splitter gap, then scrolling columns from
      /// the first visible one. Unlike row layout, the first column is not stretched.
      /// </summary>
      public void GetVisibleColumnPositions( DetailGrid detailGrid, System.Drawing.Rectangle gridRectangle, out Column[] visibleColumns, out int[] visibleColumnLeftPositions )
      {
         System.Collections.ArrayList columnsArray = new System.Collections.ArrayList( 32 );
         System.Collections.ArrayList columnLeftPositionsArray = new System.Collections.ArrayList( 32 );

         int actualLeftPositionOfFirstColumn = this.GetFirstFixedColumnLeftPosition( detailGrid, gridRectangle.X );
         ColumnList columns = detailGrid.Columns;

         int fixedColumnPageCount = columns.PaintableFixedColumnCount;
         int currentLeft = actualLeftPositionOfFirstColumn;
         int right = gridRectangle.Right;

         if( fixedColumnPageCount > 0 )
         {
            for( int currentColumnIndex = 0; ( currentLeft < right ) && ( currentColumnIndex < fixedColumnPageCount ); currentColumnIndex++ )
            {
               Column fixedColumn = columns.GetFixedColumnFromPaintIndex( currentColumnIndex );

               columnsArray.Add( fixedColumn );
               columnLeftPositionsArray.Add( currentLeft );

               currentLeft += fixedColumn.Width;
            }
         }

         int scrollingFirstVisibleColumnIndex = this.GetFirstVisibleScrollingColumnPaintIndex( detailGrid );
         if( ( scrollingFirstVisibleColumnIndex != -1 ) && ( m_maxPaintableScrollingColumnCount != 0 ) )
         {
            // the FixedColumnSplitter is in-between the Fixed Columns and the Scrolling Columns
            FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;
            if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
            {
               // compute the FixedColumnSplitter visible area
               currentLeft += fixedColumnSplitter.Width;
            }

            for( int currentColumnIndex = scrollingFirstVisibleColumnIndex, scrollingColumnPageCount = columns.PaintableScrollingColumnCount; ( currentLeft < right ) && ( currentColumnIndex < scrollingColumnPageCount ); currentColumnIndex++ )
            {
               Column scrollingColumn = columns.GetScrollingColumnFromPaintIndex( currentColumnIndex );

               columnsArray.Add( scrollingColumn );
               columnLeftPositionsArray.Add( currentLeft );

               currentLeft += scrollingColumn.Width;
            }
         }

         int length = columnsArray.Count;

         visibleColumns = new Column[ length ];
         visibleColumnLeftPositions = new int[ length ];

         columnsArray.CopyTo( visibleColumns );
         columnLeftPositionsArray.CopyTo( visibleColumnLeftPositions );
      }

      /// <summary>
      /// The control's client area, shrunk by the border on all sides and by any shown scroll bar,
      /// with negative sizes clamped to zero. Example: 400x300, border 2 and a 17 px vertical bar
      /// give (2,2,379,296). Reading the scroll flags can run Update.
      /// </summary>
      public System.Drawing.Rectangle GetGridClientRectangle()
      {
         System.Drawing.Rectangle gridRectangle = m_gridControl.ClientRectangle;
         gridRectangle.Inflate( -m_gridBorderWidth, -m_gridBorderWidth );

         if( this.VerticalScrollRequired )
         {
            gridRectangle.Width -= m_gridControl.ScrollManager.VerticalScrollWidth;
         }

         if( this.HorizontalScrollRequired )
         {
            gridRectangle.Height -= m_gridControl.ScrollManager.HorizontalScrollHeight;
         }

         if( gridRectangle.Width < 0 )
         {
            gridRectangle.Width = 0;
         }

         if( gridRectangle.Height < 0 )
         {
            gridRectangle.Height = 0;
         }

         return gridRectangle;
      }

      /// <summary>
      /// The first visible scrolling column index, clamped so this grid keeps at least one full
      /// page in view. Example: first visible 7 in a grid of 8 columns with 3 per page gives 5. An
      /// unset index stays -1.
      /// </summary>
      public int GetFirstVisibleScrollingColumnPaintIndex( DetailGrid grid )
      {
         if( !m_updating )
         {
            this.Update();
         }

         int rightmostPageColumnCount = this.GetRightmostPageColumnCount( grid );
         int numberOfPaintableScrollingColumns = grid.Columns.PaintableScrollingColumnCount;

         // A grid whose columns are all wider than the space counts one column per page.
         if( ( rightmostPageColumnCount == 0 ) && ( numberOfPaintableScrollingColumns != 0 ) )
         {
            rightmostPageColumnCount = 1;
         }

         return System.Math.Min( m_firstVisibleColumnPaintIndex, numberOfPaintableScrollingColumns - rightmostPageColumnCount );
      }

      /// <summary>
      /// Returns the row's position among the paintable body rows. A row in view is found directly
      /// from the laid-out list; otherwise the search goes outward in both directions from the
      /// current row or the top row. The result is -1 for fixed rows, for an empty body and when
      /// the row is not found.
      /// </summary>
      public int GetRowPaintIndex( Row row, bool fromCurrentRow )
      {
         if( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         // Fixed header rows are always visible.
         if( row.ContainingList.IsInFixedHeaderFooter() == true )
         {
            return -1;
         }

         this.Update();

         int rowPaintIndex = -1;

         // See if the row is already visible.
         int index = -1;
         // Row in view: the top's paint index plus its position in the list.
         index = m_bodyVisibleRows.GetIndexFromRow( row );

         if( index != -1 )
         {
            // It is already visible. Add the visibility index to the
            // position of the first visible row.
            return m_firstVisibleBodyRowPaintIndex + index;
         }

         Row beginRow = null;
         if( fromCurrentRow == true )
         {
            // The current row is probably closer.
            beginRow = m_gridControl.RootGrid.CurrentRow;
            rowPaintIndex = m_gridControl.RootGrid.CurrentRowPaintIndex;
         }

         // The current row is only a starting point when it is a body row; otherwise the search
         // starts from the top row.
         if( ( beginRow == null ) || beginRow.ContainingList.IsInFixedHeaderFooter() == true )
         {
            beginRow = m_firstVisibleBodyRow;
            rowPaintIndex = m_firstVisibleBodyRowPaintIndex;
         }

         if( beginRow == null )
         {
            return -1;
         }

         // No need to go on if we want the paint index of the beginRow.
         if( beginRow == row )
         {
            return rowPaintIndex;
         }

         int indexN = 0;
         int indexP = 0;
         Row rowN = beginRow.GetNextRow( RowState.Paintable, ref indexN );
         Row rowP = beginRow.GetPreviousRow( RowState.Paintable, ref indexP );

         // Search in previous and next rows.
         while( ( rowP != null ) || ( rowN != null ) )
         {
            // Paint index found.
            if( rowP == row )
            {
               // indexP and indexN hold the offsets built up by GetPreviousRow and GetNextRow from
               // the starting row.
               rowPaintIndex += indexP;
               break;
            }

            if( rowN == row )
            {
               rowPaintIndex += indexN;
               break;
            }

            if( rowP != null )
            {
               rowP = rowP.GetPreviousRow( RowState.Paintable, ref indexP );
            }

            if( rowN != null )
            {
               rowN = rowN.GetNextRow( RowState.Paintable, ref indexN );
            }
         }

         if( ( rowP != row ) && ( rowN != row ) )
         {
            return -1;
         }

         // Update the row visibility index with the state of the row
         // compared with the beginRow.
         return rowPaintIndex;

      }

      /// <summary>
      /// Walks every paintable row from the root grid's first one, so the cost grows with the row's
      /// distance from the top.
      /// </summary>
      public int GetRowPaintIndexFromTop( Row row )
      {
         if( row == null )
         {
            throw new ArgumentNullException( "row" );
         }

         // Fixed header rows are always visible.
         if( row.ContainingList.IsInFixedHeaderFooter() == true )
         {
            return -1;
         }

         this.Update();

         int rowPaintIndex = 0;
         Row currentRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref rowPaintIndex );
         while( currentRow != null )
         {
            if( currentRow == row )
            {
               return rowPaintIndex;
            }

            currentRow = currentRow.GetNextRow( RowState.Paintable, ref rowPaintIndex );
         }

         return -1;
      }

      /// <summary>
      /// Dispatches on the element's type in a fixed order, returning its laid-out bounds in
      /// control coordinates, or Rectangle.Empty when it is not laid out or of another type. The
      /// lookups call Update.
      /// </summary>
      public System.Drawing.Rectangle GetVisualElementBounds( VisualGridElement element )
      {
         Row row = element as Row;

         if( row != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

            if( visibleRow != null )
            {
               return visibleRow.Bounds;
            }

            return Rectangle.Empty;
         }

         Cell cell = element as Cell;

         if( cell != null )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( cell );

            if( visibleCell != null )
            {
               return visibleCell.Bounds;
            }

            return Rectangle.Empty;
         }

         RowSelectorPane rowSelectorPane = element as RowSelectorPane;

         if( rowSelectorPane != null )
         {
            this.Update();

            return m_rowSelectorPaneBounds;
         }

         GroupMargin groupMargin = element as GroupMargin;

         if( groupMargin != null )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( groupMargin );

            if( visibleGroupMargin != null )
            {
               return visibleGroupMargin.Bounds;
            }

            return Rectangle.Empty;
         }

         DetailGridManager manager = element as DetailGridManager;

         if( manager != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( manager.DataRow );

            if( visibleRow != null )
            {
               return visibleRow.DetailManagerBounds;
            }

            return Rectangle.Empty;
         }

         RowSelector rowSelector = element as RowSelector;

         if( rowSelector != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

            if( visibleRow != null )
            {
               return visibleRow.RowSelectorBounds;
            }

            return Rectangle.Empty;
         }

         FixedColumnSplitter fixedColumnSplitter = element as FixedColumnSplitter;

         if( fixedColumnSplitter != null )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );

            if( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.Bounds;
            }

            return Rectangle.Empty;
         }


         return Rectangle.Empty;
      }

      /// <summary>
      /// Same dispatch as GetVisualElementBounds, returning client rectangles.
      /// </summary>
      public System.Drawing.Rectangle GetVisualElementClientRectangle( VisualGridElement element )
      {
         Row row = element as Row;

         if( row != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

            if( visibleRow != null )
            {
               return visibleRow.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         Cell cell = element as Cell;

         if( cell != null )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( cell );

            if( visibleCell != null )
            {
               return visibleCell.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelectorPane rowSelectorPane = element as RowSelectorPane;

         if( rowSelectorPane != null )
         {
            this.Update();

            return m_rowSelectorPaneClientRectangle;
         }

         GroupMargin groupMargin = element as GroupMargin;

         if( groupMargin != null )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( groupMargin );

            if( visibleGroupMargin != null )
            {
               return visibleGroupMargin.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         DetailGridManager manager = element as DetailGridManager;

         if( manager != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( manager.DataRow );

            if( visibleRow != null )
            {
               return visibleRow.DetailManagerClientRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelector rowSelector = element as RowSelector;

         if( rowSelector != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

            if( visibleRow != null )
            {
               return visibleRow.RowSelectorClientRectangle;
            }

            return Rectangle.Empty;
         }

         FixedColumnSplitter fixedColumnSplitter = element as FixedColumnSplitter;

         if( fixedColumnSplitter != null )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );

            if( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.ClientRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Same dispatch, returning display rectangles.
      /// </summary>
      public System.Drawing.Rectangle GetVisualElementDisplayRectangle( VisualGridElement element )
      {
         Row row = element as Row;

         if( row != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

            if( visibleRow != null )
            {
               return visibleRow.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         Cell cell = element as Cell;

         if( cell != null )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( cell );

            if( visibleCell != null )
            {
               return visibleCell.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelectorPane rowSelectorPane = element as RowSelectorPane;

         if( rowSelectorPane != null )
         {
            this.Update();

            return m_rowSelectorPaneDisplayRectangle;
         }

         GroupMargin groupMargin = element as GroupMargin;

         if( groupMargin != null )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( groupMargin );

            if( visibleGroupMargin != null )
            {
               return visibleGroupMargin.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         DetailGridManager manager = element as DetailGridManager;

         if( manager != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( manager.DataRow );

            if( visibleRow != null )
            {
               return visibleRow.DetailManagerDisplayRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelector rowSelector = element as RowSelector;

         if( rowSelector != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

            if( visibleRow != null )
            {
               return visibleRow.RowSelectorDisplayRectangle;
            }

            return Rectangle.Empty;
         }

         FixedColumnSplitter fixedColumnSplitter = element as FixedColumnSplitter;

         if( fixedColumnSplitter != null )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );

            if( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Same dispatch, returning client positions in control coordinates.
      /// </summary>
      public System.Drawing.Point GetVisualElementClientPosition( VisualGridElement element )
      {
         Row row = element as Row;

         if( row != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

            if( visibleRow != null )
            {
               return visibleRow.ClientPosition;
            }

            return Point.Empty;
         }

         Cell cell = element as Cell;

         if( cell != null )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( cell );

            if( visibleCell != null )
            {
               return visibleCell.ClientPosition;
            }

            return Point.Empty;
         }

         RowSelectorPane rowSelectorPane = element as RowSelectorPane;

         if( rowSelectorPane != null )
         {
            this.Update();

            return m_rowSelectorPaneClientPosition;
         }

         GroupMargin groupMargin = element as GroupMargin;

         if( groupMargin != null )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( groupMargin );

            if( visibleGroupMargin != null )
            {
               return visibleGroupMargin.ClientPosition;
            }

            return Point.Empty;
         }

         DetailGridManager manager = element as DetailGridManager;

         if( manager != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( manager.DataRow );

            if( visibleRow != null )
            {
               return visibleRow.DetailManagerClientPosition;
            }

            return Point.Empty;
         }

         RowSelector rowSelector = element as RowSelector;

         if( rowSelector != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

            if( visibleRow != null )
            {
               return visibleRow.RowSelectorClientPosition;
            }

            return Point.Empty;
         }

         FixedColumnSplitter fixedColumnSplitter = element as FixedColumnSplitter;

         if( fixedColumnSplitter != null )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );

            if( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.ClientPosition;
            }

            return Point.Empty;
         }

         return Point.Empty;
      }

      /// <summary>
      /// For rows, detail managers and row selectors this returns the clipped visible rectangle;
      /// for cells, group margins, splitters and the pane it returns the display rectangle.
      /// </summary>
      public System.Drawing.Rectangle GetVisualElementVisibleRectangle( VisualGridElement element )
      {
         Row row = element as Row;

         if( row != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( row );

            if( visibleRow != null )
            {
               return visibleRow.VisibleRectangle;
            }

            return Rectangle.Empty;
         }

         Cell cell = element as Cell;

         if( cell != null )
         {
            VisibleCell visibleCell = this.GetVisibleCellFromCell( cell );

            if( visibleCell != null )
            {
               return visibleCell.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelectorPane rowSelectorPane = element as RowSelectorPane;

         if( rowSelectorPane != null )
         {
            this.Update();

            return m_rowSelectorPaneDisplayRectangle;
         }

         GroupMargin groupMargin = element as GroupMargin;

         if( groupMargin != null )
         {
            VisibleGroupMargin visibleGroupMargin = this.GetVisibleGroupMarginFromGroupMargin( groupMargin );

            if( visibleGroupMargin != null )
            {
               return visibleGroupMargin.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         DetailGridManager manager = element as DetailGridManager;

         if( manager != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( manager.DataRow );

            if( visibleRow != null )
            {
               return visibleRow.DetailManagerVisibleRectangle;
            }

            return Rectangle.Empty;
         }

         RowSelector rowSelector = element as RowSelector;

         if( rowSelector != null )
         {
            VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

            if( visibleRow != null )
            {
               return visibleRow.RowSelectorVisibleRectangle;
            }

            return Rectangle.Empty;
         }

         FixedColumnSplitter fixedColumnSplitter = element as FixedColumnSplitter;

         if( fixedColumnSplitter != null )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = this.GetVisibleFixedColumnSplitterFromFixedColumnSplitter( fixedColumnSplitter );

            if( visibleFixedColumnSplitter != null )
            {
               return visibleFixedColumnSplitter.DisplayRectangle;
            }

            return Rectangle.Empty;
         }

         return Rectangle.Empty;
      }

      /// <summary>
      /// Null-free lookup for a single selector; Empty when its row is not laid out.
      /// </summary>
      public System.Drawing.Rectangle GetRowSelectorVisibleRectangle( RowSelector rowSelector )
      {
         VisibleRow visibleRow = this.GetVisibleRowFromRow( rowSelector.Row );

         if( visibleRow != null )
         {
            return visibleRow.RowSelectorVisibleRectangle;
         }

         return Rectangle.Empty;
      }
      /// <summary>
      /// Returns the row laid out just above this one. The top body row yields the last fixed
      /// header row; the first header row and all footer rows yield null.
      /// </summary>
      public Row GetPreviousVisibleRowFromRow( Row row )
      {
         VisibleRow visibleRow = GetVisibleRowFromRow( row );
         Row previousVisibleRow = null;
         int index = 0;

         if( visibleRow != null )
         {
            if( this.FixedHeaderVisibleRows.Contains( visibleRow ) )
            {
               index = this.FixedHeaderVisibleRows.IndexOf( visibleRow );

               if( index > 0 )
                  previousVisibleRow = this.FixedHeaderVisibleRows[ index - 1 ].Row;
            }
            else if( this.BodyVisibleRows.Contains( visibleRow ) )
            {

               index = this.BodyVisibleRows.IndexOf( visibleRow );

               if( index > 0 )
                  previousVisibleRow = this.BodyVisibleRows[ index - 1 ].Row;
               else if( this.FixedHeaderVisibleRows.Count > 0 )
                  previousVisibleRow = this.FixedHeaderVisibleRows[ this.FixedHeaderVisibleRows.Count - 1 ].Row;
            }
         }
         return previousVisibleRow;
      }

      public VisualGridElement GetVisualGridElementAtPoint( System.Drawing.Point point )
      {
         return this.GetVisualGridElementAtPoint( point.X, point.Y );
      }

      public VisualGridElement GetVisualGridElementAtPoint( int x, int y )
      {
         return this.GetVisualGridElementAtPoint( x, y, false );
      }

      /// <summary>
      /// Checks elements in priority order: splitters unless excluded, fixed header rows, fixed
      /// footer rows, body rows, group margins, then the row selector pane. Points outside the
      /// client area yield null.
      /// </summary>
      public VisualGridElement GetVisualGridElementAtPoint( int x, int y, bool excludeFixedColumnSplitter )
      {
         Rectangle gridClientRectangle = this.GetGridClientRectangle();
         if( gridClientRectangle.Contains( x, y ) == false )
         {
            return null;
         }

         if( excludeFixedColumnSplitter == false )
         {
            foreach( VisibleFixedColumnSplitter visibleFixedColumnSplitter in this.VisibleFixedColumnSplitters )
            {
               Point fixedColumnSplitterClientPosition = visibleFixedColumnSplitter.ClientPosition;

               using( Region fixedColumnSplitterClipRegion = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
               {
                  // The stored region is relative to the splitter's client position, so it is
                  // moved into control coordinates before testing.
                  fixedColumnSplitterClipRegion.Translate( fixedColumnSplitterClientPosition.X, fixedColumnSplitterClientPosition.Y );

                  if( fixedColumnSplitterClipRegion.IsVisible( x, y ) == true )
                  {
                     return visibleFixedColumnSplitter.FixedColumnSplitter;
                  }
               }
            }
         }

         VisualGridElement visualGridElement = this.GetVisualGridElementAtPoint( this.FixedHeaderVisibleRows, x, y );

         if( visualGridElement != null )
         {
            return visualGridElement;
         }

         visualGridElement = this.GetVisualGridElementAtPoint( this.FixedFooterVisibleRows, x, y );

         if( visualGridElement != null )
         {
            return visualGridElement;
         }

         visualGridElement = this.GetVisualGridElementAtPoint( this.BodyVisibleRows, x, y );

         if( visualGridElement != null )
         {
            return visualGridElement;
         }

         foreach( VisibleGroupMargin visibleGroupMargin in this.VisibleGroupMargins )
         {
            if( visibleGroupMargin.Bounds.Contains( x, y ) )
            {
               return visibleGroupMargin.GroupSideMargin;
            }
         }

         if( m_rowSelectorPaneBounds.Contains( x, y ) )
         {
            return m_rowSelectorPane;
         }

         return null;
      }

      /// <summary>
      /// Rebuilds the whole layout when dirty and not suspended, using one shared Graphics with row
      /// height caching on. On failure the bounds are cleared and the exception is rethrown.
      /// Afterwards the root grid's first visible column is refreshed, and FirstVisibleRowChanged
      /// is raised if the top row moved.
      /// </summary>
      private void Update()
      {
         if( m_dirty == false || this.LayoutSuspended == true )
         {
            return;
         }

         // Re-entry is a programming error: the nested geometry calls inside the layout pass read
         // fields directly or guard with m_updating.
         if( m_updating )
         {
            throw new InvalidOperationException( "An attempt was made to update the PaintManager while it is already updating." );
         }

         ScrollManager scrollManager = m_gridControl.ScrollManager;
         // Scroll events are held back so that values set during layout do not dirty it again
         // midway.
         scrollManager.SuspendScrolling();

         this.BeginRowHeightCaching();

         m_updating = true;

         // Kept to detect whether layout matching the scroll bar moved the top row.
         Row oldRow = m_firstVisibleBodyRow;

         System.Drawing.Graphics graphics = this.GetGraphics();

         try
         {
            this.ResetCachedRowWidth();

            this.ResetBounds();
            // Cleared before the calculation, so accessors that call Update from inside it return
            // early instead of reaching the re-entry check.
            m_dirty = false;
            Rectangle gridRectangle;
            // Also matches the top row and column to the scroll bars and decides which bars show.
            this.CalculateGridRectangleAdjustedToScrollBar( graphics, out gridRectangle );

            //Update the positions of the fixed rows and the body
            this.CalculateRowSelectorPaneRectangles( ref gridRectangle );

            // Headers take space from the top and footers from the bottom; what remains becomes
            // the body.
            this.CalculateFixedHeaderVisibleRows( graphics, ref gridRectangle );
            this.CalculateFixedFooterVisibleRows( graphics, ref gridRectangle );

            // The body rectangle is the remaining rectangle.
            m_gridBodyBounds = gridRectangle;

            // Group margins and splitters are built from the finished row lists, so they must
            // follow the rows.
            this.CalculateBodyVisibleRows( graphics, ref gridRectangle );
            this.CalculateGroupMargins();
            this.CalculateFixedColumnSplitters();
         }
         catch
         {
            // A failed pass leaves empty geometry rather than a half-built layout.
            this.ResetBounds();
            throw;
         }
         finally
         {
            m_updating = false;

            this.ReleaseGraphics();
            this.EndRowHeightCaching();

            scrollManager.ResumeScrolling();
         }

         // Runs after m_updating is cleared, because it does nothing during a pass.
         this.UpdateRootGridFirstVisibleColumn();

         if( !object.ReferenceEquals( m_firstVisibleBodyRow, oldRow ) )
         {
            m_gridControl.OnFirstVisibleRowChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Clears the pane geometry, the body bounds, the fixed column position cache and all visible
      /// lists. The top row, first column and the row height and width caches are kept.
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
      /// Moves the top body row to match the vertical scroll value, starting from whichever of the
      /// top row, the first row or the last row is closest. Then it takes the first visible column
      /// from the horizontal value. On failure both are restored and the exception is rethrown.
      /// </summary>
      private void SynchronizeWithScrollBars()
      {
         Row previousFirstVisibleBodyRow = m_firstVisibleBodyRow;
         int previousFirstVisibleBodyRowPaintIndex = m_firstVisibleBodyRowPaintIndex;
         int previousFirstVisibleColumnPaintIndex = m_firstVisibleColumnPaintIndex;

         try
         {

            // Get the top of the body.
            int paintIndex = m_firstVisibleBodyRowPaintIndex;
            Row row = m_firstVisibleBodyRow;

            // With no top row, the walk starts at the first paintable row with index 0, or at -1
            // when there are none.
            if( paintIndex == -1 )
            {
               paintIndex = ( m_gridControl.RootGrid.PaintableRowCount == 0 ) ? -1 : 0;
               if( paintIndex != -1 )
               {
                  Int32 index = 0;
                  row = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref index );
               }
            }

            // Position the rows correctly.
            if( paintIndex != -1 )
            {
               int delta = m_gridControl.ScrollManager.VerticalScrollValue - paintIndex;
               int absDelta = Math.Abs( delta );

               // paintIndex now holds the target index, and delta the number of rows to move.
               paintIndex = paintIndex + delta;

               // A target closer to the first row is reached from there. Example: current 100 and
               // target 3 walk 3 rows down from the first row instead of 97 up.
               if( paintIndex < absDelta )
               {
                  int index = 0;
                  delta = paintIndex;
                  row = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref index );
               }
               else
               {
                  // A target closer to the last row is reached upward from there. Example: 1000
                  // rows, current 10 and target 990 walk 9 rows up from the last.
                  int lastRowPaintIndex = m_gridControl.RootGrid.PaintableRowCount - 1;
                  int rowsAfterLastVisibleRowPaintIndex = lastRowPaintIndex - paintIndex;

                  if( rowsAfterLastVisibleRowPaintIndex < absDelta )
                  {
                     int index = 0;
                     delta = -rowsAfterLastVisibleRowPaintIndex;
                     row = m_gridControl.RootGrid.GetLastRow( RowState.Paintable, ref index );
                  }
               }

               // We go down.
               if( delta > 0 )
               {
                  while( delta != 0 )
                  {
                     // Running off the list before delta reaches zero means the scroll value and
                     // the row count disagree.
                     if( row == null )
                     {
                        throw new System.InvalidOperationException( "An attempt was made to synchronize with the scroll bars. For an unknown reason, it was impossible to synchronize with the scroll bars." );
                     }

                     int index = 0;
                     row = row.GetNextRow( RowState.Paintable, ref index );
                     delta--;
                  }
               }
               else
               {
                  // We go up.
                  while( delta != 0 )
                  {
                     if( row == null )
                     {
                        throw new System.InvalidOperationException( "An attempt was made to synchronize with the scroll bars. For an unknown reason, it was impossible to synchronize with the scroll bars." );
                     }

                     int index = 0;
                     row = row.GetPreviousRow( RowState.Paintable, ref index );
                     delta++;
                  }
               }
            }

            // Inside Update these setters store values without pushing them back to the scroll
            // bars.
            this.SetFirstVisibleBodyRow( row, paintIndex );

            // Horizontal scrollbar.
            this.SetFirstVisibleColumn( m_gridControl.ScrollManager.HorizontalScrollValue );
         }
         catch
         {
            this.SetFirstVisibleBodyRow( previousFirstVisibleBodyRow, previousFirstVisibleBodyRowPaintIndex );
            this.SetFirstVisibleColumn( previousFirstVisibleColumnPaintIndex );
            throw;
         }
      }

      /// <summary>
      /// Replaced at the start of every Update, so row widths are recalculated for each layout.
      /// </summary>
      private void ResetCachedRowWidth()
      {
         m_cachedRowWidth = new Hashtable( 4 );
      }
      /// <summary>
      /// Adds up the heights of the group's paintable rows in order until the total passes the
      /// height or a row outside the group is reached; the group fits when the total stays within
      /// the height.
      /// </summary>
      private bool AllRowsOfGroupFitInGridBody( System.Drawing.Graphics graphics, GroupBase group, int gridBodyHeight )
      {
         int deltaIndex = 0;
         int currentHeight = 0;

         Row currentRow = group.GetFirstRow( RowState.Paintable, ref deltaIndex );
         while( currentRow != null )
         {
            currentHeight += this.GetRowHeight( currentRow, graphics );

            if( currentHeight > gridBodyHeight )
            {
               break;
            }

            currentRow = currentRow.GetNextRow( RowState.Paintable, ref deltaIndex );

            if( currentRow != null )
            {
               GroupBase rowGroup = currentRow.ParentGroup;
               if( ( rowGroup != group ) && ( rowGroup.IsChildOf( group ) == false ) )
               {
                  break;
               }
            }
         }

         return ( currentHeight <= gridBodyHeight );
      }

      /// <summary>
      /// Collects the chain from the group up through its parent groups, crossing each detail grid
      /// through its parent data row. Then, outermost first, each element is made visible and each
      /// group is expanded, except the first group when expandFirstGroup is false.
      /// </summary>
      private void MakeGroupVisibleAndExpanded( GroupBase firstGroup, bool expandFirstGroup )
      {
         System.Collections.ArrayList groupList = new System.Collections.ArrayList();

         GroupBase group = firstGroup;

         do
         {
            while( group != null )
            {
               groupList.Add( group );
               group = group.ParentGroup;
            }

            int groupCount = groupList.Count;
            if( groupCount != 0 )
            {
               // The last collected group is the top of one grid. If that grid is a detail grid
               // with a parent data row, the row is added and the climb continues from the row's
               // group.
               DetailGrid detailGrid = groupList[ groupCount - 1 ] as DetailGrid;
               if( detailGrid != null )
               {
                  DataRow parentDataRow = detailGrid.ParentDataRow;
                  if( parentDataRow != null )
                  {
                     groupList.Add( parentDataRow );
                     group = ( parentDataRow == null ) ? null : parentDataRow.ParentGroup;
                  }
               }
            }
         }
         while( group != null );

         // Outer elements are handled first, so each inner one is made visible inside an already
         // expanded parent.
         for( int i = groupList.Count - 1; i >= 0; i-- )
         {
            GridElement element = groupList[ i ] as GridElement;
            element.MakeVisible();

            group = element as GroupBase;
            if( group != null )
            {
               if( ( expandFirstGroup == true ) || ( firstGroup != group ) )
               {
                  group.Expand();
               }
            }
         }
      }

      /// <summary>
      /// Refreshes the root grid's first visible scrolling column from the effective first index
      /// and raises FirstVisibleColumnChanged when it changes. It does nothing during Update.
      /// </summary>
      private void UpdateRootGridFirstVisibleColumn()
      {
         if( m_updating )
            return;

         Column oldFirstVisibleColumn = m_rootGridFirstVisibleColumn;

         MasterGrid rootGrid = m_gridControl.RootGrid;
         int firstPaintIndex = this.GetFirstVisibleScrollingColumnPaintIndex( rootGrid );

         ColumnList columns = rootGrid.Columns;

         int paintableScrollingColumnCount = columns.PaintableScrollingColumnCount;

         // An index of -1, or one past the grid's scrolling columns, means no first visible
         // column.
         if( ( firstPaintIndex == -1 ) || ( firstPaintIndex >= paintableScrollingColumnCount ) )
         {
            m_rootGridFirstVisibleColumn = null;
         }
         else
         {
            m_rootGridFirstVisibleColumn = columns.GetScrollingColumnFromPaintIndex( firstPaintIndex );
         }

         if( oldFirstVisibleColumn != m_rootGridFirstVisibleColumn )
         {
            m_gridControl.OnFirstVisibleColumnChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Only a scroll value that differs from the stored top index, which means the user scrolled,
      /// marks the layout dirty; values pushed by SetFirstVisibleBodyRow match and are ignored.
      /// </summary>
      private void ScrollManager_VerticalScrollValueChanged( object sender, EventArgs e )
      {
         if( m_gridControl.ScrollManager.VerticalScrollValue != m_firstVisibleBodyRowPaintIndex )
         {
            if( !m_updating )
            {
               this.Invalidate();
            }
         }
      }

      /// <summary>
      /// Same rule for the horizontal bar against the stored first column index.
      /// </summary>
      private void ScrollManager_HorizontalScrollValueChanged( object sender, EventArgs e )
      {
         if( m_gridControl.ScrollManager.HorizontalScrollValue != m_firstVisibleColumnPaintIndex )
         {
            if( !m_updating )
            {
               this.Invalidate();
            }
         }
      }

      // Constants
      private const int DropLineWidth = 2;

      // Construction fields
      private GridControl m_gridControl;

      // General
      private int m_suspendCount = 0;
      /// <summary>
      /// Starts true, so the first geometry request lays out.
      /// </summary>
      private bool m_dirty = true;
      /// <summary>
      /// Set for the length of Update; it blocks re-entry and stops setters from pushing values or
      /// raising events midway.
      /// </summary>
      private bool m_updating;

      /// <summary>
      /// Grid to first fixed column x; replaced by ResetBounds.
      /// </summary>
      private Hashtable m_firstFixedColumnLeftPosition = new Hashtable( 5 );

      // RowSelectorPane
      private RowSelectorPane m_rowSelectorPane;
      /// <summary>
      /// Bounds are in control coordinates; the client and display rectangles are relative to the
      /// client position.
      /// </summary>
      private System.Drawing.Rectangle m_rowSelectorPaneBounds;
      private System.Drawing.Rectangle m_rowSelectorPaneClientRectangle;
      private System.Drawing.Rectangle m_rowSelectorPaneDisplayRectangle;
      private System.Drawing.Point m_rowSelectorPaneClientPosition;
      private Borders m_rowSelectorPaneBorders;

      // Visible rows
      private System.Drawing.Rectangle m_gridBodyBounds;
      /// <summary>
      /// These lists are rebuilt on each Update and cleared by ResetBounds.
      /// </summary>
      private VisibleRowList m_bodyVisibleRows = new VisibleRowList();
      private VisibleRowList m_fixedHeaderVisibleRows = new VisibleRowList();
      private VisibleRowList m_fixedFooterVisibleRows = new VisibleRowList();

      // Group Margins and DetailGridRowSelector
      private VisibleGroupMarginList m_visibleGroupMargins = new VisibleGroupMarginList();
      /// <summary>
      /// One entry per splitter shown, with the rows that show it.
      /// </summary>
      private VisibleFixedColumnSplitterList m_fixedVisibleColumnSplitters = new VisibleFixedColumnSplitterList();

      // Scroll bars
      private bool m_verticalScrollRequired;
      private bool m_horizontalScrollRequired;

      // What it represents
      private Row m_firstVisibleBodyRow;
      /// <summary>
      /// -1 goes with a null top row; otherwise it is the top row's position among the paintable
      /// body rows.
      /// </summary>
      private int m_firstVisibleBodyRowPaintIndex = -1;
      /// <summary>
      /// -1 when no scrolling column is first visible; otherwise a scrolling column paint index
      /// equal to the horizontal scroll value.
      /// </summary>
      private int m_firstVisibleColumnPaintIndex = -1;

      /// <summary>
      /// Compared before and after each refresh to raise FirstVisibleColumnChanged.
      /// </summary>
      private Column m_rootGridFirstVisibleColumn;

      // Caching
      private Hashtable m_paintableColumnCount = new Hashtable( 32 );
      /// <summary>
      /// The largest count in the tally table with a positive tally; it is the horizontal scroll
      /// maximum.
      /// </summary>
      private int m_maxPaintableScrollingColumnCount = 0;

      /// <summary>
      /// Nesting depth of BeginRowHeightCaching; heights are measured and stored only while it is
      /// above zero.
      /// </summary>
      private int m_cachingRowHeight = 0;
      /// <summary>
      /// Row to measured height. Entries for rows still in view survive the end of caching and are
      /// still returned by GetRowHeight.
      /// </summary>
      private Hashtable m_cachedRowHeight = new Hashtable( 20 );
      /// <summary>
      /// Grid to summed column width, replaced at each Update.
      /// </summary>
      private Hashtable m_cachedRowWidth = new Hashtable( 4 );

      /// <summary>
      /// Defaults to 0, so the client area is not inset until a width is set.
      /// </summary>
      private int m_gridBorderWidth;

      /// <summary>
      /// -1 means no drop or resizing line is currently drawn.
      /// </summary>
      private int m_previousLine = -1;
      /// <summary>
      /// A partly transparent hot-track colour shared by every drop marker.
      /// </summary>
      private static readonly System.Drawing.Color DropLineColor = System.Drawing.Color.FromArgb( 200, System.Drawing.SystemColors.HotTrack );
      /// <summary>
      /// Area of the last drop or resizing line, invalidated to erase it.
      /// </summary>
      private System.Drawing.Rectangle m_previousLineRectangle;

      /// <summary>
      /// The Graphics currently shared by GetGraphics callers, or null when none is held.
      /// </summary>
      private System.Drawing.Graphics m_cachedGraphics;
      /// <summary>
      /// Outstanding acquisitions; the cached Graphics is released when this returns to zero.
      /// </summary>
      private int m_cachedGraphicsRefCount;
      /// <summary>
      /// Graphics objects saved by nested acquisitions, popped one per release.
      /// </summary>
      private System.Collections.ArrayList m_oldCachedGraphics = new System.Collections.ArrayList( 2 );

      /// <summary>
      /// Nesting depth of paintable state batches; only the outermost Begin and End do work.
      /// </summary>
      private int m_inBatchChangePaintableCount;
      /// <summary>
      /// Set when the top row is hidden during a batch, so the replacement is chosen at the batch's
      /// end.
      /// </summary>
      private bool m_changeFirstVisible;
      /// <summary>
      /// First row reported unchanged after the top row was hidden; it becomes the new top at the
      /// batch's end.
      /// </summary>
      private Row m_newFirstVisibleRow;

      /// <summary>
      /// Reused for every painted row to avoid creating one object per row.
      /// </summary>
      private VisualGridElement.ColorToPaint m_rowColorToPaint = new VisualGridElement.ColorToPaint();

      // BringRowIntoView saved to be executed when ResumeLayout() is called. 
      private Row m_pendingBringRowIntoView;
   }

}
