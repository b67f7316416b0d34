/*
 * Keeps a grid's vertical and horizontal scroll bars in step with a cached scroll state, measured
 * in rows and columns. Every setter writes to the cache first and pushes to the real scroll bar
 * only while the suspend count is zero. ResumeScrolling replays the cache onto the bars once the
 * count drops back to zero. Scroll-bar events and the Scroll(direction) entry point both turn row,
 * page or column steps into new index values through the private Calculate* helpers.
 * SetScrollBarsPosition lays the bars out inside the grid border so they avoid the grip rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid.Controls;

namespace Xceed.Grid
{
  /// <summary>
  /// Owns the two scroll bars, disposes them in Dispose() and adds them to the grid's Controls
  /// collection in Initialize(). Initialize must run before scrolling, because it is what
  /// subscribes the Scroll handlers.
  /// </summary>
  internal class ScrollManager : IDisposable
  {
    #region CONSTRUCTORS

    /// <summary>
    /// Creates its own pair of scroll bars and hands them to the full constructor.
    /// </summary>
    public ScrollManager( GridControl grid )
      : this( grid, new WinHorizontalScrollBar(), new WinVerticalScrollBar() )
    {
    }

    /// <summary>
    /// Only the grid is checked for null. The scroll bars are stored as given, and later members
    /// use them without checks.
    /// </summary>
    public ScrollManager( GridControl grid, WinHorizontalScrollBar horizontalScroll, WinVerticalScrollBar verticalScroll )
    {
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      m_gridControl = grid;
      m_horizontalScroll = horizontalScroll;
      m_verticalScroll = verticalScroll;
    }
    #endregion

    #region DESTRUCTOR

    /// <summary>
    /// Finalizer path: Dispose(false) releases nothing, because the only resources held are the
    /// managed scroll-bar controls.
    /// </summary>
    ~ScrollManager()
    {
      this.Dispose( false );
    }

    #endregion

    #region BASE CLASS OVERRIDES

    #region Initialize() Method

    /// <summary>
    /// Copies the controls' current LargeChange, Value and Enabled into the cache and forces both
    /// Maximums to 0. The requested visibility is seeded from the applied (displayable) state, so
    /// the two flags agree before any suspension starts.
    /// </summary>
    public void Initialize()
    {
      // Initialize the heigth, value and visibility of the vertical scroll bar
      m_verticalScrollMaximum = 0;
      m_verticalScroll.Maximum = m_verticalScrollMaximum;
      m_verticalScrollValue = m_verticalScroll.Value;
      m_verticalScrollVisible = m_verticalScrollDisplayable;
      m_verticalScroll.Visible = m_verticalScrollVisible;
      m_verticalScrollLargeChange = m_verticalScroll.LargeChange;
      m_verticalScrollEnabled = m_verticalScroll.Enabled;
      // The handlers are attached here and not in the constructor, so a manager whose Initialize
      // is never called does not react to scroll-bar input.
      m_verticalScroll.Scroll += new ScrollEventHandler( this.VerticalScroll_Scroll );

      // Initialize the heigth, value and visibility of the horizontal scroll bar
      m_horizontalScrollMaximum = 0;
      m_horizontalScroll.Maximum = m_horizontalScrollMaximum;
      m_horizontalScrollValue = m_horizontalScroll.Value;
      m_horizontalScrollVisible = m_horizontalScrollDisplayable;
      m_horizontalScroll.Visible = m_horizontalScrollVisible;
      m_horizontalScrollLargeChange = m_horizontalScroll.LargeChange;
      m_horizontalScrollEnabled = m_horizontalScroll.Enabled;
      m_horizontalScroll.Scroll += new ScrollEventHandler( this.HorizontalScroll_Scroll );

      // Initialize the scroll bars postion
      this.SetScrollBarsPosition();

      // Add the scroll bars to the 'Controls' collection of the container
      m_gridControl.Controls.Add( m_verticalScroll );
      m_gridControl.Controls.Add( m_horizontalScroll );
    }

    #endregion

    #region Dispose() Method

    public void Dispose()
    {
      this.Dispose( true );
      GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Only managed work happens on the disposing path. Nulling the fields makes a second Dispose()
    /// skip the already-disposed bars.
    /// </summary>
    private void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( m_verticalScroll != null )
        {
          m_verticalScroll.Dispose();
          m_verticalScroll = null;
        }

        if( m_horizontalScroll != null )
        {
          m_horizontalScroll.Dispose();
          m_horizontalScroll = null;
        }
      }
    }

    #endregion

    #region ScrollBarThemeChanged() Method

    /// <summary>
    /// Re-lays out the bars for their current size and then asks the grid to recompute its
    /// rectangles, since bar size feeds into the area left for the grid.
    /// </summary>
    private void ScrollBarThemeChanged( object sender, EventArgs e )
    {
      // Update the scroll bar positions & size
      this.SetScrollBarsPosition();

      // Update the non-client area
      m_gridControl.UpdateRectangles();
    }

    #endregion

    #endregion

    #region PUBLIC PROPERTIES

    #region VerticalScrollValue

    /// <summary>
    /// First visible row index in scroll units. Reads come from the cache, so they return the
    /// pending value even while scrolling is suspended.
    /// </summary>
    public int VerticalScrollValue
    {
      get
      {
        return m_verticalScrollValue;
      }
      set
      {
        // Negative values are rejected. Values past the last full page are clamped rather than
        // rejected.
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "VerticalScrollValue", value, "VerticalScrollValue must be greater than or equal to 0." );

        // Highest start index that still fills a page: with Maximum 99 (100 rows) and LargeChange
        // 20, visibleMax is 80, so setting 95 stores 80. The value is floored at 0 for the case
        // where the page is larger than the content.
        int visibleMax = Math.Max( m_verticalScrollMaximum - m_verticalScrollLargeChange + 1, 0 );

        if( value > visibleMax )
          value = visibleMax;

        // Comparison happens after clamping, so asking for 95 twice in the example above raises
        // the change event only once.
        if( m_verticalScrollValue == value )
          return;

        m_verticalScrollValue = value;

        // While suspended only the cache changes, and ResumeScrolling copies it to the control
        // later.
        if( m_suspendedScrollCount == 0 )
          m_verticalScroll.Value = m_verticalScrollValue;

        // Raised for every effective change, including changes made while suspended.
        this.OnVerticalScrollValueChanged( EventArgs.Empty );
      }
    }

    public event EventHandler VerticalScrollValueChanged;

    protected virtual void OnVerticalScrollValueChanged( EventArgs e )
    {
      if( this.VerticalScrollValueChanged != null )
        this.VerticalScrollValueChanged( this, e );
    }
    #endregion VerticalScrollValue

    #region HorizontalScrollValue
    /// <summary>
    /// Same cache-then-control scheme as VerticalScrollValue, but stricter: a value above Maximum
    /// throws before clamping takes place.
    /// </summary>
    public int HorizontalScrollValue
    {
      get
      {
        return m_horizontalScrollValue;
      }
      set
      {
        if( value < 0 )
          throw new ArgumentOutOfRangeException( "HorizontalScrollValue", value, "HorizontalSrollValue must be greater than or equal to 0." );

        if( value > m_horizontalScrollMaximum )
          throw new ArgumentOutOfRangeException( "HorizontalScrollValue", value, "HorizontalSrollValue must be less than or equal to its Maximum value." );

        // With Maximum 9 and LargeChange 4, visibleMax is 6: setting 8 stores 6, and setting 10
        // throws at the check above.
        int visibleMax = Math.Max( m_horizontalScrollMaximum - m_horizontalScrollLargeChange + 1, 0 );

        if( value > visibleMax )
          value = visibleMax;

        if( m_horizontalScrollValue == value )
          return;

        m_horizontalScrollValue = value;

        if( m_suspendedScrollCount == 0 )
          m_horizontalScroll.Value = m_horizontalScrollValue;

        this.OnHorizontalScrollValueChanged( EventArgs.Empty );
      }
    }

    public event EventHandler HorizontalScrollValueChanged;

    protected virtual void OnHorizontalScrollValueChanged( EventArgs e )
    {
      if( this.HorizontalScrollValueChanged != null )
        this.HorizontalScrollValueChanged( this, e );
    }
    #endregion HorizontalScrollValue

    #region VerticalScrollWidth

    /// <summary>
    /// Read straight from the control, not from the cache, so it reflects the bar's real size even
    /// while suspended.
    /// </summary>
    public int VerticalScrollWidth
    {
      get
      {
        return m_verticalScroll.Width;
      }
    }

    #endregion VerticalScrollWidth

    #region HorizontalScrollHeight

    public int HorizontalScrollHeight
    {
      get
      {
        return m_horizontalScroll.Height;
      }
    }

    #endregion HorizontalScrollHeight

    #endregion PUBLIC PROPERTIES

    #region PUBLIC METHODS

    #region SetVerticalScrollMaximum()

    /// <summary>
    /// Maximum is the index of the last paintable row: 100 rows give 99, and 0 or 1 row gives 0.
    /// The current value is not re-clamped here.
    /// </summary>
    public void SetVerticalScrollMaximum( int paintableRowCount )
    {
      m_verticalScrollMaximum = Math.Max( ( paintableRowCount - 1 ), 0 );

      if( m_suspendedScrollCount == 0 )
        m_verticalScroll.Maximum = m_verticalScrollMaximum;
    }

    #endregion SetVerticalScrollMaximum() Method

    #region SetHorizontalScrollMaximum()

    public void SetHorizontalScrollMaximum( int paintableColumnCount )
    {
      m_horizontalScrollMaximum = Math.Max( ( paintableColumnCount - 1 ), 0 );

      if( m_suspendedScrollCount == 0 )
        m_horizontalScroll.Maximum = m_horizontalScrollMaximum;
    }

    #endregion SetHorizontalScrollMaximum() Method

    #region SetVerticalScrollLargeChange()

    /// <summary>
    /// Page size in rows, never below 1, so the visible-maximum formula (Maximum - LargeChange + 1)
    /// can never exceed Maximum + 0.
    /// </summary>
    public void SetVerticalScrollLargeChange( int bottomPageRowCount )
    {
      m_verticalScrollLargeChange = Math.Max( bottomPageRowCount, 1 );

      if( m_suspendedScrollCount == 0 )
        m_verticalScroll.LargeChange = m_verticalScrollLargeChange;
    }

    #endregion SetVerticalScrollLargeChange() Method

    #region SetHorizontalScrollLargeChange()

    public void SetHorizontalScrollLargeChange( int rightMostPageColumnCount )
    {
      m_horizontalScrollLargeChange = Math.Max( rightMostPageColumnCount, 1 );

      if( m_suspendedScrollCount == 0 )
        m_horizontalScroll.LargeChange = m_horizontalScrollLargeChange;
    }

    #endregion SetHorizontalScrollLargeChange() Method

    #region VerticalScrollVisible

    /// <summary>
    /// m_verticalScrollVisible is the requested state. m_verticalScrollDisplayable tracks what has
    /// actually been applied to the control, and the two differ only while suspended.
    /// </summary>
    public bool VerticalScrollVisible
    {
      get
      {
        return m_verticalScrollVisible;
      }
      set
      {
        if( m_verticalScrollVisible == value )
          return;

        m_verticalScrollVisible = value;

        // The bars are laid out again when visibility changes, because each bar's length depends
        // on whether the other one is shown.
        if( m_suspendedScrollCount == 0 )
        {
          m_verticalScrollDisplayable = value;

          m_verticalScroll.Visible = value;

          this.SetScrollBarsPosition();

          // The bar is only repainted when it becomes visible.
          if( value == true )
            m_verticalScroll.Refresh();
        }
      }
    }

    #endregion VerticalScrollVisible

    #region HorizontalScrollVisible

    public bool HorizontalScrollVisible
    {
      get
      {
        return m_horizontalScrollVisible;
      }
      set
      {
        if( m_horizontalScrollVisible == value )
          return;

        m_horizontalScrollVisible = value;

        if( m_suspendedScrollCount == 0 )
        {
          m_horizontalScrollDisplayable = value;

          m_horizontalScroll.Visible = value;

          this.SetScrollBarsPosition();

          if( value == true )
            m_horizontalScroll.Refresh();
        }
      }
    }

    #endregion HorizontaleScrollVisible

    #region SetVerticalScrollEnabled() Method

    /// <summary>
    /// Enabled follows the same pattern: it is cached, then applied only when not suspended, and
    /// ResumeScrolling applies any difference later.
    /// </summary>
    public void SetVerticalScrollEnabled( bool enabled )
    {
      if( m_verticalScrollEnabled == enabled )
        return;

      m_verticalScrollEnabled = enabled;

      if( m_suspendedScrollCount == 0 )
        m_verticalScroll.Enabled = m_verticalScrollEnabled;
    }

    #endregion SetVerticalScrollEnabled() Method

    #region SetHorizontalScrollEnabled() Method

    public void SetHorizontalScrollEnabled( bool enabled )
    {
      if( m_horizontalScrollEnabled == enabled )
        return;

      m_horizontalScrollEnabled = enabled;

      if( m_suspendedScrollCount == 0 )
        m_horizontalScroll.Enabled = m_horizontalScrollEnabled;
    }

    #endregion SetHorizontalScrollEnabled() Method

    #region SetScrollBarsPosition() Method

    /// <summary>
    /// Places the vertical bar on the right edge and the horizontal bar on the bottom edge, both
    /// inside the grid border. Hidden bars are not moved.
    /// </summary>
    public void SetScrollBarsPosition()
    {
      // Layout is deferred while suspended. ResumeScrolling calls this method again once the count
      // returns to zero.
      if( m_suspendedScrollCount != 0 )
        return;

      int borderSize = m_gridControl.PaintManager.GridBorderWidth;

      // Position the vertical scroll bar
      if( m_verticalScrollVisible == true )
      {
        // The horizontal bar's height counts only when it is shown, so a lone vertical bar runs
        // down to the bottom border.
        int nHorizontalScrollHeight = 0;
        if( m_horizontalScrollVisible == true )
          nHorizontalScrollHeight = m_horizontalScroll.Height;

        // Example: a 400x300 grid with border 1, a 17-wide vertical bar and a 17-high visible
        // horizontal bar gives offset (382, 1) and height 300 - 17 - 2 = 281.
        Point offset = new Point( m_gridControl.Width - m_verticalScroll.Width - borderSize, borderSize );
        int verticalHeight = m_gridControl.Height - nHorizontalScrollHeight - ( borderSize * 2 );

        Rectangle newVerticalScrollRectangle = new Rectangle( offset, new Size( m_verticalScroll.Width, verticalHeight ) );
        Rectangle gripRectangle = m_gridControl.GripRectangle;

        // If the proposed bar overlaps the grid's grip area, the bar is cut so that it starts
        // below the grip or ends above it.
        if( newVerticalScrollRectangle.IntersectsWith( gripRectangle ) == true )
        {
          //we need to adjust the horizontal
          int adjustmentLocation;

          // The test column is the bar's edge nearer the grid's outer side: the left edge under
          // RightToLeft.Yes, otherwise the last pixel column on the right.
          if( m_gridControl.RightToLeft == RightToLeft.Yes )
            adjustmentLocation = newVerticalScrollRectangle.Left;
          else
            adjustmentLocation = newVerticalScrollRectangle.Right - 1;

          // Grip at the top end: the bar starts at the grip's bottom and keeps its original
          // bottom, so it gets shorter by the overlap.
          if( gripRectangle.Contains( adjustmentLocation, newVerticalScrollRectangle.Y ) == true )
          {
            offset.Y = gripRectangle.Bottom;
            verticalHeight = ( newVerticalScrollRectangle.Bottom - offset.Y );
          }
          else if( gripRectangle.Contains( adjustmentLocation, ( newVerticalScrollRectangle.Bottom - 1 ) ) == true )
          {
            // Grip at the bottom end: the bar keeps its top and stops at the grip's top edge. If
            // the grip covers neither end point, no change is made.
            verticalHeight = ( gripRectangle.Y - offset.Y );
          }
        }

        // Location and size are assigned only when they differ, so repeated layout calls with
        // unchanged geometry do not touch the control.
        if( m_verticalScroll.Location != offset )
          m_verticalScroll.Location = offset;

        if( m_verticalScroll.Height != verticalHeight )
          m_verticalScroll.Height = verticalHeight;
      }

      // Retrieve the vertical scroll width to use it for the offset
      if( m_horizontalScrollVisible == true )
      {
        // The vertical bar's width is left free only when that bar is shown, so a lone horizontal
        // bar spans the full inner width.
        int nVerticalScrollWidth = 0;

        if( m_verticalScrollVisible == true )
          nVerticalScrollWidth = m_verticalScroll.Width;

        Point offset = new Point( borderSize, m_gridControl.Height - m_horizontalScroll.Height - borderSize );
        // With the same 400x300 grid, border 1 and a visible 17-wide vertical bar: offset (1, 282)
        // and width 400 - 17 - 2 = 381.
        int horizontalWidth = m_gridControl.Width - nVerticalScrollWidth - ( borderSize * 2 );

        //check for intersection with the Grip
        Rectangle newHorizontalScrollRectangle = new Rectangle( offset,
          new Size( horizontalWidth, m_horizontalScroll.Height ) );

        Rectangle gripRectangle = m_gridControl.GripRectangle;

        if( newHorizontalScrollRectangle.IntersectsWith( gripRectangle ) == true )
        {
          // The grip is tested along the bar's bottom pixel row, at its left and right ends.
          int adjustmentLocation = ( newHorizontalScrollRectangle.Bottom - 1 );

          // Grip at the left end: the bar starts at the grip's right edge and keeps its original
          // right edge.
          if( gripRectangle.Contains( newHorizontalScrollRectangle.X, adjustmentLocation ) )
          {
            offset.X = gripRectangle.Right;
            horizontalWidth = ( newHorizontalScrollRectangle.Right - offset.X );
          }
          else if( gripRectangle.Contains( ( newHorizontalScrollRectangle.Right - 1 ), adjustmentLocation ) == true )
          {
            // Grip at the right end: the bar is shortened to stop at the grip's left edge.
            horizontalWidth = ( gripRectangle.X - offset.X );
          }
        }

        if( m_horizontalScroll.Location != offset )
          m_horizontalScroll.Location = offset;

        if( m_horizontalScroll.Width != horizontalWidth )
          m_horizontalScroll.Width = horizontalWidth;
      }
    }

    #endregion SetScrollBarsPosition() Method

    #region SuspendScrolling() Method
    /// <summary>
    /// Calls nest: each call must be matched by a ResumeScrolling, and control updates resume only
    /// after the last one.
    /// </summary>
    public void SuspendScrolling()
    {
      m_suspendedScrollCount++;
    }
    #endregion SuspendScrolling() Method

    #region ResumeScrolling() Method

    /// <summary>
    /// Extra calls made when the count is already 0 are ignored, so the count never goes negative.
    /// </summary>
    public void ResumeScrolling()
    {
      if( m_suspendedScrollCount > 0 )
      {
        m_suspendedScrollCount--;

        if( m_suspendedScrollCount == 0 )
        {
          // Maximum and LargeChange are applied before Value, so the cached value, which was
          // clamped against the cached range, is written against that same range.
          if( m_verticalScroll.Maximum != m_verticalScrollMaximum )
            m_verticalScroll.Maximum = m_verticalScrollMaximum;

          if( m_horizontalScroll.Maximum != m_horizontalScrollMaximum )
            m_horizontalScroll.Maximum = m_horizontalScrollMaximum;

          if( m_verticalScroll.LargeChange != m_verticalScrollLargeChange )
            m_verticalScroll.LargeChange = m_verticalScrollLargeChange;

          if( m_horizontalScroll.LargeChange != m_horizontalScrollLargeChange )
            m_horizontalScroll.LargeChange = m_horizontalScrollLargeChange;

          if( m_verticalScroll.Value != m_verticalScrollValue )
            m_verticalScroll.Value = m_verticalScrollValue;

          if( m_horizontalScroll.Value != m_horizontalScrollValue )
            m_horizontalScroll.Value = m_horizontalScrollValue;

          if( m_verticalScroll.Enabled != m_verticalScrollEnabled )
            m_verticalScroll.Enabled = m_verticalScrollEnabled;

          if( m_horizontalScroll.Enabled != m_horizontalScrollEnabled )
            m_horizontalScroll.Enabled = m_horizontalScrollEnabled;

          // Layout happens before visibility changes, so a bar being shown appears at its final
          // position. Layout already uses the requested visibility flags.
          this.SetScrollBarsPosition();

          // Reconciles the applied visibility with the requested state that accumulated during
          // suspension, and repaints a bar that becomes shown.
          if( m_verticalScrollDisplayable != m_verticalScrollVisible )
          {
            m_verticalScrollDisplayable = m_verticalScrollVisible;

            m_verticalScroll.Visible = m_verticalScrollVisible;

            if( m_verticalScrollDisplayable == true )
              m_verticalScroll.Refresh();
          }

          if( m_horizontalScrollDisplayable != m_horizontalScrollVisible )
          {
            m_horizontalScrollDisplayable = m_horizontalScrollVisible;
            m_horizontalScroll.Visible = m_horizontalScrollVisible;

            if( m_horizontalScrollDisplayable == true )
              m_horizontalScroll.Refresh();
          }
        }
      }
    }

    #endregion ResumeScroll() Method

    #region Scroll()

    /// <summary>
    /// Maps a navigation direction onto the matching property setter, which applies clamping and
    /// raises the change event. Directions not listed leave the state unchanged.
    /// </summary>
    public void Scroll( ScrollDirection direction )
    {
      switch( direction )
      {
        // Go to first row
        case ScrollDirection.TopPage:
          this.VerticalScrollValue = 0;
          break;

        // Go to last row
        case ScrollDirection.BottomPage:
          // Asking for Maximum relies on the setter's clamp: with Maximum 99 and LargeChange 20,
          // the value stored is 80, which is the last full page.
          this.VerticalScrollValue = m_verticalScrollMaximum;
          break;

        // Up 1 row
        case ScrollDirection.Up:
          this.VerticalScrollValue = this.CalculateScrollIndexForPreviousRow();
          break;

        // Down 1 row
        case ScrollDirection.Down:
          this.VerticalScrollValue = this.CalculateScrollIndexForNextRow();
          break;

        // Up 1 page
        case ScrollDirection.PageUp:
          this.VerticalScrollValue = this.CalculateScrollIndexForPreviousPage();
          break;

        // Down 1 page
        case ScrollDirection.PageDown:
          this.VerticalScrollValue = this.CalculateScrollIndexForNextPage();
          break;

        // Scroll LEFT 1 column
        case ScrollDirection.Left:
          this.HorizontalScrollValue = this.CalculateScrollIndexForPreviousColumn();
          break;

        // Scroll RIGHT 1 column
        case ScrollDirection.Right:
          this.HorizontalScrollValue = this.CalculateScrollIndexForNextColumn();
          break;

        //Scroll LEFT 1 page
        case ScrollDirection.PageLeft:
          this.HorizontalScrollValue = this.CalculateScrollIndexForPreviousSidePage();
          break;

        //Scroll RIGHT 1 page
        case ScrollDirection.PageRight:
          this.HorizontalScrollValue = this.CalculateScrollIndexForNextSidePage();
          break;

        // Go to left most page.
        case ScrollDirection.LeftmostPage:
          this.HorizontalScrollValue = 0;
          break;

        // Go to right most page.
        case ScrollDirection.RightmostPage:
          // Maximum never fails the horizontal range check, and the setter then clamps it to the
          // last full page.
          this.HorizontalScrollValue = m_horizontalScrollMaximum;
          break;
      }
    }
    #endregion Scroll() Method

    #endregion PUBLIC METHODS

    #region PRIVATE METHODS

    #region PageUp() Method

    /// <summary>
    /// Returns the row index one screen higher, measured in pixels of row height from the first
    /// visible body row. If there is no first row or the body rectangle is empty, the current value
    /// is returned unchanged.
    /// </summary>
    private int CalculateScrollIndexForPreviousPage()
    {
      int viewIndex = m_verticalScrollValue;
      PaintManager paintManager = m_gridControl.PaintManager;

      // The graphics object is paired with ReleaseGraphics in the finally block, so it is released
      // even if measuring throws.
      Graphics appGraphics = paintManager.GetGraphics();

      try
      {
        Rectangle bodyRectangle = paintManager.GridBodyRectangle;
        Row firstRow = paintManager.FirstVisibleBodyRow;

        if( ( firstRow != null ) && ( bodyRectangle.IsEmpty == false ) )
        {
          // Calculate the totalHeight of the body page upward.
          //
          // We first create a negative height version of the grid body rectangle
          // to specify that we are calculating rows above the first row
          // currently visible.
          int partialHeight = -bodyRectangle.Height;

          // A negative pixel height asks for the offset going upward. firstRow and partialHeight
          // are passed by reference and may be updated by the call.
          int scrollOffset = paintManager.GetVerticalScrollOffsetFromPixelOffset( appGraphics, ref partialHeight, ref firstRow );

          // A zero offset means not even one row fits the measured height. If a paintable row
          // exists above, the index steps back one anyway, so Page Up always moves when it can.
          if( scrollOffset == 0 )
          {
            int dummy = 0;

            // Check if the row over the partially visible firstVisibleRow can be paintable. If so, we
            // must scroll one row more to be sure it will appear.
            if( firstRow.GetPreviousRow( RowState.Paintable, ref dummy ) != null )
              scrollOffset--;
          }

          // scrollOffset is negative here to notify that we are scrolling upward.
          viewIndex += scrollOffset;

          // Clamped at 0 so an upward page near the top lands on the first row.
          if( viewIndex < 0 )
            viewIndex = 0;
        }
      }
      finally
      {
        paintManager.ReleaseGraphics();
      }

      return viewIndex;
    }

    #endregion PageUp() Method

    #region PageDown() Method

    /// <summary>
    /// Mirror of the previous-page calculation: a positive body height measures downward from the
    /// first visible row, with a minimum step of one row when a next paintable row exists.
    /// </summary>
    private int CalculateScrollIndexForNextPage()
    {
      int viewIndex = m_verticalScrollValue;
      PaintManager paintManager = m_gridControl.PaintManager;

      Graphics appGraphics = paintManager.GetGraphics();

      try
      {
        Rectangle bodyRectangle = paintManager.GridBodyRectangle;
        Row firstRow = paintManager.FirstVisibleBodyRow;

        if( ( firstRow != null ) && ( bodyRectangle.IsEmpty == false ) )
        {
          // Calculate the totalHeight of the body page downward.
          //
          // We first create a normal body rectangle to specify that we are calculating
          // rows below the first row currently visible.
          int partialHeight = bodyRectangle.Height;

          // Returns the number of rows from firstRow that fit in the body height. firstRow and
          // partialHeight are passed by reference.
          int scrollOffset = paintManager.GetVerticalScrollOffsetFromPixelOffset( appGraphics, ref partialHeight, ref firstRow );
          int dummy; // throw away value.

          // The method above returns the number of rows, from FirstRow, until the end of the body page
          if( scrollOffset == 0 )
          {
            dummy = 0;

            if( firstRow.GetNextRow( RowState.Paintable, ref dummy ) != null )
              scrollOffset++;
          }

          viewIndex += scrollOffset;

          // Make sure we don't overscroll
          int showableBottomRowIndex = Math.Max( ( m_verticalScrollMaximum - m_verticalScrollLargeChange + 1 ), 0 );

          // Clamped to the last full page, using the same Maximum - LargeChange + 1 formula as
          // VerticalScrollValue.
          if( viewIndex > showableBottomRowIndex )
            viewIndex = showableBottomRowIndex;
        }
      }
      finally
      {
        paintManager.ReleaseGraphics();
      }

      return viewIndex;
    }

    #endregion PageDown() Method

    #region ScrollLeftOnePage() Method

    // Equal to scrolling to the left on entire visible pages.
    private int CalculateScrollIndexForPreviousSidePage()
    {
      int viewIndex = m_horizontalScrollValue;

      // Unlike the vertical page methods, no Graphics object is acquired here.
      Rectangle bodyRectangle = m_gridControl.PaintManager.GridBodyRectangle;

      // Make sure the BodyRectangle contains all the needed info.
      if( !bodyRectangle.IsEmpty )
      {
        DetailGrid currentGrid = m_gridControl.CurrentGrid;
        // Negative width, from the first scrolling column's left edge back past the body's right
        // edge, so the offset is measured leftward over one body-width of columns.
        int partialWidth = m_gridControl.PaintManager.FirstScrollingColumnLeftPosition( currentGrid ) - bodyRectangle.Right;

        // The starting paint index is capped at the current scroll value, so the measurement never
        // starts to the right of the scroll position.
        int firstScrollingColumnPaintPosition = Math.Min( m_gridControl.PaintManager.GetFirstVisibleScrollingColumnPaintIndex( currentGrid ), viewIndex );

        // Columns are counted from the current grid's first scrolling column over the pixel width.
        int scrollOffset = m_gridControl.PaintManager.GetHorizontalScrollOffsetFromPixelOffset( m_gridControl.CurrentGrid, ref partialWidth, firstScrollingColumnPaintPosition );

        // If we are at a situation where the totalWidth cannot be reached by scrolling 
        // horizontally, scrollOffset will equal 0 so, to make sure, the ScrollBar-
        // FirstVisibleColumnIndex scrolls by a minimum of 1
        if( ( scrollOffset == 0 ) && ( m_gridControl.PaintManager.MaxPaintableColumnCount != 0 ) && ( viewIndex != 0 ) )
          scrollOffset--;

        // The offset is non-positive here. The forced minus-one step above applies only when
        // columns exist and the view is not already at 0.
        viewIndex += scrollOffset;

        if( viewIndex < 0 )
          viewIndex = 0;
      }

      return viewIndex;
    }
    #endregion ScrollLeftOnePage() Method

    #region ScrollRightOnePage() Method

    // Equal to scrolling to the right on entire visible pages.
    private int CalculateScrollIndexForNextSidePage()
    {
      int viewIndex = m_horizontalScrollValue;

      Rectangle bodyRectangle = m_gridControl.PaintManager.GridBodyRectangle;

      // Make sure the BodyRectangle contains all the needed info.
      if( bodyRectangle.IsEmpty == false )
      {
        DetailGrid currentGrid = m_gridControl.CurrentGrid;
        int availableColumnsCount = m_gridControl.PaintManager.MaxPaintableColumnCount;
        // Pixel width from the first scrolling column's left edge to the body's right edge, which
        // is the scrolling part of one screen.
        int partialWidth = bodyRectangle.Right - m_gridControl.PaintManager.FirstScrollingColumnLeftPosition( currentGrid );

        int firstScrollingColumnPosition = Math.Min( m_gridControl.PaintManager.GetFirstVisibleScrollingColumnPaintIndex( currentGrid ), viewIndex );

        int scrollOffset = m_gridControl.PaintManager.GetHorizontalScrollOffsetFromPixelOffset( currentGrid, ref partialWidth, firstScrollingColumnPosition );

        // If we are at a situation where the totalWidth cannot be reached by scrolling 
        // horizontally, scrollOffset will equal 0 so, to make sure, the ScrollBar-
        // FirstVisibleColumnIndex scrolls by a minimum of 1
        if( ( scrollOffset == 0 ) && ( availableColumnsCount != 0 ) && ( ( viewIndex + 1 ) < availableColumnsCount ) )
          scrollOffset++;

        // The forced plus-one step above applies only when viewIndex + 1 is still below the
        // paintable column count.
        viewIndex += scrollOffset;

        // Clamped to the last full page of columns: Maximum 9 and LargeChange 4 give 6.
        int showableRightColumnIndex = Math.Max( ( m_horizontalScrollMaximum - m_horizontalScrollLargeChange + 1 ), 0 );

        if( viewIndex > showableRightColumnIndex )
          viewIndex = showableRightColumnIndex;
      }

      return viewIndex;
    }

    #endregion ScrollRightOnePage() Method

    #region ScrollLeftOneColumn() Method

    // Equal to scrolling to the left on one column only.
    private int CalculateScrollIndexForPreviousColumn()
    {
      // One-column step left, held at 0.
      int viewIndex = m_horizontalScrollValue;

      if( viewIndex > 0 )
        viewIndex--;

      return viewIndex;
    }

    #endregion ScrollLeftOneColumn() Method

    #region ScrollRightOneColumn() Method

    // Equal to scrolling to the right on one column only.
    private int CalculateScrollIndexForNextColumn()
    {
      int viewIndex = m_horizontalScrollValue;

      // One-column step right, stopped at the last full page, so with Maximum 9 and LargeChange 4
      // the value stops at 6.
      int showableRightColumnIndex = Math.Max( ( m_horizontalScrollMaximum - m_horizontalScrollLargeChange + 1 ), 0 );

      if( viewIndex < showableRightColumnIndex )
        viewIndex++;

      return viewIndex;
    }

    #endregion ScrollRightOneColumn() Method

    #region PreviousRow() Method

    // Equal to scrolling to the previous row only.
    private int CalculateScrollIndexForPreviousRow()
    {
      // One-row step up, held at 0.
      int viewIndex = m_verticalScrollValue;

      if( viewIndex > 0 )
        viewIndex--;

      return viewIndex;
    }

    #endregion PreviousRow() Method

    #region NextRow() Method

    // Equal to scrolling to the next row only.
    private int CalculateScrollIndexForNextRow()
    {
      int viewIndex = m_verticalScrollValue;

      // One-row step down, stopped at the last full page, the same limit VerticalScrollValue
      // enforces.
      int showableBottomRowIndex = Math.Max( ( m_verticalScrollMaximum - m_verticalScrollLargeChange + 1 ), 0 );

      if( viewIndex < showableBottomRowIndex )
        viewIndex++;

      return viewIndex;
    }

    #endregion NextRow() Method

    #region VerticalScroll_Scroll() Method

    /// <summary>
    /// For arrow and page clicks, e.NewValue is replaced by the manager's own row-based index, so
    /// the control lands where the cache says. Thumb tracking takes the control's value as is, and
    /// other event types such as EndScroll are ignored.
    /// </summary>
    private void VerticalScroll_Scroll( object sender, ScrollEventArgs e )
    {
      switch( e.Type )
      {
        case ScrollEventType.LargeIncrement:
          // The computed value is written both to the event and to the property. The property
          // clamps it and raises VerticalScrollValueChanged when it changes.
          e.NewValue = this.CalculateScrollIndexForNextPage();
          this.VerticalScrollValue = e.NewValue;
          break;

        case ScrollEventType.LargeDecrement:
          e.NewValue = this.CalculateScrollIndexForPreviousPage();
          this.VerticalScrollValue = e.NewValue;
          break;

        case ScrollEventType.SmallIncrement:
          e.NewValue = this.CalculateScrollIndexForNextRow();
          this.VerticalScrollValue = e.NewValue;
          break;

        case ScrollEventType.SmallDecrement:
          e.NewValue = this.CalculateScrollIndexForPreviousRow();
          this.VerticalScrollValue = e.NewValue;
          break;

        // Dragged values still go through the setter's clamp, so dragging past the last full page
        // stores the clamped index.
        case ScrollEventType.ThumbTrack:
          this.VerticalScrollValue = e.NewValue;
          break;
      }
    }

    #endregion VerticalScroll_Scroll() Method

    #region HorizontalScroll_Scroll() Method
    /// <summary>
    /// Horizontal counterpart: page clicks use the pixel-based side-page calculation, arrow clicks
    /// move one column, and thumb tracking passes the value through. Here an out-of-range dragged
    /// value would reach the stricter HorizontalScrollValue checks.
    /// </summary>
    private void HorizontalScroll_Scroll( object sender, ScrollEventArgs e )
    {
      switch( e.Type )
      {
        case ScrollEventType.LargeIncrement:
          e.NewValue = this.CalculateScrollIndexForNextSidePage();
          this.HorizontalScrollValue = e.NewValue;
          break;

        case ScrollEventType.LargeDecrement:
          e.NewValue = this.CalculateScrollIndexForPreviousSidePage();
          this.HorizontalScrollValue = e.NewValue;
          break;

        case ScrollEventType.SmallIncrement:
          e.NewValue = this.CalculateScrollIndexForNextColumn();
          this.HorizontalScrollValue = e.NewValue;
          break;

        case ScrollEventType.SmallDecrement:
          e.NewValue = this.CalculateScrollIndexForPreviousColumn();
          this.HorizontalScrollValue = e.NewValue;
          break;

        case ScrollEventType.ThumbTrack:
          this.HorizontalScrollValue = e.NewValue;
          break;
      }
    }
    #endregion HorizontalScroll_Scroll() Method

    #endregion PRIVATE METHODS

    #region PRIVATE FIELDS

    /// <summary>
    /// Grid that hosts the bars. It supplies the paint manager, size, border width, grip rectangle
    /// and RightToLeft setting used for layout and paging.
    /// </summary>
    private GridControl m_gridControl;

    private WinVerticalScrollBar m_verticalScroll;
    private WinHorizontalScrollBar m_horizontalScroll;

    private bool m_verticalScrollVisible; // cached Visible state
    private bool m_verticalScrollDisplayable; // actual Visible state

    private bool m_horizontalScrollVisible; // cached Visible state
    private bool m_horizontalScrollDisplayable; // actual Visible state

    /// <summary>
    /// Index of the last paintable row or column (count - 1, at least 0), kept separately from the
    /// controls so it survives suspension.
    /// </summary>
    private int m_verticalScrollMaximum;
    private int m_horizontalScrollMaximum;

    /// <summary>
    /// Page size in rows or columns, at least 1 once set through the setters. Used as Maximum -
    /// LargeChange + 1 to find the last full page.
    /// </summary>
    private int m_verticalScrollLargeChange;
    private int m_horizontalScrollLargeChange;

    private bool m_verticalScrollEnabled; // cached Enabled state
    private bool m_horizontalScrollEnabled; // cached Enabled state

    /// <summary>
    /// First visible row or column index, already clamped. This is the authoritative position, and
    /// the controls mirror it when not suspended.
    /// </summary>
    private int m_verticalScrollValue; // cached Value
    private int m_horizontalScrollValue; // cached Value

    /// <summary>
    /// Nesting depth of SuspendScrolling calls. While it is non-zero, setters and layout touch only
    /// the cached fields.
    /// </summary>
    private int m_suspendedScrollCount;
    #endregion

  } //ScrollManager

} //namespace Xceed.Grid
