/*
 * Prints a GridControl one page at a time through the PrintDocument pipeline, and splits grids
 * that are too wide across several pages. OnBeginPrint resets the page counter and the column
 * table, and finds the first paintable row. Each OnPrintPage call then lays out candidate pages
 * through the grid's PrintManager until one is selected. QueryPrintPage handlers may override that
 * choice, and MoveToNextPage updates the shared row and column state after every layout. While any
 * detail grid still has unprinted scrolling columns, the same rows are laid out again, starting
 * from later columns.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;


namespace Xceed.Grid
{
  [ ToolboxItem( false ) ]
  public class GridPrintDocument : System.Drawing.Printing.PrintDocument
  {
    /// <summary>
    /// The grid supplies the PrintManager and the rows, so a null grid is rejected at once with
    /// ArgumentNullException.
    /// </summary>
    public GridPrintDocument( GridControl grid )
    {
      if( grid == null )
      {
        throw new ArgumentNullException( "grid" );
      }

      m_gridControl = grid;
    }

    public GridControl Grid
    {
      get { return m_gridControl; }
    }

    public int CurrentPageNumber
    {
      get { return m_currentPageNumber; }
    }

    public event QueryPrintPageEventHandler QueryPrintPage;
    /// <summary>
    /// Handlers get the page number and the computed selection, and can set IsPageSelected to skip
    /// a page or force it to print.
    /// </summary>
    protected virtual void OnQueryPrintPage( QueryPrintPageEventArgs e )
    {
      if( this.QueryPrintPage != null )
        this.QueryPrintPage( this, e );
    }

    /// <summary>
    /// Pages outside FromPage..ToPage are still laid out, but they are not painted, so the row and
    /// column state stays in step with the page count. The graphics container undoes the clip when
    /// the method ends.
    /// </summary>
    protected override void OnPrintPage( PrintPageEventArgs e )
    {
      // Set to true so the loop can run at least once; inside the loop it becomes false once no
      // row remains.
      e.HasMorePages = true;

      PrintManager printManager = m_gridControl.PrintManager;

      Rectangle pageBounds = e.MarginBounds;

      GraphicsContainer gc = e.Graphics.BeginContainer();

      try
      {
        e.Graphics.SetClip( pageBounds, CombineMode.Intersect );

        bool isPageSelected = false;

        Row printingFirstRow = null;
        Hashtable columnPaintIndex;
        Rectangle pageBodyBounds = Rectangle.Empty;

        // Example: with FromPage 3 and ToPage 4, the first call lays out pages 1 and 2 without
        // painting them, selects page 3 and paints it; the next call handles page 4.
        while( !isPageSelected && !e.Cancel && e.HasMorePages &&
          ( ( ( PrinterSettings.PrintRange == PrintRange.SomePages ) && ( m_currentPageNumber < PrinterSettings.ToPage ) )
          || PrinterSettings.PrintRange == PrintRange.AllPages
          || PrinterSettings.PrintRange == PrintRange.Selection ) )
        {
          // Querying the page bounds.
          m_currentPageNumber++;

          // Save the first row's (because it might change during calculations)
          printingFirstRow = m_currentPrintingRow;

          // Set the values for the current page.
          printManager.CalculateRectangleForOnePage( e.Graphics, pageBounds, m_currentPrintingFirstColumnPaintIndex,
            ref m_currentPrintingRow, out columnPaintIndex, out pageBodyBounds );

          isPageSelected = ( ( PrinterSettings.PrintRange == PrintRange.AllPages )
          || ( PrinterSettings.PrintRange == PrintRange.Selection )
          || ( ( PrinterSettings.PrintRange == PrintRange.SomePages )
          && ( m_currentPageNumber >= PrinterSettings.FromPage ) && ( m_currentPageNumber <= PrinterSettings.ToPage ) ) );

          QueryPrintPageEventArgs args = new QueryPrintPageEventArgs(
            e, m_currentPageNumber, isPageSelected );

          this.OnQueryPrintPage( args );
          // The handler's answer replaces the range-based choice.
          isPageSelected = args.IsPageSelected;

          // Move to the next page
          this.MoveToNextPage( columnPaintIndex, printingFirstRow );

          // Reset HasMorePages
          e.HasMorePages = e.HasMorePages && ( m_currentPrintingRow != null )
          && ( ( PrinterSettings.PrintRange == PrintRange.AllPages )
          || ( PrinterSettings.PrintRange == PrintRange.Selection )
          || ( ( PrinterSettings.PrintRange == PrintRange.SomePages )
          && ( m_currentPageNumber <= PrinterSettings.ToPage ) ) );
        }

        // Once ToPage has been laid out, no further PrintPage calls are requested.
        if( ( ( PrinterSettings.PrintRange == PrintRange.SomePages )
          && ( m_currentPageNumber == PrinterSettings.ToPage ) )
          || ( PrinterSettings.PrintRange == PrintRange.CurrentPage ) )
        {
          e.HasMorePages = false;
        }

        // Finally, paint only the page that is selected
        if( isPageSelected && !e.Cancel )
        {
          // Paints from the first row saved before the layout call, because m_currentPrintingRow
          // has already moved on for the next page.
          this.PrintPageRectangle( e.Graphics, pageBounds, pageBodyBounds, printingFirstRow );
        }
      }
      finally
      {
        e.Graphics.EndContainer( gc );
      }

      base.OnPrintPage( e );
    }

    /// <summary>
    /// Resetting here lets the same document be printed more than once.
    /// </summary>
    protected override void OnBeginPrint( PrintEventArgs e )
    {
      m_currentPrintingFirstColumnPaintIndex.Clear();
      m_currentPageNumber = 0;

      int sortRefIndex = 0;
      // Getting the first printing row.
      m_currentPrintingRow = m_gridControl.RootGrid.GetFirstRow( 
        RowState.Paintable, ref sortRefIndex );

      base.OnBeginPrint( e );
    }

    /// <summary>
    /// Each grid's index moves up by one while it is below PaintableScrollingColumnCount. Example:
    /// with a count of 5, index 3 becomes 4, and 4 is below 5, so columns remain; index 4 becomes
    /// 5, so that grid is finished.
    /// </summary>
    private void MoveToNextPage(
      Hashtable lastColumnPaintIndex,
      Row oldFirstPrintingRow
      )
    {
      bool gridStillRemainingColumns = false;

      // Find out the detail grids that had their columns all
      // painted, and set them to start at their first column
      // on the next iteration.
      Hashtable newCurrentPrintingFirstColumnPaintIndex = new Hashtable();
      int newIndex;
      DetailGrid grid;
      foreach( DictionaryEntry entry in lastColumnPaintIndex )
      {
        newIndex = (int)entry.Value;
        grid = (DetailGrid)entry.Key;

        if( newIndex < grid.Columns.PaintableScrollingColumnCount )
        {
          newIndex++;

          if( newIndex < grid.Columns.PaintableScrollingColumnCount )
          {
            gridStillRemainingColumns = true;
          }
        }

        // The keys come from another Hashtable, so Add never sees a duplicate key here.
        newCurrentPrintingFirstColumnPaintIndex.Add( grid, newIndex );
      }

      // If any grid still has columns left, the next page restarts at the same first row with the
      // advanced column indexes. Otherwise the row left by the layout call is kept, and every grid
      // starts again at its first column.
      if( gridStillRemainingColumns )
      {
        // Let's set the table storing the current indexes.
        m_currentPrintingFirstColumnPaintIndex = newCurrentPrintingFirstColumnPaintIndex;
        // Restore the old first row (because it can change during calculations).
        m_currentPrintingRow = oldFirstPrintingRow;
      }
      else
      {
        // Reinitialize data stuff.
        m_currentPrintingFirstColumnPaintIndex.Clear();
      }
    }

    private void PrintPageRectangle(
      Graphics graphics,
      Rectangle pageRectangle,
      Rectangle bodyRectangle,
      Row firstPrintingRow
      )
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

    private GridControl m_gridControl;
    /// <summary>
    /// Maps each DetailGrid to the paint index of the first scrolling column on the current page;
    /// an empty table is what a new print job starts from.
    /// </summary>
    private Hashtable m_currentPrintingFirstColumnPaintIndex =
      new Hashtable();
    private int m_currentPageNumber = 0;
    /// <summary>
    /// Advanced by the layout call; when it is null, OnPrintPage stops requesting more pages.
    /// </summary>
    private Row m_currentPrintingRow;
  }
}
