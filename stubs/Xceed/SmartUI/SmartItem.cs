// Stand-in (stubs/Xceed): Xceed.SmartUI.SmartItem, the base of every SmartUI item (menu items, tools, nodes,
// panels, groups, tasks...). Written from the 039 items and the client code: an item has text, images, colours and
// fonts (with "over" variants while the mouse is on it), a collection of child items, a layout of those children,
// a drop-down (a DropDownForm showing the children) when its class says so, and raises Click through OnClick.
// Called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Attributes;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI
{
  [ToolboxItem( false )]
  [DesignTimeVisible( false )]
  public class SmartItem : Component
  {
    public SmartItem()
    {
      m_items = new SmartItemCollection( this );
    }

    public SmartItem( string text )
      : this()
    {
      m_text = text ?? string.Empty;
    }

    public SmartItem( int imageIndex )
      : this()
    {
      m_imageIndex = imageIndex;
    }

    public SmartItem( string text, int imageIndex )
      : this( text )
    {
      m_imageIndex = imageIndex;
    }

    public SmartItem( string text, Image image )
      : this( text )
    {
      m_image = image;
    }

    #region Events

    public event SmartItemClickEventHandler Click;
    public event EventHandler TextChanged;
    public event EventHandler EnabledChanged;
    public event EventHandler VisibleChanged;

    #endregion

    #region Text, images, colours and fonts

    [Localizable( true )]
    public virtual string Text
    {
      get { return m_text; }
      set
      {
        if( value == null )
          value = string.Empty;
        if( value == m_text )
          return;
        m_text = value;
        this.OnTextChanged( EventArgs.Empty );
      }
    }

    public object Tag
    {
      get { return m_tag; }
      set { m_tag = value; }
    }

    public string ToolTipText
    {
      get { return m_toolTipText; }
      set { m_toolTipText = value ?? string.Empty; }
    }

    public string Key
    {
      get { return m_key; }
      set { m_key = value ?? string.Empty; }
    }

    public Image Image
    {
      get { return m_image; }
      set
      {
        if( m_image == value )
          return;
        m_image = value;
        this.OnImageChanged( EventArgs.Empty );
      }
    }

    public int ImageIndex
    {
      get { return m_imageIndex; }
      set
      {
        if( m_imageIndex == value )
          return;
        m_imageIndex = value;
        this.OnImageIndexChanged( EventArgs.Empty );
      }
    }

    public int OverImageIndex
    {
      get { return m_overImageIndex; }
      set
      {
        if( m_overImageIndex == value )
          return;
        m_overImageIndex = value;
        this.OnOverImageIndexChanged( EventArgs.Empty );
      }
    }

    public int DownImageIndex
    {
      get { return m_downImageIndex; }
      set
      {
        if( m_downImageIndex == value )
          return;
        m_downImageIndex = value;
        this.OnDownImageIndexChanged( EventArgs.Empty );
      }
    }

    public int DisabledImageIndex
    {
      get { return m_disabledImageIndex; }
      set
      {
        if( m_disabledImageIndex == value )
          return;
        m_disabledImageIndex = value;
        this.OnDisabledImageIndexChanged( EventArgs.Empty );
      }
    }

    /// <summary>The image list of the items: the one of the nearest item or control that has one.</summary>
    public ImageList ImageList
    {
      get
      {
        if( m_imageList != null )
          return m_imageList;
        if( m_parentItem != null )
          return m_parentItem.ImageList;
        if( m_parentSmartControl != null )
          return m_parentSmartControl.ImageList;
        return null;
      }
      set
      {
        m_imageList = value;
        this.Invalidate();
      }
    }

    /// <summary>The image shown for the item's current state (disabled, pressed, hot or normal).</summary>
    public Image GetCurrentImage()
    {
      int index = this.GetCurrentImageIndex();
      ImageList imageList = this.ImageList;

      if( index >= 0 && imageList != null && index < imageList.Images.Count )
        return imageList.Images[ index ];

      return m_image;
    }

    internal int GetCurrentImageIndex()
    {
      if( !this.Enabled && m_disabledImageIndex >= 0 )
        return m_disabledImageIndex;
      if( m_isMouseDown && m_downImageIndex >= 0 )
        return m_downImageIndex;
      if( m_hasMouseOver && m_overImageIndex >= 0 )
        return m_overImageIndex;
      return m_imageIndex;
    }

    public Color ForeColor
    {
      get
      {
        if( !m_foreColor.IsEmpty )
          return m_foreColor;
        return this.DefaultForeColor;
      }
      set
      {
        if( m_foreColor == value )
          return;
        m_foreColor = value;
        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    public Color OverForeColor
    {
      get { return m_overForeColor.IsEmpty ? this.ForeColor : m_overForeColor; }
      set
      {
        if( m_overForeColor == value )
          return;
        m_overForeColor = value;
        this.OnOverForeColorChanged( EventArgs.Empty );
      }
    }

    public Color BackColor
    {
      get
      {
        if( !m_backColor.IsEmpty )
          return m_backColor;
        if( m_parentSmartControl != null )
          return m_parentSmartControl.BackColor;
        return SystemColors.Control;
      }
      set
      {
        m_backColor = value;
        this.Invalidate();
      }
    }

    public Font Font
    {
      get
      {
        if( m_font != null )
          return m_font;
        if( m_parentItem != null )
          return m_parentItem.Font;
        if( m_parentSmartControl != null )
          return m_parentSmartControl.Font;
        return Control.DefaultFont;
      }
      set
      {
        if( m_font == value )
          return;
        m_font = value;
        this.OnFontChanged( EventArgs.Empty );
      }
    }

    public Font OverFont
    {
      get { return m_overFont ?? this.Font; }
      set
      {
        if( m_overFont == value )
          return;
        m_overFont = value;
        this.OnOverFontChanged( EventArgs.Empty );
      }
    }

    public bool UseMnemonic
    {
      get { return m_useMnemonic; }
      set
      {
        if( m_useMnemonic == value )
          return;
        m_useMnemonic = value;
        this.OnUseMnemonicChanged( EventArgs.Empty );
      }
    }

    protected virtual Color DefaultForeColor
    {
      get
      {
        if( m_parentItem != null )
          return m_parentItem.ForeColor;
        if( m_parentSmartControl != null )
          return m_parentSmartControl.ForeColor;
        return SystemColors.ControlText;
      }
    }

    protected virtual Cursor DefaultCursor
    {
      get { return null; }
    }

    public Cursor Cursor
    {
      get { return m_cursor ?? this.DefaultCursor; }
      set { m_cursor = value; }
    }

    #endregion

    #region State

    public bool Enabled
    {
      get { return m_enabled && ( m_parentItem == null || m_parentItem.Enabled ); }
      set
      {
        if( m_enabled == value )
          return;
        m_enabled = value;
        if( this.EnabledChanged != null )
          this.EnabledChanged( this, EventArgs.Empty );
        this.Invalidate();
      }
    }

    public bool Visible
    {
      get { return m_visible; }
      set
      {
        if( m_visible == value )
          return;
        m_visible = value;
        if( this.VisibleChanged != null )
          this.VisibleChanged( this, EventArgs.Empty );
        this.InvalidateLayout();
      }
    }

    public bool Selected
    {
      get { return ( m_parentSmartControl != null ) && ( m_parentSmartControl.SelectedItem == this ); }
      set
      {
        if( m_parentSmartControl == null )
          return;
        if( value )
          m_parentSmartControl.SelectedItem = this;
        else if( m_parentSmartControl.SelectedItem == this )
          m_parentSmartControl.SelectedItem = null;
      }
    }

    /// <summary>Whether the item may take the selection: visible and enabled unless its class says otherwise.</summary>
    public virtual bool CanBeSelected
    {
      get { return this.Visible && this.Enabled; }
    }

    public bool HasMouseOver
    {
      get { return m_hasMouseOver; }
    }

    public bool IsMouseDown
    {
      get { return m_isMouseDown; }
    }

    protected virtual bool IsMixed
    {
      get { return false; }
    }

    /// <summary>Whether the item is in the given states (every flag must hold).</summary>
    public bool IsInState( SmartItemState state )
    {
      if( ( state & SmartItemState.Visible ) != 0 && !this.Visible )
        return false;
      if( ( state & SmartItemState.CanBeSelected ) != 0 && !this.CanBeSelected )
        return false;
      if( ( state & SmartItemState.TabStop ) != 0 && !( this.Visible && this.Enabled && this.TabStop ) )
        return false;
      return true;
    }

    public bool TabStop
    {
      get { return m_tabStop; }
      set { m_tabStop = value; }
    }

    protected virtual bool AllowTabStop( SmartItem selectedSmartItem, bool forward )
    {
      return this.TabStop && this.CanBeSelected;
    }

    internal bool AllowTabStopInternal( SmartItem selectedSmartItem, bool forward )
    {
      return this.AllowTabStop( selectedSmartItem, forward );
    }

    #endregion

    #region Tree

    public SmartItemCollection Items
    {
      get { return m_items; }
    }

    /// <summary>The collection this item belongs to (its parent's or its control's Items).</summary>
    public SmartItemCollection ContainingCollection
    {
      get { return m_containingCollection; }
    }

    public SmartItem ParentItem
    {
      get { return m_parentItem; }
    }

    public SmartControl ParentSmartControl
    {
      get { return m_parentSmartControl; }
    }

    /// <summary>The item's depth: 0 for an item directly in a control.</summary>
    public int Level
    {
      get { return ( m_parentItem == null ) ? 0 : m_parentItem.Level + 1; }
    }

    public int Index
    {
      get { return ( m_containingCollection == null ) ? -1 : m_containingCollection.IndexOf( this ); }
    }

    internal void SetParent( SmartItemCollection collection )
    {
      m_containingCollection = collection;
      m_parentItem = ( collection == null ) ? null : collection.ParentItem;
      this.SetParentSmartControl( ( collection == null ) ? null : collection.SmartControl );

      if( collection != null )
        this.OnAddedToCollection( EventArgs.Empty );
    }

    internal void SetParentSmartControl( SmartControl smartControl )
    {
      m_parentSmartControl = smartControl;
      foreach( SmartItem child in m_items )
        child.SetParentSmartControl( smartControl );
    }

    protected virtual void OnAddedToCollection( EventArgs e )
    {
    }

    /// <summary>Child item types the Items collection offers first (designer); null for none.</summary>
    protected virtual Type[] PreferredSmartItemTypes
    {
      get { return null; }
    }

    /// <summary>Child item types the Items collection refuses.</summary>
    protected virtual Type[] ExcludedSmartItemTypes
    {
      get { return null; }
    }

    internal Type[] GetExcludedSmartItemTypes()
    {
      return this.ExcludedSmartItemTypes;
    }

    #endregion

    #region Layout and bounds

    /// <summary>The item's bounds, in the client coordinates of the control or drop-down showing it.</summary>
    public Rectangle Bounds
    {
      get { return m_bounds; }
    }

    internal void SetBounds( Rectangle bounds )
    {
      m_bounds = bounds;
    }

    /// <summary>The size the item asks for: its text and image with the class's CalculateSize.</summary>
    public Size IdealSize
    {
      get
      {
        // One measuring surface for every item and layout: a window's graphics measure text as a bitmap's do here.
        if( s_measuring == null )
          s_measuring = Graphics.FromImage( new Bitmap( 1, 1 ) );
        using( StringFormat format = SmartPaint.CreateStringFormat( this.UseMnemonic ) )
        {
          return this.CalculateSize( s_measuring, m_hasMouseOver ? this.OverFont : this.Font, format );
        }
      }
    }

    [ThreadStatic]
    private static Graphics s_measuring;

    protected virtual Size CalculateSize( Graphics graphics, Font font, StringFormat format )
    {
      SizeF textSize = string.IsNullOrEmpty( this.Text ) ? SizeF.Empty : graphics.MeasureString( this.Text, font, new PointF( 0, 0 ), format );
      Image image = this.GetCurrentImage();
      int imageWidth = ( image != null ) ? image.Width + 4 : 0;
      int height = Math.Max( (int)Math.Ceiling( textSize.Height ), ( image != null ) ? image.Height : 0 ) + 6;
      return new Size( (int)Math.Ceiling( textSize.Width ) + imageWidth + 8, height );
    }

    public bool FitWidthToLayout
    {
      get { return m_fitWidthToLayout ?? this.DefaultFitWidthToLayout; }
      set { m_fitWidthToLayout = value; }
    }

    public bool FitHeightToLayout
    {
      get { return m_fitHeightToLayout ?? this.DefaultFitHeightToLayout; }
      set { m_fitHeightToLayout = value; }
    }

    protected virtual bool DefaultFitWidthToLayout
    {
      get { return false; }
    }

    protected virtual bool DefaultFitHeightToLayout
    {
      get { return false; }
    }

    /// <summary>The layout of the child items; created by the class's CreateDefaultLayout.</summary>
    public SmartLayout Layout
    {
      get
      {
        if( m_layout == null )
        {
          m_layout = this.CreateDefaultLayout();
          if( m_layout != null )
            m_layout.SetOwner( m_items );
        }
        return m_layout;
      }
    }

    protected virtual SmartLayout CreateDefaultLayout()
    {
      return new SmartLayout();
    }

    /// <summary>Which part of the item a point (item coordinates) is on.</summary>
    public virtual SmartItemSection HitTest( Point point )
    {
      return new Rectangle( Point.Empty, m_bounds.Size ).Contains( point ) ? SmartItemSection.Item : SmartItemSection.None;
    }

    /// <summary>Brings the item into view: opens the drop-downs of the items it is in.</summary>
    protected virtual void MakeVisible()
    {
      if( m_parentItem != null && !m_parentItem.IsDropDownOpen && m_parentItem.HasDropDown )
        m_parentItem.OpenDropDown();
    }

    public void EnsureVisible()
    {
      this.MakeVisible();
    }

    internal Control GetHostControl()
    {
      if( m_parentItem != null && m_parentItem.m_dropDownForm != null && !m_parentItem.m_dropDownForm.IsDisposed )
        return m_parentItem.m_dropDownForm.SmartControl;
      return m_parentSmartControl;
    }

    public void Invalidate()
    {
      Control host = this.GetHostControl();
      if( host != null && !host.IsDisposed )
      {
        if( m_bounds.IsEmpty )
          host.Invalidate();
        else
          host.Invalidate( m_bounds );
      }
    }

    internal void InvalidateLayout()
    {
      if( m_containingCollection != null )
        m_containingCollection.InvalidateLayout();
      else
        this.Invalidate();
    }

    #endregion

    #region Painting

    /// <summary>Paints the item at its bounds; the graphics is moved so that (0, 0) is the item's top-left corner.</summary>
    internal void Paint( Graphics graphics, SmartControl smartControl )
    {
      if( !this.Visible || m_bounds.Width <= 0 || m_bounds.Height <= 0 )
        return;

      System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
      try
      {
        graphics.TranslateTransform( m_bounds.X, m_bounds.Y );
        graphics.IntersectClip( new Rectangle( Point.Empty, m_bounds.Size ) );

        SmartPaint smartPaint = new SmartPaint( graphics, this, smartControl );
        SmartItemPaintEventArgs e = new SmartItemPaintEventArgs( smartPaint, new Rectangle( Point.Empty, m_bounds.Size ) );
        this.PaintBackground( e );
        this.PaintForeground( e );
      }
      finally
      {
        graphics.Restore( state );
      }
    }

    protected virtual void PaintBackground( SmartItemPaintEventArgs e )
    {
      if( this.Selected || ( m_hasMouseOver && this.Enabled ) )
        e.SmartPaint.DrawThemePart( m_isMouseDown ? this.ThemePartDown : this.ThemePartOver, e.Bounds );
    }

    protected virtual void PaintForeground( SmartItemPaintEventArgs e )
    {
      Rectangle bounds = e.Bounds;
      Image image = this.GetCurrentImage();

      if( image != null )
      {
        e.SmartPaint.DrawImage( bounds, ContentAlignment.MiddleLeft );
        bounds = new Rectangle( bounds.Left + image.Width + 4, bounds.Top, Math.Max( 0, bounds.Width - image.Width - 4 ), bounds.Height );
      }

      if( !string.IsNullOrEmpty( this.Text ) )
        e.SmartPaint.DrawString( this.Text, bounds, ContentAlignment.MiddleLeft );
    }

    protected virtual void PaintItemsBackground( SmartPaintEventArgs e )
    {
      e.SmartPaint.FillRectangle( this.BackColor, e.Bounds );
    }

    internal void PaintItemsBackgroundInternal( SmartPaintEventArgs e )
    {
      this.PaintItemsBackground( e );
    }

    protected virtual ThemePart ThemePartNormal { get { return ThemePart.Base; } }
    protected virtual ThemePart ThemePartOver { get { return ThemePart.MenuItemSelected; } }
    protected virtual ThemePart ThemePartDown { get { return ThemePart.MenuItemPressed; } }
    protected virtual ThemePart ThemePartDisabled { get { return ThemePart.Base; } }

    protected virtual CaptionButton ClassicCaptionButton
    {
      get { return CaptionButton.Close; }
    }

    #endregion

    #region Click and mouse

    /// <summary>Clicks the item from code.</summary>
    public void PerformClick()
    {
      if( this.Enabled )
        this.OnClick( new SmartItemClickEventArgs( this, ClickSource.Code ) );
    }

    internal void RaiseClick( ClickSource source )
    {
      if( this.Enabled )
        this.OnClick( new SmartItemClickEventArgs( this, source ) );
    }

    /// <summary>
    /// Raises Click, then tells the items it is in, up to the control, so handlers on a parent item or on the
    /// control see every click of the items below them.
    /// </summary>
    protected virtual void OnClick( SmartItemClickEventArgs e )
    {
      if( this.Click != null )
        this.Click( this, e );

      if( m_parentItem != null )
        m_parentItem.OnChildItemClick( e );
      else if( m_parentSmartControl != null )
        m_parentSmartControl.OnItemClickInternal( e );
    }

    internal void OnChildItemClick( SmartItemClickEventArgs e )
    {
      if( this.ItemClick != null )
        this.ItemClick( this, e );

      if( m_parentItem != null )
        m_parentItem.OnChildItemClick( e );
      else if( m_parentSmartControl != null )
        m_parentSmartControl.OnItemClickInternal( e );
    }

    /// <summary>Raised when one of the child items (at any depth) is clicked.</summary>
    public event SmartItemClickEventHandler ItemClick;

    protected virtual void OnMouseEnter( EventArgs e )
    {
      m_hasMouseOver = true;
      this.Invalidate();
    }

    protected virtual void OnMouseLeave( EventArgs e )
    {
      m_hasMouseOver = false;
      m_isMouseDown = false;
      this.Invalidate();
    }

    protected virtual void OnMouseHover( EventArgs e )
    {
    }

    protected virtual void OnMouseMove( MouseEventArgs e )
    {
    }

    protected virtual void OnMouseDown( MouseEventArgs e )
    {
      if( e.Button == MouseButtons.Left )
        m_isMouseDown = true;
      this.Invalidate();
    }

    /// <summary>A left click released over the item clicks it; an item with a drop-down opens or closes it.</summary>
    protected virtual void OnMouseUp( MouseEventArgs e )
    {
      bool wasDown = m_isMouseDown;
      m_isMouseDown = false;
      this.Invalidate();

      if( e.Button != MouseButtons.Left || !wasDown || !this.Enabled )
        return;

      if( this.HasDropDown && m_items.Count > 0 )
      {
        if( this.IsDropDownOpen )
          this.CloseDropDown();
        else
          this.OpenDropDown();
        return;
      }

      if( this.HitTest( new Point( e.X - m_bounds.X, e.Y - m_bounds.Y ) ) != SmartItemSection.None )
      {
        SmartControl control = m_parentSmartControl;
        if( control != null )
          control.CloseDropDowns();
        this.RaiseClick( ClickSource.Mouse );
      }
    }

    protected virtual void OnDoubleClick( EventArgs e )
    {
    }

    protected virtual void OnKeyDown( KeyEventArgs e )
    {
      if( e.Handled )
        return;

      if( e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space )
      {
        if( this.HasDropDown && m_items.Count > 0 )
        {
          this.OpenDropDown();
          m_items.SelectFirstItem();
        }
        else
        {
          this.DoClick( ClickSource.Keyboard );
        }
        e.Handled = true;
      }
    }

    internal void MouseEnterInternal() { this.OnMouseEnter( EventArgs.Empty ); }
    internal void MouseLeaveInternal() { this.OnMouseLeave( EventArgs.Empty ); }
    internal void MouseHoverInternal() { this.OnMouseHover( EventArgs.Empty ); }
    internal void MouseMoveInternal( MouseEventArgs e ) { this.OnMouseMove( e ); }
    internal void MouseDownInternal( MouseEventArgs e ) { this.OnMouseDown( e ); }
    internal void MouseUpInternal( MouseEventArgs e ) { this.OnMouseUp( e ); }
    internal void DoubleClickInternal() { this.OnDoubleClick( EventArgs.Empty ); }
    internal void KeyDownInternal( KeyEventArgs e ) { this.OnKeyDown( e ); }

    /// <summary>The character after the first '&amp;' of the text, or '\0'.</summary>
    internal char Mnemonic
    {
      get
      {
        string text = this.Text;
        int index = text.IndexOf( '&' );
        while( index >= 0 && index + 1 < text.Length )
        {
          if( text[ index + 1 ] != '&' )
            return char.ToUpperInvariant( text[ index + 1 ] );
          index = text.IndexOf( '&', index + 2 );
        }
        return '\0';
      }
    }

    protected virtual void ProcessMnemonic()
    {
      if( this.HasDropDown && m_items.Count > 0 )
      {
        this.OpenDropDown();
        m_items.SelectFirstItem();
      }
      else
      {
        this.RaiseClick( ClickSource.ShortKey );
      }
    }

    internal void ProcessMnemonicInternal()
    {
      this.ProcessMnemonic();
    }

    #endregion

    #region Drop-down

    /// <summary>Whether the class shows its children in a drop-down (it carries a DropDown attribute).</summary>
    public bool HasDropDown
    {
      get { return this.GetDropDownAttribute() != null; }
    }

    public bool IsDropDownOpen
    {
      get { return ( m_dropDownForm != null ) && m_dropDownForm.Visible; }
    }

    public DropDownForm DropDownForm
    {
      get { return m_dropDownForm; }
    }

    internal DropDownAttribute GetDropDownAttribute()
    {
      object[] attributes = this.GetType().GetCustomAttributes( typeof( DropDownAttribute ), true );
      return ( attributes.Length > 0 ) ? (DropDownAttribute)attributes[ 0 ] : null;
    }

    /// <summary>Opens the drop-down form of the class's DropDown attribute below (or beside) the item.</summary>
    public void OpenDropDown()
    {
      if( this.IsDropDownOpen || !this.Enabled )
        return;

      DropDownAttribute attribute = this.GetDropDownAttribute();
      if( attribute == null )
        return;

      this.OnOpeningDropDown( EventArgs.Empty );

      if( m_dropDownForm == null || m_dropDownForm.IsDisposed )
      {
        Control host = this.GetHostControl();
        Form ownerForm = ( host != null ) ? host.FindForm() : null;
        m_dropDownForm = (DropDownForm)Activator.CreateInstance( attribute.DropDownFormType,
          System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
          null, new object[] { ownerForm, this }, null );
      }

      if( m_containingCollection != null )
        m_containingCollection.SetDroppedDownItem( this );

      m_dropDownForm.ShowFor( this );

      if( m_parentSmartControl != null )
        m_parentSmartControl.OnDropDownBegunInternal( EventArgs.Empty );

      this.Invalidate();
    }

    public void CloseDropDown()
    {
      if( m_dropDownForm == null )
        return;

      foreach( SmartItem child in m_items )
        child.CloseDropDown();

      if( m_dropDownForm.Visible )
        m_dropDownForm.HideDropDown();

      if( m_containingCollection != null && m_containingCollection.DroppedDownItem == this )
        m_containingCollection.SetDroppedDownItem( null );

      this.Invalidate();
    }

    protected virtual void OnOpeningDropDown( EventArgs e )
    {
    }

    #endregion

    #region Change notifications

    protected virtual void OnTextChanged( EventArgs e )
    {
      if( this.TextChanged != null )
        this.TextChanged( this, e );
      this.InvalidateLayout();
    }

    public event EventHandler ImageChanged;
    public event EventHandler ImageIndexChanged;
    public event EventHandler OverImageIndexChanged;
    public event EventHandler DownImageIndexChanged;
    public event EventHandler DisabledImageIndexChanged;
    public event EventHandler ForeColorChanged;
    public event EventHandler OverForeColorChanged;
    public event EventHandler FontChanged;
    public event EventHandler OverFontChanged;
    public event EventHandler UseMnemonicChanged;

    private void Raise( EventHandler handler, EventArgs e )
    {
      if( handler != null )
        handler( this, e );
    }

    protected virtual void OnImageChanged( EventArgs e ) { this.Raise( this.ImageChanged, e ); this.InvalidateLayout(); }
    protected virtual void OnImageIndexChanged( EventArgs e ) { this.Raise( this.ImageIndexChanged, e ); this.InvalidateLayout(); }
    protected virtual void OnOverImageIndexChanged( EventArgs e ) { this.Raise( this.OverImageIndexChanged, e ); this.Invalidate(); }
    protected virtual void OnDownImageIndexChanged( EventArgs e ) { this.Raise( this.DownImageIndexChanged, e ); this.Invalidate(); }
    protected virtual void OnDisabledImageIndexChanged( EventArgs e ) { this.Raise( this.DisabledImageIndexChanged, e ); this.Invalidate(); }
    protected virtual void OnForeColorChanged( EventArgs e ) { this.Raise( this.ForeColorChanged, e ); this.Invalidate(); }
    protected virtual void OnOverForeColorChanged( EventArgs e ) { this.Raise( this.OverForeColorChanged, e ); this.Invalidate(); }
    protected virtual void OnFontChanged( EventArgs e ) { this.Raise( this.FontChanged, e ); this.InvalidateLayout(); }
    protected virtual void OnOverFontChanged( EventArgs e ) { this.Raise( this.OverFontChanged, e ); this.InvalidateLayout(); }
    protected virtual void OnUseMnemonicChanged( EventArgs e ) { this.Raise( this.UseMnemonicChanged, e ); this.Invalidate(); }

    public void ResetText() { this.Text = string.Empty; }
    public void ResetFont() { this.Font = null; }
    public void ResetOverFont() { this.OverFont = null; }
    public void ResetForeColor() { this.ForeColor = Color.Empty; }
    internal bool ShouldSerializeForeColor() { return !m_foreColor.IsEmpty; }

    #endregion

    #region Members the items share

    /// <summary>The item's rectangle on its host control (its bounds).</summary>
    public Rectangle DisplayRectangle
    {
      get { return m_bounds; }
    }

    /// <summary>The size of the item's images: the image list's image size, or the image's own size.</summary>
    public Size ImageSize
    {
      get
      {
        ImageList imageList = this.ImageList;
        if( imageList != null && m_imageIndex >= 0 )
          return imageList.ImageSize;
        if( m_image != null )
          return m_image.Size;
        return ( imageList != null ) ? imageList.ImageSize : Size.Empty;
      }
    }

    public bool HasImage
    {
      get { return this.GetCurrentImage() != null; }
    }

    public bool HasMouseDown
    {
      get { return m_isMouseDown; }
    }

    public bool IsEnabled
    {
      get { return this.Enabled; }
    }

    /// <summary>Whether the item and every item above it are visible.</summary>
    public bool IsVisible
    {
      get { return this.Visible && ( m_parentItem == null || m_parentItem.IsVisible ); }
    }

    public bool IsSelected
    {
      get { return this.Selected; }
    }

    /// <summary>Selected while its control has the keyboard focus.</summary>
    public bool Focused
    {
      get
      {
        Control host = this.GetHostControl();
        return this.Selected && host != null && host.ContainsFocus;
      }
    }

    /// <summary>Drawn highlighted: selected or under the mouse.</summary>
    public bool Highlighted
    {
      get { return this.Enabled && ( this.Selected || m_hasMouseOver ); }
    }

    public bool SmartDesignMode
    {
      get { return ( m_parentSmartControl != null ) && m_parentSmartControl.SmartDesignMode; }
    }

    public SmartControl RootSmartControl
    {
      get { return ( m_parentSmartControl != null ) ? m_parentSmartControl.RootSmartControl : null; }
    }

    /// <summary>The image list of the child items.</summary>
    public ImageList ItemsImageList
    {
      get { return this.ImageList; }
    }

    /// <summary>The room the item's children have: the item's size less the margins of its Items.</summary>
    protected Size ContainerSize
    {
      get
      {
        Xceed.SmartUI.UIStyle.Margins margins = m_items.Margins;
        return new Size( Math.Max( 0, m_bounds.Width - margins.Left - margins.Right ), Math.Max( 0, m_bounds.Height - margins.Top - margins.Bottom ) );
      }
    }

    /// <summary>The visible child items.</summary>
    public System.Collections.ArrayList VisibleItems
    {
      get
      {
        System.Collections.ArrayList list = new System.Collections.ArrayList();
        foreach( SmartItem item in m_items )
          if( item.Visible )
            list.Add( item );
        return list;
      }
    }

    /// <summary>The pixels around the item's image.</summary>
    public int ImageMargin
    {
      get { return m_imageMargin; }
      set { m_imageMargin = value; this.InvalidateLayout(); }
    }

    /// <summary>Whether clicking the item closes the open menus.</summary>
    public bool CloseMenusOnClick
    {
      get { return m_closeMenusOnClick; }
      set { m_closeMenusOnClick = value; }
    }

    /// <summary>The shortcut shown after the text (e.g. "Ctrl+S").</summary>
    public string ShortcutText
    {
      get { return m_shortcutText; }
      set { m_shortcutText = value ?? string.Empty; this.InvalidateLayout(); }
    }

    public bool ShowShortcut
    {
      get { return m_showShortcut; }
      set { m_showShortcut = value; this.InvalidateLayout(); }
    }

    /// <summary>Whether the key is the item's mnemonic (the letter after '&amp;' in its text).</summary>
    public bool IsMnemonic( Keys keyCode )
    {
      char mnemonic = this.Mnemonic;
      if( mnemonic == '\0' )
        return false;
      if( keyCode >= Keys.D0 && keyCode <= Keys.D9 )
        return mnemonic == (char)( '0' + ( keyCode - Keys.D0 ) );
      return mnemonic == char.ToUpperInvariant( (char)keyCode );
    }

    /// <summary>Clicks the item as the source says (mouse, keyboard, short key or code); closes the menus when it should.</summary>
    public void DoClick( ClickSource clickSource )
    {
      if( !this.Enabled )
        return;

      if( m_closeMenusOnClick && m_parentSmartControl != null && !this.HasDropDown )
        m_parentSmartControl.CloseDropDowns();

      this.OnClick( new SmartItemClickEventArgs( this, clickSource ) );
    }

    /// <summary>The size the item needs; laid out again on the next paint.</summary>
    public Size CalculateIdealSize()
    {
      this.InvalidateLayout();
      return this.IdealSize;
    }

    /// <summary>The size the text needs in the font and format.</summary>
    protected Size SizeNeededForCaption( Graphics graphics, Font font, StringFormat format )
    {
      string text = this.Text;
      if( m_showShortcut && m_shortcutText.Length > 0 )
        text += "    " + m_shortcutText;
      if( string.IsNullOrEmpty( text ) )
        return Size.Empty;
      SizeF size = graphics.MeasureString( text, font, new PointF( 0, 0 ), format );
      return new Size( (int)Math.Ceiling( size.Width ), (int)Math.Ceiling( size.Height ) );
    }

    /// <summary>Paints the text in the rectangle, left-aligned and vertically centred.</summary>
    protected void PaintCaption( Rectangle bounds, SmartItemPaintEventArgs e )
    {
      e.SmartPaint.DrawString( this.Text, bounds, ContentAlignment.MiddleLeft );
    }

    public void Invalidate( bool invalidateChildren )
    {
      this.Invalidate();
      if( invalidateChildren )
        foreach( SmartItem child in m_items )
          child.Invalidate( true );
    }

    protected object GetPropertyValue( object key )
    {
      return m_properties[ key ];
    }

    protected object GetPropertyValue( object key, object defaultValue )
    {
      return m_properties.ContainsKey( key ) ? m_properties[ key ] : defaultValue;
    }

    protected void SetPropertyValue( object key, object value )
    {
      if( value == null )
        m_properties.Remove( key );
      else
        m_properties[ key ] = value;
    }

    #endregion

    #region Accessibility

    public AccessibleObject AccessibilityObject
    {
      get
      {
        if( m_accessibleObject == null )
          m_accessibleObject = this.CreateAccessibilityInstance();
        return m_accessibleObject;
      }
    }

    protected virtual SmartItemAccessibleObject CreateAccessibilityInstance()
    {
      return new SmartItemAccessibleObject( this );
    }

    /// <summary>The item's name, as the designer code sets it.</summary>
    public string Name { get; set; } = string.Empty;

    public string AccessibleName
    {
      get { return m_accessibleName; }
      set { m_accessibleName = value; }
    }

    public string AccessibleDescription
    {
      get { return m_accessibleDescription; }
      set { m_accessibleDescription = value; }
    }

    public string AccessibleDefaultActionDescription
    {
      get { return m_accessibleDefaultActionDescription ?? this.DefaultAccessibleDefaultActionDescription; }
      set { m_accessibleDefaultActionDescription = value; }
    }

    protected virtual string DefaultAccessibleDefaultActionDescription
    {
      get { return "Click"; }
    }

    #endregion

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( m_dropDownForm != null )
        {
          m_dropDownForm.Dispose();
          m_dropDownForm = null;
        }
        if( m_containingCollection != null )
          m_containingCollection.Remove( this );
      }
      base.Dispose( disposing );
    }

    public override string ToString()
    {
      return this.GetType().Name + ": " + m_text;
    }

    private string m_text = string.Empty;
    private string m_toolTipText = string.Empty;
    private string m_key = string.Empty;
    private object m_tag;
    private Image m_image;
    private int m_imageIndex = -1;
    private int m_overImageIndex = -1;
    private int m_downImageIndex = -1;
    private int m_disabledImageIndex = -1;
    private ImageList m_imageList;
    private Color m_foreColor = Color.Empty;
    private Color m_overForeColor = Color.Empty;
    private Color m_backColor = Color.Empty;
    private Font m_font;
    private Font m_overFont;
    private Cursor m_cursor;
    private bool m_useMnemonic = true;
    private bool m_enabled = true;
    private bool m_visible = true;
    private bool m_tabStop = true;
    private bool m_hasMouseOver;
    private bool m_isMouseDown;
    private bool? m_fitWidthToLayout;
    private bool? m_fitHeightToLayout;
    private Rectangle m_bounds = Rectangle.Empty;
    private SmartItemCollection m_items;
    private SmartItemCollection m_containingCollection;
    private SmartItem m_parentItem;
    private SmartControl m_parentSmartControl;
    private SmartLayout m_layout;
    internal DropDownForm m_dropDownForm;
    private AccessibleObject m_accessibleObject;
    private string m_accessibleName;
    private string m_accessibleDescription;
    private string m_accessibleDefaultActionDescription;
    private int m_imageMargin = 2;
    private bool m_closeMenusOnClick = true;
    private string m_shortcutText = string.Empty;
    private bool m_showShortcut = true;
    private System.Collections.Hashtable m_properties = new System.Collections.Hashtable();
  }
}
