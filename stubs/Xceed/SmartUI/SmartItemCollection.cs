// Stand-in (stubs/Xceed): Xceed.SmartUI.SmartItemCollection, the child items of a SmartControl or a SmartItem, with
// the navigation (first/last/next/previous item in a state), selection, drop-down and layout settings the items and
// layouts call (margins, borders, scroll-bar settings, sorting). Called members only.
using System;
using System.Collections;
using System.Drawing;
using Xceed.SmartUI.Controls;
using Margins = Xceed.SmartUI.UIStyle.Margins;

namespace Xceed.SmartUI
{
  public class SmartItemCollection : IList
  {
    internal SmartItemCollection( SmartItem ownerItem )
    {
      m_ownerItem = ownerItem;
    }

    internal SmartItemCollection( SmartControl smartControl )
    {
      m_smartControl = smartControl;
    }

    public event SmartItemEventHandler ItemAdded;
    public event SmartItemEventHandler ItemRemoved;

    /// <summary>The item whose children these are; null for a control's top items.</summary>
    public SmartItem ParentItem
    {
      get { return m_ownerItem; }
    }

    /// <summary>The control the items are shown in.</summary>
    public SmartControl SmartControl
    {
      get { return ( m_smartControl != null ) ? m_smartControl : ( m_ownerItem == null ? null : m_ownerItem.ParentSmartControl ); }
    }

    public int Count
    {
      get { return m_list.Count; }
    }

    public SmartItem this[ int index ]
    {
      get { return (SmartItem)m_list[ index ]; }
    }

    /// <summary>The first item with this Key or Text.</summary>
    public SmartItem this[ string key ]
    {
      get
      {
        foreach( SmartItem item in m_list )
          if( item.Key == key || item.Text == key )
            return item;
        return null;
      }
    }

    public int Add( SmartItem item )
    {
      this.Insert( m_list.Count, item );
      return m_list.Count - 1;
    }

    public SmartItem Add( string text )
    {
      SmartItem item = new SmartItem( text );
      this.Add( item );
      return item;
    }

    public void AddRange( SmartItem[] items )
    {
      foreach( SmartItem item in items )
        this.Add( item );
    }

    public void Insert( int index, SmartItem item )
    {
      if( item == null )
        throw new ArgumentNullException( "item" );

      Type[] excluded = ( m_ownerItem != null ) ? m_ownerItem.GetExcludedSmartItemTypes() : ( m_smartControl != null ? m_smartControl.GetExcludedSmartItemTypes() : null );
      if( excluded != null )
      {
        foreach( Type type in excluded )
        {
          if( type.IsInstanceOfType( item ) )
            throw new ArgumentException( "A " + item.GetType().Name + " cannot be added to this collection.", "item" );
        }
      }

      if( item.ContainingCollection != null )
        item.ContainingCollection.Remove( item );

      if( m_sorted )
      {
        index = 0;
        while( index < m_list.Count && string.Compare( ( (SmartItem)m_list[ index ] ).Text, item.Text, StringComparison.CurrentCulture ) <= 0 )
          index++;
      }

      m_list.Insert( index, item );
      item.SetParent( this );

      if( this.ItemAdded != null )
        this.ItemAdded( this, new SmartItemEventArgs( item ) );

      this.InvalidateLayout();
    }

    public void Remove( SmartItem item )
    {
      int index = m_list.IndexOf( item );
      if( index < 0 )
        return;
      this.RemoveAt( index );
    }

    public void RemoveAt( int index )
    {
      SmartItem item = (SmartItem)m_list[ index ];
      item.CloseDropDown();

      m_list.RemoveAt( index );

      if( m_droppedDownItem == item )
        m_droppedDownItem = null;

      SmartControl control = this.SmartControl;
      if( control != null && control.SelectedItem == item )
        control.SelectedItem = null;

      item.SetParent( null );

      if( this.ItemRemoved != null )
        this.ItemRemoved( this, new SmartItemEventArgs( item ) );

      this.InvalidateLayout();
    }

    public void Clear()
    {
      while( m_list.Count > 0 )
        this.RemoveAt( m_list.Count - 1 );
    }

    public bool Contains( SmartItem item )
    {
      return m_list.Contains( item );
    }

    public int IndexOf( SmartItem item )
    {
      return m_list.IndexOf( item );
    }

    public IEnumerator GetEnumerator()
    {
      return ( (ArrayList)m_list.Clone() ).GetEnumerator();
    }

    #region Navigation

    public SmartItem GetFirstItem( SmartItemState state )
    {
      foreach( SmartItem item in m_list )
        if( item.IsInState( state ) )
          return item;
      return null;
    }

    public SmartItem GetLastItem( SmartItemState state )
    {
      for( int i = m_list.Count - 1; i >= 0; i-- )
      {
        SmartItem item = (SmartItem)m_list[ i ];
        if( item.IsInState( state ) )
          return item;
      }
      return null;
    }

    /// <summary>The next item after the reference in the given state; the first one when the reference is null.</summary>
    public SmartItem GetNextItem( SmartItem reference, SmartItemState state )
    {
      int start = ( reference == null ) ? 0 : m_list.IndexOf( reference ) + 1;
      for( int i = start; i < m_list.Count; i++ )
      {
        SmartItem item = (SmartItem)m_list[ i ];
        if( item.IsInState( state ) )
          return item;
      }
      return null;
    }

    public SmartItem GetPreviousItem( SmartItem reference, SmartItemState state )
    {
      int start = ( reference == null ) ? m_list.Count - 1 : m_list.IndexOf( reference ) - 1;
      for( int i = start; i >= 0; i-- )
      {
        SmartItem item = (SmartItem)m_list[ i ];
        if( item.IsInState( state ) )
          return item;
      }
      return null;
    }

    /// <summary>Selects the next selectable item after the selected one (wrapping to the first).</summary>
    public void SelectNextItem()
    {
      SmartControl control = this.SmartControl;
      SmartItem selected = ( control != null && this.Contains( control.SelectedItem ) ) ? control.SelectedItem : null;
      SmartItem next = this.GetNextItem( selected, SmartItemState.CanBeSelected ) ?? this.GetFirstItem( SmartItemState.CanBeSelected );
      if( next != null )
        next.Selected = true;
    }

    public void SelectPreviousItem()
    {
      SmartControl control = this.SmartControl;
      SmartItem selected = ( control != null && this.Contains( control.SelectedItem ) ) ? control.SelectedItem : null;
      SmartItem previous = this.GetPreviousItem( selected, SmartItemState.CanBeSelected ) ?? this.GetLastItem( SmartItemState.CanBeSelected );
      if( previous != null )
        previous.Selected = true;
    }

    /// <summary>Lays the items out and paints them again; with relayout false they are only painted again.</summary>
    public void Refresh( bool relayout )
    {
      if( relayout )
        this.InvalidateLayout();
      else
        this.Invalidate();
    }

    public void SelectFirstItem()
    {
      SmartItem item = this.GetFirstItem( SmartItemState.CanBeSelected );
      if( item != null )
        item.Selected = true;
    }

    public void SelectLastItem()
    {
      SmartItem item = this.GetLastItem( SmartItemState.CanBeSelected );
      if( item != null )
        item.Selected = true;
    }

    /// <summary>The item of this collection whose drop-down is open; setting it opens that one and closes the other.</summary>
    public SmartItem DroppedDownItem
    {
      get { return m_droppedDownItem; }
      set
      {
        if( m_droppedDownItem == value )
          return;

        SmartItem previous = m_droppedDownItem;
        m_droppedDownItem = null;
        if( previous != null )
          previous.CloseDropDown();

        if( value != null )
          value.OpenDropDown();
      }
    }

    internal void SetDroppedDownItem( SmartItem item )
    {
      if( item != null && m_droppedDownItem != null && m_droppedDownItem != item )
      {
        SmartItem previous = m_droppedDownItem;
        m_droppedDownItem = null;
        previous.CloseDropDown();
      }
      m_droppedDownItem = item;
    }

    #endregion

    #region Layout settings

    public SmartLayout Layout
    {
      get
      {
        if( m_ownerItem != null )
          return m_ownerItem.Layout;
        return ( m_smartControl != null ) ? m_smartControl.Layout : null;
      }
    }

    /// <summary>The space between the borders and the items.</summary>
    public Margins InnerMargins
    {
      get { return m_innerMargins; }
      set
      {
        m_innerMargins = value ?? new Margins( 0, 0, 0, 0 );
        this.InvalidateLayout();
      }
    }

    /// <summary>The space the borders take plus the inner margins, around the items.</summary>
    public Margins Margins
    {
      get
      {
        Margins borders = ( m_borders != null ) ? m_borders.Margins : new Margins( 0, 0, 0, 0 );
        return new Margins( borders.Left + m_innerMargins.Left, borders.Top + m_innerMargins.Top,
          borders.Right + m_innerMargins.Right, borders.Bottom + m_innerMargins.Bottom );
      }
    }

    public SmartBorders Borders
    {
      get { return m_borders; }
      set
      {
        m_borders = value;
        if( value != null )
          value.Owner = this;
        this.InvalidateLayout();
      }
    }

    public Color BackColor
    {
      get
      {
        if( !m_backColor.IsEmpty )
          return m_backColor;
        if( m_ownerItem != null )
          return m_ownerItem.BackColor;
        return ( m_smartControl != null ) ? m_smartControl.BackColor : SystemColors.Control;
      }
      set
      {
        m_backColor = value;
        this.Invalidate();
      }
    }

    public ScrollBarVisibility VerticalScrollBarVisibility
    {
      get { return m_verticalScrollBarVisibility; }
      set { m_verticalScrollBarVisibility = value; }
    }

    public ScrollBarVisibility HorizontalScrollBarVisibility
    {
      get { return m_horizontalScrollBarVisibility; }
      set { m_horizontalScrollBarVisibility = value; }
    }

    public ScrollBarStyle ScrollBarStyle
    {
      get { return m_scrollBarStyle; }
      set { m_scrollBarStyle = value; }
    }

    public MnemonicUsage MnemonicUsage
    {
      get { return m_mnemonicUsage; }
      set { m_mnemonicUsage = value; }
    }

    /// <summary>Keeps the items sorted by text; turning it on sorts the items present.</summary>
    public bool Sorted
    {
      get { return m_sorted; }
      set
      {
        if( m_sorted == value )
          return;
        m_sorted = value;
        if( m_sorted )
        {
          m_list.Sort( new TextComparer() );
          this.InvalidateLayout();
        }
      }
    }

    /// <summary>The size the items need once laid out, with the margins.</summary>
    public Size GetRequiredSize()
    {
      SmartLayout layout = this.Layout;
      if( layout == null )
        return Size.Empty;
      Size size = layout.GetRequiredSize();
      Margins margins = this.Margins;
      return new Size( size.Width + margins.Left + margins.Right, size.Height + margins.Top + margins.Bottom );
    }

    internal void InvalidateLayout()
    {
      SmartLayout layout = this.Layout;
      if( layout != null )
        layout.Invalidate();
      // Children shown under their item (a tree's nodes) are placed by the layout of the item's own list, up to the control's.
      if( m_ownerItem != null && !m_ownerItem.HasDropDown )
        m_ownerItem.InvalidateLayout();
      this.Invalidate();
    }

    internal void Invalidate()
    {
      if( m_ownerItem != null )
      {
        if( m_ownerItem.m_dropDownForm != null && !m_ownerItem.m_dropDownForm.IsDisposed )
          m_ownerItem.m_dropDownForm.Invalidate();
        m_ownerItem.Invalidate();
      }
      else if( m_smartControl != null && !m_smartControl.IsDisposed )
      {
        m_smartControl.Invalidate();
      }
    }

    #endregion

    #region IList

    int IList.Add( object value ) { return this.Add( (SmartItem)value ); }
    bool IList.Contains( object value ) { return m_list.Contains( value ); }
    int IList.IndexOf( object value ) { return m_list.IndexOf( value ); }
    void IList.Insert( int index, object value ) { this.Insert( index, (SmartItem)value ); }
    void IList.Remove( object value ) { this.Remove( (SmartItem)value ); }
    bool IList.IsFixedSize { get { return false; } }
    bool IList.IsReadOnly { get { return false; } }
    object IList.this[ int index ] { get { return m_list[ index ]; } set { throw new NotSupportedException(); } }
    void ICollection.CopyTo( Array array, int index ) { m_list.CopyTo( array, index ); }
    bool ICollection.IsSynchronized { get { return false; } }
    object ICollection.SyncRoot { get { return this; } }

    #endregion

    private class TextComparer : IComparer
    {
      public int Compare( object x, object y )
      {
        return string.Compare( ( (SmartItem)x ).Text, ( (SmartItem)y ).Text, StringComparison.CurrentCulture );
      }
    }

    private ArrayList m_list = new ArrayList();
    private SmartItem m_ownerItem;
    private SmartControl m_smartControl;
    private SmartItem m_droppedDownItem;
    private Margins m_innerMargins = new Margins( 0, 0, 0, 0 );
    private SmartBorders m_borders;
    private Color m_backColor = Color.Empty;
    private ScrollBarVisibility m_verticalScrollBarVisibility = ScrollBarVisibility.Auto;
    private ScrollBarVisibility m_horizontalScrollBarVisibility = ScrollBarVisibility.Auto;
    private ScrollBarStyle m_scrollBarStyle = ScrollBarStyle.Normal;
    private MnemonicUsage m_mnemonicUsage = MnemonicUsage.None;
    private bool m_sorted;
  }

  public class SmartItemEventArgs : EventArgs
  {
    public SmartItemEventArgs( SmartItem item )
    {
      m_item = item;
    }

    public SmartItem Item
    {
      get { return m_item; }
    }

    private SmartItem m_item;
  }

  public delegate void SmartItemEventHandler( object sender, SmartItemEventArgs e );
}
