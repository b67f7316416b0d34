/*
 * Drop-down form that hosts a menu's items and keeps them within the screen. The constructor adds
 * a chevron item when some items appear only in extend mode, and an EmptyMenuItem placeholder when
 * nothing is visible. It also sets margins and borders per UI style and derives the scroll-strip
 * height. OnSettingLocation places the form below or above its anchor. PerformSetFormSize then
 * fits the height to the screen space and, when items overflow, reserves scroll strips by growing
 * the items' inner margins. Hovering a strip starts a timer whose ticks scroll by whole items and
 * show or hide the strips. Dispose removes the items it added and detaches every handler it
 * attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel.Design;
using Xceed.SmartUI;
using Xceed.SmartUI.Attributes;
using Xceed.SmartUI.UIStyle;
using Hashtable=System.Collections.Hashtable;

namespace Xceed.SmartUI.Controls.MenuBar
{
  internal class TopMenuForm : DropDownForm
  {
    #region Constructors

    public TopMenuForm( Form owner, SmartItem parentItem ) : base( owner, parentItem )
    {
      // Item, margin and border changes are batched; this call must stay paired with the
      // ResumeUpdate at the end of the constructor.
      this.SmartControl.SuspendUpdate();

      this.AccessibleRole = AccessibleRole.MenuPopup;

      this.Shadowed = true;
      this.ShadowedParentItem = true;

      SmartItemCollection items = this.SmartControl.Items;

      bool bInExtendMode = false;

      // Extend mode stays false when the root control is not a SmartMenuBar.
      SmartMenuBar parentMenuBar = parentItem.RootSmartControl as SmartMenuBar;

      if( parentMenuBar != null )
        bInExtendMode = parentMenuBar.InExtendMode;

      // At most one chevron is added, at the end of the collection. It is added only at run time,
      // outside extend mode, and only if some MenuItem has OnlyInExtendMode set; the break
      // prevents duplicates.
      if( ( this.SmartDesignMode == false ) && ( bInExtendMode == false ) )
      {
        //only create the chevron in runtime
        foreach( SmartItem item in items )
        {
          if( ( item is MenuItem ) && ( (MenuItem)item ).OnlyInExtendMode )
          {
            m_chevronMenuItem = new ChevronMenuItem();
            items.Add( m_chevronMenuItem );
            break;
          }
        }
      }

      // The non-recursive visible count is checked after the chevron is added. The placeholder
      // keeps the popup from being empty, and Dispose removes it again.
      if( this.GetVisibleItems( false ).Count == 0 )
        items.Add( new EmptyMenuItem() );

      switch( this.SmartControl.UIStyle )
      {
        case UIStyle.UIStyle.InLook:
        case UIStyle.UIStyle.InLookSolid:
        {
          items.InnerMargins = new Margins( 0, 0, 1, 1 );
          break;
        }
        case UIStyle.UIStyle.OfficeWinXP:
        {
          items.InnerMargins = new Margins( 1, 1, 2, 2 );
          break;
        }
        default:
        {
          items.InnerMargins = new Margins( 2, 2, 2, 2 );
          break;
        }
      }

      items.BackColor = SmartPaint.GetColorFromTheme( ThemeColor.PopupBack, this.SmartControl );

      if( this.SmartControl.UIStyle == UIStyle.UIStyle.OfficeWinXP )
        items.Borders = new RaisedBorders( this.SmartControl.BackColor );
      else
        items.Borders = new TopMenuBorders();

      int imageListHeight = 0;
      if( this.SmartControl.ParentItem.ItemsImageList != null )
        imageListHeight = this.SmartControl.ParentItem.ItemsImageList.ImageSize.Height;

      // Example: an image list height of 16 and a font height of 13.2 give max(16, 14) + 6 = 22.
      // Without an image list only the font height counts.
      m_scrollHeight = Math.Max( imageListHeight, (int)Math.Ceiling( this.SmartControl.Font.GetHeight() ) ) + 6;

      // Both scroll timers start disabled; SmartControl_MouseMove sets their interval and starts
      // them.
      m_scrollUpTimer = new Timer();
      m_scrollUpTimer.Enabled = false;
      m_scrollUpTimer.Tick += new EventHandler( ScrollUpTimer_Tick );

      m_scrollDownTimer = new Timer();
      m_scrollDownTimer.Enabled = false;
      m_scrollDownTimer.Tick += new EventHandler( ScrollDownTimer_Tick );

      this.SmartControl.KeyDown += new KeyEventHandler( SmartControl_KeyDown );
      this.SmartControl.Paint += new PaintEventHandler( SmartControl_Paint );
      this.SmartControl.MouseMove += new MouseEventHandler( SmartControl_MouseMove );
      this.SmartControl.MouseLeave += new EventHandler( SmartControl_MouseLeave );

      // Each finished layout re-runs the sizing and may show the down-scroll strip.
      this.SmartControl.Items.Layout.LayoutComplete += new EventHandler( Layout_LayoutComplete );

      this.SmartControl.ResumeUpdate();
    }

    #endregion Constructors

    #region Protected Propperties

    /// <summary>
    /// The incoming location is adjusted rather than replaced. It is raised one pixel for styles
    /// other than WindowsClassic and WindowsXP, then clamped horizontally. Example: screen 0–1280,
    /// width 300, X 1100 → min(1100, 980) = 980.
    /// </summary>
    protected override void OnSettingLocation( SettingLocationEventArgs e )
    {
      Point formLocation = e.Location;
      int itemsHeight = this.GetItemsHeight( this.SmartControl.Items, 0 );
      m_anchorRectangle = e.AnchorRectangle;

      if( ( this.SmartControl.UIStyle != UIStyle.UIStyle.WindowsClassic ) && ( this.SmartControl.UIStyle != UIStyle.UIStyle.WindowsXP ) )
        formLocation.Y--;

      Screen screen = Screen.FromPoint( formLocation );

      formLocation.X = Math.Max( Math.Min( formLocation.X, ( screen.Bounds.Right - e.Size.Width ) ), screen.Bounds.Left );

      int aboveBottomPopupSpace = screen.Bounds.Bottom - formLocation.Y;
      int belowTopPopupSpace = ( e.AnchorRectangle.Top - screen.Bounds.Top );

      //always pop above or below the anchor rect.
      if( itemsHeight > aboveBottomPopupSpace && belowTopPopupSpace > aboveBottomPopupSpace )
      {
        formLocation.Y = Math.Max( ( e.AnchorRectangle.Top - itemsHeight ), screen.Bounds.Top );

        if( this.SmartControl.UIStyle == UIStyle.UIStyle.WindowsClassic && this.SmartControl.UIStyle == UIStyle.UIStyle.WindowsXP )
          formLocation.Y++;
      }

      e.Location = formLocation;

      // The borders receive the part of the anchor that overlaps the form, in form-relative
      // coordinates. When they do not overlap, Rectangle.Intersect yields an empty rectangle.
      if( this.SmartControl.Items.Borders is TopMenuBorders )
      {
        TopMenuBorders borders = (TopMenuBorders)this.SmartControl.Items.Borders;

        Rectangle formRect = e.AnchorRectangle;
        formRect.Intersect( new Rectangle( e.Location, e.Size ) );
        formRect.Offset( 0 - e.Location.X, 0 - e.Location.Y );
        borders.Intersection = formRect;
      }

      base.OnSettingLocation( e );
      // Sizing runs after the base placement and relies on m_anchorRectangle, which was stored
      // above.
      PerformSetFormSize();
    }

    /// <summary>
    /// Only the added items are removed: the placeholder when it is the sole item, and the chevron
    /// at its current index. Handlers are detached with fresh delegates, which works because
    /// delegate equality compares target and method. The timers are unhooked and disposed.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        SmartControl smartControl = this.SmartControl;
        if( smartControl != null )
        {
          SmartItemCollection items = smartControl.Items;
          if( ( items.Count == 1 ) && ( items[ 0 ] is EmptyMenuItem ) )
            items.RemoveAt( 0 );

          if( m_chevronMenuItem != null )
          {
            SmartItemCollection containingItems = m_chevronMenuItem.ContainingCollection;
            int chevronMenuItemIndex = m_chevronMenuItem.Index;

            if( ( containingItems != null ) && ( chevronMenuItemIndex > 0 ) && ( chevronMenuItemIndex < containingItems.Count ) )
              containingItems.RemoveAt( chevronMenuItemIndex );

            m_chevronMenuItem = null;
          }

          smartControl.KeyDown -= new KeyEventHandler( SmartControl_KeyDown );
          smartControl.Paint -= new PaintEventHandler( SmartControl_Paint );
          smartControl.MouseMove -= new MouseEventHandler( SmartControl_MouseMove );
          smartControl.MouseLeave -= new EventHandler( SmartControl_MouseLeave );

          if( ( smartControl.Items != null ) && ( smartControl.Items.Layout != null ) )
            smartControl.Items.Layout.LayoutComplete -= new EventHandler( Layout_LayoutComplete );

        }

        if( m_scrollUpTimer != null )
        {
          m_scrollUpTimer.Tick -= new EventHandler( ScrollUpTimer_Tick );
          m_scrollUpTimer.Dispose();
          m_scrollUpTimer = null;
        }

        if( m_scrollDownTimer != null )
        {
          m_scrollDownTimer.Tick -= new EventHandler( ScrollDownTimer_Tick );
          m_scrollDownTimer.Dispose();
          m_scrollDownTimer = null;
        }
      }
      base.Dispose( disposing );
    }

    #endregion Protected Propperties

    /// <summary>
    /// Heights are taken without the current scroll strips, so repeated calls do not count a strip
    /// twice. The same above-or-below rule as OnSettingLocation is applied here, measured from the
    /// stored anchor's top and bottom.
    /// </summary>
    private void PerformSetFormSize()
    {
      if( this.SmartControl == null )
        return;

      Screen screen = Screen.FromPoint( m_anchorRectangle.Location );

      int aboveBottomPopupSpace = screen.Bounds.Bottom - m_anchorRectangle.Bottom;
      int belowTopPopupSpace = ( m_anchorRectangle.Top - screen.Bounds.Top );

      int minHeight = this.SmartControl.Items.Margins.Top + this.SmartControl.Items.Margins.Bottom - m_downScrollRect.Height - m_upScrollRect.Height;
      int itemsHeight = this.GetItemsHeight( this.SmartControl.Items, 0 ) - m_downScrollRect.Height - m_upScrollRect.Height;

      int spaceUsed = aboveBottomPopupSpace;
      bool popupAbove = false;

      //decide whether to popup above or below
      if( itemsHeight > aboveBottomPopupSpace && belowTopPopupSpace > aboveBottomPopupSpace )
      {
        spaceUsed = belowTopPopupSpace;
        popupAbove = true;
      }

      int finalHeight = itemsHeight;

      if( itemsHeight > spaceUsed )
      {
        //setup the rect for the scroll icons
        if( m_scrollHeight > 0 )
        {
          // The height snaps so the space beyond the margins is a whole number of scroll steps.
          // Example: spaceUsed 500, minHeight 4, m_scrollHeight 22 → 496 % 22 = 12 → height 488.
          finalHeight = spaceUsed - ( ( spaceUsed - minHeight ) % m_scrollHeight );
        }
        else
        {
          finalHeight = spaceUsed;
        }
      }

      // Nothing happens unless the height actually changes. Both the hosted control and the form
      // are resized.
      if( this.Height != finalHeight )
      {
        this.SmartControl.Height = finalHeight;
        this.Height = finalHeight;

        // Locationneeds to be set has well. If not, in some cases, the popup borders are still using a height of 1.
        if( popupAbove == true )
        {
          // When opening above, a shrunk form must be moved so its bottom stays at the anchor's
          // top, clamped to the screen top.
          int newTop = Math.Max( ( m_anchorRectangle.Top - finalHeight ), screen.Bounds.Top );

          if( this.SmartControl.UIStyle == UIStyle.UIStyle.WindowsClassic && this.SmartControl.UIStyle == UIStyle.UIStyle.WindowsXP )
            newTop++;

          this.Location = new Point( this.Left, newTop );
        }

        // On overflow, whatever bottom strip was reserved is swapped for exactly one
        // m_scrollHeight, and the down rectangle is placed in that strip. Subtracting before
        // adding keeps repeated passes from accumulating margin.
        if( itemsHeight > spaceUsed )
        {
          Margins innerMargins = this.SmartControl.Items.InnerMargins;

          innerMargins.Subtract( new Margins( 0, 0, 0, m_downScrollRect.Height ) );
          innerMargins.Add( new Margins( 0, 0, 0, m_scrollHeight ) );

          this.SmartControl.Items.InnerMargins = innerMargins;

          m_downScrollRect = new Rectangle( 0, ( finalHeight - this.SmartControl.Items.Margins.Bottom ), this.Width, m_scrollHeight );
        }
        else if( itemsHeight <= spaceUsed )
        {
          // When everything fits, both strips are removed and any scroll offset is undone so the
          // first item is visible again.
          if( ( m_downScrollRect.IsEmpty == false ) )
            this.HideScrollDownButton();

          if( m_upScrollRect.IsEmpty == false )
            this.HideScrollUpButton();

          Point scrollPoint = this.SmartControl.ScrollPoint;
          if( scrollPoint.Y > 0 )
            this.SmartControl.ScrollVertical( ( 0 - this.SmartControl.ScrollPoint.Y ) );
        }

        this.SmartControl.Invalidate();
      }
    }

    /// <summary>
    /// The scan finds the first item whose top is clear of the up strip. Its height is the scroll
    /// step. While no up strip exists yet and the step is no taller than m_scrollHeight, the next
    /// item's height is added too, because the first scroll inserts an up strip of that height.
    /// canFitRemaining becomes false if any later item's bottom still lies beyond the form's height
    /// plus the step.
    /// </summary>
    private void GetScrollDownDelta( out int delta, out bool canFitRemaining )
    {
      ArrayList itemList = this.GetVisibleItems( true );
      int i = 0;
      SmartItem item = null;

      delta = 0;
      canFitRemaining = true;

      for( i = 0; i < itemList.Count; i++ )
      {
        item = (SmartItem)itemList[ i ];
        if( ( item.DisplayRectangle.Y - m_upScrollRect.Height ) >= 0 )
          break;
      }

      if( item != null )
      {
        delta = item.DisplayRectangle.Height;

        if( ( m_upScrollRect.Height == 0 ) && ( m_scrollHeight >= delta ) )
        {
          if( i + 1 < itemList.Count )
            delta = delta + ( (SmartItem)itemList[ i + 1 ] ).DisplayRectangle.Height;
        }

        int limitY = this.Height + delta;

        for( ; i < itemList.Count; i++ )
        {
          item = (SmartItem)itemList[ i ];

          if( item.DisplayRectangle.Bottom > limitY )
          {
            canFitRemaining = false;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Walking from the top, a first fully visible item adds the height of the item before it. An
    /// item only partly under the up strip adds its hidden part instead. Example: bounds height 20,
    /// display bottom 30, strip 22 → 20 − 8 = 12.
    /// </summary>
    private void GetScrollUpDelta( out int delta, out bool hideScrollUp )
    {
      ArrayList itemList = this.GetVisibleItems( true );
      int i = 0;
      SmartItem item = null;
      SmartItem prevItem = null;

      delta = 0;
      hideScrollUp = false;

      for( i = 0; i < itemList.Count; i++ )
      {
        item = (SmartItem)itemList[ i ];

        if( ( item.DisplayRectangle.Y - m_upScrollRect.Height ) >= 0 )
        {
          delta += prevItem.Bounds.Height;
          break;
        }
        if( ( item.DisplayRectangle.Bottom - m_upScrollRect.Height ) > 0 )
        {
          delta += ( item.Bounds.Height - ( item.DisplayRectangle.Bottom - m_upScrollRect.Height ) );
          prevItem = item;
          break;
        }

        prevItem = item;
      }

      if( prevItem != null )
      {
        // Near the start, the step becomes the whole remaining scroll offset and the up strip is
        // hidden. That happens within the first item, or within the second when the first is no
        // taller than the strip.
        if( i <= 1 )
        {
          delta = this.SmartControl.ScrollPoint.Y;
          hideScrollUp = true;
        }
        else if( i == 2 )
        {
          if( ( (SmartItem)itemList[ 0 ] ).Bounds.Height <= m_upScrollRect.Height )
          {
            delta = this.SmartControl.ScrollPoint.Y;
            hideScrollUp = true;
          }
        }
      }
    }

    /// <summary>
    /// Depth-first with parents before their children; children of hidden items are skipped as
    /// well.
    /// </summary>
    private void FillVisibleItemList( SmartItemCollection items, ArrayList list, bool recursive )
    {
      foreach( SmartItem item in items )
      {
        if( item.IsVisible == true )
        {
          list.Add( item );

          if( recursive == true )
            this.FillVisibleItemList( item.Items, list, recursive );
        }
      }
    }

    private ArrayList GetVisibleItems( bool recursive )
    {
      ArrayList list = new ArrayList();
      this.FillVisibleItemList( this.SmartControl.Items, list, recursive );

      return list;
    }

    /// <summary>
    /// Returns 0 when no item is visible. A collection's margins are added once, at its first
    /// visible item. Children of items without their own drop-down are counted inline, while
    /// drop-down children are not. Example: margins 2 + 2 and two 20-pixel items give 44.
    /// </summary>
    private int GetItemsHeight( SmartItemCollection items, int startingIndex )
    {
      SmartItem item = null;
      int itemsHeight = -1;

      for( int i = startingIndex; i < items.Count; i++ )
      {
        item = items[ i ];

        if( item.IsVisible == true )
        {
          if( itemsHeight == -1 )
            itemsHeight = items.Margins.Top + items.Margins.Bottom;

          itemsHeight += item.Bounds.Height;

          if( item.HasDropDown == false )
            itemsHeight += this.GetItemsHeight( item.Items, 0 );
        }
      }

      if( itemsHeight != -1 )
        return itemsHeight;

      return 0;
    }

    /// <summary>
    /// Each hide and show changes an inner margin by exactly m_scrollHeight and sets the matching
    /// rectangle, so margin and rectangle state stay in step. Hiding also stops the strip's timer.
    /// </summary>
    private void HideScrollDownButton()
    {
      Margins newMargins = this.SmartControl.Items.InnerMargins;
      m_scrollDownTimer.Stop();
      this.SmartControl.Items.InnerMargins = new Margins( newMargins.Left, newMargins.Right, newMargins.Top, ( newMargins.Bottom - m_scrollHeight ) );
      m_downScrollRect = Rectangle.Empty;
    }

    private void ShowScrollDownButton()
    {
      this.SmartControl.SuspendUpdate();

      Margins newMargins = this.SmartControl.Items.InnerMargins;
      this.SmartControl.Items.InnerMargins = new Margins( newMargins.Left, newMargins.Right, newMargins.Top, ( newMargins.Bottom + m_scrollHeight ) );
      m_downScrollRect = new Rectangle( 0, ( this.Height - this.SmartControl.Items.Margins.Bottom ), this.Width, m_scrollHeight );

      this.SmartControl.ResumeUpdate();
    }

    private void HideScrollUpButton()
    {
      Margins newMargins = this.SmartControl.Items.InnerMargins;
      m_scrollUpTimer.Stop();
      this.SmartControl.Items.InnerMargins = new Margins( newMargins.Left, newMargins.Right, ( newMargins.Top - m_scrollHeight ), newMargins.Bottom );
      m_upScrollRect = Rectangle.Empty;
    }

    /// <summary>
    /// Example: content 500 high, scrolled 0, control 400 high → 500 − 0 &gt; 400, so the down
    /// strip appears if it was not already shown.
    /// </summary>
    private void Layout_LayoutComplete( object sender, EventArgs e )
    {
      this.PerformSetFormSize();

      if( m_downScrollRect.IsEmpty )
      {
        int totalItemsHeigthPlusExtra = GetItemsHeight( this.SmartControl.Items, 0 ) - m_downScrollRect.Height - m_upScrollRect.Height;
        if( totalItemsHeigthPlusExtra - this.SmartControl.ScrollPoint.Y > this.SmartControl.Height )
          ShowScrollDownButton();
      }
    }

    /// <summary>
    /// Mnemonic keys are tried first. Escape under a MainMenuItem clears the bar's selection and
    /// closes the popup. Under any other parent item it closes the popup and reselects that item
    /// when possible.
    /// </summary>
    private void SmartControl_KeyDown( object sender, KeyEventArgs e )
    {
      if( e.Handled == false )
        e.Handled = SmartMenuBar.ProcessMnemonicKey( this.SmartControl, e.KeyData );

      switch( e.KeyCode )
      {
        case Keys.Escape:
        {
          SmartItem parentItem = this.ParentItem;
          if( parentItem != null )
          {
            if( parentItem is MainMenuItem )
            {
              parentItem.ParentSmartControl.SelectedItem = null;
              parentItem.CloseDropDown();
            }
            else
            {
              parentItem.CloseDropDown();
              if( parentItem.CanBeSelected == true )
                parentItem.Selected = true;
            }

            e.Handled = true;
          }
          break;
        }
      }
    }

    /// <summary>
    /// A timer starts at the 200 ms initial delay only when it is not already running, so continued
    /// movement inside a strip does not restart it. Leaving the strip stops it.
    /// </summary>
    private void SmartControl_MouseMove( object sender, MouseEventArgs e )
    {
      if( m_scrollUpTimer != null )
      {
        if( m_upScrollRect.Contains( e.X, e.Y ) )
        {
          if( m_scrollUpTimer.Enabled == false )
          {
            m_scrollUpTimer.Interval = InitialScrollDelay;
            m_scrollUpTimer.Start();
          }
        }
        // Not on the scrolling up rectangle
        else
        {
          // The timer might be enabled because user went from down the scrolling up rectangle to outside of it so stop it.
          if( m_scrollUpTimer.Enabled == true )
            m_scrollUpTimer.Stop();
        }
      }

      if( m_scrollDownTimer != null )
      {
        if( m_downScrollRect.Contains( e.X, e.Y ) )
        {
          if( m_scrollDownTimer.Enabled == false )
          {
            m_scrollDownTimer.Interval = InitialScrollDelay;
            m_scrollDownTimer.Start();
          }
        }
        // Not on the scrolling down rectangle
        else
        {
          // The timer might be enabled because user went from down the scrolling down rectangle to outside of it so stop it.
          if( m_scrollDownTimer.Enabled == true )
            m_scrollDownTimer.Stop();
        }
      }
    }

    private void SmartControl_MouseLeave( object sender, EventArgs e )
    {
      if( ( m_scrollDownTimer != null ) && ( m_scrollDownTimer.Enabled == true ) )
        m_scrollDownTimer.Stop();

      if( ( m_scrollUpTimer != null ) && ( m_scrollUpTimer.Enabled == true ) )
        m_scrollUpTimer.Stop();
    }

    /// <summary>
    /// Arrows are triangles centred horizontally and sized from m_scrollHeight. Example: height 22,
    /// width 200 → the up arrow's base runs from (93, 14) to (107, 14) with its tip at (100, 7).
    /// The down arrow is mirrored at the bottom, above any bottom margin beyond the strip.
    /// </summary>
    private void SmartControl_Paint( object sender, PaintEventArgs e )
    {
      if( m_upScrollRect.IsEmpty == false )
      {
        using( System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush( this.SmartControl.ForeColor ) )
        {
          e.Graphics.FillPolygon( brush, new Point[ 3 ]
          { 
            new Point( ( ( this.Width / 2 ) - ( m_scrollHeight / 3 ) ), ( ( m_scrollHeight * 2 ) / 3 ) ),
            new Point( ( ( this.Width / 2) + ( m_scrollHeight / 3 ) ), ( ( m_scrollHeight * 2 ) / 3 ) ),
            new Point( ( this.Width / 2), ( m_scrollHeight / 3 ) ) 
          } );
        }
      }

      if( m_downScrollRect.IsEmpty == false )
      {
        int bottomInnerMargin = this.SmartControl.Items.Margins.Bottom - m_downScrollRect.Height;

        using( System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush( this.SmartControl.ForeColor ) )
        {
          e.Graphics.FillPolygon( brush, new Point[ 3 ]
          { 
            new Point( ( ( this.Width / 2 ) - ( m_scrollHeight / 3 ) ), ( this.Height - ( ( m_scrollHeight * 2 ) / 3 ) - bottomInnerMargin ) ),
            new Point( ( ( this.Width / 2) + ( m_scrollHeight / 3 ) ), ( this.Height - ( ( m_scrollHeight * 2 ) / 3 ) - bottomInnerMargin ) ),
            new Point( ( this.Width / 2), ( this.Height - ( m_scrollHeight / 3 ) - bottomInnerMargin ) ) 
          } );
        }
      }
    }

    /// <summary>
    /// m_inTick marks a tick in progress and m_inWait a tick waiting behind it. A third tick
    /// returns at once.
    /// </summary>
    private void ScrollDownTimer_Tick( object sender, EventArgs e )
    {
      if( m_inWait == true )
        return;

      if( m_inTick == true )
      {
        m_inWait = true;
        do { } while( m_inTick == true );

        if( m_scrollUpTimer.Enabled == false )
        {
          m_inWait = false;
          return;
        }
      }

      m_inTick = true;
      m_inWait = false;

      // The first tick after the 200 ms start switches the timer to repeating every 100 ms.
      if( m_scrollDownTimer.Interval == TopMenuForm.InitialScrollDelay )
        m_scrollDownTimer.Interval = TopMenuForm.AutoScrollDelay;

      int delta;
      bool hideScroll;

      this.GetScrollDownDelta( out delta, out hideScroll );

      if( delta > 0 )
      {
        this.SmartControl.SuspendUpdate();

        try
        {
          this.SmartControl.ScrollVertical( delta );

          if( hideScroll == true )
            HideScrollDownButton();

          // The first downward scroll inserts the up strip at the top by growing the top inner
          // margin.
          if( m_upScrollRect.IsEmpty == true )
          {
            Margins newMargins = this.SmartControl.Items.InnerMargins;
            m_upScrollRect = new Rectangle( 0, this.SmartControl.Items.Margins.Top, this.Width, m_scrollHeight );

            this.SmartControl.Items.InnerMargins = new Margins( newMargins.Left, newMargins.Right, ( newMargins.Top + m_scrollHeight ), newMargins.Bottom );
          }
        }
        finally
        {
          this.SmartControl.ResumeUpdate();
        }
      }
      else
      {
        // A zero step means nothing remains below, so the down strip is removed.
        this.SmartControl.SuspendUpdate();

        try
        {
          this.HideScrollDownButton();
        }
        finally
        {
          this.SmartControl.ResumeUpdate();
        }
      }

      m_inTick = false;
    }

    private void ScrollUpTimer_Tick( object sender, EventArgs e )
    {
      if( m_inWait == true )
        return;

      if( m_inTick == true )
      {
        m_inWait = true;
        do { } while( m_inTick == true );

        if( m_scrollUpTimer.Enabled == false )
        {
          m_inWait = false;
          return;
        }
      }

      m_inTick = true;
      m_inWait = false;

      if( m_scrollUpTimer.Interval == TopMenuForm.InitialScrollDelay )
        m_scrollUpTimer.Interval = TopMenuForm.AutoScrollDelay;

      int delta;
      bool hideScroll;

      this.GetScrollUpDelta( out delta, out hideScroll );

      if( delta > 0 )
      {
        this.SmartControl.SuspendUpdate();

        try
        {
          this.SmartControl.ScrollVertical( ( 0 - delta ) );

          // After scrolling up there is content below again, so the down strip is restored if it
          // was hidden.
          if( m_downScrollRect.IsEmpty == true )
            ShowScrollDownButton();

          if( hideScroll == true )
            HideScrollUpButton();
        }
        finally
        {
          this.SmartControl.ResumeUpdate();
        }
      }
      else
      {
        this.SmartControl.SuspendUpdate();

        try
        {
          this.HideScrollUpButton(); 
        }
        finally
        {
          this.SmartControl.ResumeUpdate();
        }
      }

      m_inTick = false;
    }

    #region Private Properties

    private ChevronMenuItem m_chevronMenuItem = null;

    private const int InitialScrollDelay = 200;
    private const int AutoScrollDelay = 100;

    private bool m_inTick = false;
    private bool m_inWait = false;

    private Timer m_scrollUpTimer;
    private Timer m_scrollDownTimer;
    /// <summary>
    /// An empty rectangle means that strip is hidden; its height is also subtracted in the sizing
    /// calculations.
    /// </summary>
    private Rectangle m_upScrollRect = Rectangle.Empty;
    private Rectangle m_downScrollRect = Rectangle.Empty;
    /// <summary>
    /// Saved by OnSettingLocation for PerformSetFormSize, which also runs after each layout.
    /// </summary>
    private Rectangle m_anchorRectangle = Rectangle.Empty;
    private int m_scrollHeight;

    #endregion Private Properties
  }
}
