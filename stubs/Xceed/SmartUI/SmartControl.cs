// Stand-in (stubs/Xceed): Xceed.SmartUI.SmartControl, the base of the SmartUI controls (menu bar, tool bar, tree
// view, task panes, status bar...). Written from the 039 controls and the client code: the control lays its items
// out with its SmartLayout, paints them through SmartPaint in its UIStyle, routes the mouse and keyboard to the item
// under the pointer or the selected item, and raises ItemClick for every item click. Called members only.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI
{
  public class SmartControl : Control, ISupportInitialize, IMessageFilter
  {
    public SmartControl()
    {
      m_items = new SmartItemCollection( this );
      this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer
        | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true );
      m_uiStyle = this.DefaultUIStyle;
    }

    public SmartControl( Type callerType )
      : this()
    {
    }

    public SmartControl( IContainer container )
      : this()
    {
      if( container != null )
        container.Add( this );
    }

    /// <summary>A control that shows the children of an item (the inside of a drop-down form).</summary>
    internal SmartControl( SmartItem parentItem )
      : this()
    {
      m_parentItem = parentItem;
      if( parentItem.ParentSmartControl != null )
        m_uiStyle = parentItem.ParentSmartControl.UIStyle;
    }

    #region Events

    /// <summary>Raised when any item of the control (at any depth) is clicked.</summary>
    public event SmartItemClickEventHandler ItemClick;

    /// <summary>Raised when an item of the control is double-clicked.</summary>
    public event SmartItemEventHandler ItemDoubleClick;

    public event EventHandler UIStyleChanged;

    internal void OnItemClickInternal( SmartItemClickEventArgs e )
    {
      this.OnItemClick( e );
    }

    protected virtual void OnItemClick( SmartItemClickEventArgs e )
    {
      if( this.ItemClick != null )
        this.ItemClick( this, e );
    }

    #endregion

    #region Items and layout

    public SmartItemCollection Items
    {
      get { return ( m_parentItem != null ) ? m_parentItem.Items : m_items; }
    }

    /// <summary>The item whose children this control shows; null for a top-level control.</summary>
    public SmartItem ParentItem
    {
      get { return m_parentItem; }
    }

    public SmartLayout Layout
    {
      get
      {
        if( m_parentItem != null )
          return m_parentItem.Layout;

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

    protected virtual Type[] PreferredSmartItemTypes
    {
      get { return null; }
    }

    protected virtual Type[] ExcludedSmartItemTypes
    {
      get { return null; }
    }

    internal Type[] GetExcludedSmartItemTypes()
    {
      return this.ExcludedSmartItemTypes;
    }

    public ImageList ImageList
    {
      get { return m_imageList; }
      set
      {
        m_imageList = value;
        this.Items.InvalidateLayout();
      }
    }

    /// <summary>The images of the control's items (the same list as ImageList).</summary>
    public ImageList ItemsImageList
    {
      get { return this.ImageList; }
      set { this.ImageList = value; }
    }

    /// <summary>Layout waits while the designer code sets the control up.</summary>
    public void BeginInit()
    {
      this.SuspendLayout();
    }

    public void EndInit()
    {
      this.ResumeLayout( true );
    }

    /// <summary>Holds layout and painting back until the matching ResumeUpdate.</summary>
    public void SuspendUpdate()
    {
      m_updateSuspended++;
    }

    public void ResumeUpdate()
    {
      if( m_updateSuspended > 0 )
        m_updateSuspended--;

      if( m_updateSuspended == 0 )
      {
        this.Items.InvalidateLayout();
        this.Invalidate();
      }
    }

    internal bool IsUpdateSuspended
    {
      get { return m_updateSuspended > 0; }
    }

    /// <summary>Lays the items out now, in the client area less the margins, and sizes an auto-sized control.</summary>
    public void PerformItemsLayout()
    {
      SmartLayout layout = this.Layout;
      if( layout == null || m_updateSuspended > 0 )
        return;

      layout.PerformLayout( this, this.ClientRectangle );
    }

    protected override void OnLayout( LayoutEventArgs levent )
    {
      base.OnLayout( levent );
      this.Items.InvalidateLayout();
    }

    protected override void OnResize( EventArgs e )
    {
      base.OnResize( e );
      SmartLayout layout = this.Layout;
      if( layout != null )
        layout.Invalidate();
    }

    /// <summary>The visible item whose bounds hold a client point, looking into the items' inline children too.</summary>
    public SmartItem GetItemAt( Point point )
    {
      return SmartControl.FindItemAt( this.Items, point );
    }

    private static SmartItem FindItemAt( SmartItemCollection items, Point point )
    {
      foreach( SmartItem item in items )
      {
        if( !item.Visible )
          continue;

        if( item.Bounds.Contains( point ) )
          return item;

        if( !item.HasDropDown && item.Items.Count > 0 )
        {
          SmartItem child = SmartControl.FindItemAt( item.Items, point );
          if( child != null )
            return child;
        }
      }
      return null;
    }

    #endregion

    #region Selection and drop-downs

    /// <summary>The selected (keyboard-current) item.</summary>
    public SmartItem SelectedItem
    {
      get
      {
        SmartControl root = this.RootSmartControl;
        return ( root != this ) ? root.SelectedItem : m_selectedItem;
      }
      set
      {
        SmartControl root = this.RootSmartControl;
        if( root != this )
        {
          root.SelectedItem = value;
          return;
        }

        if( m_selectedItem == value )
          return;

        SmartItem previous = m_selectedItem;
        m_selectedItem = value;
        if( previous != null )
          previous.Invalidate();
        if( value != null )
          value.Invalidate();
      }
    }

    /// <summary>The top control: the one the drop-down forms belong to.</summary>
    public SmartControl RootSmartControl
    {
      get
      {
        if( m_parentItem != null && m_parentItem.ParentSmartControl != null )
          return m_parentItem.ParentSmartControl.RootSmartControl;
        return this;
      }
    }

    public bool HasOpenDropDown
    {
      get { return this.RootSmartControl.Items.DroppedDownItem != null; }
    }

    /// <summary>Closes every drop-down opened from the control.</summary>
    public void CloseDropDowns()
    {
      SmartControl root = this.RootSmartControl;
      foreach( SmartItem item in root.Items )
        item.CloseDropDown();
      root.Items.SetDroppedDownItem( null );
    }

    public void SelectNextItem()
    {
      SmartItemCollection items = ( this.SelectedItem != null && this.SelectedItem.ContainingCollection != null ) ? this.SelectedItem.ContainingCollection : this.Items;
      SmartItem next = items.GetNextItem( this.SelectedItem, SmartItemState.CanBeSelected ) ?? items.GetFirstItem( SmartItemState.CanBeSelected );
      if( next != null )
        this.SelectedItem = next;
    }

    public void SelectPreviousItem()
    {
      SmartItemCollection items = ( this.SelectedItem != null && this.SelectedItem.ContainingCollection != null ) ? this.SelectedItem.ContainingCollection : this.Items;
      SmartItem previous = items.GetPreviousItem( this.SelectedItem, SmartItemState.CanBeSelected ) ?? items.GetLastItem( SmartItemState.CanBeSelected );
      if( previous != null )
        this.SelectedItem = previous;
    }

    internal void OnDropDownBegunInternal( EventArgs e )
    {
      this.OnDropDownBegun( e );
    }

    protected virtual void OnDropDownBegun( EventArgs e )
    {
    }

    #endregion

    #region UIStyle and appearance

    public Xceed.SmartUI.UIStyle.UIStyle UIStyle
    {
      get { return m_uiStyle; }
      set
      {
        if( m_uiStyle == value )
          return;
        // A style the control does not draw still stands, as the designers set it: the stand-in paints the classic look.
        m_uiStyle = value;
        this.OnUIStyleChanged( EventArgs.Empty );
      }
    }

    protected virtual Xceed.SmartUI.UIStyle.UIStyle DefaultUIStyle
    {
      get { return Xceed.SmartUI.UIStyle.UIStyle.Standard; }
    }

    protected virtual bool IsUIStyleSupported( Xceed.SmartUI.UIStyle.UIStyle style )
    {
      return true;
    }

    protected virtual void OnUIStyleChanged( EventArgs e )
    {
      this.Items.InvalidateLayout();
      if( this.UIStyleChanged != null )
        this.UIStyleChanged( this, e );
    }

    protected new virtual Color DefaultBackColor
    {
      get { return SystemColors.Control; }
    }

    protected new virtual Font DefaultFont
    {
      get { return Control.DefaultFont; }
    }

    public override Color BackColor
    {
      get { return m_backColorSet ? base.BackColor : this.DefaultBackColor; }
      set
      {
        m_backColorSet = !value.IsEmpty;
        base.BackColor = value;
      }
    }

    public override Font Font
    {
      get { return m_fontSet ? base.Font : this.DefaultFont; }
      set
      {
        m_fontSet = ( value != null );
        base.Font = value;
      }
    }

    internal bool ShouldSerializeBackColor()
    {
      return m_backColorSet;
    }

    protected virtual bool DefaultGainFocusOnMouseDown
    {
      get { return true; }
    }

    /// <summary>The designer sets this; the items then skip their run-time-only parts.</summary>
    public bool SmartDesignMode
    {
      get { return this.DesignMode; }
    }

    #endregion

    #region Property bag

    protected object GetPropertyValue( object key )
    {
      return m_properties[ key ];
    }

    protected object GetPropertyValue( object key, object defaultValue )
    {
      return m_properties.ContainsKey( key ) ? m_properties[ key ] : defaultValue;
    }

    #endregion

    #region Items helpers


    /// <summary>The visible items of the control (top level).</summary>
    public ArrayList VisibleItems
    {
      get
      {
        ArrayList list = new ArrayList();
        foreach( SmartItem item in this.Items )
          if( item.Visible )
            list.Add( item );
        return list;
      }
    }

    /// <summary>The items placed by the layouts themselves (their class carries InternalSmartItem( true )).</summary>
    public ArrayList InternalItems
    {
      get
      {
        ArrayList list = new ArrayList();
        foreach( SmartItem item in this.Items )
        {
          object[] attributes = item.GetType().GetCustomAttributes( typeof( InternalSmartItemAttribute ), true );
          if( attributes.Length > 0 && ( (InternalSmartItemAttribute)attributes[ 0 ] ).IsInternal )
            list.Add( item );
        }
        return list;
      }
    }

    /// <summary>The items of a type, in the top level or at every depth.</summary>
    public ArrayList GetItemsFromType( Type type, bool recursive )
    {
      ArrayList list = new ArrayList();
      SmartControl.CollectItems( this.Items, type, recursive, list );
      return list;
    }

    private static void CollectItems( SmartItemCollection items, Type type, bool recursive, ArrayList list )
    {
      foreach( SmartItem item in items )
      {
        if( type.IsInstanceOfType( item ) )
          list.Add( item );
        if( recursive )
          SmartControl.CollectItems( item.Items, type, true, list );
      }
    }

    /// <summary>The next selectable item after this one, in display order (into children and out to the parent's siblings).</summary>
    protected SmartItem GetNextItem( SmartItem item )
    {
      ArrayList all = this.GetItemsFromType( typeof( SmartItem ), true );
      int index = ( item == null ) ? -1 : all.IndexOf( item );
      for( int i = index + 1; i < all.Count; i++ )
      {
        SmartItem candidate = (SmartItem)all[ i ];
        if( candidate.IsVisible && candidate.CanBeSelected && !candidate.Bounds.IsEmpty )
          return candidate;
      }
      return null;
    }

    protected SmartItem GetPreviousItem( SmartItem item )
    {
      ArrayList all = this.GetItemsFromType( typeof( SmartItem ), true );
      int index = ( item == null ) ? all.Count : all.IndexOf( item );
      for( int i = index - 1; i >= 0; i-- )
      {
        SmartItem candidate = (SmartItem)all[ i ];
        if( candidate.IsVisible && candidate.CanBeSelected && !candidate.Bounds.IsEmpty )
          return candidate;
      }
      return null;
    }

    /// <summary>How far the items are scrolled (the top-left item point shown at the client origin).</summary>
    public Point ScrollPoint
    {
      get { return m_scrollPoint; }
    }

    /// <summary>Scrolls the items vertically by a number of pixels (positive scrolls down).</summary>
    public void ScrollVertical( int delta )
    {
      if( delta == 0 )
        return;
      m_scrollPoint.Y = Math.Max( 0, m_scrollPoint.Y + delta );
      foreach( SmartItem item in this.GetItemsFromType( typeof( SmartItem ), true ) )
      {
        Rectangle bounds = item.Bounds;
        bounds.Offset( 0, -delta );
        item.SetBounds( bounds );
      }
      this.Invalidate();
    }

    protected void SetPropertyValue( object key, object value )
    {
      if( value == null )
        m_properties.Remove( key );
      else
        m_properties[ key ] = value;
    }

    #endregion

    #region Painting

    protected override void OnPaint( PaintEventArgs e )
    {
      if( m_updateSuspended > 0 )
        return;

      SmartLayout layout = this.Layout;
      if( layout != null && layout.IsDirty )
        this.PerformItemsLayout();

      SmartPaint smartPaint = new SmartPaint( e.Graphics, null, this );
      this.PaintItemsBackground( new SmartPaintEventArgs( smartPaint, this.ClientRectangle ) );

      SmartBorders borders = this.Items.Borders;
      if( borders != null )
        borders.Paint( new SmartPaintEventArgs( smartPaint, this.ClientRectangle ) );

      this.PaintItems( e.Graphics, this.Items );

      base.OnPaint( e );
    }

    private void PaintItems( Graphics graphics, SmartItemCollection items )
    {
      foreach( SmartItem item in items )
      {
        if( !item.Visible )
          continue;

        if( graphics.ClipBounds.IntersectsWith( item.Bounds ) )
          item.Paint( graphics, this );
        // A tree's plus/minus sign, in its place left of a node with children.
        Controls.TreeView.SmartTreeView tree = this as Controls.TreeView.SmartTreeView;
        if( tree != null && tree.ShowPlusMinus && item is IExpandable && item.Items.Count > 0 )
          TextRenderer.DrawText( graphics, ( (IExpandable)item ).Expanded ? "-" : "+", this.Font, new Rectangle( item.Bounds.Left - 18, item.Bounds.Top, 16, item.Bounds.Height ), this.ForeColor );

        if( !item.HasDropDown && item.Items.Count > 0 )
          this.PaintItems( graphics, item.Items );
      }
    }

    protected virtual void PaintItemsBackground( SmartPaintEventArgs e )
    {
      e.SmartPaint.FillRectangle( this.Items.BackColor, e.Bounds );
      if( this.BackgroundImage != null )
        e.Graphics.DrawImage( this.BackgroundImage, e.Bounds );
    }

    #endregion

    #region Mouse and keyboard

    protected override void OnMouseMove( MouseEventArgs e )
    {
      base.OnMouseMove( e );

      SmartItem item = this.GetItemAt( e.Location );
      if( item != m_mouseOverItem )
      {
        if( m_mouseOverItem != null )
          m_mouseOverItem.MouseLeaveInternal();
        m_mouseOverItem = item;
        if( item != null )
        {
          item.MouseEnterInternal();
          this.Cursor = item.Cursor ?? Cursors.Default;
        }
      }

      if( item != null )
        item.MouseMoveInternal( e );
    }

    protected override void OnMouseLeave( EventArgs e )
    {
      base.OnMouseLeave( e );
      if( m_mouseOverItem != null )
      {
        m_mouseOverItem.MouseLeaveInternal();
        m_mouseOverItem = null;
      }
    }

    protected override void OnMouseHover( EventArgs e )
    {
      base.OnMouseHover( e );
      if( m_mouseOverItem != null )
        m_mouseOverItem.MouseHoverInternal();
    }

    protected override void OnMouseDown( MouseEventArgs e )
    {
      if( this.DefaultGainFocusOnMouseDown && this.CanFocus && !this.Focused )
        this.Focus();

      base.OnMouseDown( e );

      SmartItem item = this.GetItemAt( e.Location );
      m_mouseDownItem = item;
      if( item != null && item.Enabled )
      {
        if( item.CanBeSelected )
          this.SelectedItem = item;
        item.MouseDownInternal( e );
      }
    }

    protected override void OnMouseUp( MouseEventArgs e )
    {
      base.OnMouseUp( e );

      SmartItem item = m_mouseDownItem;
      m_mouseDownItem = null;
      if( item != null && item.Bounds.Contains( e.Location ) )
        item.MouseUpInternal( e );
    }

    protected override void OnDoubleClick( EventArgs e )
    {
      base.OnDoubleClick( e );
      if( m_mouseOverItem != null )
      {
        m_mouseOverItem.DoubleClickInternal();
        if( this.ItemDoubleClick != null )
          this.ItemDoubleClick( this, new SmartItemEventArgs( m_mouseOverItem ) );
      }
    }

    protected override bool IsInputKey( Keys keyData )
    {
      switch( keyData & Keys.KeyCode )
      {
        case Keys.Up:
        case Keys.Down:
        case Keys.Left:
        case Keys.Right:
        case Keys.Enter:
        case Keys.Escape:
          return true;
      }
      return base.IsInputKey( keyData );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );
      if( e.Handled )
        return;

      SmartItem selected = this.SelectedItem;
      if( selected != null )
      {
        selected.KeyDownInternal( e );
        if( e.Handled )
          return;
      }

      switch( e.KeyCode )
      {
        case Keys.Down:
        case Keys.Right:
          this.SelectNextItem();
          e.Handled = true;
          break;
        case Keys.Up:
        case Keys.Left:
          this.SelectPreviousItem();
          e.Handled = true;
          break;
        case Keys.Escape:
          this.CloseDropDowns();
          e.Handled = true;
          break;
      }
    }

    /// <summary>Alt plus a mnemonic letter runs the item whose text marks that letter.</summary>
    protected override bool ProcessMnemonic( char charCode )
    {
      if( this.Items.MnemonicUsage != MnemonicUsage.Disabled && Control.ModifierKeys == Keys.Alt )
      {
        char upper = char.ToUpperInvariant( charCode );
        foreach( SmartItem item in this.Items )
        {
          if( item.Visible && item.Enabled && item.Mnemonic == upper )
          {
            item.ProcessMnemonicInternal();
            return true;
          }
        }
      }
      return base.ProcessMnemonic( charCode );
    }

    protected override void OnHandleCreated( EventArgs e )
    {
      base.OnHandleCreated( e );
      if( m_parentItem == null )
        Application.AddMessageFilter( this );
    }

    protected override void OnHandleDestroyed( EventArgs e )
    {
      Application.RemoveMessageFilter( this );
      base.OnHandleDestroyed( e );
    }

    /// <summary>Wherever the focus is in the control's window, Alt plus a letter reaches the control's mnemonics and F10
    /// opens a menu bar's first menu.</summary>
    bool IMessageFilter.PreFilterMessage( ref Message m )
    {
      bool f10 = ( m.Msg == 0x0100 || m.Msg == 0x0104 ) && (Keys)(int)m.WParam == Keys.F10 && this is Controls.MenuBar.SmartMenuBar;
      if( ( m.Msg != 0x0106 && !f10 ) || !this.Visible ) // WM_SYSCHAR, or F10 down
        return false;
      Control target;
      try
      {
        target = Control.FromChildHandle( m.HWnd );
      }
      catch( InvalidCastException )
      {
        // Mono: the window belongs to a NativeWindow that is not a control's (an editor's hook).
        return false;
      }
      if( target == null || target.TopLevelControl != this.TopLevelControl )
        return false;
      if( m.Msg == 0x0106 )
        return this.ProcessMnemonic( (char)(int)m.WParam );
      SmartItem first = this.Items.GetFirstItem( SmartItemState.CanBeSelected );
      if( first == null )
        return false;
      first.ProcessMnemonicInternal();
      return true;
    }

    #endregion

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new SmartControlAccessibleObject( this );
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        foreach( SmartItem item in m_items )
          item.CloseDropDown();
      }
      base.Dispose( disposing );
    }

    private SmartItemCollection m_items;
    private SmartItem m_parentItem;
    private SmartLayout m_layout;
    private ImageList m_imageList;
    private SmartItem m_selectedItem;
    private SmartItem m_mouseOverItem;
    private SmartItem m_mouseDownItem;
    private Xceed.SmartUI.UIStyle.UIStyle m_uiStyle;
    private bool m_backColorSet;
    private bool m_fontSet;
    private int m_updateSuspended;
    private Hashtable m_properties = new Hashtable();
    private Point m_scrollPoint = Point.Empty;
  }
}
