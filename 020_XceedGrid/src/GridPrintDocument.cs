using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;

namespace Xceed.Grid
{
  [ToolboxItem(false)]
  public class GridPrintDocument : PrintDocument
  {
    /// <summary>
    /// This is the 1-based number of the last page laid out, and it counts skipped pages. It is 0
    /// before the first page.
    /// </summary>
    public int CurrentPageNumber
    {
      get
      {
        return m_currentPageNumber;
      }
    }

    // Event raised before printing a page to know if the page will be selected
    public event QueryPrintPageEventHandler QueryPrintPage;

    public GridPrintDocument( GridControl grid )
      : base()
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_gridControl = grid;
    }

    public GridControl Grid
    {
      get
      {
        return m_gridControl;
      }
    }

    protected virtual void OnQueryPrintPage( QueryPrintPageEventArgs e )
    {
      if( this.QueryPrintPage != null )
        this.QueryPrintPage( this, e );
    }

    /// <summary>
    /// Each call lays out pages until one is selected, so pages outside the range or rejected by
    /// the host still advance the layout. For example, with FromPage 3 and ToPage 4, the first call
    /// lays out pages 1 and 2 without painting them and then paints page 3.
    /// </summary>
    protected override void OnPrintPage( PrintPageEventArgs e )
    {
      // Set first so the loop below runs at least once.
      e.HasMorePages = true;

      System.Collections.Hashtable lastIndex;
      PrintManager printManager = m_gridControl.PrintManager;

      // Whole page area excluding margin
      Rectangle pageBounds = e.MarginBounds;

      // The clip set below stays inside this container and is undone at EndContainer.
      System.Drawing.Drawing2D.GraphicsContainer gc = e.Graphics.BeginContainer();

      try
      {
        // Clip the drawing to stay inside page
        e.Graphics.SetClip( pageBounds, System.Drawing.Drawing2D.CombineMode.Intersect );

        // Indicates whether the calculated page is selected for printing
        bool lastIndexStored = false;
        Rectangle bodyRectangle = Rectangle.Empty;
        // Keeps the starting row of the page just computed, because m_currentPrintingRow has moved
        // past it by the time the page is painted.
        Row firstRowPrinted = null;

        // For SomePages the number is below ToPage before the increment, so it never goes past
        // ToPage.
        while( !lastIndexStored &&
               !e.Cancel &&
               e.HasMorePages &&
               ( ( PrinterSettings.PrintRange == PrintRange.SomePages && m_currentPageNumber < PrinterSettings.ToPage ) ||
                 ( PrinterSettings.PrintRange == PrintRange.AllPages ) ||
                 ( PrinterSettings.PrintRange == PrintRange.Selection ) ) )
        {
          m_currentPageNumber++;

          // Get the first printable row since last call of "CalculateRectangleForOnePage" or first row of the printing process
          firstRowPrinted = m_currentPrintingRow;

          // Calculate the rectangle for this page and move the cursor to the last printed row
          printManager.CalculateRectangleForOnePage( e.Graphics, pageBounds, m_currentPrintingFirstColumnPaintIndex, ref m_currentPrintingRow, out lastIndex, out bodyRectangle );

          // PrintRange.AllPages and PrintRange.Selection accept all the pages.
          // PrintRange.SomePages prints only the pages that are inclused between FromRange and ToRange.
          lastIndexStored = ( PrinterSettings.PrintRange == PrintRange.AllPages ||
                              PrinterSettings.PrintRange == PrintRange.Selection ||
                              ( PrinterSettings.PrintRange == PrintRange.SomePages &&
                                ( m_currentPageNumber >= PrinterSettings.FromPage &&
                                  m_currentPageNumber <= PrinterSettings.ToPage ) ) );

          QueryPrintPageEventArgs query = new QueryPrintPageEventArgs( e, m_currentPageNumber, lastIndexStored );
          this.OnQueryPrintPage( query );
          // The host's answer replaces the range check.
          lastIndexStored = query.IsPageSelected;

          // Must run after layout and the query, because it can rewind m_currentPrintingRow so the
          // same rows repeat for the remaining columns.
          this.MoveToNextPage( lastIndex, firstRowPrinted );

          // Specify if the document will print another page
          e.HasMorePages = e.HasMorePages &&
                           m_currentPrintingRow != null &&
                           ( PrinterSettings.PrintRange == PrintRange.AllPages ||
                             PrinterSettings.PrintRange == PrintRange.Selection ||
                             ( PrinterSettings.PrintRange == PrintRange.SomePages &&
                               ( m_currentPageNumber <= PrinterSettings.ToPage ) ) );
        }

        // Stop printing if we have reached the last page
        if( ( PrinterSettings.PrintRange == PrintRange.SomePages && m_currentPageNumber == PrinterSettings.ToPage ) ||
            ( PrinterSettings.PrintRange == PrintRange.CurrentPage ) )
        {
          // Reaching ToPage ends the job even if rows remain.
          e.HasMorePages = false;
        }

        if( lastIndexStored && !e.Cancel )
        {
          // Paint the page with the calculated rectangle
          this.PrintPageRectangle( e.Graphics, pageBounds, bodyRectangle, firstRowPrinted );
        }
      }
      finally
      {
        // Runs even if layout or painting throws, so the graphics state is always restored.
        e.Graphics.EndContainer( gc );
      }

      base.OnPrintPage( e );
    }

    /// <summary>
    /// Resets all page state so the same document can be printed again.
    /// </summary>
    protected override void OnBeginPrint( PrintEventArgs e )
    {
      m_currentPrintingFirstColumnPaintIndex.Clear();
      m_currentPageNumber = 0;
      int firstRowIndex = 0;
      m_currentPrintingRow = m_gridControl.RootGrid.GetFirstRow( RowState.Paintable, ref firstRowIndex );
      base.OnBeginPrint( e );
    }

    //This hashtable is the keep track of the first painted column index of every detail grid.
    //The reason to put this in the GridPrintDocument class instead of PrintManager is
    //that we need it get all the selected rows first before calculating and painting.
    //It is impossible to recalculate since values will be different.
    private System.Collections.Hashtable m_currentPrintingFirstColumnPaintIndex = new System.Collections.Hashtable();

    /// <summary>
    /// Each value is incremented and becomes that detail grid's first column index on the next
    /// page. For example, with 5 paintable scrolling columns, 2 becomes 3 and more columns remain,
    /// but 4 becomes 5 and that grid has no columns left.
    /// </summary>
    private void MoveToNextPage( System.Collections.Hashtable lastColumnPaintIndex, Row oldFirstPrintingRow )
    {
      bool hasMoreColumns = false;
      System.Collections.Hashtable newIndexes = new System.Collections.Hashtable();

      // Look all over the paintable detail grids to see if we have reached the paintable columns limit
      foreach( System.Collections.DictionaryEntry entry in lastColumnPaintIndex )
      {
        int firstColumnIndex = ( int )entry.Value;
        DetailGrid detailGrid = ( DetailGrid )entry.Key;

        // A value already at or past the count is stored unchanged.
        if( firstColumnIndex < detailGrid.Columns.PaintableScrollingColumnCount )
        {
          firstColumnIndex++;
          // Check if there are more paintable columns
          if( firstColumnIndex < detailGrid.Columns.PaintableScrollingColumnCount )
            hasMoreColumns = true;
        }

        // Store the new first paintable column index
        newIndexes.Add( detailGrid, firstColumnIndex );
      }

      // If any detail grid still has columns, the same rows are printed again with the next
      // columns.
      if( hasMoreColumns )
      {
        // Keep columns printing rectangle
        m_currentPrintingFirstColumnPaintIndex = newIndexes;
        m_currentPrintingRow = oldFirstPrintingRow;
      }
      else
      {
        // No column left, remove the columns scroll between pages
        m_currentPrintingFirstColumnPaintIndex.Clear();
      }
    }

    /// <summary>
    /// Later calls draw over earlier ones, so the background comes first and the tree lines go
    /// last, over the body.
    /// </summary>
    private void PrintPageRectangle( Graphics graphics, Rectangle pageRectangle, Rectangle bodyRectangle, Row firstPrintingRow )
    {
      PrintManager printManager = m_gridControl.PrintManager;
      printManager.PrintGridBackground( graphics, pageRectangle );
      printManager.PrintRowSelectorPane( graphics );
      printManager.PrintGroupMargins( graphics );
      printManager.PrintVisibleFixedHeadersRows( graphics );
      printManager.PrintVisibleBodyRows( graphics );
      printManager.PrintVisibleFixedFootersRows( graphics );
      printManager.PrintFixedColumnSplitters( graphics );
      printManager.PrintDetailGridTreeLines( graphics, bodyRectangle, firstPrintingRow );
    }

    // Grid control that will be printed
    private GridControl m_gridControl;

    // Page number of the printing process
    private int m_currentPageNumber;

    // The last printable row printed on a page, used to resume printing on a new page
    private Row m_currentPrintingRow;
  }
}
