/*
 * Lays out and paints one printed page of a grid. CalculateRectangleForOnePage splits the page
 * into a row selector pane strip on the left, fixed header rows from the top, fixed footer rows
 * from the bottom, and a body that takes as many rows as fit; it then derives group margins and
 * fixed column splitters from the placed rows. The results are kept in the visible-row,
 * group-margin and splitter lists and the pane rectangles, which the Print methods read to draw
 * backgrounds, margins, splitters, rows, cells and tree lines. Layout must therefore run for a
 * page before any Print method, and each layout pass clears the lists and the per-grid caches.
 * PrintGrid only creates a GridPrintDocument for the control and either previews or prints it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Viewers;
using Xceed.UI;
using Xceed.Utils.Drawing;

namespace Xceed.Grid
{
   /// <summary>
   /// Holds the layout of the page most recently computed. One instance is bound to one GridControl
   /// and one RowSelectorPane for its lifetime, and every page replaces the state left by the
   /// previous one.
   /// </summary>
   internal class PrintManager
   {
      /// <summary>
      /// Both arguments are required; a null grid or pane throws ArgumentNullException before any
      /// field is set.
      /// </summary>
      public PrintManager( GridControl grid, RowSelectorPane rowSelectorPane )
      {
         if( grid == null )
            throw new ArgumentNullException( "grid" );

         if( rowSelectorPane == null )
            throw new ArgumentNullException( "rowSelectorPane" );

         m_rowSelectorPane = rowSelectorPane;
         m_gridControl = grid;
      }

      /// <summary>
      /// The GridPrintDocument and the optional PrintPreviewDialog are both disposed when the using
      /// blocks exit. With preview, ShowDialog blocks until the dialog closes; without it, Print
      /// sends the document straight to the printer.
      /// </summary>
      public void PrintGrid( bool printPreview )
      {
         using( GridPrintDocument gridPrintDocument = new GridPrintDocument( m_gridControl ) )
         {
            if( printPreview )
            {
               using( PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog() )
               {
                  printPreviewDialog.Document = gridPrintDocument;
                  printPreviewDialog.ShowDialog();
               }
            }
            else
            {
               gridPrintDocument.Print();
            }
         }
      }

      /// <summary>
      /// Order matters: the caches and lists are cleared first; the pane strip is cut off the left;
      /// headers take height from the top and footers from the bottom; whatever height is left
      /// becomes the body. Group margins and splitters are computed last because they are built
      /// from the rows already placed. On return, currentPrintingRow is the first body row not
      /// placed on this page (null once all rows are placed), and
      /// currentPrintingFirstColumnPaintIndex has gained a 0 entry for every grid met for the first
      /// time.
      /// </summary>
      public void CalculateRectangleForOnePage( Graphics graphics, Rectangle pageRectangle, Hashtable currentPrintingFirstColumnPaintIndex, ref Row currentPrintingRow, out Hashtable lastColumnPaintIndex, out Rectangle bodyRectangle )
      {
         this.ResetCachedRowWidth();

         this.ResetBounds();

         // Captured before pageRectangle is narrowed, so splitters can span the full page height,
         // headers and footers included.
         Rectangle totalRectangle = pageRectangle;

         // The pane goes first so that header, footer and body rows all start to the right of it.
         this.CalculateRowSelectorPaneRectangles( ref pageRectangle );
         this.CalculateFixedHeaderVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref pageRectangle );
         this.CalculateFixedFooterVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref pageRectangle );

         // Copied after headers and footers have taken their share and before body rows consume
         // height, so bodyRectangle is the whole area between the fixed header and fixed footer
         // rows.
         bodyRectangle = pageRectangle;
         this.CalculateBodyVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref currentPrintingRow, ref pageRectangle );

         // Both steps read m_bodyVisibleRows, so they must follow CalculateBodyVisibleRows.
         this.CalculateGroupMargins( bodyRectangle );
         this.CalculateFixedColumnSplitters( totalRectangle, bodyRectangle );

         // One entry per grid in the incoming table, which by now includes the grids added during
         // layout.
         lastColumnPaintIndex = new Hashtable();
         foreach( DictionaryEntry de in currentPrintingFirstColumnPaintIndex )
         {
            int firstColumnPaintIndex = ( int )de.Value;
            DetailGrid currentGrid = ( DetailGrid )de.Key;

            int columnCount = currentGrid.Columns.PaintableScrollingColumnCount;
            // When the first index is already past the last scrolling column, the column count
            // itself is stored. For example, a grid with 5 scrolling columns and a first index of
            // 5 gets 5.
            if( firstColumnPaintIndex < columnCount )
            {
               Column lastVisibleColumn = this.GetLastVisibleColumn( firstColumnPaintIndex, currentGrid, bodyRectangle );

               // -1 is stored when GetLastVisibleColumn finds no scrolling column at all.
               int lastColumnPaintIndexForGrid = ( lastVisibleColumn == null ) ? -1 : lastVisibleColumn.PaintIndex;

               lastColumnPaintIndex.Add( currentGrid, lastColumnPaintIndexForGrid );
            }
            else
            {
               lastColumnPaintIndex.Add( currentGrid, columnCount );
            }
         }
      }

      /// <summary>
      /// Walks the scrolling columns from the first one printed and subtracts their widths from the
      /// space left of bodyRectangle's right edge. With 300 pixels available and widths 100, 120
      /// and 150, the totals go 200, 80, -70, and the 120 column is returned because the 150 one
      /// does not fit. With widths 100 and 200, the total reaches exactly 0 and the 200 column is
      /// returned. When even the first column is wider than the space, that first column is still
      /// returned, so any grid with scrolling columns yields at least one.
      /// </summary>
      public Column GetLastVisibleColumn( int currentColumnPaintIndex, DetailGrid detailGrid, Rectangle bodyRectangle )
      {
         // With no scrolling columns there is nothing to walk, and the caller maps the null to -1.
         if( detailGrid.Columns.PaintableScrollingColumnCount == 0 )
            return null;

         // Available width for scrolling columns.
         int realGridWidth = this.GetAvailableScrollingColumnsWidth( detailGrid, bodyRectangle );

         Column lastColumn = null;
         // First scrolling column visible.
         Column currentScrollingColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( this.GetFirstVisibleScrollingColumnPaintIndex( currentColumnPaintIndex, detailGrid, bodyRectangle ) );

         // The first column is charged before the loop, so the loop only runs while space remains
         // after it.
         realGridWidth -= currentScrollingColumn.Width;
         while( realGridWidth > 0 && currentScrollingColumn != null )
         {
            lastColumn = currentScrollingColumn;
            currentScrollingColumn = currentScrollingColumn.GetNextPaintableColumn();

            if( currentScrollingColumn != null )
               realGridWidth -= currentScrollingColumn.Width;
         }

         // Either the walk ran out of columns or the last column tried overflowed; in both cases
         // the last column that fit is the answer, if one was found.
         if( ( currentScrollingColumn == null ) || ( realGridWidth < 0 ) )
         {
            if( lastColumn != null )
               return lastColumn;
         }

         return currentScrollingColumn;
      }

      /// <summary>
      /// Builds the area a splitter may paint in: the union of the visible rectangles of the rows
      /// it crosses, each moved into the splitter's coordinates and cut to the splitter's own
      /// rectangle. It starts from an empty region, so a splitter with no rows gets an empty
      /// region. Only the RegionData is returned, which lets the Region be disposed here while
      /// PrintFixedColumnSplitters rebuilds it when painting.
      /// </summary>
      private RegionData CreateClipRegionForFixedColumnSplitter( Point fixedColumnSplitterClientPosition, Rectangle fixedColumnSplitterVisibleRectangle, VisibleRowList visibleRows )
      {
         Region clipRegion = new Region( Rectangle.Empty );
         try
         {
            int count = visibleRows.Count;
            for( int i = 0; i != count; i++ )
            {
               VisibleRow visibleRow = visibleRows[ i ];
               Row row = visibleRow.Row;

               Rectangle currentVisibleRectangle = visibleRow.VisibleRectangle;
               Point currentClientPosition = visibleRow.ClientPosition;
               // Shifts the row rectangle by the difference of the two client positions. A row at
               // client X 40 and a splitter at client X 100 moves the rectangle 60 pixels left.
               currentVisibleRectangle.Offset( currentClientPosition.X - fixedColumnSplitterClientPosition.X, currentClientPosition.Y - fixedColumnSplitterClientPosition.Y );
               currentVisibleRectangle.Intersect( fixedColumnSplitterVisibleRectangle );

               clipRegion.Union( currentVisibleRectangle );
            }

            return clipRegion.GetRegionData();
         }
         finally
         {
            clipRegion.Dispose();
         }
      }

      /// <summary>
      /// Removes from the clip each row that belongs directly to parentGroup and is not indented.
      /// Such rows were laid out across their own group margin in CalculateVisibleRowRectangles, so
      /// the margin must not paint over them.
      /// </summary>
      private void ClipRowsFromGroupMargin( Graphics graphics, GroupBase parentGroup, Point groupMarginClientPosition, VisibleRowList visibleRows )
      {
         int count = visibleRows.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleRow visibleRow = visibleRows[ i ];
            Row row = visibleRow.Row;

            if( ( row.ParentGroup == parentGroup ) && ( row.Indented == false ) )
            {
               Rectangle rowVisibleRectangle = visibleRow.VisibleRectangle;
               Point rowClientPosition = visibleRow.ClientPosition;
               // Converts the row rectangle from row client coordinates to the margin's client
               // coordinates before it is excluded.
               rowVisibleRectangle.Offset( rowClientPosition.X - groupMarginClientPosition.X, rowClientPosition.Y - groupMarginClientPosition.Y );
               graphics.SetClip( rowVisibleRectangle, CombineMode.Exclude );
            }
         }
      }
      /// <summary>
      /// Works on a one-pixel-wide strip at the margin's right edge (x = SideMargin.Width - 1). The
      /// strip is excluded beside rows of other groups and added back beside rows of parentGroup,
      /// one pixel higher. The result is that this edge column is drawn only next to the group's
      /// own rows.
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
               Rectangle detailRectangle = new Rectangle( parentGroup.SideMargin.Width - 1, visibleRow.ClientPosition.Y - groupMarginClientPosition.Y, 1, row.Height );
               graphics.SetClip( detailRectangle, CombineMode.Exclude );
            }
            else
            {
               Rectangle detailRectangle = new Rectangle( parentGroup.SideMargin.Width - 1, visibleRow.ClientPosition.Y - groupMarginClientPosition.Y - 1, 1, row.Height );
               graphics.SetClip( detailRectangle, CombineMode.Union );
            }
         }
      }

      /// <summary>
      /// Paints in three layers, each over the last: the control's BackColor fill, then the
      /// gradient map, then the background image if one is set.
      /// </summary>
      internal void PrintGridBackground( Graphics graphics, Rectangle pageRectangle )
      {
         // Paints the normal grid backcolor.
         Color BackButtonColor = m_gridControl.BackColor;
         using( SolidBrush ParentBackgroundSolidBrush = new SolidBrush( BackButtonColor ) )
         {
            graphics.FillRectangle( ParentBackgroundSolidBrush, pageRectangle );
         }

         // Paints grid gradient.
         GradientMap gradientMap = m_gridControl.GetGradientMapCore();

         GradientStyle gradientStyle;
         // Only Horizontal maps to a horizontal gradient; every other mode is drawn vertically.
         if( gradientMap.GradientMode == GradientMode.Horizontal )
            gradientStyle = GradientStyle.Horizontal;
         else
            gradientStyle = GradientStyle.Vertical;

         double[] gradientOffsets;
         Color[] gradientColors;
         // The offset and color arrays come back as matched pairs and are passed to
         // DrawGradientMap as they are.
         gradientMap.GetOffsetColorPairs( out gradientOffsets, out gradientColors );
         DrawTool.DrawGradientMap( graphics, pageRectangle, gradientStyle, gradientOffsets, gradientColors );

         Image backgroundImage = m_gridControl.BackgroundImage;
         if( backgroundImage != null )
         {
            DrawTool.DrawImage( graphics, pageRectangle, backgroundImage, m_gridControl.BackgroundImageAlignment, ( Xceed.Utils.Drawing.ImageStyle )m_gridControl.BackgroundImageStyle, true, 1.0 );
         }
      }

      /// <summary>
      /// Paints the left-hand row selector strip as a whole, separately from the per-row selectors
      /// painted in PrintVisibleRows.
      /// </summary>
      public void PrintRowSelectorPane( Graphics graphics )
      {
         // The bounds stay empty after ResetBounds when the page had no room or the pane is not
         // paintable, so nothing is drawn then.
         if( ( m_rowSelectorPaneBounds.Width <= 0 ) || ( m_rowSelectorPaneBounds.Height <= 0 ) )
            return;

         using( new GraphicsManager( graphics, new Point( 0, 0 ), m_rowSelectorPaneClientPosition, this.GetDisplayRectangleWithBorders( m_rowSelectorPaneDisplayRectangle, m_rowSelectorPaneBorders ) ) )
         {
            GroupBase parentGroup = m_rowSelectorPane.ParentGroup;

            // Non-indented fixed header and footer rows were widened leftwards over the pane in
            // CalculateVisibleRowRectangles, so when the pane belongs to the master grid those
            // rows are cut out of its clip.
            if( parentGroup is MasterGrid )
            {
               this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedHeaderVisibleRows );
               this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedFooterVisibleRows );
            }

            StatelessVisualGridElementStyle mergedVisualStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Idle );

            GridPaintEventArgs e = new GridPaintEventArgs( graphics, m_rowSelectorPaneClientPosition, m_rowSelectorPaneClientRectangle, m_rowSelectorPaneDisplayRectangle, mergedVisualStyle, m_rowSelectorPaneBounds.Width, true );
            // Borders are painted before the clip is narrowed to the client rectangle, because
            // they lie outside it; background, foreground and OnPaint are then kept inside.
            m_rowSelectorPane.PaintBorders( e );

            graphics.SetClip( m_rowSelectorPaneClientRectangle, CombineMode.Intersect );
            m_rowSelectorPane.PaintBackground( e );
            m_rowSelectorPane.PaintForeground( e );
            m_rowSelectorPane.OnPaint( e );
         }
      }

      /// <summary>
      /// Each splitter is clipped to the region built from the rows it crosses, so it shows only
      /// beside those rows and never in gaps between them.
      /// </summary>
      public void PrintFixedColumnSplitters( Graphics graphics )
      {
         int fixedColumnSplitterCount = m_fixedVisibleColumnSplitters.Count;
         for( int i = 0; i < fixedColumnSplitterCount; i++ )
         {
            VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ i ];
            Rectangle bounds = visibleFixedColumnSplitter.Bounds;

            FixedColumnSplitter fixedColumnSplitter = visibleFixedColumnSplitter.FixedColumnSplitter;
            Rectangle displayRectangleWithBorders = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );
            Point actualClientPosition = visibleFixedColumnSplitter.ClientPosition;
            using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleFixedColumnSplitter.ClientPosition, displayRectangleWithBorders ) )
            {
               StatelessVisualGridElementStyle mergedVisualStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Idle );

               FixedColumnSplitterPaintEventArgs e = new FixedColumnSplitterPaintEventArgs( graphics, actualClientPosition, visibleFixedColumnSplitter.ClientRectangle, visibleFixedColumnSplitter.DisplayRectangle, mergedVisualStyle, bounds.Width, false, m_gridControl, visibleFixedColumnSplitter.VisibleRows );
               // The Region is rebuilt from the stored RegionData and disposed right after SetClip
               // has combined it into the Graphics clip.
               using( Region region = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
               {
                  graphics.SetClip( region, CombineMode.Intersect );
               }
               fixedColumnSplitter.PaintBorders( e );

               // Background paint.
               GraphicsContainer state = graphics.BeginContainer();

               try
               {
                  graphics.SetClip( visibleFixedColumnSplitter.ClientRectangle, CombineMode.Intersect );
                  fixedColumnSplitter.PaintBackground( e );
                  fixedColumnSplitter.PaintForeground( e );
                  fixedColumnSplitter.OnPaint( e );
               }
               finally
               {
                  graphics.EndContainer( state );
               }
            }
         }
      }

      /// <summary>
      /// Each VisibleGroupMargin is painted once, covering all the rows it spans on this page.
      /// Before painting, the rows that overlap it are cut out of the clip.
      /// </summary>
      public void PrintGroupMargins( Graphics graphics )
      {
         int count = m_visibleGroupMargins.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ i ];
            Rectangle bounds = visibleGroupMargin.Bounds;
            GroupMargin groupMargin = visibleGroupMargin.GroupSideMargin;

            Point actualClientPosition = visibleGroupMargin.ClientPosition;
            using( new GraphicsManager( graphics, new Point( 0, 0 ), actualClientPosition, this.GetDisplayRectangleWithBorders( visibleGroupMargin.DisplayRectangle, visibleGroupMargin.Borders ) ) )
            {
               GroupBase parentGroup = groupMargin.ParentGroup;

               DetailGrid parentGrid = parentGroup as DetailGrid;
               // The detail-margin edge strip is handled only for a detail grid that has no
               // groups.
               if( parentGrid != null && parentGrid.Groups.Count == 0 )
               {
                  this.ClipRowsFromDetailMargin( graphics, parentGroup, actualClientPosition, visibleGroupMargin.VisibleRows );
               }

               // Body rows of this group that were laid out over the margin are excluded; for the
               // master grid, fixed header and footer rows are excluded as well, because they also
               // reach across it.
               this.ClipRowsFromGroupMargin( graphics, parentGroup, actualClientPosition, m_bodyVisibleRows );
               if( parentGroup is MasterGrid )
               {
                  this.ClipRowsFromGroupMargin( graphics, parentGroup, actualClientPosition, m_fixedHeaderVisibleRows );
                  this.ClipRowsFromGroupMargin( graphics, parentGroup, actualClientPosition, m_fixedFooterVisibleRows );
               }

               StatelessVisualGridElementStyle mergedVisualStyle = groupMargin.GetDisplayVisualStyle( VisualGridElementState.Idle );

               GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleGroupMargin.ClientPosition, visibleGroupMargin.ClientRectangle, visibleGroupMargin.DisplayRectangle, mergedVisualStyle, bounds.Width, true );

               // Same order as the pane: borders first, then the client clip, then background,
               // foreground and OnPaint.
               groupMargin.PaintBorders( e );

               graphics.SetClip( visibleGroupMargin.ClientRectangle, CombineMode.Intersect );
               groupMargin.PaintBackground( e );
               groupMargin.PaintForeground( e );
               groupMargin.OnPaint( e );
            }
         }
      }

      /// <summary>
      /// Paints each row in three parts: its row selector, its detail grid manager button if it has
      /// one, and the row itself. Within the row, cell backgrounds come before selection and error
      /// overlays, and cell borders and foregrounds come after the row's own foreground, so text is
      /// drawn on top of any highlight.
      /// </summary>
      private void PrintVisibleRows( VisibleRowList visibleRows, Graphics graphics )
      {
         int count = visibleRows.Count;
         // Read once; it is compared with each printed row to decide whether to draw the row focus
         // rectangle.
         Row currentRow = m_gridControl.RootGrid.CurrentRow;

         for( int i = 0; i != count; i++ )
         {
            VisibleRow visibleRow = visibleRows[ i ];
            Row currentPrintingRow = visibleRow.Row;
            Rectangle bounds = visibleRow.Bounds;
            Rectangle rowSelectorBounds = visibleRow.RowSelectorBounds;
            Rectangle detailBounds = visibleRow.DetailManagerBounds;

            // RowSelector paint

            RowSelector currentRowSelector = currentPrintingRow.RowSelector;

            using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorVisibleRectangle ) )
            {
               StatelessVisualGridElementStyle rowSelectorMergedVisualStyle = currentRowSelector.GetDisplayVisualStyle( VisualGridElementState.Idle );

               GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorClientRectangle, visibleRow.RowSelectorDisplayRectangle, rowSelectorMergedVisualStyle, rowSelectorBounds.Width, true );
               currentRowSelector.PaintBorders( e );

               graphics.SetClip( visibleRow.RowSelectorClientRectangle, CombineMode.Intersect );
               currentRowSelector.PaintBackground( e );
               currentRowSelector.PaintForeground( e );
               currentRowSelector.OnPaint( e );
            }

            // DetailGridManager paint

            DetailGridManager detailMargin = visibleRow.DetailManager;
            // Only DataRows in grids with detail grids get a DetailGridManager, and its rectangles
            // stay empty when no side margin was placed on the page.
            if( detailMargin != null )
            {
               using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerVisibleRectangle ) )
               {
                  StatelessVisualGridElementStyle detailMarginMergedVisualStyle = detailMargin.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerClientRectangle, visibleRow.DetailManagerDisplayRectangle, detailMarginMergedVisualStyle, detailBounds.Width, true );
                  detailMargin.PaintBorders( e );

                  graphics.SetClip( visibleRow.DetailManagerClientRectangle, CombineMode.Intersect );
                  detailMargin.PaintBackground( e );
                  detailMargin.PaintForeground( e );
                  detailMargin.OnPaint( e );
               }
            }

            // CellRow and SummaryRow paint

            using( new GraphicsManager( graphics, new Point( 0, 0 ), visibleRow.ClientPosition, visibleRow.VisibleRectangle ) )
            {
               StatelessVisualGridElementStyle currentMergedVisualStyle = currentPrintingRow.GetDisplayVisualStyle( VisualGridElementState.Idle );
               // The idle style is stored on the VisibleRow, and the event args below take
               // visibleRow.MergedVisualStyle from it.
               visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Idle, currentMergedVisualStyle );

               GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleRow.ClientPosition, visibleRow.ClientRectangle, visibleRow.DisplayRectangle, visibleRow.MergedVisualStyle, visibleRow.BottomBorderWidth, true );

               // The bottom border rectangle can reach past VisibleRectangle after
               // CalculateBodyVisibleRows widens it to meet the next row, so it is added to the
               // clip before borders are painted.
               graphics.SetClip( visibleRow.BottomBorderVisibleRectangle, CombineMode.Union );

               //Borders paint.
               currentPrintingRow.PaintBorders( e );

               // Narrowed to the client rectangle after the borders, so that everything painted
               // from here on stays inside the row.
               graphics.SetClip( visibleRow.ClientRectangle, CombineMode.Intersect );

               //Background paint.
               currentPrintingRow.PaintBackground( e );

               //Background cells paint.
               this.PrintVisibleCellsBackground( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );

               //Selection paint.
               SelectionUIState selectionState = currentPrintingRow.GetSelectionUIState();
               // An active selection is always drawn; an inactive one only when the row's grid
               // does not hide selection.
               if( ( selectionState.IsActive == true ) || ( ( selectionState.IsInactive == true ) && ( currentPrintingRow.ParentGrid.HideSelection == false ) ) )
               {
                  StatelessVisualGridElementStyle selectionMergedVisualStyle = null;

                  MasterGrid masterGrid = currentPrintingRow.GetRootGrid();

                  if( selectionState.IsActive )
                  {
                     selectionMergedVisualStyle = currentPrintingRow.GetDisplayVisualStyle( VisualGridElementState.Selection );
                  }
                  else
                  {
                     selectionMergedVisualStyle = currentPrintingRow.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection );
                  }

                  // Whichever style was chosen, active or inactive, is recorded under the
                  // Selection state before PaintSelectedState runs.
                  visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Selection, selectionMergedVisualStyle );
                  currentPrintingRow.PaintSelectedState( e );
               }

               //Error paint.
               CellRow currentPrintingCellRow = currentPrintingRow as CellRow;
               // Only CellRows carry error state. The row-level overlay is drawn only when the row
               // reports an error, but cell error states are checked either way.
               if( currentPrintingCellRow != null )
               {
                  if( currentPrintingCellRow.GetErrorUIState() )
                  {
                     StatelessVisualGridElementStyle errorMergedVisualStyle = currentPrintingCellRow.GetDisplayVisualStyle( VisualGridElementState.Error );

                     visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Error, errorMergedVisualStyle );
                     currentPrintingCellRow.PaintErrorState( e );
                  }

                  this.PrintVisibleCellsErrorState( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );
               }
               currentPrintingRow.PaintForeground( e );
               currentPrintingRow.OnPaint( e );

               //Cells paint.
               this.PrintVisibleCellsBorders( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );
               this.PrintVisibleCellsForeground( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );

               // The row focus rectangle is drawn only on the master grid's current row, and only
               // when no cell is current, the control has focus and focus rectangles are enabled.
               if( ( currentRow == currentPrintingRow ) && ( m_gridControl.CurrentCell == null ) && ( m_gridControl.Focused ) && ( m_gridControl.ShowFocusRectangle ) )
               {
                  m_gridControl.PaintFocusRectangle( currentPrintingRow, graphics, visibleRow.DisplayRectangle, currentPrintingRow.GetDisplayForeColor(), currentPrintingRow.GetDisplayBackColor(), true );
               }
            }
         }
      }

      /// <summary>
      /// Paints only cell borders. It runs after the row foreground, so cell borders overlay
      /// anything the row drew.
      /// </summary>
      private void PrintVisibleCellsBorders( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
      {
         Cell currentCell = m_gridControl.CurrentCell;
         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;
            Rectangle bounds = visibleCell.Bounds;

            // actualClientPosition is the row's client position, and the cell's own client
            // position is given relative to the same page coordinates.
            using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
            {
               StatelessVisualGridElementStyle mergedVisualStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );

               GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, mergedVisualStyle, bounds.Width, true );
               cell.PaintBorders( e );
            }
         }
      }

      /// <summary>
      /// For each cell, a viewer, if present, may paint the background. If it sets the flag, the
      /// cell's own PaintBackground is skipped. Any exception is caught and the cell is crossed out
      /// instead, so one failing cell does not stop the page.
      /// </summary>
      private void PrintVisibleCellsBackground( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
      {
         Cell currentCell = m_gridControl.CurrentCell;
         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;
            Rectangle bounds = visibleCell.Bounds;

            using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
            {
               graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

               CellViewerManager viewer = cell.CellViewerManager;

               try
               {
                  bool paintCell = true;
                  StatelessVisualGridElementStyle mergedVisualStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Idle );

                  // The event args below take visibleCell.MergedVisualStyle after it has been
                  // merged with the cell's idle style; the foreground pass reuses that stored
                  // style.
                  StatelessVisualGridElementStyle.MergeVisualStyles( mergedVisualStyle, visibleCell.MergedVisualStyle );

                  GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle, bounds.Width, false, m_gridControl );

                  if( viewer != null )
                  {
                     bool performBasePaint = false;
                     viewer.PaintCellBackground( cell, e, ref performBasePaint );
                     // The cell paints its own background only when the viewer leaves the flag
                     // false.
                     paintCell = !performBasePaint;
                  }

                  if( paintCell )
                     cell.PaintBackground( e );
               }
               catch
               {
                  // Width and height are reduced by one because DrawRectangle covers one pixel
                  // more than the size. For a 50x20 display rectangle at (0,0), the red frame is
                  // 49x19, the white frame is drawn inset at (1,1) with size 47x17, and the red
                  // diagonals run from (1,1) to (48,18).
                  Rectangle rectangleToCrossOut = visibleCell.DisplayRectangle;
                  rectangleToCrossOut.Width -= 1;
                  rectangleToCrossOut.Height -= 1;

                  graphics.DrawRectangle( Pens.Red, rectangleToCrossOut );
                  rectangleToCrossOut.Inflate( -1, -1 );
                  graphics.DrawRectangle( Pens.White, rectangleToCrossOut );

                  graphics.DrawLine( Pens.Red, rectangleToCrossOut.Left, rectangleToCrossOut.Top, rectangleToCrossOut.Right, rectangleToCrossOut.Bottom );
                  graphics.DrawLine( Pens.Red, rectangleToCrossOut.Right, rectangleToCrossOut.Top, rectangleToCrossOut.Left, rectangleToCrossOut.Bottom );
               }
               finally
               {
                  // Set even when the background failed, so PrintVisibleCellsForeground still
                  // tries to paint the cell's content.
                  visibleCell.PaintForeground = true;
               }

            }
         }
      }

      /// <summary>
      /// Returns at once unless the grid's ErrorBehaviors includes CellBlink or CellColor.
      /// Otherwise it overlays the error style on each cell that reports an error, crossing the
      /// cell out if painting throws.
      /// </summary>
      private void PrintVisibleCellsErrorState( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
      {
         ErrorBehaviors errorBehavior = m_gridControl.ErrorBehaviors;
         if( ( errorBehavior & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) == 0 )
            return;

         Cell currentCell = m_gridControl.CurrentCell;
         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;
            Rectangle bounds = visibleCell.Bounds;

            if( cell.GetErrorUIState() == true )
            {
               using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
               {
                  graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

                  try
                  {
                     StatelessVisualGridElementStyle mergedVisualStyle = cell.GetDisplayVisualStyle( VisualGridElementState.Error );

                     StatelessVisualGridElementStyle.MergeVisualStyles( mergedVisualStyle, visibleCell.MergedVisualStyle );

                     GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, visibleCell.MergedVisualStyle, bounds.Width, true );
                     cell.PaintErrorState( e );
                  }
                  catch
                  {
                     Rectangle rectangleToCrossOut = visibleCell.DisplayRectangle;
                     rectangleToCrossOut.Width -= 1;
                     rectangleToCrossOut.Height -= 1;

                     graphics.DrawRectangle( Pens.Red, rectangleToCrossOut );
                     rectangleToCrossOut.Inflate( -1, -1 );
                     graphics.DrawRectangle( Pens.White, rectangleToCrossOut );

                     graphics.DrawLine( Pens.Red, rectangleToCrossOut.Left, rectangleToCrossOut.Top, rectangleToCrossOut.Right, rectangleToCrossOut.Bottom );
                     graphics.DrawLine( Pens.Red, rectangleToCrossOut.Right, rectangleToCrossOut.Top, rectangleToCrossOut.Left, rectangleToCrossOut.Bottom );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Paints cell content, then always raises the cell's OnPaint and the viewer's RaisePaint in
      /// the finally block, even after a failure. It also draws the focus rectangle on the grid's
      /// current cell while the control contains focus.
      /// </summary>
      private void PrintVisibleCellsForeground( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
      {
         Cell currentCell = m_gridControl.CurrentCell;
         int count = visibleCells.Count;
         for( int i = 0; i != count; i++ )
         {
            VisibleCell visibleCell = visibleCells[ i ];
            Cell cell = visibleCell.Cell;
            Rectangle bounds = visibleCell.Bounds;

            using( new GraphicsManager( graphics, actualClientPosition, visibleCell.ClientPosition, this.GetDisplayRectangleWithBorders( visibleCell.DisplayRectangle, visibleCell.Borders ) ) )
            {
               StatelessVisualGridElementStyle currentMergedVisualStyle = visibleCell.MergedVisualStyle;
               GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleCell.ClientPosition, visibleCell.ClientRectangle, visibleCell.DisplayRectangle, currentMergedVisualStyle, bounds.Width, true );

               graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

               try
               {
                  CellViewerManager viewer = cell.CellViewerManager;
                  // Starts from the flag left by the background pass; a viewer then replaces it
                  // with the inverse of its own flag.
                  bool paintCell = visibleCell.PaintForeground;

                  if( viewer != null )
                  {
                     bool performBasePaint = false;
                     viewer.PaintCellForeground( cell, e, ref performBasePaint );
                     paintCell = !performBasePaint;
                  }

                  if( paintCell )
                     cell.PaintForeground( e );
               }
               catch
               {
                  Rectangle rectangleToCrossOut = visibleCell.DisplayRectangle;
                  rectangleToCrossOut.Width -= 1;
                  rectangleToCrossOut.Height -= 1;

                  graphics.DrawRectangle( Pens.Red, rectangleToCrossOut );
                  rectangleToCrossOut.Inflate( -1, -1 );
                  graphics.DrawRectangle( Pens.White, rectangleToCrossOut );

                  graphics.DrawLine( Pens.Red, rectangleToCrossOut.Left, rectangleToCrossOut.Top, rectangleToCrossOut.Right, rectangleToCrossOut.Bottom );
                  graphics.DrawLine( Pens.Red, rectangleToCrossOut.Right, rectangleToCrossOut.Top, rectangleToCrossOut.Left, rectangleToCrossOut.Bottom );
               }
               finally
               {
                  cell.OnPaint( e );

                  CellViewerManager viewer = cell.CellViewerManager;
                  if( viewer != null )
                  {
                     viewer.RaisePaint( cell, e );
                  }
                  if( ( currentCell == cell ) && m_gridControl.ContainsFocus )
                  {
                     bool performFocusRectanglePaint = m_gridControl.ShowFocusRectangle;

                     if( performFocusRectanglePaint )
                     {
                        // A cell being edited with an editor that is not in place gets no focus
                        // rectangle.
                        if( cell.IsBeingEdited == true )
                        {
                           EditorContainer editorContainer = cell.EditorShown;
                           if( ( editorContainer != null ) && ( editorContainer.CellEditorManager.InPlace == false ) )
                              performFocusRectanglePaint = false;
                        }
                     }

                     if( performFocusRectanglePaint == true )
                        m_gridControl.PaintFocusRectangle( cell, graphics, visibleCell.DisplayRectangle, currentMergedVisualStyle.ForeColor, currentMergedVisualStyle.BackColor, false );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Space left for scrolling columns between the first scrolling column's left edge and the
      /// body's right edge, never negative. With body right 800 and a first scrolling column at 250
      /// the result is 550; with that column at 900 the result is 0.
      /// </summary>
      private int GetAvailableScrollingColumnsWidth( DetailGrid grid, Rectangle bodyRectangle )
      {
         int realGridWidth = bodyRectangle.Right - this.GetFirstScrollingColumnLeftPosition( grid, bodyRectangle.Left );
         if( realGridWidth > 0 )
            return realGridWidth;

         return 0;
      }

      /// <summary>
      /// Rows with a fixed height or no auto-height mode keep Height. Otherwise the fitted content
      /// height plus top and bottom borders is clamped, first to MaxHeight (where -1 means no
      /// maximum) and then to MinHeight. Fitted 30 with 1-pixel borders gives 32, which a MaxHeight
      /// of 25 turns into 25. Because the maximum returns first, it wins when it is smaller than
      /// the minimum.
      /// </summary>
      private int GetRowHeight( Row row, Graphics graphics )
      {
         AutoHeightMode autoHeight = row.AutoHeightMode;
         if( row.HasFixedHeight() || ( autoHeight == AutoHeightMode.None ) )
            return row.Height;

         Borders borders = row.Borders;

         int height = row.GetFittedDisplayHeight( autoHeight, graphics, true ) + ( borders.Top + borders.Bottom );

         int maxHeight = row.MaxHeight;
         if( ( maxHeight != -1 ) && ( height > maxHeight ) )
         {
            return maxHeight;
         }

         int minHeight = row.MinHeight;
         if( height < minHeight )
            return minHeight;

         return height;
      }

      /// <summary>
      /// Collects the grids that own rows which could fit on the page, root grid first. Starting
      /// from currentPrintingRow, it subtracts each row's Height from the page height, and for each
      /// row adds its visual parent grid and every ancestor grid not already in the list. Without
      /// detail grids, only the root is returned.
      /// </summary>
      private DetailGrid[] GetDetailGridFromVisibleBodyRows( Rectangle pageRectangle, Row currentPrintingRow )
      {
         MasterGrid rootGrid = m_gridControl.RootGrid;

         if( rootGrid.HaveDetailGrids == false )
         {
            return new DetailGrid[] { rootGrid };
         }

         int availableHeight = pageRectangle.Height;
         int index = 0;
         Row row = currentPrintingRow;
         ArrayList detailGridList = new ArrayList( 64 );
         detailGridList.Add( rootGrid );

         while( ( row != null ) && ( availableHeight > 0 ) )
         {
            DetailGrid currentGrid = row.VisualParentGrid;
            while( currentGrid != null )
            {
               if( detailGridList.IndexOf( currentGrid ) == -1 )
               {
                  detailGridList.Add( currentGrid );
               }
               currentGrid = currentGrid.ParentGrid;
            }
            availableHeight -= row.Height;
            row = row.GetNextRow( RowState.Paintable, ref index );
         }
         DetailGrid[] detailGridArray = new DetailGrid[ detailGridList.Count ];
         detailGridList.CopyTo( detailGridArray );
         return detailGridArray;
      }

      /// <summary>
      /// This method and the next two paint one of the three row lists filled by the last layout
      /// pass.
      /// </summary>
      internal void PrintVisibleFixedHeadersRows( Graphics graphics )
      {
         this.PrintVisibleRows( m_fixedHeaderVisibleRows, graphics );
      }

      internal void PrintVisibleFixedFootersRows( Graphics graphics )
      {
         this.PrintVisibleRows( m_fixedFooterVisibleRows, graphics );
      }

      internal void PrintVisibleBodyRows( Graphics graphics )
      {
         this.PrintVisibleRows( m_bodyVisibleRows, graphics );
      }

      /// <summary>
      /// Clears everything a page layout writes, so no row, margin or splitter from the previous
      /// page leaks into the next. The pane rectangles return to empty, which is what
      /// PrintRowSelectorPane tests.
      /// </summary>
      private void ResetBounds()
      {
         m_rowSelectorPaneBounds = Rectangle.Empty;
         m_rowSelectorPaneClientPosition = Point.Empty;
         m_rowSelectorPaneClientRectangle = Rectangle.Empty;
         m_rowSelectorPaneDisplayRectangle = Rectangle.Empty;

         // A fresh table is needed because the cached left positions depend on the page's left
         // edge.
         m_firstFixedColumnLeftPosition = new Hashtable( 5 );

         m_bodyVisibleRows.InternalClear();
         m_fixedFooterVisibleRows.InternalClear();
         m_fixedHeaderVisibleRows.InternalClear();

         m_visibleGroupMargins.InternalClear();
         m_fixedVisibleColumnSplitters.InternalClear();
      }

      /// <summary>
      /// Takes a strip the pane's width from the left of the page, at full page height, and moves
      /// pageRectangle right by the same amount. Page X 50 and width 700 with a 20-pixel pane gives
      /// pane bounds X 50, width 20, and a page of X 70, width 680. Nothing is taken if the page is
      /// empty or the pane is not paintable.
      /// </summary>
      private void CalculateRowSelectorPaneRectangles( ref Rectangle pageRectangle )
      {
         if( ( pageRectangle.Width <= 0 ) || ( pageRectangle.Height <= 0 ) || ( !m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() ) )
            return;

         int detailMarginWidth = m_rowSelectorPane.Width;
         m_rowSelectorPaneBounds = new Rectangle( pageRectangle.X, pageRectangle.Y, detailMarginWidth, pageRectangle.Height );

         m_rowSelectorPaneBorders = m_rowSelectorPane.Borders;

         // The client rectangle is the bounds minus the four borders, placed at the origin; the
         // client position is the bounds' corner moved past the left and top borders.
         m_rowSelectorPaneClientRectangle = new Rectangle( 0, 0, m_rowSelectorPaneBounds.Width - m_rowSelectorPaneBorders.Left - m_rowSelectorPaneBorders.Right, m_rowSelectorPaneBounds.Height - m_rowSelectorPaneBorders.Top - m_rowSelectorPaneBorders.Bottom );

         m_rowSelectorPaneDisplayRectangle = m_rowSelectorPaneClientRectangle;

         m_rowSelectorPaneClientPosition = new Point( m_rowSelectorPaneBounds.X + m_rowSelectorPaneBorders.Left, m_rowSelectorPaneBounds.Y + m_rowSelectorPaneBorders.Top );

         pageRectangle.X += detailMarginWidth;
         pageRectangle.Width -= detailMarginWidth;
      }

      /// <summary>
      /// Finds which rows each grid's fixed column splitter crosses, scanning fixed headers, body
      /// rows and fixed footers in turn. A grid gets at most one VisibleFixedColumnSplitter per
      /// page, created the first time one of its rows qualifies; every qualifying row is added to
      /// its row list. Summary rows and non-cell rows never qualify. Finally each splitter's
      /// visible rectangle and clip region are set from those rows.
      /// </summary>
      private void CalculateFixedColumnSplitters( Rectangle pageRectangle, Rectangle bodyRectangle )
      {
         // Calculate the FixedColumnSplitter's rectangles for the fixed headers
         foreach( VisibleRow visibleHeader in m_fixedHeaderVisibleRows )
         {
            CellRow row = visibleHeader.Row as CellRow;
            if( ( row != null ) && !( row is SummaryRow ) )
            {
               DetailGrid parentGrid = row.VisualParentGrid;
               FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

               // For fixed headers, a splitter that is not paintable stops the scan of the
               // remaining fixed header rows.
               if( !fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
                  break;

               // In fixed rows, a WhenFixedColumnsExist setting is enough on its own. Body rows
               // below also need to be in a non-data list whose parent is a DetailGrid.
               if( ( parentGrid.Columns.PaintableFixedColumnCount != 0 ) || ( row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist ) )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                  if( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, pageRectangle, bodyRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleHeader );
               }
            }
         }

         // Calculate the FixedColumnSplitter's rectangles for the "normal rows" of the grid
         foreach( VisibleRow visibleRow in m_bodyVisibleRows )
         {
            CellRow row = visibleRow.Row as CellRow;
            if( ( row != null ) && !( row is SummaryRow ) )
            {
               DetailGrid parentGrid = row.VisualParentGrid;
               int numberOfFixedColumns = parentGrid.Columns.PaintableFixedColumnCount;

               if( ( numberOfFixedColumns != 0 ) ||
                   ( ( row.ContainingList.ListType != StructuredListType.Data ) &&
                     ( row.ContainingList.Parent is DetailGrid ) &&
                     ( row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist ) ) )
               {
                  FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

                  // Unlike the header and footer scans, a non-paintable splitter here only skips
                  // this row.
                  if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
                  {
                     VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                     if( visibleFixedColumnSplitter == null )
                     {
                        visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, pageRectangle, bodyRectangle );
                        m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                     }

                     visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }
         }

         // Calculate the FixedColumnSplitter's rectangles for the fixed footers
         foreach( VisibleRow visibleFooter in m_fixedFooterVisibleRows )
         {
            CellRow row = visibleFooter.Row as CellRow;
            if( ( row != null ) && !( row is SummaryRow ) )
            {
               DetailGrid parentGrid = row.VisualParentGrid;
               FixedColumnSplitter fixedColumnSplitter = parentGrid.FixedColumnSplitter;

               // As with fixed headers, a non-paintable splitter ends the footer scan.
               if( !fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
                  break;

               if( ( parentGrid.Columns.PaintableFixedColumnCount != 0 ) || ( row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist ) )
               {
                  VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];

                  if( visibleFixedColumnSplitter == null )
                  {
                     visibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( parentGrid, pageRectangle, bodyRectangle );
                     m_fixedVisibleColumnSplitters.InternalAdd( visibleFixedColumnSplitter );
                  }

                  visibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleFooter );
               }
            }
         }

         // Calculate the region of the FixedColumnSplitters
         foreach( VisibleFixedColumnSplitter visibleFixedColumnSplitter in m_fixedVisibleColumnSplitters )
         {
            // The visible rectangle is the display rectangle grown back out by the borders; the
            // clip region is built from the rows just attached.
            Rectangle visibleRectangleFixedColumnSplitter = this.GetDisplayRectangleWithBorders( visibleFixedColumnSplitter.DisplayRectangle, visibleFixedColumnSplitter.Borders );
            visibleFixedColumnSplitter.SetVisibleRectangle( visibleRectangleFixedColumnSplitter );

            visibleFixedColumnSplitter.SetVisibleRegion( this.CreateClipRegionForFixedColumnSplitter( visibleFixedColumnSplitter.ClientPosition, visibleRectangleFixedColumnSplitter, visibleFixedColumnSplitter.VisibleRows ) );
         }
      }

      /// <summary>
      /// Places the splitter immediately left of the first scrolling column, across the full page
      /// height. When the grid has no fixed columns, the splitter also moves left by every group
      /// level's margin width. For example, a first scrolling column at 300, a splitter width of 4
      /// and 1-pixel borders give bounds at X 296, width 4, a display rectangle of (1,1,2,H-2) and
      /// a client position 297 across.
      /// </summary>
      private VisibleFixedColumnSplitter CreateVisibleFixedColumnSplitter( DetailGrid detailGrid, Rectangle pageRectangle, Rectangle bodyRectangle )
      {
         FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;
         int fixedColumnSplitterWidth = fixedColumnSplitter.Width;
         Borders fixedColumnSplitterBorders = fixedColumnSplitter.Borders;
         // This position already includes the splitter's width when the splitter is paintable,
         // which is why the bounds start at leftPosition minus that width.
         int leftPosition = this.GetFirstScrollingColumnLeftPosition( detailGrid, bodyRectangle.Left );

         if( detailGrid.Columns.PaintableFixedColumnCount == 0 )
         {
            GroupLevelList groupLevels = detailGrid.GroupLevels;
            int count = groupLevels.Count;
            for( int i = 0; i < count; i++ )
            {
               leftPosition -= groupLevels[ i ].GroupSideMarginWidth;
            }
         }

         Rectangle fixedColumnSplitterBounds = new Rectangle( leftPosition - fixedColumnSplitterWidth, pageRectangle.Top, fixedColumnSplitterWidth, pageRectangle.Height );
         Rectangle fixedColumnSplitterDisplayRectangle = new Rectangle( 0, 0, fixedColumnSplitterBounds.Width, fixedColumnSplitterBounds.Height );
         fixedColumnSplitterDisplayRectangle.Offset( fixedColumnSplitterBorders.Left, fixedColumnSplitterBorders.Top );
         fixedColumnSplitterDisplayRectangle.Height -= fixedColumnSplitterBorders.Top + fixedColumnSplitterBorders.Bottom;
         fixedColumnSplitterDisplayRectangle.Width -= fixedColumnSplitterBorders.Left + fixedColumnSplitterBorders.Right;
         Point fixedColumnSplitterClientPosition = new Point( fixedColumnSplitterBounds.X + fixedColumnSplitterBorders.Left, fixedColumnSplitterBounds.Y + fixedColumnSplitterBorders.Top );

         return new VisibleFixedColumnSplitter( detailGrid.FixedColumnSplitter, fixedColumnSplitterBounds, fixedColumnSplitterDisplayRectangle, fixedColumnSplitterDisplayRectangle, fixedColumnSplitterClientPosition, fixedColumnSplitterBorders );
      }

      /// <summary>
      /// Left edge of a grid's first fixed column: the parent grid's value (or the page's left edge
      /// for a top-level grid), plus every group level margin, plus the grid's side margin when
      /// paintable. A root at 70 with two 15-pixel group levels and a 20-pixel side margin gives
      /// 120; a child with no group levels and a 20-pixel side margin gives 140. Results are cached
      /// per grid, so within one page the gridLeftPosition of the first call is the one that
      /// counts.
      /// </summary>
      private int GetFirstFixedColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         object value = m_firstFixedColumnLeftPosition[ grid ];
         if( value != null )
            return ( int )value;

         DetailGrid parentGrid = grid.ParentGrid;

         int leftPosition = ( parentGrid == null ) ? gridLeftPosition : this.GetFirstFixedColumnLeftPosition( parentGrid, gridLeftPosition );

         GroupLevelList groupLevels = grid.GroupLevels;
         int count = groupLevels.Count;
         for( int i = 0; i < count; i++ )
         {
            leftPosition += groupLevels[ i ].GroupSideMarginWidth;
         }

         GroupMargin sideMargin = grid.SideMargin;
         if( sideMargin.GetPaintableAssumingParentIsPaintable() )
         {
            leftPosition += grid.SideMargin.Width;
         }

         m_firstFixedColumnLeftPosition[ grid ] = leftPosition;

         return leftPosition;
      }

      /// <summary>
      /// Adds the fixed column widths and a paintable splitter's width to the first fixed column's
      /// left edge. With 120, fixed columns of 80 and 60 and a 4-pixel splitter, the result is 264.
      /// </summary>
      private int GetFirstScrollingColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
      {
         int leftPosition = this.GetFirstFixedColumnLeftPosition( grid, gridLeftPosition );

         int fixedColumnCount = grid.Columns.PaintableFixedColumnCount;

         for( int i = 0; i < fixedColumnCount; i++ )
         {
            leftPosition += grid.Columns.GetFixedColumnFromPaintIndex( i ).Width;
         }

         FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
         if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
         {
            leftPosition += fixedColumnSplitter.Width;
         }

         return leftPosition;
      }

      /// <summary>
      /// Places the master grid's fixed header rows from the top, skipping those not paintable. The
      /// last one placed may overflow and is then clipped, since the loop only stops after the
      /// height drops to zero or below.
      /// </summary>
      private void CalculateFixedHeaderVisibleRows( Graphics graphics, Hashtable currentPrintingFirstColumnPaintIndex, ref Rectangle pageRectangle )
      {
         if( pageRectangle.Height <= 0 )
            return;

         MasterGrid rootGrid = m_gridControl.RootGrid;

         foreach( Row currentPrintingRow in rootGrid.FixedHeaderRows )
         {
            if( !currentPrintingRow.GetPaintableAssumingParentIsPaintable() )
               continue;

            // The root grid gets a first column index of 0 if the caller has none for it, so the
            // cast on the next line always finds a value.
            if( !currentPrintingFirstColumnPaintIndex.ContainsKey( rootGrid ) )
               currentPrintingFirstColumnPaintIndex.Add( rootGrid, 0 );

            VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, rootGrid, currentPrintingRow, currentPrintingRow.Borders, ( int )currentPrintingFirstColumnPaintIndex[ rootGrid ], ref pageRectangle );
            m_fixedHeaderVisibleRows.InternalAdd( visibleRow );

            if( pageRectangle.Height <= 0 )
               break;
         }
      }

      private void CalculateBodyVisibleRows( Graphics graphics, Hashtable currentPrintingFirstColumnPaintIndex, ref Row currentPrintingRow, ref Rectangle pageRectangle )
      {
         int index = 0;
         Row row = currentPrintingRow;
         // The height test ends the loop both when the page is full and after an overflowing row
         // has been dropped.
         while( ( row != null ) && ( pageRectangle.Height > 0 ) )
         {
            Borders borders = row.Borders;
            DetailGrid grid = row.VisualParentGrid;

            // Every grid met on the page gets a 0 first column index if it has none yet; these
            // entries are later returned through lastColumnPaintIndex.
            if( !currentPrintingFirstColumnPaintIndex.ContainsKey( grid ) )
               currentPrintingFirstColumnPaintIndex.Add( grid, 0 );

            VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, grid, row, borders, ( int )currentPrintingFirstColumnPaintIndex[ grid ], ref pageRectangle );

            // Only a row that fits completely (Height >= 0) is kept and the cursor advanced, except
            // the first row of a page, which is kept clipped so printing always advances. Any other
            // row that overflows is dropped from this page and stays the current row, so it prints
            // whole on the next page. The loop then exits because the height is negative.
            if( ( pageRectangle.Height >= 0 ) || ( m_bodyVisibleRows.Count == 0 ) )
            {
               // index > 0 is the test for an earlier row on this page, and index - 1 is used to
               // find it in m_bodyVisibleRows.
               if( index > 0 )
               {
                  // We must update the bounds and rectangles of the previous VisibleRow 
                  // because the width of the rectangle of the current visible row MIGHT have been adjusted 
                  // when decreasing pageRectangle.Width, after the rectangle of the current visible row was added 
                  // to m_bodyVisibleRows.
                  // Although awkward, this is the easiest way to adjust once the width of the current row is
                  // set to something smaller than what the print area can handle, in which case it is set to the
                  // remaining width.
                  VisibleRow previousVisibleRow = m_bodyVisibleRows[ index - 1 ];
                  Borders previousVisibleRowBorders = previousVisibleRow.Borders;
                  Rectangle previousVisibleRowVisibleRectangle = previousVisibleRow.VisibleRectangle;

                  if( visibleRow.Borders.Right != 0 )
                  {
                     // NOTE:
                     // The following code extends the height of the bottom-border of the 
                     // previous row's bottom-border, to make it look as if the borders of the two 
                     // rows were stuck together.
                     Rectangle currentVisibleRectangle = visibleRow.VisibleRectangle;
                     // The current row's right edge, moved into the previous row's coordinates.
                     // With a current visible Right of 500, a current client X of 30 and a
                     // previous client X of 10, right is 520.
                     int right = ( currentVisibleRectangle.Right + visibleRow.ClientPosition.X - previousVisibleRow.ClientPosition.X );
                     if( previousVisibleRowBorders.Right != 0 )
                        right = Math.Max( right, previousVisibleRowVisibleRectangle.Right );

                     // Measured from the left of the previous row's left border. With display Left
                     // 0 and a 1-pixel left border, right 520 gives a width of 521.
                     int bottomBorderWidth = right - ( previousVisibleRow.DisplayRectangle.Left - previousVisibleRowBorders.Left );
                     if( bottomBorderWidth != previousVisibleRow.BottomBorderWidth )
                     {
                        Rectangle previousVisibleRowBounds = previousVisibleRow.Bounds;
                        int previousVisibleRowBorderBottom = previousVisibleRowBorders.Bottom;
                        previousVisibleRow.BottomBorderWidth = bottomBorderWidth;
                        // The visible rectangle stays in the previous row's coordinates; the
                        // bounds use page coordinates from the previous row's own bounds.
                        previousVisibleRow.BottomBorderVisibleRectangle = new Rectangle( previousVisibleRowVisibleRectangle.X, previousVisibleRowVisibleRectangle.Bottom - previousVisibleRowBorderBottom, right - previousVisibleRowVisibleRectangle.X, previousVisibleRowBorderBottom );
                        previousVisibleRow.BottomBorderBounds = new Rectangle( previousVisibleRowBounds.X, previousVisibleRowBounds.Bottom - previousVisibleRowBorderBottom, bottomBorderWidth, previousVisibleRowBorderBottom );
                     }
                  }
               }

               m_bodyVisibleRows.InternalAdd( visibleRow );
               row = row.GetNextRow( RowState.Paintable, ref index );
            }
         }
         // Hands the next row to print back to the caller; null means the body is finished.
         currentPrintingRow = row;
      }

      /// <summary>
      /// Places the master grid's fixed footer rows from the last one upward, so the last footer
      /// sits on the page's bottom edge and earlier ones stack above it. Stops as soon as the
      /// height is used up, which may leave the topmost one clipped.
      /// </summary>
      private void CalculateFixedFooterVisibleRows( Graphics graphics, Hashtable currentPrintingFirstColumnPaintIndex, ref Rectangle pageRectangle )
      {
         if( pageRectangle.Height <= 0 )
            return;

         MasterGrid rootGrid = m_gridControl.RootGrid;
         RowList fixedFooterRows = rootGrid.FixedFooterRows;

         for( int i = fixedFooterRows.Count - 1; i >= 0; i-- )
         {
            Row currentPrintingRow = fixedFooterRows[ i ];
            if( !currentPrintingRow.GetPaintableAssumingParentIsPaintable() )
               continue;

            if( !currentPrintingFirstColumnPaintIndex.ContainsKey( rootGrid ) )
               currentPrintingFirstColumnPaintIndex.Add( rootGrid, 0 );

            VisibleRow visibleRow = this.CalculateVisibleRowRectangles( graphics, rootGrid, currentPrintingRow, currentPrintingRow.Borders, ( int )currentPrintingFirstColumnPaintIndex[ rootGrid ], ref pageRectangle );
            m_fixedFooterVisibleRows.InternalAdd( visibleRow );

            if( pageRectangle.Height <= 0 )
               return;
         }
      }

      /// <summary>
      /// Computes every rectangle of one row on the page and consumes its height from
      /// pageRectangle: from the top for most rows, from the bottom for fixed footers. It then
      /// trims the row to the page, sets up its row selector and detail manager, and for cell rows
      /// lays out each fixed and scrolling cell that fits horizontally. Bounds keeps the full,
      /// untrimmed size; updatedBounds, VisibleRectangle and ClientRectangle carry the trimmed
      /// parts.
      /// </summary>
      private VisibleRow CalculateVisibleRowRectangles( Graphics graphics, DetailGrid grid, Row row, Borders rowBorders, int currentColumnPaintIndex, ref Rectangle pageRectangle )
      {
         if( row == null )
            throw new ArgumentNullException( "row" );

         bool rowIsFixed = row.ContainingList.IsInFixedHeaderFooter();
         bool rowInTopOrBottomLevel = row.Indented;

         // Bounds = The row rectangle of the current page without taking into account that it might have been shortened, so as to fit in the page.
         // Also, there is no plus or minus one pixel of ClientRectangle on either sides after we removed the borders.
         Rectangle bounds = pageRectangle;

         // Height and width are calculated without taking the borders into account.
         // Since the borders are shared with the cells, the top borders of the first row could not be seen, 
         // and the bottom borders of the last row could not be seen if we were to shorten the row by the width of the borders.
         bounds.Height = this.GetRowHeight( row, graphics );
         // Cached per grid for the page, so all rows of a grid share one width.
         bounds.Width = this.GetRowWidth( grid, pageRectangle, currentColumnPaintIndex );

         // FixedHeader and FixedFooter are the same regarding fixed row selectors
         if( rowIsFixed && !rowInTopOrBottomLevel )
         {
            bounds.X -= m_rowSelectorPaneBounds.Width;
            bounds.Width += m_rowSelectorPaneBounds.Width;
         }

         int rowBottom = 0;
         int rowTop = 0;

         IStructuredList list = row.ContainingList;
         // A footer takes its height from the bottom, and any overflow is cut from its top
         // (rowTop); other rows take their height from the top, and overflow is cut from their
         // bottom (rowBottom). With 15 pixels left and a 20-pixel row, the height goes to -5 and 5
         // pixels are cut.
         if( ( list.ListType == StructuredListType.FixedFooter ) && ( list.IsInFixedHeaderFooter() == true ) )
         {
            bounds.Y = pageRectangle.Bottom - bounds.Height;
            pageRectangle.Height -= bounds.Height;

            if( pageRectangle.Height < 0 )
               rowTop = -pageRectangle.Height;
         }
         else
         {
            pageRectangle.Y += bounds.Height;
            pageRectangle.Height -= bounds.Height;

            if( pageRectangle.Height < 0 )
               rowBottom = -pageRectangle.Height;
         }

         GroupBase parentGroup = row.ParentGroup;

         bool firstMarginBeingCounted = true;

         int leftPosition = this.GetFirstFixedColumnLeftPosition( grid, pageRectangle.X );
         // Widens the row to also cover group level margins and the side margin left of its first
         // fixed column.
         bounds.Width += leftPosition - pageRectangle.X;

         if( !rowIsFixed )
         {
            // Walks from the row's own group margin outward. Each paintable margin moves the row
            // right and narrows it, except the innermost one, which is skipped unless the row is
            // indented. A non-indented row therefore still covers its own group's margin.
            for( GroupMargin margin = parentGroup.SideMargin; margin != null; margin = PaintManager.GetPreviousMargin( margin ) )
            {
               if( ( margin != null ) && margin.GetPaintableAssumingParentIsPaintable() )
               {
                  if( ( !firstMarginBeingCounted ) || rowInTopOrBottomLevel )
                  {
                     int marginWidth = margin.Width;
                     bounds.X += marginWidth;
                     bounds.Width -= marginWidth;
                  }
               }

               firstMarginBeingCounted = false;
            }
         }

         // Intersecting bounds.Width with pageRectangle.Width is done at the end of this method.
         Rectangle displayRectangle = new Rectangle( 0, 0, bounds.Width - rowBorders.Left - rowBorders.Right, bounds.Height - rowBorders.Top - rowBorders.Bottom );

         Point clientPosition = new Point( bounds.X + rowBorders.Left, bounds.Y + rowBorders.Top );

         Rectangle updatedBounds = bounds;
         int fixedColumnsWidth = 0;

         // Despite its name, fixedColumnsWidth totals the scrolling columns before the first one
         // printed. Moving bounds left by that amount keeps the later columns at their normal
         // offsets. With a first index of 2 and skipped columns of 100 and 80, the total is 180,
         // and bounds X moves from 70 to -110.
         int firstScrollingColumnPaintIndex = this.GetFirstVisibleScrollingColumnPaintIndex( currentColumnPaintIndex, grid, pageRectangle );

         for( int i = 0; i < firstScrollingColumnPaintIndex; i++ )
         {
            fixedColumnsWidth += grid.Columns.GetScrollingColumnFromPaintIndex( i ).Width;
         }

         bounds.X -= fixedColumnsWidth;
         updatedBounds.Width -= fixedColumnsWidth;

         // Part of the left border is kept in the client area: with 180 skipped pixels and a
         // 1-pixel border, the client X moves left by 1 and the display X by 179.
         int gridToTheLeft = Math.Min( fixedColumnsWidth, rowBorders.Left );
         clientPosition.X -= gridToTheLeft;
         displayRectangle.X -= fixedColumnsWidth - gridToTheLeft;

         Rectangle visibleRectangle = new Rectangle( -( rowBorders.Left - gridToTheLeft ), -rowBorders.Top, updatedBounds.Width, updatedBounds.Height );
         Rectangle clientRectangle = new Rectangle( 0, 0, displayRectangle.Width + displayRectangle.X, displayRectangle.Height );

         // Beyond the page's right edge, the client width is cut only by what passes the right
         // border, while the visible width and updatedBounds lose the full overflow. Bounds right
         // 900 against page right 850 and a 1-pixel border cut the client width by 49 and the
         // visible width by 50.
         int rightExceededSize = bounds.Right - pageRectangle.Right;
         if( rightExceededSize > 0 )
         {
            if( rightExceededSize > rowBorders.Right )
            {
               clientRectangle.Width -= rightExceededSize - rowBorders.Right;
            }

            visibleRectangle.Width -= rightExceededSize;
            updatedBounds.Width -= rightExceededSize;
         }

         // With 5 pixels cut from the bottom and a 1-pixel bottom border, the visible height drops
         // by 5 and the client height by 4.
         if( rowBottom > 0 )
         {
            visibleRectangle.Height -= rowBottom;
            updatedBounds.Height -= rowBottom;

            //because of the borders, we must deal with overflowing bottom manually
            int exceedingHeight = rowBottom - rowBorders.Bottom;
            if( exceedingHeight > 0 )
               clientRectangle.Height -= exceedingHeight;
         }

         // When more than the top border is cut, the visible rectangle starts at 0 and the display
         // rectangle moves up while the client position moves down, so content drawn below the cut
         // stays in place. A smaller cut only shifts the visible rectangle down.
         if( rowTop > 0 )
         {
            updatedBounds.Height -= rowTop;
            updatedBounds.Y += rowTop;

            //because of the borders, we must deal with overflowing top manually
            int exceedingHeight = rowTop - rowBorders.Top;
            if( exceedingHeight > 0 )
            {
               visibleRectangle.Y = 0;
               clientRectangle.Height -= exceedingHeight;
               displayRectangle.Y -= exceedingHeight;
               clientPosition.Y += exceedingHeight;
            }
            else
            {
               visibleRectangle.Y += rowTop;
            }
         }

         // The bottom border first spans the full bounds width; CalculateBodyVisibleRows may widen
         // it later to meet the next row's right edge.
         int bottomBorderWidth = bounds.Width;
         Rectangle bottomBorderBounds = new Rectangle( bounds.X, bounds.Bottom - rowBorders.Bottom, bottomBorderWidth, rowBorders.Bottom );
         Rectangle bottomBorderVisibleRectangle = new Rectangle( displayRectangle.X - rowBorders.Left, displayRectangle.Bottom, bottomBorderWidth, rowBorders.Bottom );
         bottomBorderVisibleRectangle.Intersect( updatedBounds );

         // RowSelector calculations
         Rectangle rowSelectorBounds;
         Rectangle rowSelectorDisplayRectangle;
         Rectangle rowSelectorVisibleRectangle;
         Rectangle rowSelectorClientRectangle;
         Point rowSelectorClientPosition;

         RowSelector currentRowSelector = row.RowSelector;
         // A row gets its own selector only when the selector is paintable, the pane has width,
         // and the row does not overlap the pane. Fixed rows widened over the pane therefore get
         // none. The selector takes the pane's X and width and the row's Y and height, and is
         // trimmed on the right, bottom and top in the same way as the row.
         if( ( currentRowSelector.GetPaintableAssumingParentIsPaintable() ) && ( m_rowSelectorPaneBounds.Width > 0 ) && !m_rowSelectorPaneBounds.IntersectsWith( updatedBounds ) )
         {
            rowSelectorBounds = m_rowSelectorPaneBounds;
            rowSelectorBounds.Y = bounds.Y;
            rowSelectorBounds.Height = bounds.Height;

            Borders rowSelectorBorders = currentRowSelector.Borders;
            rowSelectorDisplayRectangle = new Rectangle( 0, 0, rowSelectorBounds.Width - rowSelectorBorders.Left - rowSelectorBorders.Right, rowSelectorBounds.Height - rowSelectorBorders.Top - rowSelectorBorders.Bottom );
            rowSelectorClientRectangle = rowSelectorDisplayRectangle;
            rowSelectorVisibleRectangle = new Rectangle( -rowSelectorBorders.Left, -rowSelectorBorders.Top, rowSelectorBounds.Width, rowSelectorBounds.Height );
            rowSelectorClientPosition = new Point( rowSelectorBounds.X + rowSelectorBorders.Left, rowSelectorBounds.Y + rowSelectorBorders.Top );

            rightExceededSize = rowSelectorBounds.Right - pageRectangle.Right;
            if( rightExceededSize > 0 )
            {
               if( rightExceededSize > rowSelectorBorders.Right )
               {
                  rowSelectorClientRectangle.Width -= rightExceededSize - rowSelectorBorders.Right;
               }

               rowSelectorVisibleRectangle.Width -= rightExceededSize;
            }

            if( rowBottom > 0 )
            {
               rowSelectorVisibleRectangle.Height -= rowBottom;

               //because of the borders, we must deal with overflowing bottom manually
               int exceedingHeight = rowBottom - rowSelectorBorders.Bottom;
               if( exceedingHeight > 0 )
                  rowSelectorClientRectangle.Height -= exceedingHeight;
            }

            // For top overflow, the selector's visible height shrinks by the cut as well as its Y
            // moving.
            if( rowTop > 0 )
            {
               rowSelectorVisibleRectangle.Height -= rowTop;

               //because of the borders, we must deal with overflowing top manually
               int exceedingHeight = rowTop - rowSelectorBorders.Top;
               if( exceedingHeight > 0 )
               {
                  rowSelectorVisibleRectangle.Y = 0;
                  rowSelectorClientRectangle.Height -= exceedingHeight;
                  rowSelectorDisplayRectangle.Y -= exceedingHeight;
                  rowSelectorClientPosition.Y += exceedingHeight;
               }
               else
               {
                  rowSelectorVisibleRectangle.Y += rowTop;
               }
            }
         }
         else
         {
            rowSelectorBounds = Rectangle.Empty;
            rowSelectorClientRectangle = Rectangle.Empty;
            rowSelectorDisplayRectangle = Rectangle.Empty;
            rowSelectorVisibleRectangle = Rectangle.Empty;
            rowSelectorClientPosition = Point.Empty;
         }

         // The detail manager is only created here; CalculateGroupMargins later fills its
         // rectangles from the side margin placed on the page.
         DetailGridManager detailManager = null;
         DataRow dataRow = row as DataRow;
         if( dataRow != null )
         {
            DetailGrid visualParentGrid = dataRow.VisualParentGrid;
            if( visualParentGrid.HaveDetailGrids )
            {
               GroupMargin sideMargin = visualParentGrid.SideMargin;

               if( ( sideMargin != null ) && sideMargin.GetPaintableAssumingParentIsPaintable() && sideMargin.Width > 0 )
               {
                  detailManager = new DetailGridManager( dataRow );
               }
            }
         }


         VisibleRow visibleRow = new VisibleRow( row, detailManager, bounds, displayRectangle, clientRectangle, visibleRectangle, rowBorders, bottomBorderWidth, bottomBorderVisibleRectangle, bottomBorderBounds, clientPosition, rowSelectorBounds, rowSelectorDisplayRectangle, rowSelectorClientRectangle, rowSelectorVisibleRectangle, rowSelectorClientPosition );
         CellRow currentPrintingCellRow = row as CellRow;
         if( currentPrintingCellRow != null )
         {
            CellList cellList = currentPrintingCellRow.Cells;

            // A cell list that is not matched to the columns gives a row with no visible cells.
            if( cellList.MatchWithColumn == false )
               return visibleRow;

            ColumnList columnList = grid.Columns;

            int fixedColumnsCount = columnList.PaintableFixedColumnCount;
            // Cells are placed left to right starting at the first fixed column's left edge, and
            // each loop stops once x reaches the page's right edge.
            int leftPosition2 = leftPosition;
            int rightPosition = pageRectangle.Right;
            bool firstVisibleCell = true;

            bool isInTopOrBottomLevel = currentPrintingCellRow.ContainingList.IsInFixedHeaderFooter();
            DetailGrid visualParentGrid = currentPrintingCellRow.VisualParentGrid;
            GroupMargin sideMargin = visualParentGrid.SideMargin;
            int leftMarginWidthForFirstVisibleCell = 0;

            // Common to fixed and folded rows and "normal" rows
            if( isInTopOrBottomLevel )
            {
               if( ( sideMargin != null ) && sideMargin.GetPaintableAssumingParentIsPaintable() )
               {
                  leftMarginWidthForFirstVisibleCell = sideMargin.Width;
               }
            }

            // "Normal" cell row
            if( fixedColumnsCount > 0 )
            {
               for( int i = 0; ( leftPosition2 < rightPosition ) && ( i < fixedColumnsCount ); i++ )
               {
                  Column column = columnList.GetFixedColumnFromPaintIndex( i );
                  Cell cell = cellList[ column.Index ];
                  if( cell.GetPaintableAssumingParentIsPaintable() )
                  {
                     visibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( cell, bounds, updatedBounds, ref leftPosition2, firstVisibleCell, leftMarginWidthForFirstVisibleCell ) );
                  }
                  else
                  {
                     // A hidden cell still advances x by its column width, so the cells after it
                     // keep their column positions.
                     leftPosition2 += column.Width;
                  }
                  firstVisibleCell = false;
               }
            }


            //fixedColumnSplitter paint.
            if( firstScrollingColumnPaintIndex != -1 )
            {
               FixedColumnSplitter fixedColumnSplitter = visualParentGrid.FixedColumnSplitter;

               if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
               {
                  int fixedColumnSplitterWidth = fixedColumnSplitter.Width;
                  // Cells after the splitter start past its width. For a non-data list inside a
                  // DetailGrid set to WhenFixedColumnsExist, the first visible cell also starts
                  // after it.
                  leftPosition2 += fixedColumnSplitterWidth;
                  if( ( currentPrintingCellRow.ContainingList.ListType != StructuredListType.Data ) && ( currentPrintingCellRow.ContainingList.Parent is DetailGrid ) && ( currentPrintingCellRow.ShowFixedColumnSplitter == ShowFixedColumnSplitter.WhenFixedColumnsExist ) )
                     leftMarginWidthForFirstVisibleCell += fixedColumnSplitterWidth;
               }

               int scrollingColumnCount = columnList.PaintableScrollingColumnCount;

               // Starts at the first scrolling column printed on this page; columns skipped on
               // earlier pages were already covered by the left shift of bounds.
               for( int i = firstScrollingColumnPaintIndex; ( leftPosition2 < rightPosition ) && ( i < scrollingColumnCount ); i++ )
               {
                  Column column = columnList.GetScrollingColumnFromPaintIndex( i );
                  Cell cell = cellList[ column.Index ];
                  if( cell.GetPaintableAssumingParentIsPaintable() )
                  {
                     visibleRow.VisibleCells.InternalAdd( this.CalculateVisibleCellRectangles( cell, bounds, updatedBounds, ref leftPosition2, firstVisibleCell, leftMarginWidthForFirstVisibleCell ) );
                  }
                  else
                  {
                     leftPosition2 += column.Width;
                  }
                  firstVisibleCell = false;
               }
            }
         }
         return visibleRow;
      }

      /// <summary>
      /// Places one cell at x with its column's width and the row's full height, then advances x by
      /// the column width. The first visible cell is stretched left to the row's visible left plus
      /// leftMarginWidthForFirstVisibleCell while keeping its right edge: x 120, width 80, visible
      /// left 70 and margin 20 give X 90 and width 110. The client rectangle is trimmed wherever
      /// the cell passes the row's visible bounds by more than its border.
      /// </summary>
      private VisibleCell CalculateVisibleCellRectangles( Cell cell, Rectangle rowBounds, Rectangle rowVisibleBounds, ref int x, bool firstVisibleCell, int leftMarginWidthForFirstVisibleCell )
      {
         Column column = cell.ParentColumn;
         // A cell without a column gets all-empty rectangles, and x is left unchanged.
         if( column == null )
            return new VisibleCell( cell, Rectangle.Empty, Rectangle.Empty, Rectangle.Empty, Point.Empty, Borders.Empty );

         int width = column.Width;

         Rectangle bounds = new Rectangle( x, rowBounds.Y, width, rowBounds.Height );
         if( firstVisibleCell )
         {
            bounds.X = rowVisibleBounds.Left + leftMarginWidthForFirstVisibleCell;
            bounds.Width += x - bounds.X;
         }

         Borders borders = cell.Borders;

         Rectangle displayRectangle = new Rectangle( 0, 0, bounds.Width - borders.Left - borders.Right, bounds.Height - borders.Top - borders.Bottom );

         Rectangle clientRectangle= displayRectangle;

         Point clientPosition = new Point( bounds.X + borders.Left, bounds.Y + borders.Top );

         if( bounds.Right > rowVisibleBounds.Right )
         {
            //cell at the right exceeds the right of the visible area
            int exceedingWidth = bounds.Right - rowVisibleBounds.Right - borders.Right;
            if( exceedingWidth > 0 )
            {
               clientRectangle.Width -= exceedingWidth;
            }
         }

         if( bounds.Top < rowVisibleBounds.Top )
         {
            //cell at the top exceeds the top of the visible area
            int exceedingHeight = rowVisibleBounds.Top - bounds.Top - borders.Top;
            if( exceedingHeight > 0 )
            {
               clientRectangle.Height -= exceedingHeight;
               displayRectangle.Y -= exceedingHeight;
               clientPosition.Y += exceedingHeight;
            }
         }

         if( bounds.Bottom > rowVisibleBounds.Bottom )
         {
            //cell at the bottom exceeds the bottom of the visible area
            int exceedingHeight = bounds.Bottom - rowVisibleBounds.Bottom - borders.Bottom;
            if( exceedingHeight > 0 )
            {
               clientRectangle.Height -= exceedingHeight;
            }
         }

         // Advanced by the column width, not the stretched width, so the next cell lines up with
         // its column.
         x += width;

         return new VisibleCell( cell, bounds, displayRectangle, clientRectangle, clientPosition, borders );
      }

      /// <summary>
      /// For each body row, walks its group margins outward and builds one VisibleGroupMargin per
      /// paintable, non-zero-width margin. The margin is created at the first row that needs it and
      /// grows by each later row's visible height, and every row is recorded on the margin. The
      /// row's detail manager rectangles are set afterwards in the same iteration, so the side
      /// margin they read has already been placed.
      /// </summary>
      private void CalculateGroupMargins( Rectangle bodyRectangle )
      {
         // Iterate on the visible rows
         foreach( VisibleRow visibleRow in m_bodyVisibleRows )
         {
            Row currentRow = visibleRow.Row;
            GroupBase currentlParentGroup = currentRow.ParentGroup;
            if( currentlParentGroup != null )
            {
               // Go trough all the ancestors of the current row, until up to the MasterGrid.
               for( GroupMargin currentMargin = currentlParentGroup.SideMargin; currentMargin != null; currentMargin = PaintManager.GetPreviousMargin( currentMargin ) )
               {
                  if( ( currentMargin.Width > 0 ) && currentMargin.GetPaintableAssumingParentIsPaintable() )
                  {
                     VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ currentMargin ];
                     Rectangle currentVisibleRowBounds = visibleRow.Bounds;
                     int visibleHeight;

                     // The bounds of the row might, in last page printed, extend to the bottom of that page,
                     // hence the visible height needs to be adjusted.
                     if( currentVisibleRowBounds.Bottom > bodyRectangle.Bottom )
                     {
                        // A row that overflows the body is counted only down to the body's bottom:
                        // a row at top 700 with height 60 against a body bottom of 740 adds 40.
                        visibleHeight = bodyRectangle.Bottom - currentVisibleRowBounds.Top;
                     }
                     else
                     {
                        visibleHeight = currentVisibleRowBounds.Height;
                     }

                     if( visibleGroupMargin != null )
                     {
                        visibleGroupMargin.IncreaseHeight( visibleHeight );
                     }
                     else
                     {
                        // The left edge comes from margins already placed, so outer margins must
                        // be created first; the outward walk from earlier rows ensures this for
                        // most layouts.
                        int groupMarginLeftPosition = this.GetLeftPositionOfTheGroupMargin( currentMargin, bodyRectangle.X );
                        Rectangle currentBounds = visibleRow.Bounds;
                        Rectangle bounds = new Rectangle( groupMarginLeftPosition, currentBounds.Y, currentMargin.Width, visibleHeight );
                        Borders borders = currentMargin.Borders;
                        Rectangle displayRectangle = new Rectangle( 0, 0, bounds.Width - borders.Left - borders.Right, bounds.Height - borders.Top - borders.Bottom );
                        Point clientPosition = new Point( bounds.X + borders.Left, bounds.Y + borders.Top );

                        visibleGroupMargin = new VisibleGroupMargin( currentMargin, bounds, displayRectangle, displayRectangle, clientPosition, borders );
                        m_visibleGroupMargins.InternalAdd( visibleGroupMargin );
                     }

                     visibleGroupMargin.VisibleRows.InternalAdd( visibleRow );
                  }
               }
            }

            DetailGridManager detailManager = visibleRow.DetailManager;
            if( detailManager != null )
            {
               Rectangle buttonBounds = Rectangle.Empty;
               Rectangle displayRectangle = Rectangle.Empty;
               Rectangle visibleRectangle = Rectangle.Empty;
               Rectangle clientRectangle = Rectangle.Empty;
               Point clientPosition = Point.Empty;

               DetailGrid parentGrid = currentRow.VisualParentGrid;
               GroupMargin sideMargin = parentGrid.SideMargin;
               VisibleGroupMargin groupMarginVisibleInfo = m_visibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( sideMargin );

               // The button takes the side margin's X and width and the row's Y and height.
               // Without a placed side margin, all its rectangles stay empty.
               if( groupMarginVisibleInfo != null )
               {
                  buttonBounds = groupMarginVisibleInfo.Bounds;
               
                  Rectangle bounds = visibleRow.Bounds;
                  buttonBounds.Y = bounds.Y;
                  buttonBounds.Height = visibleRow.Bounds.Height;

                  Borders borders = detailManager.Borders;
                  displayRectangle = new Rectangle( 0, 0, buttonBounds.Width - borders.Left - borders.Right, buttonBounds.Height - borders.Top - borders.Bottom );
                  clientRectangle = displayRectangle;
                  visibleRectangle = new Rectangle( -borders.Left, -borders.Top, buttonBounds.Width, buttonBounds.Height );
                  clientPosition = new Point( buttonBounds.X + borders.Left, buttonBounds.Y + borders.Top );
               }

               visibleRow.DetailManagerBounds = buttonBounds;
               visibleRow.DetailManagerDisplayRectangle = displayRectangle;
               visibleRow.DetailManagerVisibleRectangle = visibleRectangle;
               visibleRow.DetailManagerClientRectangle = clientRectangle;
               visibleRow.DetailManagerClientPosition = clientPosition;
            }
         }
      }

      /// <summary>
      /// Draws tree lines inside each detail grid margin, clipped to the body. A horizontal line
      /// runs to each row of that grid that shows one, with each detail manager button cut out of
      /// the clip. A vertical line runs from the margin's top either to the middle of the grid's
      /// last paintable row, when that row is on the page, or to the margin's bottom, when that row
      /// comes after firstPrintingRow. The container restores the caller's clip afterwards.
      /// </summary>
      public void PrintDetailGridTreeLines( Graphics graphics, Rectangle bodyRectangle, Row firstPrintingRow )
      {
         GraphicsContainer state = graphics.BeginContainer();

         try
         {
            graphics.SetClip( bodyRectangle );

            int count = m_visibleGroupMargins.Count;
            for( int i = 0; i < count; i++ )
            {
               VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ i ];
               DetailGridMargin detailGridMargin = visibleGroupMargin.GroupSideMargin as DetailGridMargin;
               if( detailGridMargin != null )
               {
                  DetailGrid detailGrid = detailGridMargin.ParentGrid;

                  bool gridShowTreeLines = detailGrid.ShowTreeLines;

                  Rectangle bounds = visibleGroupMargin.Bounds;
                  // The vertical line sits one pixel left of the margin's centre: X 100 and width
                  // 17 give 107.
                  int desktopShowTreeLinesX = bounds.X + ( ( bounds.Width - 1 ) / 2 ) - 1;

                  VisibleRowList visibleRows = visibleGroupMargin.VisibleRows;
                  int count2 = visibleRows.Count;
                  for( int j = 0; j < count2; j++ )
                  {
                     VisibleRow visibleRow = visibleRows[ j ];
                     Row row = visibleRow.Row;

                     DetailGridManager detailManager = visibleRow.DetailManager;
                     if( detailManager != null )
                     {
                        // The excluded buttons build up over all margins, so no tree line is drawn
                        // through any detail button.
                        graphics.SetClip( detailManager.GetButtonRectangle( visibleRow.DetailManagerBounds ), CombineMode.Exclude );
                     }

                     DetailGrid visualParentGrid = row.VisualParentGrid;
                     if( gridShowTreeLines && ( visualParentGrid == detailGrid ) && ( row.ShowTreeLine ) )
                     {
                        Rectangle visibleRowBounds = visibleRow.Bounds;

                        // Vertical middle of the row: Y 200 and height 21 give 210.
                        int showTreeLinesY = visibleRowBounds.Y + ( ( visibleRowBounds.Height - 1 ) / 2 );
                        m_gridControl.DrawHorizontalTreeLine( graphics, desktopShowTreeLinesX + 1, showTreeLinesY, bounds.Right - desktopShowTreeLinesX - 2, showTreeLinesY - bounds.Top + 1 );
                     }
                  }

                  // -1 means no vertical line for this margin.
                  int currentVerticalTreeLineEndY = -1;
                  int index = 0;
                  Row lastRow;
                  IStructuredList collectionOfRows = detailGrid.ContainingList;
                  if( collectionOfRows != null )
                  {
                     lastRow = collectionOfRows.GetLastRow( RowState.Paintable, ref index );
                  }
                  else
                  {
                     lastRow = detailGrid.GetLastRow( RowState.Paintable, ref index );
                  }
                  // Scans backward from the last paintable row for the first one in this grid, or
                  // one whose parent group comes after the grid in its containing list, and uses
                  // that row to end the line.
                  while( lastRow != null )
                  {
                     DetailGrid lastRowGrid = lastRow.VisualParentGrid;
                     if( ( collectionOfRows != null && collectionOfRows.IndexOf( lastRow.ParentGroup ) > collectionOfRows.IndexOf( detailGrid ) ) || lastRowGrid == detailGrid )
                     {
                        if( ( lastRowGrid.ShowTreeLines ) && ( lastRow.ShowTreeLine ) )
                        {
                           VisibleRow lastVisibleRow = m_bodyVisibleRows.GetVisibleRowFromRow( lastRow );

                           if( lastVisibleRow != null )
                           {
                              Rectangle visibleRowBounds = lastVisibleRow.Bounds;
                              // Ends one pixel above the row's middle, but never below the margin.
                              currentVerticalTreeLineEndY = Math.Min( ( visibleRowBounds.Y + ( ( visibleRowBounds.Height ) / 2 ) ) - 1, bounds.Bottom );
                              break;
                           }
                           // That row is not on this page. If it comes after the first row
                           // printed, the line continues to the margin's bottom; otherwise no line
                           // is drawn.
                           if( firstPrintingRow.CompareTo( lastRow ) < 0 )
                           {
                              currentVerticalTreeLineEndY = bounds.Bottom;
                           }
                           break;
                        }
                     }
                     lastRow = lastRow.GetPreviousRow( RowState.Paintable, ref index );
                  }

                  if( currentVerticalTreeLineEndY != -1 )
                  {
                     m_gridControl.DrawVerticalTreeLine( graphics, desktopShowTreeLinesX, bounds.Top, currentVerticalTreeLineEndY - bounds.Top + 1, currentVerticalTreeLineEndY - bounds.Top );
                  }
               }
            }
         }
         finally
         {
            graphics.EndContainer( state );
         }
      }

      /// <summary>
      /// Caps the index at the scrolling column count, so an index past the end means no scrolling
      /// column is printed.
      /// </summary>
      private int GetFirstVisibleScrollingColumnPaintIndex( int currentColumnPaintIndex, DetailGrid grid, Rectangle bodyRectangle )
      {
         int columnCount = grid.Columns.PaintableScrollingColumnCount;
         return Math.Min( currentColumnPaintIndex, columnCount );
      }

      /// <summary>
      /// Left edge for a margin not yet placed: finds the nearest previous margin that is placed,
      /// or the grid's left edge when none exists, then adds the widths of the margins in between.
      /// A margin's width is added when it is paintable or does not belong to a DetailGrid. For
      /// example, a margin whose previous margin is placed at X 70 with width 15 gets 85.
      /// </summary>
      private int GetLeftPositionOfTheGroupMargin( GroupMargin currentMargin, int gridLeftPosition )
      {
         if( currentMargin == null )
            throw new ArgumentNullException( "currentMargin" );

         VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ currentMargin ];

         if( visibleGroupMargin == null )
         {
            currentMargin = PaintManager.GetPreviousMargin( currentMargin );
            if( currentMargin == null )
            {
               return gridLeftPosition;
            }

            DetailGrid currentGroup = currentMargin.ParentGroup as DetailGrid;
            if( currentGroup == null || currentMargin.GetPaintableAssumingParentIsPaintable() )
               return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition ) + currentMargin.Width;

            return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition );
         }


         return visibleGroupMargin.Bounds.X;
      }

      /// <summary>
      /// Row width for a grid: fixed columns, a paintable splitter, every scrolling column before
      /// the first printed one, then printed columns while they fit in the available space. The
      /// first printed column always counts. Cached per grid until the next page, so the index of
      /// the first call on a page is the one used.
      /// </summary>
      private int GetRowWidth( DetailGrid grid, Rectangle bodyRectangle, int currentColumnPaintIndex )
      {
         object value = m_cachedRowWidth[ grid ];
         if( value != null )
            return ( int )value;

         int firstScrollingColumnIndex = currentColumnPaintIndex;
         int width = 0;
         ColumnList columnList = grid.Columns;
         int fixedColumnCount = columnList.PaintableFixedColumnCount;
         for( int i = 0; i < fixedColumnCount; i++ )
         {
            width += columnList.GetFixedColumnFromPaintIndex( i ).Width;
         }

         FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
         if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
         {
            width += fixedColumnSplitter.Width;
         }

         int scrollingColumnCount = columnList.PaintableScrollingColumnCount;
         int availableScrollingColumnsWidth = this.GetAvailableScrollingColumnsWidth( grid, bodyRectangle );
         // With a first index of 1, widths 100, 120, 150 and 90, and 300 available: 100 is added
         // without being charged, the space then goes 180 and 30, and the 90 column brings it to
         // -60 and stops the loop, so 370 is added to the fixed part.
         for( int i = 0; i < scrollingColumnCount; i++ )
         {
            Column column = columnList.GetScrollingColumnFromPaintIndex( i );
            int columnWidth = column.Width;

            if( i >= firstScrollingColumnIndex )
               availableScrollingColumnsWidth -= columnWidth;

            if( ( availableScrollingColumnsWidth < 0 ) && ( i != firstScrollingColumnIndex ) )
               break;

            width += columnWidth;
         }
         m_cachedRowWidth[ grid ] = width;

         return width;
      }

      /// <summary>
      /// Called at the start of each page layout, so widths never carry over to the next page.
      /// </summary>
      private void ResetCachedRowWidth()
      {
         m_cachedRowWidth = new Hashtable( 4 );
      }

      /// <summary>
      /// Grows a display rectangle back out by its borders. (1,1,48,18) with 1-pixel borders
      /// becomes (0,0,50,20).
      /// </summary>
      private Rectangle GetDisplayRectangleWithBorders( Rectangle displayRectangle, Borders borders )
      {
         displayRectangle.X -= borders.Left;
         displayRectangle.Y -= borders.Top;
         displayRectangle.Width += borders.Left + borders.Right;
         displayRectangle.Height += borders.Top + borders.Bottom;
         return displayRectangle;
      }

      /// <summary>
      /// The three row lists are filled by the page layout and read by PrintVisibleRows; the margin
      /// and splitter lists are derived from the body and fixed rows.
      /// </summary>
      private VisibleRowList m_bodyVisibleRows = new VisibleRowList();
      private VisibleRowList m_fixedFooterVisibleRows = new VisibleRowList();
      private VisibleRowList m_fixedHeaderVisibleRows = new VisibleRowList();
      private VisibleGroupMarginList m_visibleGroupMargins = new VisibleGroupMarginList();
      private VisibleFixedColumnSplitterList m_fixedVisibleColumnSplitters = new VisibleFixedColumnSplitterList();
      private GridControl m_gridControl;

      //RowSelectorPane
      private RowSelectorPane m_rowSelectorPane;

      // RowSelectorPane rectangles members
      private Rectangle m_rowSelectorPaneBounds;
      private Rectangle m_rowSelectorPaneClientRectangle;
      private Rectangle m_rowSelectorPaneDisplayRectangle;
      private Point m_rowSelectorPaneClientPosition;
      private Borders m_rowSelectorPaneBorders;

      /// <summary>
      /// Per-page caches keyed by DetailGrid: the row width and the first fixed column's left edge.
      /// </summary>
      private Hashtable m_cachedRowWidth = new Hashtable( 4 );
      private Hashtable m_firstFixedColumnLeftPosition = new Hashtable( 5 );
   }
}
