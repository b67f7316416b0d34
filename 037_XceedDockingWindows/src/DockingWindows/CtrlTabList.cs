/*
 * A fixed-width vertical list of items with one highlighted selection, scrolled by up and down
 * arrow buttons that each take up a row when shown. Layout works out how many rows fit, decides
 * which scroll buttons appear, places the items in the window starting at m_topIndex, and then
 * scrolls so the selection stays in view. A click on a scroll button suppresses that last step
 * once. Mouse down scrolls or selects, and mouse up over the selected item raises ItemClick.
 * Up/Down keys cycle the selection with wraparound, Left/Right raise LeftRightKeyDown, collection
 * changes re-run layout, and item changes only repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Xceed.DockingWindows
{
  internal class CtrlTabList : Control
  {
    #region Constructor

    public CtrlTabList()
      : base()
    {
      // Double buffering with all painting in WM_PAINT avoids flicker, and Selectable lets the
      // control take focus so the key handling below can run.
      SetStyle( ControlStyles.UserPaint |
        ControlStyles.Selectable |
        ControlStyles.AllPaintingInWmPaint |
        ControlStyles.OptimizedDoubleBuffer, true );

      m_items = new CtrlTabItemCollection();
      m_upScrollButton = new CtrlTabListScrollButton( true );
      m_downScrollButton = new CtrlTabListScrollButton( false );

      // A change to the set of items needs a new layout, while a change to one item only needs a
      // repaint.
      m_items.CollectionChange += new EventHandler( this.OnItemsCollectionChange );
      m_items.ItemChange += new EventHandler( this.OnItemChange );
    }

    #endregion Constructor

    #region Public properties

    public CtrlTabListItem SelectedItem
    {
      get
      {
        return m_selectedItem;
      }

      set
      {
        // Layout runs before the repaint so the new selection is first scrolled into view.
        if( m_selectedItem != value )
        {
          m_selectedItem = value;
          this.Layout();
          this.Invalidate();
        }
      }
    }

    public CtrlTabItemCollection Items
    {
      get
      {
        return m_items;
      }
    }

    public int TopItemIndex
    {
      get
      {
        return m_topIndex;
      }
    }

    #endregion Public properties

    #region Protected methods

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        // Removing a freshly created delegate works because delegates compare equal by target and
        // method.
        m_items.CollectionChange -= new EventHandler( this.OnItemsCollectionChange );
        m_items.ItemChange -= new EventHandler( this.OnItemChange );
      }

      base.Dispose( disposing );
    }

    #endregion Protected methods

    #region Public methods

    private void ScrollButtonsLayout()
    {
      // Each row is the item height plus the indent (23 px), so a 115 px control gives 5 rows.
      // Each visible scroll button then takes one row away from the item count.
      m_visibleItemCount = this.Height / ( c_defaultItemSize.Height + c_itemIndent );

      int upButtonBottom = 0;

      if( m_topIndex > 0 )
      {
        m_upScrollButton.Visible = true;
        m_visibleItemCount--;

        m_upScrollButton.Bounds = new Rectangle( ClientRectangle.X, 0, c_defaultItemSize.Width, c_defaultItemSize.Height );
        upButtonBottom = m_upScrollButton.Bounds.Bottom + c_itemIndent;
      }
      else
      {
        m_upScrollButton.Visible = false;
      }

      // This test uses the count already reduced by the up button. For example, 10 items, top 2
      // and 5 rows: the up button leaves 4, and 8 > 4 adds the down button, leaving 3 items. The
      // down button then sits at 23 + 23 * 3 = 92.
      if( ( this.Items.Count - m_topIndex ) > m_visibleItemCount )
      {
        m_downScrollButton.Visible = true;
        m_visibleItemCount--;

        m_downScrollButton.Bounds = new Rectangle( ClientRectangle.X, upButtonBottom + ( c_defaultItemSize.Height + c_itemIndent ) * m_visibleItemCount, c_defaultItemSize.Width, c_defaultItemSize.Height );
      }
      else
      {
        m_downScrollButton.Visible = false;
      }

      // A scroll-button click sets this flag so the follow-selection scroll does not undo the
      // manual scroll straight away. It is cleared after one layout.
      if( m_skipScrollAfterSelect )
      {
        m_skipScrollAfterSelect = false;
      }
      else
      {
        this.ScrollAfterSelect();
      }
    }

    /// <summary>
    /// Moves m_topIndex just far enough to show the selected item, then re-runs Layout, which calls
    /// back here until the item is inside the window. For example, with 4 visible rows at top 0,
    /// selecting index 6 sets top to 3. That makes the up button appear and leaves 3 rows, so the
    /// next pass sets top to 4.
    /// </summary>
    private void ScrollAfterSelect()
    {
      int index = this.Items.IndexOf( m_selectedItem );
      if( index == -1 )
        return;

      if( index >= 0 && index < m_topIndex )
      {
        m_topIndex = index;
        this.Layout();
        this.Invalidate();
        return;
      }

      // The guard on m_visibleItemCount stops any scrolling when no item row fits.
      if( m_visibleItemCount > 0 && index > m_topIndex + m_visibleItemCount - 1 )
      {
        m_topIndex = index - m_visibleItemCount + 1;
        this.Layout();
        this.Invalidate();
        return;
      }
    }

    /// <summary>
    /// Only items inside the window get new bounds, and the others keep stale ones. This is why
    /// painting and hit testing repeat the same window check.
    /// </summary>
    public void Layout()
    {
      ScrollButtonsLayout();

      for( int i = 0; i < this.Items.Count; i++ )
      {
        if( ( i >= m_topIndex ) && ( i < m_visibleItemCount + m_topIndex ) )
        {
          this.LayoutItem( this.Items[ i ], ( i - m_topIndex ) );
        }
      }
    }

    /// <summary>
    /// index is the row relative to m_topIndex. With the up button shown (bottom 20), row 2 starts
    /// at y = 23 + 2 * 23 = 69.
    /// </summary>
    private void LayoutItem( CtrlTabListItem item, int index )
    {
      int y = 0;
      if( m_upScrollButton.Visible )
      {
        y += m_upScrollButton.Bounds.Bottom + c_itemIndent;
      }

      item.BoundsInternal = new Rectangle( ClientRectangle.X, y + ( c_defaultItemSize.Height + c_itemIndent ) * index, c_defaultItemSize.Width, c_defaultItemSize.Height );
    }

    protected virtual void DrawItemBackground( Graphics g, CtrlTabListItem item )
    {
      // fill background
      if( this.SelectedItem == item )
      {
        g.FillRectangle( new SolidBrush( c_itemBackColor ), item.Bounds );
      }
    }

    protected virtual void DrawItemBorder( Graphics g, CtrlTabListItem item )
    {
      // draw border
      if( this.SelectedItem == item )
      {
        // Width and height are reduced by one so the one-pixel pen stays inside the item bounds.
        g.DrawRectangle( new Pen( c_itemBorderColor ), item.Bounds.X, item.Bounds.Y, item.Bounds.Width - 1, item.Bounds.Height - 1 );
      }
    }

    protected virtual void DrawItemForeground( Graphics g, CtrlTabListItem item )
    {
      // draw foreground
      Rectangle itemBounds = item.Bounds;
      Size imageSize;
      Rectangle imageBounds;
      if( item.Image != null )
      {
        imageSize = item.Image.Size;
        imageBounds = new Rectangle( itemBounds.X + c_imageIndent, itemBounds.Y + ( itemBounds.Height - imageSize.Height ) / 2, imageSize.Width, imageSize.Height );
        g.DrawImage( item.Image, imageBounds );

        // Text then starts after the image's right edge instead of at the item's left edge.
        itemBounds.X = imageBounds.Right;
      }

      StringFormat sf = StringFormat.GenericTypographic;
      sf.Trimming = StringTrimming.EllipsisCharacter;
      Size textSize = Size.Ceiling( g.MeasureString( item.Text, item.Font ) );
      // Because itemBounds.X now holds the image's right edge, the width subtracts it. With no
      // image and a 163 px item this gives 157, and with a 16 px image drawn at x 3 (right edge
      // 19) it gives 138. Longer text is cut with an ellipsis.
      Rectangle textBounds = new Rectangle( itemBounds.X + c_imageIndent, itemBounds.Y + ( itemBounds.Height - textSize.Height ) / 2, itemBounds.Width - 2 * c_imageIndent - itemBounds.X, textSize.Height );
      g.DrawString( item.Text, item.Font, Brushes.Black, textBounds, sf );
    }

    protected virtual void DrawScrollButton( Graphics g, CtrlTabListScrollButton scrollButton )
    {
      if( scrollButton.Visible )
      {
        Size triangleSize = new Size( 9, 5 );
        Rectangle itemBounds = scrollButton.Bounds;
        // Centres a 9x5 triangle in the button. In a 163x20 button at the origin this puts it at
        // (77, 8).
        Rectangle triangleBounds = new Rectangle( itemBounds.X + itemBounds.Width / 2 - triangleSize.Width / 2, itemBounds.Y + itemBounds.Height / 2 - triangleSize.Height / 2, triangleSize.Width, triangleSize.Height );
        if( scrollButton.IsUp )
        {
          triangleBounds.Width += 1;
          triangleBounds.Height += 1;
        }

        GraphicsPath path = new GraphicsPath();
        // The up arrow has its apex at the top middle and its base along the bottom, and the down
        // arrow is the mirror image.
        if( scrollButton.IsUp )
        {
          path.AddLine( triangleBounds.X + ( triangleBounds.Width / 2 ), triangleBounds.Y, triangleBounds.Right, triangleBounds.Bottom );
          path.AddLine( triangleBounds.Right, triangleBounds.Bottom, triangleBounds.X, triangleBounds.Bottom );
          path.AddLine( triangleBounds.X, triangleBounds.Bottom, triangleBounds.X + ( triangleBounds.Width / 2 ), triangleBounds.Y );
        }
        else
        {
          path.AddLine( triangleBounds.X + ( triangleBounds.Width / 2 ), triangleBounds.Bottom, triangleBounds.Right, triangleBounds.Y );
          path.AddLine( triangleBounds.Right, triangleBounds.Y, triangleBounds.X, triangleBounds.Y );
          path.AddLine( triangleBounds.X, triangleBounds.Y, triangleBounds.X + ( triangleBounds.Width / 2 ), triangleBounds.Bottom );
        }

        path.CloseFigure();

        g.FillPath( Brushes.Black, path );
      }
    }

    public void NextSelect()
    {
      if( this.Items.Count == 0 )
        return;

      // If nothing is selected and IndexOf gives -1, the increment lands on the first item, and
      // stepping past the last item wraps to the first.
      int index = this.Items.IndexOf( this.SelectedItem );
      index++;
      if( index >= this.Items.Count )
      {
        index = 0;
      }

      this.SelectedItem = this.Items[ index ];
    }

    public void PreviusSelect()
    {
      if( this.Items.Count == 0 )
        return;

      // If nothing is selected and IndexOf gives -1, stepping back wraps to the last item, as it
      // does from the first.
      int index = this.Items.IndexOf( this.SelectedItem );

      index--;
      if( index < 0 )
      {
        index = this.Items.Count - 1;
      }

      this.SelectedItem = this.Items[ index ];
    }

    protected virtual void OnLeftRightKeyDown()
    {
      if( this.LeftRightKeyDown != null )
      {
        this.LeftRightKeyDown( this, EventArgs.Empty );
      }
    }

    protected virtual void OnItemClick()
    {
      if( this.ItemClick != null )
      {
        this.ItemClick( this, EventArgs.Empty );
      }
    }

    public event EventHandler ItemClick;
    public event EventHandler LeftRightKeyDown;

    private void OnItemChange( object sender, EventArgs e )
    {
      Invalidate();
    }

    private void OnItemsCollectionChange( object sender, EventArgs e )
    {
      this.Layout();
      this.Invalidate();
    }

    public int GetMeasureHeight()
    {
      // This is the height needed to show every row with no scrolling, for example 4 items give 92
      // px. It does not include scroll-button rows.
      return this.Items.Count * ( c_itemIndent + c_defaultItemSize.Height );
    }

    public CtrlTabListItem GetItemAtPoint( Point point )
    {
      CtrlTabListItem res = null;

      // Only items in the current window are tested, because hidden items keep bounds from an
      // earlier layout. Returns null when no visible item contains the point.
      for( int i = 0; i < this.Items.Count; i++ )
      {
        CtrlTabListItem item = this.Items[ i ];
        if( ( i >= m_topIndex ) && ( i < m_visibleItemCount + m_topIndex ) )
        {
          if( item.Bounds.Contains( point ) )
          {
            res = item;
            break;
          }
        }
      }

      return res;
    }

    #endregion Public methods

    #region Control Overrides

    protected override void OnMouseUp( MouseEventArgs e )
    {
      if( this.SelectedItem != null )
      {
        // Mouse down has already selected the item under the cursor, so a press and release over
        // one item raises ItemClick.
        if( this.SelectedItem.Bounds.Contains( e.Location ) )
        {
          this.OnItemClick();
        }
      }

      base.OnMouseUp( e );
    }

    protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
    {
      // Height is snapped down to whole rows, for example 100 becomes 92, and the width is always
      // forced to c_width.
      int rowCount = height / ( c_defaultItemSize.Height + c_itemIndent );
      height = rowCount * ( c_defaultItemSize.Height + c_itemIndent );

      base.SetBoundsCore( x, y, c_width, height, specified );
      this.Layout();
      this.Invalidate();
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      // draw up and down scroll buttons
      this.DrawScrollButton( e.Graphics, m_upScrollButton );
      this.DrawScrollButton( e.Graphics, m_downScrollButton );

      // draw items
      for( int i = 0; i < this.Items.Count; i++ )
      {
        CtrlTabListItem item = this.Items[ i ];
        if( ( i >= m_topIndex ) && ( i < m_visibleItemCount + m_topIndex ) )
        {
          this.DrawItemBackground( e.Graphics, item );
          this.DrawItemBorder( e.Graphics, item );
          this.DrawItemForeground( e.Graphics, item );
        }
      }
    }

    /// <summary>
    /// The up button is tested first, and the scrolled flag keeps one press from also scrolling
    /// down or selecting. The up button only shows when m_topIndex &gt; 0, and the down button only
    /// when items lie past the window, so m_topIndex stays in range.
    /// </summary>
    protected override void OnMouseDown( MouseEventArgs e )
    {
      bool scrolled = false;

      // scroll up
      if( m_upScrollButton.Visible )
      {
        Rectangle upBounds = m_upScrollButton.Bounds;
        if( upBounds.Contains( e.Location ) )
        {
          m_topIndex--;
          m_skipScrollAfterSelect = true;
          this.Layout();
          this.Invalidate();

          scrolled = true;
        }
      }
      // scroll down
      if( !scrolled && m_downScrollButton.Visible )
      {
        if( m_downScrollButton.Bounds.Contains( e.Location ) )
        {
          m_topIndex++;
          m_skipScrollAfterSelect = true;
          this.Layout();
          this.Invalidate();

          scrolled = true;
        }
      }

      if( !scrolled )
      {
        CtrlTabListItem item = this.GetItemAtPoint( e.Location );
        if( item != null )
        {
          this.SelectedItem = item;
        }
      }

      base.OnMouseDown( e );
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      // The hand cursor appears only over visible items, not over the scroll buttons.
      CtrlTabListItem item = this.GetItemAtPoint( e.Location );
      if( item != null )
      {
        Cursor = Cursors.Hand;
      }
      else
      {
        Cursor = Cursors.Default;
      }

      base.OnMouseMove( e );
    }

    protected override bool ProcessCmdKey( ref System.Windows.Forms.Message msg, Keys keyData )
    {
      // Shift and Control are cleared so that, for example, Ctrl+Down moves the selection like
      // Down. The stripped key is also what gets passed on to the base class.
      keyData &= ~Keys.Shift;
      keyData &= ~Keys.Control;

      if( keyData == Keys.Up )
      {
        this.PreviusSelect();
      }
      else if( keyData == Keys.Down )
      {
        this.NextSelect();
      }
      else if( keyData == Keys.Left || keyData == Keys.Right )
      {
        this.OnLeftRightKeyDown();
      }

      return base.ProcessCmdKey( ref msg, keyData );
    }

    #endregion Control Overrides

    #region Private fields

    private static readonly Color c_itemBorderColor = Color.FromArgb( 49, 106, 197 );
    private static readonly Color c_itemBackColor = Color.FromArgb( 193, 210, 238 );
    private CtrlTabItemCollection m_items;
    private CtrlTabListItem m_selectedItem;
    private CtrlTabListScrollButton m_upScrollButton;
    private CtrlTabListScrollButton m_downScrollButton;
    private int m_topIndex;
    /// <summary>
    /// Set by ScrollButtonsLayout, this counts item rows only and excludes rows taken by scroll
    /// buttons.
    /// </summary>
    private int m_visibleItemCount;
    private bool m_skipScrollAfterSelect;

    private const int c_itemIndent = 3;
    private const int c_imageIndent = 3;

    private const int c_width = 163;

    /// <summary>
    /// Every item and scroll button gets this size, and each row adds c_itemIndent, giving 23 px
    /// per row.
    /// </summary>
    internal static readonly Size c_defaultItemSize = new Size( c_width, 20 );

    #endregion Private fields
  }
}
