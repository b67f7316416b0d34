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
  /// Works out, for one page at a time, which parts of the grid fit, and then paints them. The
  /// Calculate* methods fill the per-page lists and the Print* methods read them.
  /// CalculateRectangleForOnePage must therefore run before any Print* call for the same page.
  /// </summary>
  internal class PrintManager
  {
    /// <summary>
    /// Both arguments are required. The pane's width is later taken off the left of every page, and
    /// its bounds decide whether row selectors are built.
    /// </summary>
    public PrintManager( GridControl grid, RowSelectorPane rowSelectorPane )
    {
      if( grid == null )
      {
        throw new ArgumentNullException( "grid" );
      }

      if( rowSelectorPane == null )
      {
        throw new ArgumentNullException( "rowSelectorPane" );
      }

      m_rowSelectorPane = rowSelectorPane;
      m_gridControl = grid;
    }

    /// <summary>
    /// The print document is disposed when this method returns, whether it was printed directly or
    /// shown in the preview dialog.
    /// </summary>
    public void PrintGrid( bool printPreview )
    {
      using( GridPrintDocument printDocument = new GridPrintDocument( m_gridControl ) )
      {
        if( printPreview )
        {
          using( PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog() )
          {
            printPreviewDialog.Document = printDocument;

            printPreviewDialog.ShowDialog();
          }
        }
        else
        {
          printDocument.Print();
        }
      }
    }

    /// <summary>
    /// Lays out one page. The order of the steps matters because each step shrinks pageRectangle
    /// for the next one. The row selector pane takes its width off the left. Fixed headers take
    /// height off the top and fixed footers take height off the bottom. The body gets what remains.
    /// On return, currentPrintingRow holds the first row that did not fit, or null when every row
    /// was printed. The two hashtables map each DetailGrid to a scrolling-column paint index.
    /// </summary>
    public void CalculateRectangleForOnePage( 
      Graphics graphics, 
      Rectangle pageRectangle, 
      Hashtable currentPrintingFirstColumnPaintIndex, 
      ref Row currentPrintingRow,
      out Hashtable lastColumnPaintIndex, 
      out Rectangle bodyRectangle )
    {
      // Clear the cache of the row width
      this.ResetCachedRowWidth();

      // Clear all the visible rows
      this.ResetBounds();

      // Keep the original rectangle
      Rectangle originalPageRectangle = pageRectangle;

      // Calculate the rectangles for the RowSelectorPane
      this.CalculateRowSelectorPaneRectangles( ref pageRectangle );
      // Calculate the Fixed Header visible rows
      this.CalculateFixedHeaderVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref pageRectangle );
      // Calculate the Fixed Footer visible rows
      this.CalculateFixedFooterVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref pageRectangle );

      // The body rectangle is captured before the body rows consume pageRectangle. Group margins,
      // splitters and column fitting all need the full body area, not the leftover.
      bodyRectangle = pageRectangle;
      // Calculate the body visible rows
      this.CalculateBodyVisibleRows( graphics, currentPrintingFirstColumnPaintIndex, ref currentPrintingRow, ref pageRectangle );

      //Calculate the bounds for all visible GroupMargins
      this.CalculateGroupMargins( bodyRectangle );

      // Calculate the FixedColumnSplitter
      this.CalculateFixedColumnSplitters( originalPageRectangle, bodyRectangle );

      // This map is rebuilt for every page. Each grid seen so far gets the paint index of the last
      // scrolling column that fit on this page.
      lastColumnPaintIndex = new Hashtable();
      // Save the last painted column for each detailGrid in the LastColumnPaintIndex hashtable
      foreach( DictionaryEntry entry in currentPrintingFirstColumnPaintIndex )
      {
        int columnPaintIndex = ( int )entry.Value;
        DetailGrid detailGrid = ( DetailGrid )entry.Key;
        int count = detailGrid.Columns.PaintableScrollingColumnCount;

        // When the first index has already run past the scrolling columns, only margins and fixed
        // columns are left. The count is stored so that a caller comparing against it can tell
        // this grid has no scrolling columns left.
        if( columnPaintIndex < count )
        {
          Column lastVisibleColumn = this.GetLastVisibleColumn( columnPaintIndex, detailGrid, bodyRectangle );

          // A null column, which happens when the grid has no scrolling columns, is recorded as
          // -1.
          int colPaintIndex = ( lastVisibleColumn == null ) ? -1 : lastVisibleColumn.PaintIndex;

          lastColumnPaintIndex.Add( detailGrid, colPaintIndex );
        }
        else
        {
          // We are printing on left and right margin only
          lastColumnPaintIndex.Add( detailGrid, count );
        }
      }
    }

    /// <summary>
    /// Returns the last scrolling column that fits completely in the body, starting at
    /// currentColumnPaintIndex. Returns null when the grid has no scrolling columns. The first
    /// column is returned even when it alone is wider than the space, so every page advances by at
    /// least one column. For example, with 250 pixels available and columns of 100, 100 and 100,
    /// the budget drops to 150, then 50, then -50. The loop stops and the second column is
    /// returned.
    /// </summary>
    public Column GetLastVisibleColumn( int currentColumnPaintIndex, DetailGrid detailGrid, Rectangle bodyRectangle )
    {
      if( detailGrid.Columns.PaintableScrollingColumnCount == 0 )
        return null;

      int availableScrollingForColumnWidth = this.GetAvailableScrollingColumnsWidth( detailGrid, bodyRectangle );
      Column previousColumn = null;

      // Retrieve the first scrolling column
      int firstScrollingColumnPaintIndex = this.GetFirstVisibleScrollingColumnPaintIndex( currentColumnPaintIndex, detailGrid, bodyRectangle );
      Column currentColumn = detailGrid.Columns.GetScrollingColumnFromPaintIndex( firstScrollingColumnPaintIndex );
      // The first column is charged before the loop. That way a first column that is too wide ends
      // the loop with previousColumn still null, and the method returns that column itself.
      availableScrollingForColumnWidth -= currentColumn.Width;

      // For each scrolling column
      while( ( availableScrollingForColumnWidth > 0 ) && ( currentColumn != null ) )
      {
        previousColumn = currentColumn;
        currentColumn = currentColumn.GetNextPaintableColumn();

        if( currentColumn != null )
        {
          availableScrollingForColumnWidth -= currentColumn.Width;
        }
      }

      // The loop stops either by running out of columns or by overshooting. In both cases the last
      // column that fully fit is the previous one. An exact fit leaves the budget at 0, and the
      // column that reached 0 is kept.
      if( ( currentColumn == null ) || ( availableScrollingForColumnWidth < 0 ) )
      {
        if( previousColumn != null )
          return previousColumn;
      }

      return currentColumn;
    }

    /// <summary>
    /// Builds the area, relative to the splitter's client position, that the splitter's visible
    /// rows cover. Only the region's data is returned, so the temporary Region can be disposed
    /// here. Each caller builds its own Region from that data.
    /// </summary>
    private RegionData CreateClipRegionForFixedColumnSplitter(
      Point fixedColumnSplitterClientPosition,
      Rectangle fixedColumnSplitterVisibleRectangle,
      VisibleRowList visibleRows )
    {
      Region removedRegion = new Region( Rectangle.Empty );
      try
      {
        int visibleRowsCount = visibleRows.Count;
        for( int i = 0; i != visibleRowsCount; i++ )
        {
          VisibleRow visibleRow = visibleRows[ i ];
          Rectangle visibleRowClientRectangle = visibleRow.VisibleRectangle;
          Point visibleRowClientPosition = visibleRow.ClientPosition;

          Rectangle clippedVisibleRowClientRectangle = visibleRowClientRectangle;
          // Row rectangles are relative to each row's client position. Offsetting by the
          // difference between the two positions moves them into the splitter's coordinate space.
          clippedVisibleRowClientRectangle.Offset(
            visibleRowClientPosition.X - fixedColumnSplitterClientPosition.X,
            visibleRowClientPosition.Y - fixedColumnSplitterClientPosition.Y );

          // Remove any space left for borders that we don't want to draw.
          clippedVisibleRowClientRectangle.Intersect( fixedColumnSplitterVisibleRectangle );

          removedRegion.Union( clippedVisibleRowClientRectangle );
        }

        return removedRegion.GetRegionData();
      }
      finally
      {
        removedRegion.Dispose();
      }
    }

    /// <summary>
    /// Removes from the clip every visible row that belongs directly to parentGroup and is not
    /// indented. The margin then paints only in the gaps around those rows. Rows of other groups
    /// are left paintable.
    /// </summary>
    private void ClipRowsFromGroupMargin(
      Graphics graphics,
      GroupBase parentGroup,
      Point groupMarginClientPosition,
      VisibleRowList visibleRows )
    {
      // For each visible row
      int visibleRowsCount = visibleRows.Count;
      for( int i = 0; i != visibleRowsCount; i++ )
      {
        VisibleRow visibleRow = visibleRows[ i ];
        Row row = visibleRow.Row;

        // Make sure the row is from the same parent group
        if( ( row.ParentGroup == parentGroup ) && ( row.Indented == false ) )
        {
          // Create a visible rectangle which occupies the whole row
          Rectangle visibleRowClientRectangle = visibleRow.VisibleRectangle;
          Point visibleRowClientPosition = visibleRow.ClientPosition;

          Rectangle clippedVisibleRowClientRectangle = visibleRowClientRectangle;
          // The offset puts the row into the margin's coordinates. Without it the excluded area
          // would land in the wrong place on the page.
          clippedVisibleRowClientRectangle.Offset(
            visibleRowClientPosition.X - groupMarginClientPosition.X,
            visibleRowClientPosition.Y - groupMarginClientPosition.Y );

          // Exclude the row from the visible area (no painting will occur there)
          graphics.SetClip( clippedVisibleRowClientRectangle, CombineMode.Exclude );
        }
      }
    }

    /// <summary>
    /// For rows of other groups, removes the margin's rightmost one-pixel column. For rows of this
    /// group, adds that column back, starting one pixel higher so that the border above the row is
    /// included. The margin's vertical line is then drawn over the tree line for this group's own
    /// rows only.
    /// </summary>
    private void ClipRowsFromDetailMargin(
      Graphics graphics,
      GroupBase parentGroup,
      Point groupMarginClientPosition,
      VisibleRowList visibleRows )
    {
      // For each visible row
      int visibleRowsCount = visibleRows.Count;
      for( int i = 0; i != visibleRowsCount; i++ )
      {
        VisibleRow visibleRow = visibleRows[ i ];
        Row row = visibleRow.Row;

        // Make sure the row is not from the same parent group
        if( row.ParentGroup != parentGroup )
        {
          // Create a visible rectangle of width 1 pixel (thin vertical line)
          Rectangle detailMarginVerticalLine = new Rectangle(
            parentGroup.SideMargin.Width - 1,
            visibleRow.ClientPosition.Y - groupMarginClientPosition.Y,
            1,
            row.Height );

          // Exclude the row from the visible area (no painting will occur there)
          graphics.SetClip( detailMarginVerticalLine, CombineMode.Exclude );
        }
        else
        {
          // Create a visible rectangle containing every borders on top of the row.
          Rectangle detailMarginVerticalLine = new Rectangle(
            parentGroup.SideMargin.Width - 1,
            visibleRow.ClientPosition.Y - groupMarginClientPosition.Y - 1,
            1,
            row.Height );

          // Make sure the DetailMarginVerticalLine overdraw the TreeLine borders painted just behind
          graphics.SetClip( detailMarginVerticalLine, CombineMode.Union );
        }
      }
    }

    /// <summary>
    /// Paints the page background in layers, each over the previous one: the control's back colour,
    /// then the gradient map, then the background image if there is one.
    /// </summary>
    internal void PrintGridBackground( Graphics graphics, Rectangle pageRectangle )
    {
      // Paint background
      using( Brush controlBackBrush = new SolidBrush( m_gridControl.BackColor ) )
      {
        graphics.FillRectangle( controlBackBrush, pageRectangle );
      }

      GradientMap gradientMap = m_gridControl.GetGradientMapCore();
      GradientStyle gradientStyle;
      // Any gradient mode other than Horizontal is drawn as a vertical gradient.
      if( gradientMap.GradientMode == GradientMode.Horizontal )
      {
        gradientStyle = GradientStyle.Horizontal;
      }
      else
      {
        gradientStyle = GradientStyle.Vertical;
      }

      // Prepare the gradient buffer
      double[] offsets;
      Color[] gradientColors;
      gradientMap.GetOffsetColorPairs( out offsets, out gradientColors );

      DrawTool.DrawGradientMap( graphics, pageRectangle,
        gradientStyle, offsets, gradientColors );

      Image backgroundImage = m_gridControl.BackgroundImage;
      if( backgroundImage != null )
      {
        DrawTool.DrawImage(
          graphics,
          pageRectangle,
          backgroundImage,
          m_gridControl.BackgroundImageAlignment,
          ( Xceed.Utils.Drawing.ImageStyle )m_gridControl.BackgroundImageStyle,
          true,
          1.0 );
      }
    }

    /// <summary>
    /// Does nothing when the pane received no bounds on this page, either because it is not
    /// paintable or because the page had no room.
    /// </summary>
    public void PrintRowSelectorPane( Graphics graphics )
    {
      if( ( m_rowSelectorPaneBounds.Width <= 0 ) || ( m_rowSelectorPaneBounds.Height <= 0 ) )
        return;

      // Calculate the display rectangle for the RowSelector Pane
      Rectangle rowSelectorPaneDisplayRectangle = this.GetDisplayRectangleWithBorders(
        m_rowSelectorPaneDisplayRectangle,
        m_rowSelectorPaneBorders );

      // Painting is done in the pane's client coordinates, translated to its client position and
      // limited to its rectangle including borders.
      using( GraphicsManager graphicsManager = new GraphicsManager(
        graphics, new Point( 0, 0 ), m_rowSelectorPaneClientPosition, rowSelectorPaneDisplayRectangle ) )
      {
        // We need to draw the Group Margin and other Detail Margins which are in front of the Master(Root) Group.

        GroupBase parentGroup = m_rowSelectorPane.ParentGroup;
        // Only the master grid's fixed rows are cut out of the pane. Detail grids have no fixed
        // header or footer rows here.
        if( parentGroup is MasterGrid )
        {
          // Remove the rows from the area which should not be painted.
          // We don't need to fill the RowSelectorPane empty space that separates the fixed rows from the rows.
          // The is no empty space between rows because of the borders.
          this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedHeaderVisibleRows );
          this.ClipRowsFromGroupMargin( graphics, parentGroup, m_rowSelectorPaneClientPosition, m_fixedFooterVisibleRows );
        }

        // Draw the Borders and the Background.
        // Do not draw the items to avoid removing the borders of the items
        // with item's background image (a background image is always painted).
        // Make sure they are painted just once.
        StatelessVisualGridElementStyle displayVisualStyle = m_rowSelectorPane.GetDisplayVisualStyle( VisualGridElementState.Idle );

        GridPaintEventArgs e = new GridPaintEventArgs( graphics,
          m_rowSelectorPaneClientPosition,
          m_rowSelectorPaneClientRectangle,
          m_rowSelectorPaneDisplayRectangle,
          displayVisualStyle,
          m_rowSelectorPaneBounds.Width,
          true );

        // Borders are painted before the clip is narrowed to the client rectangle. Otherwise the
        // clip would hide them.
        m_rowSelectorPane.PaintBorders( e );

        graphics.SetClip( m_rowSelectorPaneClientRectangle, CombineMode.Intersect );

        m_rowSelectorPane.PaintBackground( e );
        m_rowSelectorPane.PaintForeground( e );
        m_rowSelectorPane.OnPaint( e );
      }
    }

    /// <summary>
    /// The splitters must already have their visible region and rows from
    /// CalculateFixedColumnSplitters on the same page.
    /// </summary>
    public void PrintFixedColumnSplitters( Graphics graphics )
    {
      int count = m_fixedVisibleColumnSplitters.Count;
      for( int parentGridIndex = 0; parentGridIndex < count; parentGridIndex++ )
      {
        VisibleFixedColumnSplitter visibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ parentGridIndex ];

        Rectangle bounds = visibleFixedColumnSplitter.Bounds;
        FixedColumnSplitter fixedColumnSplitter = visibleFixedColumnSplitter.FixedColumnSplitter;

        // Calculate the display rectangle for the column splitter.
        Rectangle fixedColumnSplitterDisplayRectangle = visibleFixedColumnSplitter.DisplayRectangle;
        Rectangle fixedColumnSplitterRectangle = this.GetDisplayRectangleWithBorders(
          fixedColumnSplitterDisplayRectangle,
          visibleFixedColumnSplitter.Borders );

        // The FixedColumnSplitter is not part of a Row or GroupMargin
        // so we need to do the translation ourselves.
        Point clientPosition = visibleFixedColumnSplitter.ClientPosition;

        using( GraphicsManager columnSplitterGraphicsManager = new GraphicsManager(
          graphics, new Point( 0, 0 ), visibleFixedColumnSplitter.ClientPosition, fixedColumnSplitterRectangle ) )
        {
          StatelessVisualGridElementStyle fixedColumnSplitterDisplayVisualStyle = fixedColumnSplitter.GetDisplayVisualStyle( VisualGridElementState.Idle );

          FixedColumnSplitterPaintEventArgs e = new FixedColumnSplitterPaintEventArgs(
            graphics,
            clientPosition,
            visibleFixedColumnSplitter.ClientRectangle,
            visibleFixedColumnSplitter.DisplayRectangle,
            fixedColumnSplitterDisplayVisualStyle,
            bounds.Width,
            false,
            m_gridControl,
            visibleFixedColumnSplitter.VisibleRows );

          // Restrict the clipping.
          using( Region clipRegion = new Region( visibleFixedColumnSplitter.VisibleRegion ) )
          {
            // The region built from the visible rows limits the splitter to the rows that asked
            // for it. The splitter does not run through margins or rows without one.
            graphics.SetClip( clipRegion, CombineMode.Intersect );
          }

          //Real painting starts here.
          // Draw the borders for the fixedColumnSplitter(single pixel surounding it).
          fixedColumnSplitter.PaintBorders( e );

          // Intersect required to prevent the fixedColumnSplitter's background 
          // from covering the row borders
          GraphicsContainer graphicsContainer = graphics.BeginContainer();

          try
          {
            graphics.SetClip( visibleFixedColumnSplitter.ClientRectangle, CombineMode.Intersect );

            fixedColumnSplitter.PaintBackground( e );
            fixedColumnSplitter.PaintForeground( e );
            fixedColumnSplitter.OnPaint( e );
          }
          finally
          {
            graphics.EndContainer( graphicsContainer );
          }
        }
      }
    }

    /// <summary>
    /// Paints each margin once, using the rows gathered in CalculateGroupMargins. The rows that
    /// should not show the margin are first cut out of the clip.
    /// </summary>
    public void PrintGroupMargins( Graphics graphics )
    {
      int count = m_visibleGroupMargins.Count;
      for( int i = 0; i != count; i++ )
      {
        VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ i ];

        Rectangle bounds = visibleGroupMargin.Bounds;
        GroupMargin groupSideMargin = visibleGroupMargin.GroupSideMargin;

        // Calculate the display rectangle for the group margin.
        Rectangle visibleGroupMarginDisplayRectangle = visibleGroupMargin.DisplayRectangle;
        Rectangle visibleGroupMarginClientRectangle = this.GetDisplayRectangleWithBorders(
          visibleGroupMarginDisplayRectangle,
          visibleGroupMargin.Borders );

        // The Group side margin is not part of a Row or GroupMargin
        // so we need to do the translation ourselves.
        Point clientPosition = visibleGroupMargin.ClientPosition;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, new Point( 0, 0 ), clientPosition, visibleGroupMarginClientRectangle ) )
        {
          // We need to clip the sideMargin if the GroupMargin should overlap the GroupMargins behind
          GroupBase parentGroup = groupSideMargin.ParentGroup;

          DetailGrid parentGrid = parentGroup as DetailGrid;
          // The detail line adjustment is applied only to a detail grid that has no groups of its
          // own. In that case its side margin sits directly beside the detail rows.
          if( ( parentGrid != null ) && ( parentGrid.Groups.Count == 0 ) )
          {
            this.ClipRowsFromDetailMargin( graphics, parentGroup, clientPosition, visibleGroupMargin.VisibleRows );
          }

          // Remove the rows from the area which should not be painted.
          this.ClipRowsFromGroupMargin( graphics, parentGroup, clientPosition, m_bodyVisibleRows );

          if( parentGroup is MasterGrid )
          {
            // We don't need to fill the SideMargin for the Fixed rows.
            // There is no empty space between the borders.          
            this.ClipRowsFromGroupMargin( graphics, parentGroup, clientPosition, m_fixedHeaderVisibleRows );
            this.ClipRowsFromGroupMargin( graphics, parentGroup, clientPosition, m_fixedFooterVisibleRows );
          }

          // Draw the Borders and the Background.
          // Do not draw the items to avoid removing the borders of the items
          // with item's background image (a background image is always painted).
          // Make sure they are painted just once.
          StatelessVisualGridElementStyle visualGridElementState = groupSideMargin.GetDisplayVisualStyle( VisualGridElementState.Idle );

          GridPaintEventArgs e = new GridPaintEventArgs( graphics,
            visibleGroupMargin.ClientPosition,
            visibleGroupMargin.ClientRectangle,
            visibleGroupMargin.DisplayRectangle,
            visualGridElementState, bounds.Width, true );

          groupSideMargin.PaintBorders( e );

          graphics.SetClip( visibleGroupMargin.ClientRectangle, CombineMode.Intersect );

          groupSideMargin.PaintBackground( e );
          groupSideMargin.PaintForeground( e );
          groupSideMargin.OnPaint( e );
        }
      }
    }

    /// <summary>
    /// Paints a list of visible rows in a fixed order: selector, detail manager, row borders and
    /// background, cell backgrounds, selection, error state, row foreground, cell borders, cell
    /// foreground and focus. Each later layer covers the one before it. Moving a step changes what
    /// ends up visible.
    /// </summary>
    private void PrintVisibleRows( VisibleRowList visibleRows, Graphics graphics )
    {
      int visibleRowsCount = visibleRows.Count;

      // Retrieve the current row
      Row currentRow = m_gridControl.RootGrid.CurrentRow;

      for( int i = 0; i != visibleRowsCount; i++ )
      {
        VisibleRow visibleRow = visibleRows[ i ];
        Row row = visibleRow.Row;
        Rectangle sideMarginRowBounds = visibleRow.RowSelectorBounds;
        Rectangle detailManagerRowBounds = visibleRow.DetailManagerBounds;

        RowSelector rowSelector = row.RowSelector;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, new Point( 0, 0 ), visibleRow.RowSelectorClientPosition, visibleRow.RowSelectorVisibleRectangle ) )
        {
          StatelessVisualGridElementStyle displayVisualStyle = rowSelector.GetDisplayVisualStyle( VisualGridElementState.Idle );

          //Do not draw the items  to avoid removing the borders of the items
          //with item's background image(a background image is always painted).
          //Make sure they are painted just once.
          GridPaintEventArgs e = new GridPaintEventArgs( graphics,
            visibleRow.RowSelectorClientPosition,
            visibleRow.RowSelectorClientRectangle,
            visibleRow.RowSelectorDisplayRectangle,
            displayVisualStyle,
            sideMarginRowBounds.Width,
            true );

          rowSelector.PaintBorders( e );

          graphics.SetClip( visibleRow.RowSelectorClientRectangle, CombineMode.Intersect );

          rowSelector.PaintBackground( e );
          rowSelector.PaintForeground( e );
          rowSelector.OnPaint( e );
        }

        DetailGridManager detailGridManager = visibleRow.DetailManager;
        if( detailGridManager != null )
        {
          using( GraphicsManager graphicsManager = new GraphicsManager(
            graphics, new Point( 0, 0 ), visibleRow.DetailManagerClientPosition, visibleRow.DetailManagerVisibleRectangle ) )
          {
            StatelessVisualGridElementStyle displayVisualStyle = detailGridManager.GetDisplayVisualStyle( VisualGridElementState.Idle );

            GridPaintEventArgs e = new GridPaintEventArgs( graphics,
              visibleRow.DetailManagerClientPosition,
              visibleRow.DetailManagerClientRectangle,
              visibleRow.DetailManagerDisplayRectangle,
              displayVisualStyle,
              detailManagerRowBounds.Width,
              true );

            detailGridManager.PaintBorders( e );

            graphics.SetClip( visibleRow.DetailManagerClientRectangle, CombineMode.Intersect );

            detailGridManager.PaintBackground( e );
            detailGridManager.PaintForeground( e );
            detailGridManager.OnPaint( e );
          }
        }

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, new Point( 0, 0 ), visibleRow.ClientPosition, visibleRow.VisibleRectangle ) )
        {
          StatelessVisualGridElementStyle displayVisualStyle = row.GetDisplayVisualStyle( VisualGridElementState.Idle );

          // If the row is selected, its displayVisualStyle will be overriden with a new StatelessVisualGridElementSyle
          visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Idle, displayVisualStyle );

          GridPaintEventArgs e = new GridPaintEventArgs( graphics,
            visibleRow.ClientPosition,
            visibleRow.ClientRectangle,
            visibleRow.DisplayRectangle,
            visibleRow.MergedVisualStyle,
            visibleRow.BottomBorderWidth,
            true );

          // Make sure the bottom border is repainted
          graphics.SetClip( visibleRow.BottomBorderVisibleRectangle, CombineMode.Union );

          row.PaintBorders( e );

          graphics.SetClip( visibleRow.ClientRectangle, CombineMode.Intersect );

          row.PaintBackground( e );

          //Paint the rows' VisibleCells behind the rest of the row background
          this.PrintVisibleCellsBackground( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );

          SelectionUIState selectionUIState = row.GetSelectionUIState();

          // An inactive selection is printed only when the grid does not hide its selection.
          if( selectionUIState.IsActive
            || ( selectionUIState.IsInactive && ( row.ParentGrid.HideSelection == false ) ) )
          {
            StatelessVisualGridElementStyle selectionVisualState = null;
            if( selectionUIState.IsActive )
            {
              selectionVisualState = row.GetDisplayVisualStyle( VisualGridElementState.Selection );
            }
            else
            {
              selectionVisualState = row.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection );
            }

            // The row is selected so its displayVisualState will be overriden by the one in selectionVisualState
            visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Selection, selectionVisualState );

            // Paint the selection state
            row.PaintSelectedState( e );
          }

          CellRow cellRow = row as CellRow;
          if( cellRow != null )
          {
            if( cellRow.GetErrorUIState() )
            {
              StatelessVisualGridElementStyle errorVisualState = cellRow.GetDisplayVisualStyle( VisualGridElementState.Error );

              // The row has an error so its displayVisualState will be overriden by the one in errorVisualState
              visibleRow.UpdatedMergedVisualStyle( VisualGridElementState.Error, errorVisualState );
              //Paint the error state
              cellRow.PaintErrorState( e );
            }

            // Paint the visible cells Error State
            this.PrintVisibleCellsErrorState( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );
          }

          // Paint the foreground of the row
          row.PaintForeground( e );
          row.OnPaint( e );

          // Paint the visible cells above the Row background
          this.PrintVisibleCellsBorders( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );

          // Paint the Visible Cells Foreground
          this.PrintVisibleCellsForeground( visibleRow.VisibleCells, graphics, visibleRow.ClientPosition );

          // Paint the current row FocusRectangle
          if( ( currentRow == row ) && ( m_gridControl.CurrentCell == null )
            && m_gridControl.Focused && m_gridControl.ShowFocusRectangle )
          {
            m_gridControl.PaintFocusRectangle( row, graphics, visibleRow.DisplayRectangle,
              row.GetDisplayForeColor(), row.GetDisplayBackColor(), true );
          }
        }
      }
    }

    /// <summary>
    /// Paints only the cell borders, in each cell's coordinates relative to the row's client
    /// position.
    /// </summary>
    private void PrintVisibleCellsBorders(
      VisibleCellList visibleCells,
      Graphics graphics,
      Point actualClientPosition )
    {
      int visibleCellsCount = visibleCells.Count;

      //Note:
      //There could be some instances where the printing of the cells's borders may be different in each implementation
      //depending of their current implementation, nonetheless the painting of the print version occurs always 
      //in the same order as in the actual implementation; this is because the logical approach behind the painting is too risky
      //when it must be reflected back to the printing implementation, particularly implying some  delicate calcualtions and values
      for( int i = 0; i != visibleCellsCount; i++ )
      {
        VisibleCell visibleCell = visibleCells[ i ];
        Cell cell = visibleCell.Cell;
        Rectangle bounds = visibleCell.Bounds;
        Borders visibleCellBorders = visibleCell.Borders;
        Rectangle visibleCellDisplayRectangle = this.GetDisplayRectangleWithBorders(
          visibleCell.DisplayRectangle,
          visibleCellBorders );
        Point visibleCellClientPosition = visibleCell.ClientPosition;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, actualClientPosition, visibleCellClientPosition, visibleCellDisplayRectangle ) )
        {
          StatelessVisualGridElementStyle displayVisualStyle = cell.GetDisplayVisualStyle(
            VisualGridElementState.Idle );

          GridPaintEventArgs e = new GridPaintEventArgs( graphics, visibleCellClientPosition,
            visibleCell.ClientRectangle, visibleCell.DisplayRectangle, displayVisualStyle, bounds.Width, true );

          // Paint the borders of the visible cells
          cell.PaintBorders( e );
        }
      }
    }

    /// <summary>
    /// Paints the cell backgrounds. A cell viewer manager that reports the background as handled
    /// stops the default painting.
    /// </summary>
    private void PrintVisibleCellsBackground(
      VisibleCellList visibleCells,
      Graphics graphics,
      Point actualClientPosition  )
    {
      int visibleCellsCount = visibleCells.Count;

      //Note:
      //There could be some instances where the printing of the cells's borders may be different in each implementation
      //depending of their current implementation, nonetheless the painting of the print version occurs always 
      //in the same order as in the actual implementation; this is because the logical approach behind the painting is too risky
      //when it must be reflected back to the printing implementation, particularly implying some  delicate calcualtions and values
      for( int i = 0; i != visibleCellsCount; i++ )
      {
        VisibleCell visibleCell = visibleCells[ i ];
        Cell cell = visibleCell.Cell;
        Rectangle bounds = visibleCell.Bounds;
        Borders visibleCellBorders = visibleCell.Borders;
        Rectangle visibleCellDisplayRectangle = this.GetDisplayRectangleWithBorders(
          visibleCell.DisplayRectangle,
          visibleCellBorders );
        Point visibleCellClientPosition = visibleCell.ClientPosition;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, actualClientPosition, visibleCellClientPosition, visibleCellDisplayRectangle ) )
        {
          //Do not repaint the borders (most of time the cell has no border an always repaint borders)
          //- paint the cell's background
          graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

          try
          {
            CellViewerManager cellViewerManager = cell.CellViewerManager;
            bool paintBackground = true;

            // Make sure the VisibleCell MergeVisualStyle is up to date.
            StatelessVisualGridElementStyle.MergeVisualStyles(
              cell.GetDisplayVisualStyle( VisualGridElementState.Idle ),
              visibleCell.MergedVisualStyle );

            GridPaintEventArgs e = new GridPaintEventArgs( graphics,
              visibleCell.ClientPosition,
              visibleCell.ClientRectangle,
              visibleCell.DisplayRectangle,
              visibleCell.MergedVisualStyle,
              bounds.Width,
              false,
              m_gridControl );

            if( cellViewerManager != null )
            {
              bool handled = false;
              cellViewerManager.PaintCellBackground( cell, e, ref handled );
              paintBackground = ( handled == false );
            }

            if( paintBackground )
            {
              cell.PaintBackground( e );
            }
          }
          catch
          {
            Rectangle displayRectangle = visibleCell.DisplayRectangle;
            // DrawRectangle draws one pixel wider and taller than its rectangle. Taking one off
            // each side keeps the mark inside the cell.
            displayRectangle.Width--;
            displayRectangle.Height--;
            graphics.DrawRectangle( Pens.Red, displayRectangle );
            displayRectangle.Inflate( -1, -1 );
            graphics.DrawRectangle( Pens.White, displayRectangle );
            graphics.DrawLine( Pens.Red, displayRectangle.Left,
              displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
            graphics.DrawLine( Pens.Red, displayRectangle.Right,
              displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
          }
          finally
          {
            // This is set whatever happened above. PrintVisibleCellsForeground reads it later, so
            // this pass must run first.
            visibleCell.PaintForeground = true;
          }
        }
      }
    }

    /// <summary>
    /// Returns at once unless the grid's error behaviour includes cell colouring or blinking. Only
    /// cells whose error state is set are painted.
    /// </summary>
    private void PrintVisibleCellsErrorState( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
    {
      if( ( m_gridControl.ErrorBehaviors & ( ErrorBehaviors.CellColor | ErrorBehaviors.CellBlink ) ) == 0 )
      {
        return;
      }

      int visibleCellsCount = visibleCells.Count;
      for( int i = 0; i != visibleCellsCount; i++ )
      {
        VisibleCell visibleCell = visibleCells[ i ];
        Cell cell = visibleCell.Cell;
        Rectangle bounds = visibleCell.Bounds;

        if( cell.GetErrorUIState() == false )
        {
          continue;
        }

        Borders visibleCellBorders = visibleCell.Borders;
        Rectangle visibleCellDisplayRectangle = this.GetDisplayRectangleWithBorders(
          visibleCell.DisplayRectangle,
          visibleCellBorders );
        Point visibleCellClientPosition = visibleCell.ClientPosition;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, actualClientPosition, visibleCellClientPosition, visibleCellDisplayRectangle ) )
        {
          graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

          try
          {
            // Make sure the VisibleCell VisualStyle is up to date.
            StatelessVisualGridElementStyle.MergeVisualStyles(
              cell.GetDisplayVisualStyle( VisualGridElementState.Error ),
              visibleCell.MergedVisualStyle );

            GridPaintEventArgs e = new GridPaintEventArgs( graphics,
              visibleCell.ClientPosition,
              visibleCell.ClientRectangle,
              visibleCell.DisplayRectangle,
              visibleCell.MergedVisualStyle,
              bounds.Width,
              true );

            cell.PaintErrorState( e );
          }
          catch
          {
            Rectangle displayRectangle = visibleCell.DisplayRectangle;
            displayRectangle.Width--;
            displayRectangle.Height--;
            graphics.DrawRectangle( Pens.Red, displayRectangle );
            displayRectangle.Inflate( -1, -1 );
            graphics.DrawRectangle( Pens.White, displayRectangle );
            graphics.DrawLine( Pens.Red, displayRectangle.Left,
              displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
            graphics.DrawLine( Pens.Red, displayRectangle.Right,
              displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
          }
        }
      }
    }

    /// <summary>
    /// Paints the cell foregrounds, then always raises the paint callbacks and the cell focus mark,
    /// even when painting threw.
    /// </summary>
    private void PrintVisibleCellsForeground( VisibleCellList visibleCells, Graphics graphics, Point actualClientPosition )
    {
      Cell currentCell = m_gridControl.CurrentCell;
      int visibleCellsCount = visibleCells.Count;
      for( int i = 0; i != visibleCellsCount; i++ )
      {
        VisibleCell visibleCell = visibleCells[ i ];
        Cell cell = visibleCell.Cell;
        Rectangle bounds = visibleCell.Bounds;
        Borders visibleCellBorders = visibleCell.Borders;
        Rectangle visibleCellDisplayRectangle = this.GetDisplayRectangleWithBorders(
          visibleCell.DisplayRectangle,
          visibleCellBorders );
        Point visibleCellClientPosition = visibleCell.ClientPosition;

        using( GraphicsManager graphicsManager = new GraphicsManager(
          graphics, actualClientPosition, visibleCellClientPosition, visibleCellDisplayRectangle ) )
        {
          StatelessVisualGridElementStyle displayVisualStyle = visibleCell.MergedVisualStyle;

          GridPaintEventArgs e = new GridPaintEventArgs( graphics, 
            visibleCellClientPosition,
            visibleCell.ClientRectangle, 
            visibleCell.DisplayRectangle, 
            displayVisualStyle, 
            bounds.Width,
            true );

          graphics.SetClip( visibleCell.ClientRectangle, CombineMode.Intersect );

          try
          {
            // Paint the cell's Foreground
            CellViewerManager cellViewerManager = cell.CellViewerManager;
            // The default comes from the background pass. A viewer manager overrides it based on
            // whether it handled the painting.
            bool paintForeground = visibleCell.PaintForeground;

            if( cellViewerManager != null )
            {
              bool handled = false;
              cellViewerManager.PaintCellForeground( cell, e, ref handled );
              paintForeground = ( handled == false );
            }

            if( paintForeground )
            {
              cell.PaintForeground( e );
            }
          }
          catch
          {
            Rectangle displayRectangle = visibleCell.DisplayRectangle;
            displayRectangle.Width--;
            displayRectangle.Height--;
            graphics.DrawRectangle( Pens.Red, displayRectangle );
            displayRectangle.Inflate( -1, -1 );
            graphics.DrawRectangle( Pens.White, displayRectangle );
            graphics.DrawLine( Pens.Red, displayRectangle.Left,
              displayRectangle.Top, displayRectangle.Right, displayRectangle.Bottom );
            graphics.DrawLine( Pens.Red, displayRectangle.Right,
              displayRectangle.Top, displayRectangle.Left, displayRectangle.Bottom );
          }
          finally
          {
            cell.OnPaint( e );

            CellViewerManager cellViewerManager = cell.CellViewerManager;
            if( cellViewerManager != null )
            {
              cellViewerManager.RaisePaint( cell, e );
            }

            // Paint the current cell focus rectangle
            if( ( currentCell == cell ) && m_gridControl.ContainsFocus )
            {
              bool showFocusRectangle = m_gridControl.ShowFocusRectangle;

              if( showFocusRectangle && cell.IsBeingEdited )
              {
                EditorContainer editorContainer = cell.EditorShown;

                if( ( editorContainer != null ) && !editorContainer.CellEditorManager.InPlace )
                {
                  showFocusRectangle = false;
                }
              }

              if( showFocusRectangle )
              {
                m_gridControl.PaintFocusRectangle( cell, graphics, visibleCell.DisplayRectangle,
                  displayVisualStyle.ForeColor, displayVisualStyle.BackColor, false );
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the space from the first scrolling column's left edge to the body's right edge. It
    /// is never negative, so a 600-pixel body whose scrolling columns start at 650 gives 0.
    /// </summary>
    private int GetAvailableScrollingColumnsWidth( DetailGrid grid, Rectangle bodyRectangle )
    {
      // Compute width of non-fixed columns that will fit
      // starting at the scrolling left column.
      int firstScrollingColumnLeftPosition = this.GetFirstScrollingColumnLeftPosition( grid, bodyRectangle.Left );
      int availableScrollingForColumnWidth = bodyRectangle.Right - firstScrollingColumnLeftPosition;

      if( availableScrollingForColumnWidth > 0 )
        return availableScrollingForColumnWidth;

      return 0;
    }

    /// <summary>
    /// Rows with a fixed height, or with auto height turned off, keep their set height. Otherwise
    /// the fitted height plus the top and bottom borders is clamped. A MaxHeight of -1 means there
    /// is no upper limit. For example, a fitted height of 18 with 1-pixel borders gives 20, which
    /// is raised to a MinHeight of 22.
    /// </summary>
    private int GetRowHeight( Row row, Graphics graphics )
    {
      // Now, we must adjust the Height
      AutoHeightMode autoHeightMode = row.AutoHeightMode;

      //Verify if we must do auto fitting
      if( !row.HasFixedHeight() && ( autoHeightMode != AutoHeightMode.None ) )
      {
        Borders borders = row.Borders;
        int height = row.GetFittedDisplayHeight( autoHeightMode, graphics, true )
          + ( borders.Top + borders.Bottom );

        // Adjust the height to min and max heights
        int maxHeight = row.MaxHeight;

        if( maxHeight != -1 )
        {
          if( height > maxHeight )
            return maxHeight;
        }

        int minHeight = row.MinHeight;

        if( height < minHeight )
          return minHeight;

        return height;
      }

      return row.Height;
    }

    /// <summary>
    /// Lists the master grid followed by every grid, and its ancestors, that owns a paintable row
    /// in the page height starting at currentPrintingRow. Each grid appears only once. When there
    /// are no detail grids, only the master is returned.
    /// </summary>
    private DetailGrid[] GetDetailGridFromVisibleBodyRows( Rectangle pageRectangle, Row currentPrintingRow )
    {
      MasterGrid masterGrid = m_gridControl.RootGrid;

      if( masterGrid.HaveDetailGrids == false )
      {
        return new DetailGrid[] { masterGrid };
      }

      int currentHeight = pageRectangle.Height;

      int currentPrintingRowIndex = 0;
      Row currentRow = currentPrintingRow;

      ArrayList detailGridList = new ArrayList( 64 );

      // Add the master grid which is a parent of every visible detail grids.
      detailGridList.Add( masterGrid );

      // While matching all of the conditions
      while( ( currentRow != null ) && ( currentHeight > 0 ) )
      {
        // Retrieve all of its DetailGrids and Parent DetailGrids
        DetailGrid grid = currentRow.VisualParentGrid;

        // Make sure every detail grids' path are part of the list
        while( grid != null )
        {
          if( detailGridList.IndexOf( grid ) == -1 )
          {
            detailGridList.Add( grid );
          }

          grid = grid.ParentGrid;
        }

        // Decrement the amount of area we have left in the rectangle.
        // We need to do so, in order to not print detail grids as child which are not visible
        currentHeight -= currentRow.Height;

        // Firstly, we must make sure that the row is paintable
        currentRow = currentRow.GetNextRow( RowState.Paintable, ref currentPrintingRowIndex );
      }

      // Create a static structure from the ArrayList which are containing the list of detail grids
      DetailGrid[] detailGrids = new DetailGrid[ detailGridList.Count ];
      detailGridList.CopyTo( detailGrids );

      // Return the detail grids
      return detailGrids;
    }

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
    /// Clears everything computed for the previous page. Stale rows or margins would otherwise be
    /// painted again.
    /// </summary>
    private void ResetBounds()
    {
      m_rowSelectorPaneBounds = Rectangle.Empty;
      m_rowSelectorPaneClientPosition = Point.Empty;
      m_rowSelectorPaneClientRectangle = Rectangle.Empty;
      m_rowSelectorPaneDisplayRectangle = Rectangle.Empty;

      // This cache holds positions relative to the previous page's left edge, so it is replaced
      // for every page.
      m_firstFixedColumnLeftPosition = new Hashtable( 5 );

      m_bodyVisibleRows.InternalClear();
      m_fixedFooterVisibleRows.InternalClear();
      m_fixedHeaderVisibleRows.InternalClear();
      m_visibleGroupMargins.InternalClear();
      m_fixedVisibleColumnSplitters.InternalClear();
    }

    /// <summary>
    /// Gives the pane the full height of the remaining page rectangle, and moves the rectangle's
    /// left edge past the pane. When the page is empty or the pane is not paintable, the bounds
    /// stay empty and the page is unchanged. For example, a pane 20 wide on a page at X 50 with
    /// width 700 is placed at 50, and the page becomes X 70 with width 680.
    /// </summary>
    private void CalculateRowSelectorPaneRectangles( ref Rectangle pageRectangle )
    {
      if( ( pageRectangle.Width > 0 ) && ( pageRectangle.Height > 0 ) &&
        m_rowSelectorPane.GetPaintableAssumingParentIsPaintable() )
      {
        // Calculate the row selector pane position
        int rowSelectorPaneWidth = m_rowSelectorPane.Width;

        m_rowSelectorPaneBounds = new Rectangle( pageRectangle.X, pageRectangle.Y, 
          rowSelectorPaneWidth, pageRectangle.Height );

        //Adjust visible dimensions
        m_rowSelectorPaneBorders = m_rowSelectorPane.Borders;
        m_rowSelectorPaneClientRectangle = new Rectangle( 0, 0, m_rowSelectorPaneBounds.Width - 
          m_rowSelectorPaneBorders.Left - m_rowSelectorPaneBorders.Right, m_rowSelectorPaneBounds.Height -
          m_rowSelectorPaneBorders.Top - m_rowSelectorPaneBorders.Bottom );

        m_rowSelectorPaneDisplayRectangle = m_rowSelectorPaneClientRectangle;

        m_rowSelectorPaneClientPosition = new Point( m_rowSelectorPaneBounds.X + m_rowSelectorPaneBorders.Left,
          m_rowSelectorPaneBounds.Y + m_rowSelectorPaneBorders.Top );

        // Adjust the destination rectangle to be used for the next calculation
        pageRectangle.X += rowSelectorPaneWidth;
        pageRectangle.Width -= rowSelectorPaneWidth;
      }
    }

    /// <summary>
    /// Groups the visible rows by the splitter of their grid. Only rows of that grid that are not
    /// summary rows, and that have fixed columns or always show the splitter, are attached. Then
    /// the clip region of each splitter is built from its rows.
    /// </summary>
    private void CalculateFixedColumnSplitters( Rectangle pageRectangle, Rectangle bodyRectangle )
    {
      //Calculate the rectangles of fixed column splitter in the fixed header rows
      foreach( VisibleRow visibleRow in m_fixedHeaderVisibleRows )
      {
        CellRow row = visibleRow.Row as CellRow;

        // Make sure we are not in a summary row
        if( ( row != null ) && !( row is SummaryRow ) )
        {
          // Check FixedColumnSplitter
          DetailGrid detailGrid = row.VisualParentGrid;
          FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;
          // The loop stops, rather than skipping the row, at the first fixed header row whose
          // splitter is not paintable. Later fixed header rows get no splitter.
          if( !fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
          {
            // There is no FixedColumnSplitter
            // so stop the Fixed Header visible rows loop
            break;
          }

          if( ( detailGrid.Columns.PaintableFixedColumnCount != 0 ) || ( row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.Always ) )
          {
            VisibleFixedColumnSplitter currentVisibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
            if( currentVisibleFixedColumnSplitter == null )
            {
              currentVisibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( detailGrid, pageRectangle, bodyRectangle );

              m_fixedVisibleColumnSplitters.InternalAdd( currentVisibleFixedColumnSplitter );
            }

            // Save the visible row in the list of visible rows for that fixed column splitter
            currentVisibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
          }
        }
      }

      // Calculate the rectangles of fixed column splitter in the body visible rows
      foreach( VisibleRow visibleRow in m_bodyVisibleRows )
      {
        CellRow row = visibleRow.Row as CellRow;

        // Make sure we are not in a summary row
        if( ( row != null ) && !( row is SummaryRow ) )
        {
          DetailGrid detailGrid = row.VisualParentGrid;

          // In the body, a grid without fixed columns still gets a splitter for a row outside the
          // data list whose list is owned by a DetailGrid and that is set to always show it.
          if( ( detailGrid.Columns.PaintableFixedColumnCount != 0 ) || ( row.ContainingList.ListType != StructuredListType.Data
            && row.ContainingList.Parent is DetailGrid && row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.Always ) )
          {
            // Check FixedColumnSplitter
            FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

            if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
            {
              VisibleFixedColumnSplitter currentVisibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
              if( currentVisibleFixedColumnSplitter == null )
              {
                currentVisibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( detailGrid, pageRectangle, bodyRectangle );

                m_fixedVisibleColumnSplitters.InternalAdd( currentVisibleFixedColumnSplitter );
              }

              // Save the visible row in the list of visible rows for that fixed column splitter
              currentVisibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
            }
          }
        }
      }

      // Calculate the rectangles of fixed column splitter in the fixed Footer visible rows
      foreach( VisibleRow visibleRow in m_fixedFooterVisibleRows )
      {
        CellRow row = visibleRow.Row as CellRow;

        // Make sure we are not in a summary row
        if( ( row != null ) && !( row is SummaryRow ) )
        {
          DetailGrid detailGrid = row.VisualParentGrid;

          // Check FixedColumnSplitter
          FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

          // As with headers, the first non-paintable splitter ends the footer scan.
          if( !fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
          {
            // There is no FixedColumnSplitter
            // so stop the Fixed Footer visible rows loop
            break;
          }

          if( ( detailGrid.Columns.PaintableFixedColumnCount != 0 ) || ( row.ShowFixedColumnSplitter == ShowFixedColumnSplitter.Always ) )
          {
            VisibleFixedColumnSplitter currentVisibleFixedColumnSplitter = m_fixedVisibleColumnSplitters[ fixedColumnSplitter ];
            if( currentVisibleFixedColumnSplitter == null )
            {
              currentVisibleFixedColumnSplitter = this.CreateVisibleFixedColumnSplitter( detailGrid, pageRectangle, bodyRectangle );

              m_fixedVisibleColumnSplitters.InternalAdd( currentVisibleFixedColumnSplitter );
            }

            // Save the visible row in the list of visible rows for that fixed column splitter
            currentVisibleFixedColumnSplitter.VisibleRows.InternalAdd( visibleRow );
          }
        }
      }

      // We have all the visible rows for each fixed column splitter.
      // We can have the optimal region for painting for all fixed column splitter
      foreach( VisibleFixedColumnSplitter visibleFixedColumnSplitter in m_fixedVisibleColumnSplitters )
      {
        Rectangle visibleFixedColumnSplitterDisplayRectangle = visibleFixedColumnSplitter.DisplayRectangle;
        Rectangle visibleFixedColumnSplitterRectangle = this.GetDisplayRectangleWithBorders(
          visibleFixedColumnSplitterDisplayRectangle,
          visibleFixedColumnSplitter.Borders );
        visibleFixedColumnSplitter.SetVisibleRectangle(
          visibleFixedColumnSplitterRectangle );

        visibleFixedColumnSplitter.SetVisibleRegion( this.CreateClipRegionForFixedColumnSplitter(
          visibleFixedColumnSplitter.ClientPosition,
          visibleFixedColumnSplitterRectangle,
          visibleFixedColumnSplitter.VisibleRows ) );
      }
    }

    /// <summary>
    /// Places the splitter immediately to the left of the grid's first scrolling column, spanning
    /// the full page height. pageRectangle here is the page before the row selector pane was
    /// removed.
    /// </summary>
    private VisibleFixedColumnSplitter CreateVisibleFixedColumnSplitter(
      DetailGrid detailGrid,
      Rectangle pageRectangle,
      Rectangle bodyRectangle )
    {
      FixedColumnSplitter fixedColumnSplitter = detailGrid.FixedColumnSplitter;

      int fixedColumnSplitterWidth = fixedColumnSplitter.Width;
      Borders fixedColumnSplitterBorders = fixedColumnSplitter.Borders;

      int firstScrollingColumnLeftPosition = this.GetFirstScrollingColumnLeftPosition(
        detailGrid,
        bodyRectangle.Left );

      // Without fixed columns the splitter sits before the group margins, so their widths are
      // taken back off the position. For example, if scrolling starts at 120 after two margins of
      // 16, the splitter's right edge is at 88.
      if( detailGrid.Columns.PaintableFixedColumnCount == 0 )
      {
        // There is no Fixed Columns.
        // We need to remove the SideMargin width which have been increased inside
        // GetFirstScrollingColumnLeftPosition for the first side margin
        GroupLevelList groupLevels = detailGrid.GroupLevels;
        int count = groupLevels.Count;
        for( int groupIndex = 0; groupIndex < count; groupIndex++ )
        {
          firstScrollingColumnLeftPosition -= groupLevels[ groupIndex ].GroupSideMarginWidth;
        }
      }

      // Calculate the rect where the fixed column splitter must be painted
      Rectangle visibleFixedColumnSplitterBounds = new Rectangle(
        firstScrollingColumnLeftPosition - fixedColumnSplitterWidth,
        pageRectangle.Top,
        fixedColumnSplitterWidth,
        pageRectangle.Height );

      // Calculate the cliprect and the paintRect of the FixedColumnSplitter
      Rectangle visibleFixedColumnSplitterDisplayRectangle = new Rectangle(
        0, 0, visibleFixedColumnSplitterBounds.Width, visibleFixedColumnSplitterBounds.Height );

      visibleFixedColumnSplitterDisplayRectangle.Offset(
        fixedColumnSplitterBorders.Left, fixedColumnSplitterBorders.Top );
      visibleFixedColumnSplitterDisplayRectangle.Height -=
        fixedColumnSplitterBorders.Top + fixedColumnSplitterBorders.Bottom;
      visibleFixedColumnSplitterDisplayRectangle.Width -=
        fixedColumnSplitterBorders.Left + fixedColumnSplitterBorders.Right;

      Point visibleFixedColumnSplitterClientPosition = new Point(
        visibleFixedColumnSplitterBounds.X + fixedColumnSplitterBorders.Left,
        visibleFixedColumnSplitterBounds.Y + fixedColumnSplitterBorders.Top );

      // The same rectangle is passed for both the client and the display area of the splitter.
      return new VisibleFixedColumnSplitter(
        detailGrid.FixedColumnSplitter,
        visibleFixedColumnSplitterBounds,
        visibleFixedColumnSplitterDisplayRectangle,
        visibleFixedColumnSplitterDisplayRectangle,
        visibleFixedColumnSplitterClientPosition,
        fixedColumnSplitterBorders );
    }

    /// <summary>
    /// Returns the x where the grid's first fixed column starts: the parent grid's position, plus
    /// every group-level margin, plus the grid's own side margin when it is paintable. Results are
    /// cached per grid until the next ResetBounds. A cached value ignores gridLeftPosition, so
    /// every call on the same page must pass the same left edge.
    /// </summary>
    private int GetFirstFixedColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
    {
      // Try to get the position from the cache
      object cachedObject = m_firstFixedColumnLeftPosition[ grid ];

      if( cachedObject != null )
      {
        return ( int )cachedObject;
      }

      // Find out the DetailGrids and their Parent DetailGrids
      DetailGrid parentGrid = grid.ParentGrid;

      // If there is a parent 
      int leftMostPosition;
      if( parentGrid == null )
      {
        // There is no parent, which means our size and position is the same as the group called it.
        leftMostPosition = gridLeftPosition;
      }
      else
      {
        // Get the position of the parentGrid
        leftMostPosition = this.GetFirstFixedColumnLeftPosition( parentGrid, gridLeftPosition );
      }

      //Calculate the margins
      GroupLevelList groupLevels = grid.GroupLevels;
      int count = groupLevels.Count;
      for( int groupIndex = 0; groupIndex < count; groupIndex++ )
      {
        // Add the size of the margin taking off the margins left by other groups
        // Note: the order of the addition is used to start draw group and side margins
        // from left to right.
        leftMostPosition += groupLevels[ groupIndex ].GroupSideMarginWidth;
      }

      //In case there is a sideMargin
      GroupMargin gridTopMargin = grid.SideMargin;
      if( gridTopMargin.GetPaintableAssumingParentIsPaintable() )
        leftMostPosition += gridTopMargin.Width;

      // We can save it in the Hashtable
      m_firstFixedColumnLeftPosition[ grid ] = leftMostPosition;

      return leftMostPosition;
    }

    /// <summary>
    /// Adds the fixed column widths and the paintable splitter width to the fixed column position.
    /// For example, a start of 40 plus fixed columns of 60 and 50 plus a 4-pixel splitter gives
    /// 154.
    /// </summary>
    private int GetFirstScrollingColumnLeftPosition( DetailGrid grid, int gridLeftPosition )
    {
      int leftMostPosition = this.GetFirstFixedColumnLeftPosition( grid, gridLeftPosition );

      // Get the fixed column count
      ColumnList columns = grid.Columns;
      int fixedColumnCount = columns.PaintableFixedColumnCount;

      for( int columnIndex = 0; columnIndex < fixedColumnCount; columnIndex++ )
      {
        // Add the size of the fixed columns in order to find where the first column starts.
        leftMostPosition += columns.GetFixedColumnFromPaintIndex( columnIndex ).Width;
      }

      //Add the fixed column splitter width if it exists
      FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
      if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
      {
        leftMostPosition += fixedColumnSplitter.Width;
      }

      return leftMostPosition;
    }

    /// <summary>
    /// Lays out the master grid's fixed header rows from the top down, each taking its height off
    /// the top of pageRectangle. Once no height is left, the rows that follow are dropped from this
    /// page. A partly fitting row is still kept.
    /// </summary>
    private void CalculateFixedHeaderVisibleRows( Graphics graphics,
      Hashtable currentPrintingFirstColumnPaintIndex, ref Rectangle pageRectangle )
    {
      // Don't visit the rows if something happened with the pageRectangle
      if( pageRectangle.Height <= 0 )
      {
        return;
      }

      // Calculate the VisibleFixedHeaderRows
      MasterGrid masterGrid = m_gridControl.RootGrid;
      RowList fixedHeaderRows = masterGrid.FixedHeaderRows;

      foreach( Row fixedRow in fixedHeaderRows )
      {
        if( fixedRow.GetPaintableAssumingParentIsPaintable() == false )
        {
          continue;
        }

        // Fixed rows always use the master grid's column index. It starts at 0 the first time the
        // grid is seen.
        if( !currentPrintingFirstColumnPaintIndex.ContainsKey( masterGrid ) )
        {
          currentPrintingFirstColumnPaintIndex.Add( masterGrid, 0 );
        }

        VisibleRow fixedHeaderVisibleRow = this.CalculateVisibleRowRectangles( graphics,
          masterGrid, fixedRow, fixedRow.Borders, ( int )currentPrintingFirstColumnPaintIndex[ masterGrid ],
          ref pageRectangle );

        // Save the visible row
        m_fixedHeaderVisibleRows.InternalAdd( fixedHeaderVisibleRow );

        if( pageRectangle.Height <= 0 )
        {
          break;
        }
      }
    }

    /// <summary>
    /// Adds body rows from currentPrintingRow until the rows run out or the page is full. A row
    /// that fits exactly, leaving a height of 0, is kept. A row that overflows is not added and is
    /// returned in currentPrintingRow, so it starts the next page, unless it is the page's first
    /// row, which is kept clipped so printing always advances.
    /// </summary>
    private void CalculateBodyVisibleRows( Graphics graphics, Hashtable currentPrintingFirstColumnPaintIndex,
      ref Row currentPrintingRow, ref Rectangle pageRectangle )
    {
      int currentPrintingRowIndex = 0;
      Row currentRow = currentPrintingRow;

      while( ( currentRow != null ) && ( pageRectangle.Height > 0 ) )
      {
        // Retrieve the borders of the row
        Borders borders = currentRow.Borders;

        // Retrieve the DetailGrid from that current row
        DetailGrid currentRowGrid = currentRow.VisualParentGrid;

        if( !currentPrintingFirstColumnPaintIndex.ContainsKey( currentRowGrid ) )
        {
          currentPrintingFirstColumnPaintIndex.Add( currentRowGrid, 0 );
        }

        //Calculate the visible area of a row according to a rectangle
        VisibleRow visibleBodyRow = this.CalculateVisibleRowRectangles( graphics, currentRowGrid, currentRow,
          borders, ( int )currentPrintingFirstColumnPaintIndex[ currentRowGrid ], ref pageRectangle );

        // The first row of a page is kept clipped, so printing always advances.
        if( ( pageRectangle.Height < 0 ) && ( m_bodyVisibleRows.Count > 0 ) )
        {
          // We are at the end of the sheet
          break;
        }

        // Adjust the previous row bottom border to match the width of the current row
        if( currentPrintingRowIndex > 0 )
        {
          VisibleRow previousVisisbleRow = m_bodyVisibleRows[ currentPrintingRowIndex - 1 ];
          Borders previousBorders = previousVisisbleRow.Borders;

          Rectangle previousVisibleRowRect = previousVisisbleRow.VisibleRectangle;

          // Adjust the row bounds if the current body visible row shows it right border,
          // since the previous body visible row is paint first.
          if( visibleBodyRow.Borders.Right != 0 )
          {
            int width = visibleBodyRow.VisibleRectangle.Right + visibleBodyRow.ClientPosition.X
              - previousVisisbleRow.ClientPosition.X;

            // If the previous body is also showing its right border, make sure its bottom border
            // is painted after its right border
            if( previousBorders.Right != 0 )
            {
              width = Math.Max( width, previousVisibleRowRect.Right );
            }

            // The stored width is measured from the previous row's outer left edge, so the left
            // border is included.
            int currentBottomBorderWidth = width - ( previousVisisbleRow.DisplayRectangle.Left - previousBorders.Left );

            if( currentBottomBorderWidth != previousVisisbleRow.BottomBorderWidth )
            {
              Rectangle previousVisisbleRowBounds = previousVisisbleRow.Bounds;
              int previousBottomBorderHeight = previousBorders.Bottom;

              previousVisisbleRow.BottomBorderWidth = currentBottomBorderWidth;
              previousVisisbleRow.BottomBorderVisibleRectangle = new Rectangle(
                previousVisibleRowRect.X,
                previousVisibleRowRect.Bottom - previousBottomBorderHeight,
                width - previousVisibleRowRect.X,
                previousBottomBorderHeight );
              previousVisisbleRow.BottomBorderBounds = new Rectangle(
                previousVisisbleRowBounds.X,
                previousVisisbleRowBounds.Bottom - previousBottomBorderHeight,
                currentBottomBorderWidth,
                previousBottomBorderHeight );
            }
          }
        }

        // Save the visible row
        m_bodyVisibleRows.InternalAdd( visibleBodyRow );

        // Retrieve the next paintable row
        currentRow = currentRow.GetNextRow( RowState.Paintable, ref currentPrintingRowIndex );
      }

      // A null value here means the last row has been printed.
      currentPrintingRow = currentRow;
    }

    /// <summary>
    /// Lays out fixed footer rows from the last to the first, each stacked upward from the bottom
    /// of pageRectangle. The visible list therefore ends up in reverse order.
    /// </summary>
    private void CalculateFixedFooterVisibleRows( Graphics graphics, Hashtable currentPrintingFirstColumnPaintIndex,
      ref Rectangle pageRectangle )
    {
      // Don't visit the rows if something happened with the pageRectangle
      if( pageRectangle.Height <= 0 )
      {
        return;
      }

      // Calculate the VisibleFixedFooterRows
      MasterGrid masterGrid = m_gridControl.RootGrid;
      RowList fixedFooterRows = masterGrid.FixedFooterRows;

      // iterative on rows from bottom to top, and the calculate the top and bottom visible rows to paint
      int fixedFooterRowsCount = fixedFooterRows.Count;
      for( int i = fixedFooterRowsCount - 1; i >= 0; i-- )
      {
        Row fixedRow = fixedFooterRows[ i ];

        if( fixedRow.GetPaintableAssumingParentIsPaintable() == false )
        {
          continue;
        }

        if( !currentPrintingFirstColumnPaintIndex.ContainsKey( masterGrid ) )
        {
          currentPrintingFirstColumnPaintIndex.Add( masterGrid, 0 );
        }

        VisibleRow fixedFooterVisibleRow = this.CalculateVisibleRowRectangles( graphics,
          masterGrid, fixedRow, fixedRow.Borders, ( int )currentPrintingFirstColumnPaintIndex[ masterGrid ],
          ref pageRectangle );

        // Save the visible row
        m_fixedFooterVisibleRows.InternalAdd( fixedFooterVisibleRow );

        if( pageRectangle.Height <= 0 )
        {
          break;
        }
      }
    }

    /// <summary>
    /// Builds every rectangle of one row for this page: the bounds, display, clip and visible
    /// rectangles, the bottom border, the row selector and the cells. pageRectangle is shrunk by
    /// the row's height, from the bottom for fixed footers and from the top otherwise. Any overflow
    /// becomes topRowOffset or bottomRowOffset, and the row's visible parts are cut by that amount.
    /// </summary>
    private VisibleRow CalculateVisibleRowRectangles( Graphics graphics, DetailGrid grid, Row row, 
      Borders rowBorders, int currentColumnPaintIndex, ref Rectangle pageRectangle )
    {
      if( row == null )
      {
        throw new ArgumentNullException( "row" );
      }

      bool isFixed = row.ContainingList.IsInFixedHeaderFooter();
      bool indented = row.Indented;

      // This is for the 'bodyVisibleRow' rectangle
      Rectangle bodyVisibleRowRect = pageRectangle;

      // The FixedRow can have a fixed height.
      // Otherwise we must verify it according to the AutoHeight
      bodyVisibleRowRect.Height = this.GetRowHeight( row, graphics );

      //Calculate the width too
      bodyVisibleRowRect.Width = this.GetRowWidth( grid, pageRectangle, currentColumnPaintIndex );

      // Add  its RowSelectorPane width, if the row is contained in a fixed header, footer 
      // Note: they are free of indentation
      if( isFixed && ( indented == false ) )
      {
        bodyVisibleRowRect.X -= m_rowSelectorPaneBounds.Width;
        bodyVisibleRowRect.Width += m_rowSelectorPaneBounds.Width;
      }

      int topRowOffset = 0;
      int bottomRowOffset = 0;

      // Don't forget to remove the row we just finish of calculating
      // but not the fixed bottom rows, since we are going backward
      IStructuredList containingList = row.ContainingList;
      if( ( containingList.ListType == StructuredListType.FixedFooter ) && containingList.IsInFixedHeaderFooter() )
      {
        // For a fixed footer, a negative remaining height means the row overflows above the page,
        // so the cut is taken from its top. For example, 10 pixels left and a 25-pixel row gives a
        // topRowOffset of 15.
        bodyVisibleRowRect.Y = pageRectangle.Bottom - bodyVisibleRowRect.Height;
        pageRectangle.Height -= bodyVisibleRowRect.Height;

        if( pageRectangle.Height < 0 )
        {
          topRowOffset = -pageRectangle.Height;
        }
      }
      else
      {
        // Decrease the pageRectangle Top
        pageRectangle.Y += bodyVisibleRowRect.Height;

        // Decrease the pageRectangle height
        pageRectangle.Height -= bodyVisibleRowRect.Height;

        // For other rows the overflow is at the bottom. For example, 10 pixels left and a 25-pixel
        // row gives a bottomRowOffset of 15.
        if( pageRectangle.Height < 0 )
        {
          bottomRowOffset = -pageRectangle.Height;
        }
      }

      // Add the margin leftmost position for the row
      GroupBase containingGroup = row.ParentGroup;
      bool firstMarginForRowDone = true;

      // Get the leftmost position of the containing group.
      int fixedColumnLeftPos = this.GetFirstFixedColumnLeftPosition( grid, pageRectangle.X );

      // The row is widened by the margin space to the left of its first fixed column.
      bodyVisibleRowRect.Width += ( fixedColumnLeftPos - pageRectangle.X );

      if( isFixed == false )
      {
        // Walks the margin chain from the row's own group outwards. The row's own first margin is
        // skipped unless the row is indented, so non-indented rows cover their own margin. Each
        // other paintable margin pushes the row right by its width.
        for( GroupMargin linkedList = containingGroup.SideMargin; linkedList != null;
          linkedList = PaintManager.GetPreviousMargin( linkedList ) )
        {
          if( ( linkedList != null ) && linkedList.GetPaintableAssumingParentIsPaintable()
            && ((firstMarginForRowDone == false) || indented) )
          {
            int width = linkedList.Width;

            // Ok, we can show it
            bodyVisibleRowRect.X += width;
            bodyVisibleRowRect.Width -= width;
          }

          firstMarginForRowDone = false;
        }
      }

      // Calculate the display rectangle position
      Rectangle bodyVisibleRowDisplayRectangle = new Rectangle( 0, 0,
          bodyVisibleRowRect.Width - rowBorders.Left - rowBorders.Right,
          bodyVisibleRowRect.Height - rowBorders.Top - rowBorders.Bottom );

      // Calculate the client position
      Point bodyVisibleRowClientPosition = new Point( bodyVisibleRowRect.X + rowBorders.Left,
          bodyVisibleRowRect.Y + rowBorders.Top );

      // Store the actual size and location of the row before the scrolling
      Rectangle actualBodyVisibleRowRect = bodyVisibleRowRect;

      int addedScrollingWidth = 0;
      // Scrolling columns before the first index are printed on earlier pages. Their total width
      // shifts the row left so that the first column for this page lines up after the fixed
      // columns. For example, widths of 80 and 60 before index 2 shift the row by 140.
      int firstVisibleScrollingColumnPaintIndex = this.GetFirstVisibleScrollingColumnPaintIndex(
        currentColumnPaintIndex, grid, pageRectangle );

      for( int scrollingColumnPaintIndex = 0; scrollingColumnPaintIndex < firstVisibleScrollingColumnPaintIndex; scrollingColumnPaintIndex++ )
      {
        addedScrollingWidth += grid.Columns.GetScrollingColumnFromPaintIndex( scrollingColumnPaintIndex ).Width;
      }

      bodyVisibleRowRect.X -= addedScrollingWidth;
      actualBodyVisibleRowRect.Width -= addedScrollingWidth;

      // Only up to the left border's width moves the client position. The rest moves the display
      // rectangle. For example, a 140 shift with a 1-pixel left border moves the client X by 1 and
      // the display X by 139.
      int scrollingOffset = Math.Min( addedScrollingWidth, rowBorders.Left );

      bodyVisibleRowClientPosition.X -= scrollingOffset;
      bodyVisibleRowDisplayRectangle.X -= addedScrollingWidth - scrollingOffset;

      // Positions to draw the row regardless of VisibleRectangle
      Rectangle bodyActualVisibleRowRect = new Rectangle( -( rowBorders.Left - scrollingOffset ), -rowBorders.Top,
          actualBodyVisibleRowRect.Width, actualBodyVisibleRowRect.Height );
      
      // Now we must calculate the clip rect
      Rectangle bodyVisibleRowClipRect = new Rectangle( 0, 0,
        bodyVisibleRowDisplayRectangle.Width + bodyVisibleRowDisplayRectangle.X,
        bodyVisibleRowDisplayRectangle.Height );

      // At last, we should find out if we need to draw top or bottom incomplete rows
      // Since we are drawing backward, the bottom border will already be done.
      // Visible & Clip to nothing
      int rightRowOffset = bodyVisibleRowRect.Right - pageRectangle.Right;

      // The row is cut at the page's right edge, but the clip keeps room for its right border. For
      // example, an overflow of 30 with a 1-pixel border removes 29 from the clip.
      if( rightRowOffset > 0 )
      {
        // Always draw the rightmost border
        // The additional border (borderOffset.Right) is removed if necessary
        if( rightRowOffset > rowBorders.Right )
          bodyVisibleRowClipRect.Width -= ( rightRowOffset - rowBorders.Right );

        bodyActualVisibleRowRect.Width -= rightRowOffset;
        actualBodyVisibleRowRect.Width -= rightRowOffset;
      }

      if( bottomRowOffset > 0 )
      {
        // We must decrease the height of the row
        bodyActualVisibleRowRect.Height -= bottomRowOffset;
        actualBodyVisibleRowRect.Height -= bottomRowOffset;

        // The clip loses only the part of the overflow that goes beyond the bottom border.
        int topOffset = bottomRowOffset - rowBorders.Bottom;
        if( topOffset > 0 )
        {
          bodyVisibleRowClipRect.Height -= topOffset;
        }
      }

      if( topRowOffset > 0 )
      {
        actualBodyVisibleRowRect.Height -= topRowOffset;
        actualBodyVisibleRowRect.Y += topRowOffset;

        // When the top cut goes deeper than the top border, the drawing origin stays at 0. The
        // display rectangle moves up instead, so the content lines up with the lower, visible part
        // of the row.
        int topOffset = topRowOffset - rowBorders.Top;
        if( topOffset > 0 )
        {
          // We draw out of the row, so the actual position cannot be in the negative
          bodyActualVisibleRowRect.Y = 0;

          // We must decrease the height of the row
          bodyVisibleRowClipRect.Height -= topOffset;
          bodyVisibleRowDisplayRectangle.Y -= topOffset;
          bodyVisibleRowClientPosition.Y += topOffset;
        }
        else
        {
          bodyActualVisibleRowRect.Y += topRowOffset;
        }
      }

      //Special case for the BottomBorder
      int visibleBottomBorderWidth = bodyVisibleRowRect.Width;
      Rectangle visibleBottomBorderSourceRectangle = new Rectangle( bodyVisibleRowRect.X,
          bodyVisibleRowRect.Bottom - rowBorders.Bottom, 
          visibleBottomBorderWidth, rowBorders.Bottom );
      Rectangle visibleBottomBorderDestinationRectangle = new Rectangle( 
          bodyVisibleRowDisplayRectangle.X - rowBorders.Left,
          bodyVisibleRowDisplayRectangle.Bottom, visibleBottomBorderWidth, rowBorders.Bottom );

      visibleBottomBorderDestinationRectangle.Intersect( actualBodyVisibleRowRect );

      RowSelector rowSelector = row.RowSelector;

      // We won't paint any RowSelector if the MasterRow was not paintable
      Rectangle rowSelectorPaneRect;
      Rectangle rowSelectorPaneDisplayRect;
      Rectangle rowSelectorPaneVisibleRect;
      Rectangle rowSelectorPaneClientRect;
      Point rowSelectorPaneClientPos;

      // A row gets its own selector only when it does not already extend over the pane, which is
      // the case for fixed unindented rows. Its selector is cut at the right, bottom and top in
      // the same way as the row.
      if( rowSelector.GetPaintableAssumingParentIsPaintable() && ( m_rowSelectorPaneBounds.Width > 0 ) &&
        !m_rowSelectorPaneBounds.IntersectsWith( actualBodyVisibleRowRect ) )
      {
        // Build visible rects given the RowSelectorPaneRect
        rowSelectorPaneRect = m_rowSelectorPaneBounds;
        rowSelectorPaneRect.Y = bodyVisibleRowRect.Y;
        rowSelectorPaneRect.Height = bodyVisibleRowRect.Height;

        Borders rowSelectorPaneRectBorders = rowSelector.Borders;
        rowSelectorPaneDisplayRect = new Rectangle( 0, 0,
          rowSelectorPaneRect.Width - rowSelectorPaneRectBorders.Left - rowSelectorPaneRectBorders.Right,
          rowSelectorPaneRect.Height - rowSelectorPaneRectBorders.Top - rowSelectorPaneRectBorders.Bottom );

        rowSelectorPaneClientRect = rowSelectorPaneDisplayRect;
        rowSelectorPaneVisibleRect = new Rectangle(
          -rowSelectorPaneRectBorders.Left,
          -rowSelectorPaneRectBorders.Top,
          rowSelectorPaneRect.Width,
          rowSelectorPaneRect.Height );

        rowSelectorPaneClientPos = new Point( rowSelectorPaneRect.X + rowSelectorPaneRectBorders.Left,
          rowSelectorPaneRect.Y + rowSelectorPaneRectBorders.Top );
          
        // Verify the RowSelectorPaneVisibleRect
        rightRowOffset = rowSelectorPaneRect.Right - pageRectangle.Right;

        if( rightRowOffset > 0 )
        {
          if( rightRowOffset > rowSelectorPaneRectBorders.Right )
            rowSelectorPaneClientRect.Width -= ( rightRowOffset - rowSelectorPaneRectBorders.Right );

          rowSelectorPaneVisibleRect.Width -= rightRowOffset;
        }

        if( bottomRowOffset > 0 )
        {
          rowSelectorPaneVisibleRect.Height -= bottomRowOffset;

          int topOffset = bottomRowOffset - rowSelectorPaneRectBorders.Bottom;
          if( topOffset > 0 )
            rowSelectorPaneClientRect.Height -= topOffset;
        }

        if( topRowOffset > 0 )
        {
          rowSelectorPaneVisibleRect.Height -= topRowOffset;

          int topOffset = topRowOffset - rowSelectorPaneRectBorders.Top;
          if( topOffset > 0 )
          {
            // We draw out of the row, so the actual position cannot be negative
            rowSelectorPaneVisibleRect.Y = 0;

            // We must decrease the height of the row
            rowSelectorPaneClientRect.Height -= topOffset;
            rowSelectorPaneDisplayRect.Y -= topOffset;
            rowSelectorPaneClientPos.Y += topOffset;
          }
          else
          {
            rowSelectorPaneVisibleRect.Y += topRowOffset;
          }
        }
      }
      else
      {
        rowSelectorPaneRect = Rectangle.Empty;
        rowSelectorPaneClientRect = Rectangle.Empty;
        rowSelectorPaneVisibleRect = Rectangle.Empty;
        rowSelectorPaneDisplayRect = Rectangle.Empty;
        rowSelectorPaneClientPos = Point.Empty;
      }

      // Calculate parameters required for the detail grid manager
      DetailGridManager detailGridManager = null;

      // Only data rows of grids that have detail grids, and that have a paintable side margin
      // wider than 0, get a detail manager.
      DataRow dataRow = row as DataRow;

      if( dataRow != null )
      {
        DetailGrid detailGrid = dataRow.VisualParentGrid;
        if( detailGrid.HaveDetailGrids )
        {
          GroupMargin detailMargin = detailGrid.SideMargin;
          if( ( detailMargin != null ) && detailMargin.GetPaintableAssumingParentIsPaintable() && ( detailMargin.Width > 0 ) )
          {
            detailGridManager = new DetailGridManager( dataRow );
          }
        }
      }

      // Now we can create a new VisibleRow with the parameters we just built
      VisibleRow visibleBodyRow = new VisibleRow( row, detailGridManager, bodyVisibleRowRect,
          bodyVisibleRowDisplayRectangle, bodyVisibleRowClipRect, bodyActualVisibleRowRect, rowBorders,
          visibleBottomBorderWidth, visibleBottomBorderDestinationRectangle, visibleBottomBorderSourceRectangle,
          bodyVisibleRowClientPosition, rowSelectorPaneRect, rowSelectorPaneDisplayRect, rowSelectorPaneClientRect,
          rowSelectorPaneVisibleRect, rowSelectorPaneClientPos );

      // Calculate the visible cells to paint in the row.
      // If the row is a CellRow, relative to the columns.
      CellRow row2 = row as CellRow;
      if( row2 != null )
      {
        CellList cells = row2.Cells;

        // When the cells do not match the columns, no cell rectangles are built and the row paints
        // without visible cells.
        if( cells.MatchWithColumn == false )
        {
          return visibleBodyRow;
        }

        ColumnList columns = grid.Columns;
        int fixedColumnsCount = columns.PaintableFixedColumnCount;
        int currentPositionInRow = fixedColumnLeftPos;

        // Check to see if something is to be painted before painting...
        int rightMostPosition = pageRectangle.Right;
        bool firstNonFixedVisibleCell = true;

        bool isRowInFixedRow = row2.ContainingList.IsInFixedHeaderFooter();
        DetailGrid rowGrid = row2.VisualParentGrid;
        GroupMargin sideMargin = rowGrid.SideMargin;

        // Calculate the left margin position.
        // The position should only be increased if the row is in Fixed Header or Footer.
        // GroupMargin is at the left of a cell when firstVisibleCell is true.
        int leftMarginWidthForFirstVisibleCell = isRowInFixedRow && sideMargin != null && sideMargin.GetPaintableAssumingParentIsPaintable()
          ? sideMargin.Width
          : 0;

        if( fixedColumnsCount > 0 )
        {
          // Fixed columns are laid out from their paint index, stopping once the page's right edge
          // is reached. A cell that is not paintable still advances the x position by its column's
          // width, so later cells stay in line.
          for( int fixedColumnIndex = 0; ( currentPositionInRow < rightMostPosition ) && ( fixedColumnIndex < fixedColumnsCount ); fixedColumnIndex++ )
          {
            Column column = columns.GetFixedColumnFromPaintIndex( fixedColumnIndex );
            Cell cell = cells[ column.Index ];

            if( cell.GetPaintableAssumingParentIsPaintable() == true )
            {
              visibleBodyRow.VisibleCells.InternalAdd(
                this.CalculateVisibleCellRectangles( cell, bodyVisibleRowRect,
                  actualBodyVisibleRowRect, ref currentPositionInRow,
                  firstNonFixedVisibleCell, leftMarginWidthForFirstVisibleCell ) );
            }
            else
            {
              // The cell is not paintable but the current position needs to be updated.
              currentPositionInRow += column.Width;
            }

            firstNonFixedVisibleCell = false;
          }
        }

        // Continue on the other columns, but unfortunaly we don't have an index
        // but we max the ending limit
        if( firstVisibleScrollingColumnPaintIndex != -1 )
        {
          // If the fixed column split is here, we paint it
          FixedColumnSplitter fixedColumnSplitter = rowGrid.FixedColumnSplitter;

          if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() == true )
          {
            int fixedColumnSplitterWidth = fixedColumnSplitter.Width;

            currentPositionInRow += fixedColumnSplitterWidth;

            // For rows of this kind, the first cell also starts after the splitter.
            if( row2.ContainingList.ListType != StructuredListType.Data
              && row2.ContainingList.Parent is DetailGrid && row2.ShowFixedColumnSplitter == ShowFixedColumnSplitter.Always )
            {
              leftMarginWidthForFirstVisibleCell += fixedColumnSplitterWidth;
            }
          }

          int scrollingColumnsCount = columns.PaintableScrollingColumnCount;

          for( int scrollingColumnIndex = firstVisibleScrollingColumnPaintIndex;
            ( currentPositionInRow < rightMostPosition ) && ( scrollingColumnIndex < scrollingColumnsCount );
            scrollingColumnIndex++ )
          {
            Column column = columns.GetScrollingColumnFromPaintIndex( scrollingColumnIndex );
            Cell cell = cells[ column.Index ];

            if( cell.GetPaintableAssumingParentIsPaintable() == true )
            {
              visibleBodyRow.VisibleCells.InternalAdd(
                this.CalculateVisibleCellRectangles( cell, bodyVisibleRowRect,
                actualBodyVisibleRowRect, ref currentPositionInRow,
                firstNonFixedVisibleCell, leftMarginWidthForFirstVisibleCell ) );
            }
            else
            {
              // The cell is not paintable but the current position needs to be updated.
              currentPositionInRow += column.Width;
            }

            firstNonFixedVisibleCell = false;
          }
        }
      }

      return visibleBodyRow;
    }

    /// <summary>
    /// Builds the rectangles for one cell and advances x by the column width. A cell without a
    /// parent column gets all-empty rectangles, and x is not advanced. The first cell is stretched
    /// left to the row's visible edge plus the margin, so that any space before it is filled.
    /// </summary>
    private VisibleCell CalculateVisibleCellRectangles( Cell cell, Rectangle rowBounds,
      Rectangle rowVisibleBounds, ref int x, bool firstVisibleCell, int leftMarginWidthForFirstVisibleCell )
    {
      // Simple procedure. The cells are in the same order for each row
      Column parentColumn = cell.ParentColumn;

      if( parentColumn == null )
        return new VisibleCell( cell, Rectangle.Empty, Rectangle.Empty,
          Rectangle.Empty, Point.Empty, Borders.Empty );

      int cellWidth = parentColumn.Width;

      // Calculate the cell rectangle position
      Rectangle visibleCellBounds = new Rectangle( x, rowBounds.Y, cellWidth, rowBounds.Height );

      if( firstVisibleCell )
      {
        // The cell is unadjusted because of the left border and margin.
        visibleCellBounds.X = rowVisibleBounds.Left + leftMarginWidthForFirstVisibleCell;
        // The width grows by what X moved left. For example, x 100 moved to 80 makes a 60-pixel
        // cell 80 wide. Only the column width is added to x afterwards.
        visibleCellBounds.Width += x - visibleCellBounds.X;
      }

      //Update the Borders for the Cell, they are the borders defined by the cell
      Borders cellBorders = cell.Borders;

      // The cell rectangle is not the same as the one that we must draw
      Rectangle visibleCellDisplayRectangle = new Rectangle( 0, 0,
        visibleCellBounds.Width - cellBorders.Left - cellBorders.Right,
        visibleCellBounds.Height - cellBorders.Top - cellBorders.Bottom );

      Rectangle visibleCellClientRectangle = visibleCellDisplayRectangle;

      Point visibleCellClientPosition = new Point(
        visibleCellBounds.X + cellBorders.Left,
        visibleCellBounds.Y + cellBorders.Top );

      // Check the right margin
      if( visibleCellBounds.Right > rowVisibleBounds.Right )
      {
        int rightOffset = visibleCellBounds.Right - rowVisibleBounds.Right - cellBorders.Right;

        if( rightOffset > 0 )
          visibleCellClientRectangle.Width -= rightOffset;
      }

      //Check the top offset
      if( visibleCellBounds.Top < rowVisibleBounds.Top )
      {
        int topOffset = rowVisibleBounds.Top - visibleCellBounds.Top - cellBorders.Top;

        if( topOffset > 0 )
        {
          visibleCellClientRectangle.Height -= topOffset;
          visibleCellDisplayRectangle.Y -= topOffset;
          visibleCellClientPosition.Y += topOffset;
        }
      }

      // Check the Bottom offset
      if( visibleCellBounds.Bottom > rowVisibleBounds.Bottom )
      {
        int bottomOffset = visibleCellBounds.Bottom - rowVisibleBounds.Bottom - cellBorders.Bottom;

        if( bottomOffset > 0 )
          visibleCellClientRectangle.Height -= bottomOffset;
      }
      
      // Increment the countor before leaving
      x = x + cellWidth;

      return new VisibleCell( cell, visibleCellBounds, visibleCellDisplayRectangle,
        visibleCellClientRectangle, visibleCellClientPosition,
        cellBorders );
    }

    /// <summary>
    /// Builds one margin for each GroupMargin shown by the body rows. It is created at the first
    /// such row and grows by each later row's height, and the height of a row that runs past the
    /// body bottom is cut off. Then the detail manager of each row is placed in its grid's side
    /// margin.
    /// </summary>
    private void CalculateGroupMargins( Rectangle bodyRectangle )
    {
      // Save the visibleParentGroup list to make sure they are displayed only once
      foreach( VisibleRow visibleRow in m_bodyVisibleRows )
      {
        Row row = visibleRow.Row;
        GroupBase parent = row.ParentGroup;

        if( parent != null )
        {
          // Get the sideMargin groups
          for( GroupMargin currentMargin = parent.SideMargin; currentMargin != null; 
            currentMargin = PaintManager.GetPreviousMargin( currentMargin ) )
          {
            if( ( currentMargin.Width > 0 ) && currentMargin.GetPaintableAssumingParentIsPaintable() )
            {
              // We might have already done a VisibleGroupMargin
              VisibleGroupMargin visibleGroupMargin = m_visibleGroupMargins[ currentMargin ];

              // Check the bottom offset
              int height;
              Rectangle visibleRowBounds = visibleRow.Bounds;
              if( visibleRowBounds.Bottom > bodyRectangle.Bottom )
              {
                height = bodyRectangle.Bottom - visibleRowBounds.Top;
              }
              else
              {
                height = visibleRowBounds.Height;
              }

              // We haved a Visible GroupMargin, jsut need to increase its height
              if( visibleGroupMargin != null )
              {
                visibleGroupMargin.IncreaseHeight( height );
              }
              else
              {
                //Create a new VisibleGroupMargin
                int firstMarginLeftPosition = this.GetLeftPositionOfTheGroupMargin(
                  currentMargin, bodyRectangle.X );

                Rectangle visibleGroupMarginBounds = visibleRow.Bounds;
                Rectangle visibleGroupMarginRectangle = new Rectangle( firstMarginLeftPosition,
                  visibleGroupMarginBounds.Y, currentMargin.Width, height );

                Borders visibleGroupMarginBorders = currentMargin.Borders;
                Rectangle visibleGroupMarginDisplayRectangle = new Rectangle( 0, 0,
                  visibleGroupMarginRectangle.Width - visibleGroupMarginBorders.Left - visibleGroupMarginBorders.Right,
                  visibleGroupMarginRectangle.Height - visibleGroupMarginBorders.Top - visibleGroupMarginBorders.Bottom );

                Rectangle visibleGroupMarginClientRectangle = visibleGroupMarginDisplayRectangle;

                Point visibleGroupMarginClientPosition = new Point(
                  visibleGroupMarginRectangle.X + visibleGroupMarginBorders.Left,
                  visibleGroupMarginRectangle.Y + visibleGroupMarginBorders.Top );

                visibleGroupMargin = new VisibleGroupMargin( currentMargin,
                  visibleGroupMarginRectangle, visibleGroupMarginDisplayRectangle,
                  visibleGroupMarginClientRectangle, visibleGroupMarginClientPosition,
                  visibleGroupMarginBorders );

                m_visibleGroupMargins.InternalAdd( visibleGroupMargin );
              }

              // Add a reference of the visible row which the margin belong to.
              visibleGroupMargin.VisibleRows.InternalAdd( visibleRow );
            }
          }
        }

        DetailGridManager detailGridManager = visibleRow.DetailManager;
        if( detailGridManager != null )
        {
          Rectangle rowManagerMarginBounds = Rectangle.Empty;
          Rectangle rowManagerMarginVisibleRectangle = Rectangle.Empty;
          Rectangle rowManagerMarginDisplayRectangle = Rectangle.Empty;
          Rectangle rowManagerMarginClientRectangle = Rectangle.Empty;
          Point rowManagerMarginClientPosition = Point.Empty;

          GroupMargin detailManagerMargin = row.VisualParentGrid.SideMargin;
          VisibleGroupMargin visibleDetailManagerMargin = 
            m_visibleGroupMargins.GetVisibleGroupMarginFromGroupMargin( detailManagerMargin );

          // When the grid's side margin is not visible on this page, the detail manager keeps
          // empty rectangles.
          if( visibleDetailManagerMargin != null )
          {
            rowManagerMarginBounds = visibleDetailManagerMargin.Bounds;
            rowManagerMarginBounds.Y = visibleRow.Bounds.Y;
            rowManagerMarginBounds.Height = visibleRow.Bounds.Height;

            Borders rowManagerMarginBorders = detailGridManager.Borders;
            rowManagerMarginDisplayRectangle = new Rectangle( 0, 0,
              rowManagerMarginBounds.Width - rowManagerMarginBorders.Left - rowManagerMarginBorders.Right,
              rowManagerMarginBounds.Height - rowManagerMarginBorders.Top - rowManagerMarginBorders.Bottom );

            rowManagerMarginClientRectangle = rowManagerMarginDisplayRectangle;

            rowManagerMarginVisibleRectangle = new Rectangle(
              -rowManagerMarginBorders.Left,
              -rowManagerMarginBorders.Top,
              rowManagerMarginBounds.Width,
              rowManagerMarginBounds.Height );

            rowManagerMarginClientPosition = new Point(
              rowManagerMarginBounds.X + rowManagerMarginBorders.Left,
              rowManagerMarginBounds.Y + rowManagerMarginBorders.Top );
          }

          // Cache it inside the row.
          visibleRow.DetailManagerBounds = rowManagerMarginBounds;
          visibleRow.DetailManagerDisplayRectangle = rowManagerMarginDisplayRectangle;
          visibleRow.DetailManagerVisibleRectangle = rowManagerMarginVisibleRectangle;
          visibleRow.DetailManagerClientRectangle = rowManagerMarginClientRectangle;
          visibleRow.DetailManagerClientPosition = rowManagerMarginClientPosition;
        }
      }
    }
    
    /// <summary>
    /// Draws the tree lines inside the body rectangle only. firstPrintingRow is the first body row
    /// of this page. It tells whether a grid's last row lies further down, in which case the
    /// vertical line runs to the margin bottom.
    /// </summary>
    public void PrintDetailGridTreeLines( Graphics graphics, Rectangle bodyRectangle,
      Row firstPrintingRow )
    {
      GraphicsContainer graphicsContainer = graphics.BeginContainer();

      try
      {
        graphics.SetClip( bodyRectangle );

        int visibleGroupMarginsCount = m_visibleGroupMargins.Count;
        for( int marginIndex = 0; marginIndex < visibleGroupMarginsCount; marginIndex++ )
        {
          VisibleGroupMargin detailMargin = m_visibleGroupMargins[ marginIndex ];

          DetailGridMargin detailGridMargin = detailMargin.GroupSideMargin as DetailGridMargin;
          if( detailGridMargin == null )
          {
            continue;
          }

          DetailGrid detailGrid = detailGridMargin.ParentGrid;

          bool showTreeLines = detailGrid.ShowTreeLines;
          Rectangle visibleRect = detailMargin.Bounds;

          // The vertical line sits one pixel left of the margin's centre. For example, a margin at
          // 10 with width 19 gives 10 + 9 - 1 = 18.
          int verticalTreeLineX = visibleRect.X + ( ( visibleRect.Width - 1 ) / 2 )- 1;

          VisibleRowList visibleRows = detailMargin.VisibleRows;
          int visibleRowCount = visibleRows.Count;
          for( int visibleRowIndex = 0; visibleRowIndex < visibleRowCount; visibleRowIndex++ )
          {
            VisibleRow visibleRow = visibleRows[ visibleRowIndex ];
            Row row = visibleRow.Row;

            DetailGridManager detailGridManager = visibleRow.DetailManager;
            if( detailGridManager != null )
            {
              // Remove the tree line space used by the DetailGridManager display button and its infill
              graphics.SetClip( detailGridManager.GetButtonRectangle( visibleRow.DetailManagerBounds ),
                CombineMode.Exclude );
            }

            DetailGrid parentOfRow = row.VisualParentGrid;

            if( showTreeLines && ( parentOfRow == detailGrid ) && row.ShowTreeLine )
            {
              // We should always have a visible row.
              Rectangle rect = visibleRow.Bounds;
              int horizontalTreeLineY = rect.Y + ( ( rect.Height - 1 ) / 2 );

              m_gridControl.DrawHorizontalTreeLine( graphics, verticalTreeLineX + 1,
                horizontalTreeLineY, visibleRect.Right - verticalTreeLineX - 2,
                ( horizontalTreeLineY - visibleRect.Top + 1 ) );
            }
          }

          // Searches back from the last paintable row of the grid, or of its containing list, for
          // the row where the vertical line ends. If no such row is found, the value stays -1 and
          // no vertical line is drawn.
          int parentOfRowPos = -1;
          int currentRowIndex = 0;
          IStructuredList containingList = detailGrid.ContainingList;
          Row parentOfRow2 = containingList == null
            ? detailGrid.GetLastRow( RowState.Paintable, ref currentRowIndex )
            : containingList.GetLastRow( RowState.Paintable, ref currentRowIndex );

          while( parentOfRow2 != null )
          {
            DetailGrid detailGrid2 = parentOfRow2.VisualParentGrid;

            if( ( ( containingList != null )
              && ( containingList.IndexOf( parentOfRow2.ParentGroup ) > containingList.IndexOf( detailGrid ) ) )
              || ( detailGrid2 == detailGrid ) )
            {
              if( detailGrid2.ShowTreeLines && parentOfRow2.ShowTreeLine )
              {
                VisibleRow foundVisibleRow = m_bodyVisibleRows.GetVisibleRowFromRow( parentOfRow2 );

                if( foundVisibleRow != null )
                {
                  Rectangle visibleRowBounds = foundVisibleRow.Bounds;
                  // The end is the visible row's centre, capped at the margin bottom.
                  parentOfRowPos = Math.Min( ( visibleRowBounds.Y + ( visibleRowBounds.Height / 2 ) ) - 1, visibleRect.Bottom );
                }
                // The row is after the first row on our graphics, so the line
                // goes down to the bottom of the margin
                else if( firstPrintingRow.CompareTo( parentOfRow2 ) < 0 )
                {
                  parentOfRowPos = visibleRect.Bottom;
                }

                break;
              }
            }
                
            parentOfRow2 = parentOfRow2.GetPreviousRow( RowState.Paintable, ref currentRowIndex );
          }

          if( parentOfRowPos != -1 )
          {
            m_gridControl.DrawVerticalTreeLine(
              graphics,
              verticalTreeLineX,
              visibleRect.Top,
              parentOfRowPos - visibleRect.Top + 1,
              parentOfRowPos - visibleRect.Top );
          }
        }
      }
      finally
      {
        graphics.EndContainer( graphicsContainer );
      }
    }

    /// <summary>
    /// Caps the page's starting index at the scrolling column count, so an index past the end gives
    /// the count.
    /// </summary>
    private int GetFirstVisibleScrollingColumnPaintIndex(
      int currentColumnPaintIndex,
      DetailGrid grid,
      Rectangle bodyRectangle )
    {
      // Calculate the right most position of the visible columns
      int scrollingColumnsCount = grid.Columns.PaintableScrollingColumnCount;

      //use the smallest value if we don't have enough space
      return Math.Min( currentColumnPaintIndex, scrollingColumnsCount );
    }

    /// <summary>
    /// Finds a margin's left edge from the nearest margin before it that is already placed, adding
    /// the widths of those in between. A margin of a DetailGrid that is not paintable adds no
    /// width. When there is no earlier margin, it returns gridLeftPosition.
    /// </summary>
    private int GetLeftPositionOfTheGroupMargin( GroupMargin currentMargin, int gridLeftPosition )
    {
      if( currentMargin == null )
      {
        throw new ArgumentNullException( "currentMargin" );
      }

      VisibleGroupMargin visibleMargin = m_visibleGroupMargins[ currentMargin ];

      if( visibleMargin == null )
      {
        currentMargin = PaintManager.GetPreviousMargin( currentMargin );

        if( currentMargin == null )
          return gridLeftPosition;

        if( !( currentMargin.ParentGroup is DetailGrid ) || currentMargin.GetPaintableAssumingParentIsPaintable() )
          return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition ) + currentMargin.Width;

        return this.GetLeftPositionOfTheGroupMargin( currentMargin, gridLeftPosition );
      }

      return visibleMargin.Bounds.X;
    }

    /// <summary>
    /// Sums the fixed columns, the splitter when paintable, and the scrolling columns. Columns
    /// before currentColumnPaintIndex are always counted. From that index on, each column uses up
    /// the available space, and the sum stops at the first column that overflows, unless that
    /// column is the first at the index. For example, an index of 1, 100 pixels available and
    /// widths of 50, 60 and 60 gives 50 + 60 = 110, which stops before the third column. The result
    /// is cached per grid for the page, and a cached value ignores currentColumnPaintIndex.
    /// </summary>
    private int GetRowWidth( DetailGrid grid, Rectangle bodyRectangle, int currentColumnPaintIndex )
    {
      // Checkif in the Hashtable
      object cachedObject = m_cachedRowWidth[ grid ];

      if( cachedObject != null )
      {
        return ( int )cachedObject;
      }

      int availableRowWidth = currentColumnPaintIndex;

      // Retrieve the fixed 
      int rowWidth = 0;
      ColumnList columns = grid.Columns;
      int fixedColumnCount = columns.PaintableFixedColumnCount;
      int columnIndex;
      for( columnIndex = 0; columnIndex < fixedColumnCount; columnIndex++ )
      {
        rowWidth += columns.GetFixedColumnFromPaintIndex( columnIndex ).Width;
      }

      FixedColumnSplitter fixedColumnSplitter = grid.FixedColumnSplitter;
      int fixedColumnSplitterWidth = 0;
      if( fixedColumnSplitter.GetPaintableAssumingParentIsPaintable() )
      {
        fixedColumnSplitterWidth = fixedColumnSplitter.Width;
        rowWidth += fixedColumnSplitterWidth;
      }

      int scrollingColumnsCount = columns.PaintableScrollingColumnCount;
      int availableScrollingColumnWidth = this.GetAvailableScrollingColumnsWidth( grid, bodyRectangle );

      for( columnIndex = 0; columnIndex < scrollingColumnsCount; columnIndex++ )
      {
        int width = columns.GetScrollingColumnFromPaintIndex( columnIndex ).Width;

        if( columnIndex >= availableRowWidth )
          availableScrollingColumnWidth -= width;

        if( ( availableScrollingColumnWidth < 0 ) && ( columnIndex != availableRowWidth ) )
          break;

        rowWidth += width;
      }

      m_cachedRowWidth[ grid ] = rowWidth;

      return rowWidth;
    }

    private void ResetCachedRowWidth()
    {
      m_cachedRowWidth = new Hashtable( 4 );
    }

    /// <summary>
    /// Grows a display rectangle by its borders. For example, (0,0,100,20) with borders of 1 and 2
    /// on each side becomes (-1,-2,102,24).
    /// </summary>
    private Rectangle GetDisplayRectangleWithBorders( Rectangle displayRectangle, Borders borders )
    {
      displayRectangle.X -= borders.Left;
      displayRectangle.Y -= borders.Top;
      displayRectangle.Width += borders.Left + borders.Right;
      displayRectangle.Height += borders.Top + borders.Bottom;
      return displayRectangle;
    }

    private VisibleRowList m_bodyVisibleRows = new VisibleRowList();
    private VisibleRowList m_fixedFooterVisibleRows = new VisibleRowList();
    private VisibleRowList m_fixedHeaderVisibleRows = new VisibleRowList();
    private VisibleGroupMarginList m_visibleGroupMargins = new VisibleGroupMarginList();
    private VisibleFixedColumnSplitterList m_fixedVisibleColumnSplitters =
      new VisibleFixedColumnSplitterList();
    private GridControl m_gridControl;
    private RowSelectorPane m_rowSelectorPane;
    private Rectangle m_rowSelectorPaneBounds;
    private Rectangle m_rowSelectorPaneClientRectangle;
    private Rectangle m_rowSelectorPaneDisplayRectangle;
    private Point m_rowSelectorPaneClientPosition;
    private Borders m_rowSelectorPaneBorders;
    private Hashtable m_cachedRowWidth = new Hashtable( 4 );
    private Hashtable m_firstFixedColumnLeftPosition = new Hashtable( 5 );
  }
}
