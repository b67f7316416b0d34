// Stand-in (stubs/Xceed): Xceed.DockingWindows.TabStrip.TabStrip and Tab, the tab strip of docked tool-window groups,
// auto-hide bars and tabbed MDI groups (DockedWindowTabStrip, AutoHideTabStrip, TabbedMdiTabStrip derive from it).
// Written from those subclasses and the docking code: tabs are laid out side by side (shrunk to fit or scrolled),
// a click selects a tab and raises SelectedTabChanged, the close button raises CloseButtonClick, and each tab gets its
// own mouse events. The repository's TabCollection, TabLayoutInfo(Collection), CloseButton and ScrollButton are used.
// Called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.DockingWindows.TabStrip
{
  internal delegate void CloseButtonClickEventHandler( object sender, CloseButtonClickEventArgs e );

  internal class TabStrip : Control
  {
    public TabStrip()
    {
      m_tabs = new TabCollection( this );

      this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
        | ControlStyles.ResizeRedraw, true );
      this.SetStyle( ControlStyles.Selectable, false );
      this.Height = 22;

      m_closeButton = new CloseButton();
      m_closeButton.Visible = false;
      m_closeButton.Click += new EventHandler( this.CloseButton_Click );
      this.Controls.Add( m_closeButton );
    }

    #region Events

    public event EventHandler SelectedTabChanged;
    public event CloseButtonClickEventHandler CloseButtonClick;

    protected virtual void OnSelectedTabChanged( EventArgs e )
    {
      if( this.SelectedTabChanged != null )
        this.SelectedTabChanged( this, e );
    }

    protected virtual void OnCloseButtonClick( CloseButtonClickEventArgs e )
    {
      if( this.CloseButtonClick != null )
        this.CloseButtonClick( this, e );
    }

    private void CloseButton_Click( object sender, EventArgs e )
    {
      this.OnCloseButtonClick();
    }

    /// <summary>Asks to close the selected tab: raises CloseButtonClick for it.</summary>
    protected void OnCloseButtonClick()
    {
      if( m_selectedTab != null )
        this.OnCloseButtonClick( new CloseButtonClickEventArgs( m_selectedTab ) );
    }

    #endregion

    #region Tabs and selection

    public TabCollection Tabs
    {
      get { return m_tabs; }
    }

    public Tab SelectedTab
    {
      get { return m_selectedTab; }
      set
      {
        if( m_selectedTab == value )
          return;
        if( value != null && !m_tabs.Contains( value ) )
          throw new ArgumentException( "The tab does not belong to this tab strip.", "value" );

        m_selectedTab = value;

        foreach( Tab tab in m_tabs )
          this.SetTabCollapsedState( tab );

        this.InvalidateLayout();
        this.OnSelectedTabChanged( EventArgs.Empty );
      }
    }

    /// <summary>The tab whose bounds hold a client point, or null.</summary>
    public Tab GetTabAtPoint( Point point )
    {
      this.EnsureLayout();
      foreach( Tab tab in m_tabs )
        if( tab.Visible && tab.Bounds.Contains( point ) )
          return tab;
      return null;
    }

    /// <summary>An unselected tab is collapsed (shows only its image) when CollapseUnselectedTabs is on.</summary>
    internal void SetTabCollapsedState( Tab tab )
    {
      tab.Collapsed = m_collapseUnselectedTabs && ( tab != m_selectedTab ) && ( tab.Image != null );
    }

    protected virtual void SetChildTabIndex( Tab childTab, int newIndex )
    {
      m_tabs.SetChildIndex( childTab, newIndex );
    }

    #endregion

    #region Appearance properties

    public RenderStyle Style
    {
      get { return m_style; }
      set
      {
        if( m_style == value )
          return;
        m_style = value;
        this.ApplyRenderStyle();
      }
    }

    protected virtual void ApplyRenderStyle()
    {
      this.InvalidateLayout();
    }

    public bool AllowDrag { get { return m_allowDrag; } set { m_allowDrag = value; } }
    public bool ShowDragHints { get { return m_showDragHints; } set { m_showDragHints = value; } }

    public bool CollapseUnselectedTabs
    {
      get { return m_collapseUnselectedTabs; }
      set
      {
        m_collapseUnselectedTabs = value;
        foreach( Tab tab in m_tabs )
          this.SetTabCollapsedState( tab );
        this.InvalidateLayout();
      }
    }

    public FitMode FitMode { get { return m_fitMode; } set { m_fitMode = value; this.InvalidateLayout(); } }
    internal TabStripKind Kind { get { return m_kind; } set { m_kind = value; } }
    public int TabMargin { get { return m_tabMargin; } set { m_tabMargin = value; this.InvalidateLayout(); } }
    public Orientation Orientation { get { return m_orientation; } set { m_orientation = value; this.InvalidateLayout(); } }
    public ContentPosition ContentPosition { get { return m_contentPosition; } set { m_contentPosition = value; this.Invalidate(); } }

    public bool ShowCloseButton
    {
      get { return m_showCloseButton; }
      set
      {
        m_showCloseButton = value;
        this.InvalidateLayout();
      }
    }

    public Color TabForeColor { get { return m_tabForeColor; } set { m_tabForeColor = value; this.Invalidate(); } }
    public Color TabBackColor { get { return m_tabBackColor; } set { m_tabBackColor = value; this.Invalidate(); } }
    public Color TabBorderColor { get { return m_tabBorderColor; } set { m_tabBorderColor = value; this.Invalidate(); } }
    public Color SelectedTabForeColor { get { return m_selectedTabForeColor; } set { m_selectedTabForeColor = value; this.Invalidate(); } }
    public Color SelectedTabBackColor { get { return m_selectedTabBackColor; } set { m_selectedTabBackColor = value; this.Invalidate(); } }
    public Font SelectedTabFont { get { return m_selectedTabFont ?? this.Font; } set { m_selectedTabFont = value; this.InvalidateLayout(); } }

    #endregion

    #region Layout

    public void InvalidateLayout()
    {
      m_layoutValid = false;
      this.Invalidate();
    }

    private void EnsureLayout()
    {
      if( !m_layoutValid )
        this.LayoutTabs();
    }

    /// <summary>Places the tabs side by side; with FitMode.Shrink they are narrowed to fit, otherwise they scroll.</summary>
    private void LayoutTabs()
    {
      m_layoutValid = true;

      Rectangle client = this.ClientRectangle;
      bool vertical = ( m_orientation == Orientation.Vertical );
      int buttonRoom = 0;

      m_closeButton.Visible = m_showCloseButton && ( m_tabs.Count > 0 );
      if( m_closeButton.Visible )
      {
        int size = Math.Max( 8, Math.Min( client.Height, client.Width ) - 6 );
        m_closeButton.Bounds = vertical
          ? new Rectangle( client.Left + ( client.Width - size ) / 2, client.Bottom - size - 3, size, size )
          : new Rectangle( client.Right - size - 3, client.Top + ( client.Height - size ) / 2, size, size );
        buttonRoom = size + 6;
      }

      int available = Math.Max( 0, ( vertical ? client.Height : client.Width ) - buttonRoom );
      int count = 0;
      int total = 0;
      int[] widths = new int[ m_tabs.Count ];

      using( Graphics graphics = this.CreateGraphics() )
      {
        for( int i = 0; i < m_tabs.Count; i++ )
        {
          Tab tab = m_tabs[ i ];
          if( !tab.Visible )
            continue;
          widths[ i ] = this.MeasureTab( graphics, tab );
          total += widths[ i ];
          count++;
        }
      }

      double ratio = ( m_fitMode == FitMode.Shrink && total > available && total > 0 ) ? (double)available / total : 1d;
      int position = vertical ? client.Top : client.Left;

      for( int i = 0; i < m_tabs.Count; i++ )
      {
        Tab tab = m_tabs[ i ];
        if( !tab.Visible )
        {
          tab.SetBounds( Rectangle.Empty );
          continue;
        }

        int length = Math.Max( 1, (int)( widths[ i ] * ratio ) );
        tab.SetBounds( vertical
          ? new Rectangle( client.Left, position, client.Width, length )
          : new Rectangle( position, client.Top, length, client.Height ) );
        position += length;
      }
    }

    private int MeasureTab( Graphics graphics, Tab tab )
    {
      Font font = ( tab == m_selectedTab ) ? this.SelectedTabFont : this.Font;
      int width = 2 * m_tabMargin + 4;
      if( tab.Image != null )
        width += tab.Image.Width + 2;
      if( !tab.Collapsed && !string.IsNullOrEmpty( tab.Text ) )
        width += (int)Math.Ceiling( graphics.MeasureString( tab.Text, font ).Width );
      return width;
    }

    protected override void OnResize( EventArgs e )
    {
      base.OnResize( e );
      this.InvalidateLayout();
    }

    #endregion

    #region Painting

    protected override void OnPaint( PaintEventArgs e )
    {
      this.EnsureLayout();

      Graphics graphics = e.Graphics;
      using( Brush back = new SolidBrush( this.BackColor ) )
        graphics.FillRectangle( back, this.ClientRectangle );

      foreach( Tab tab in m_tabs )
      {
        if( !tab.Visible || tab.Bounds.Width <= 0 || tab.Bounds.Height <= 0 )
          continue;

        bool selected = ( tab == m_selectedTab );
        Rectangle bounds = tab.Bounds;
        Color backColor = selected ? ( m_selectedTabBackColor.IsEmpty ? SystemColors.Window : m_selectedTabBackColor ) : ( m_tabBackColor.IsEmpty ? this.BackColor : m_tabBackColor );
        Color foreColor = selected ? ( m_selectedTabForeColor.IsEmpty ? SystemColors.ControlText : m_selectedTabForeColor ) : ( m_tabForeColor.IsEmpty ? SystemColors.ControlText : m_tabForeColor );
        Color borderColor = m_tabBorderColor.IsEmpty ? SystemColors.ControlDark : m_tabBorderColor;

        using( Brush brush = new SolidBrush( backColor ) )
          graphics.FillRectangle( brush, bounds );
        using( Pen pen = new Pen( borderColor ) )
          graphics.DrawRectangle( pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1 );

        int x = bounds.Left + m_tabMargin + 2;
        if( tab.Image != null )
        {
          graphics.DrawImage( tab.Image, x, bounds.Top + ( bounds.Height - tab.Image.Height ) / 2, tab.Image.Width, tab.Image.Height );
          x += tab.Image.Width + 2;
        }

        if( !tab.Collapsed && !string.IsNullOrEmpty( tab.Text ) )
        {
          Rectangle textBounds = new Rectangle( x, bounds.Top, Math.Max( 0, bounds.Right - x - m_tabMargin ), bounds.Height );
          TextRenderer.DrawText( graphics, tab.Text, selected ? this.SelectedTabFont : this.Font, textBounds, foreColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine );
        }
      }

      base.OnPaint( e );
    }

    #endregion

    #region Mouse

    protected override void OnMouseDown( MouseEventArgs e )
    {
      base.OnMouseDown( e );

      Tab tab = this.GetTabAtPoint( e.Location );
      m_mouseDownTab = tab;
      if( tab == null )
        return;

      if( e.Button == MouseButtons.Left )
        this.SelectedTab = tab;

      tab.OnMouseDown( e );
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      Tab tab = m_mouseDownTab;
      m_mouseDownTab = null;
      if( tab == null )
        return;

      tab.OnMouseUp( e );
      if( tab.Bounds.Contains( e.Location ) )
        tab.OnClick( EventArgs.Empty );
    }

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      Tab tab = this.GetTabAtPoint( e.Location );
      if( tab != m_hoverTab )
      {
        if( m_hoverTab != null )
          m_hoverTab.OnMouseLeave( EventArgs.Empty );
        m_hoverTab = tab;
        if( tab != null )
          tab.OnMouseEnter( EventArgs.Empty );
      }
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      if( m_hoverTab != null )
      {
        m_hoverTab.OnMouseLeave( EventArgs.Empty );
        m_hoverTab = null;
      }
    }

    protected override void OnDoubleClick( EventArgs e )
    {
      base.OnDoubleClick( e );
      if( m_mouseDownTab != null )
        m_mouseDownTab.OnDoubleClick( e );
      else if( m_selectedTab != null && m_selectedTab.Bounds.Contains( this.PointToClient( Control.MousePosition ) ) )
        m_selectedTab.OnDoubleClick( e );
    }

    /// <summary>Ends a tab drag in progress (the mouse was captured away).</summary>
    protected internal virtual void CancelTabDrag()
    {
      this.Capture = false;
    }

    /// <summary>The system cancelled the mouse mode (a window took the capture).</summary>
    internal virtual void OnCancelMode()
    {
      this.CancelTabDrag();
      if( m_mouseDownTab != null )
      {
        m_mouseDownTab.OnCancelMode( EventArgs.Empty );
        m_mouseDownTab = null;
      }
    }

    protected override void WndProc( ref Message m )
    {
      const int WM_CANCELMODE = 0x001F;
      if( m.Msg == WM_CANCELMODE )
        this.OnCancelMode();
      base.WndProc( ref m );
    }

    #endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing )
        m_tabs.Clear();
      base.Dispose( disposing );
    }

    private TabCollection m_tabs;
    private Tab m_selectedTab;
    private Tab m_mouseDownTab;
    private Tab m_hoverTab;
    private CloseButton m_closeButton;
    private RenderStyle m_style = RenderStyle.VS2003;
    private bool m_allowDrag;
    private bool m_showDragHints = true;
    private bool m_collapseUnselectedTabs;
    private bool m_showCloseButton;
    private bool m_layoutValid;
    private FitMode m_fitMode = FitMode.Shrink;
    private TabStripKind m_kind;
    private int m_tabMargin = 5;
    private Orientation m_orientation = Orientation.Horizontal;
    private ContentPosition m_contentPosition = ContentPosition.Top;
    private Color m_tabForeColor = Color.Empty;
    private Color m_tabBackColor = Color.Empty;
    private Color m_tabBorderColor = Color.Empty;
    private Color m_selectedTabForeColor = Color.Empty;
    private Color m_selectedTabBackColor = Color.Empty;
    private Font m_selectedTabFont;
  }

  /// <summary>A tab of a TabStrip: text and image, selected through its strip, with its own mouse events.</summary>
  internal class Tab
  {
    public Tab( TabStrip tabStrip )
    {
      if( tabStrip == null )
        throw new ArgumentNullException( "tabStrip" );
      m_tabStrip = tabStrip;
    }

    public event EventHandler Click;
    public event EventHandler MouseEnter;
    public event EventHandler MouseLeave;

    public TabStrip TabStrip
    {
      get { return m_tabStrip; }
    }

    public string Text
    {
      get { return m_text; }
      set
      {
        m_text = value ?? string.Empty;
        m_tabStrip.InvalidateLayout();
      }
    }

    public Image Image
    {
      get { return m_image; }
      set
      {
        m_image = value;
        m_tabStrip.InvalidateLayout();
      }
    }

    public string ToolTipText
    {
      get { return m_toolTipText; }
      set { m_toolTipText = value; }
    }

    public bool Visible
    {
      get { return m_visible; }
      set
      {
        m_visible = value;
        m_tabStrip.InvalidateLayout();
      }
    }

    public bool Selected
    {
      get { return m_tabStrip.SelectedTab == this; }
      set
      {
        if( value )
          m_tabStrip.SelectedTab = this;
        else if( m_tabStrip.SelectedTab == this )
          m_tabStrip.SelectedTab = null;
      }
    }

    public Rectangle Bounds
    {
      get { return m_bounds; }
    }

    internal void SetBounds( Rectangle bounds )
    {
      m_bounds = bounds;
    }

    internal bool Collapsed
    {
      get { return m_collapsed; }
      set { m_collapsed = value; }
    }

    protected internal virtual void OnClick( EventArgs e )
    {
      if( this.Click != null )
        this.Click( this, e );
    }

    protected internal virtual void OnMouseEnter( EventArgs e )
    {
      if( this.MouseEnter != null )
        this.MouseEnter( this, e );
    }

    protected internal virtual void OnMouseLeave( EventArgs e )
    {
      if( this.MouseLeave != null )
        this.MouseLeave( this, e );
    }

    protected internal virtual void OnMouseDown( MouseEventArgs e ) { }
    protected internal virtual void OnMouseUp( MouseEventArgs e ) { }
    protected internal virtual void OnDoubleClick( EventArgs e ) { }
    protected internal virtual void OnCancelMode( EventArgs e ) { }

    private TabStrip m_tabStrip;
    private string m_text = string.Empty;
    private Image m_image;
    private string m_toolTipText;
    private bool m_visible = true;
    private bool m_collapsed;
    private Rectangle m_bounds;
  }
}
