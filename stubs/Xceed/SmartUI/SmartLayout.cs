// Stand-in (stubs/Xceed): Xceed.SmartUI.Controls.SmartLayout, the base of the SmartUI layouts (menu bar, tool bar,
// popup menu, tree view, task panes...). A layout places the visible items of one SmartItemCollection inside the
// container (the control's client area less the collection's margins) through its Layout override; the base
// stacks the items vertically. Called members only.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Margins = Xceed.SmartUI.UIStyle.Margins;

namespace Xceed.SmartUI.Controls
{
  public class SmartLayout
  {
    public SmartLayout()
    {
    }

    /// <summary>Raised after each layout pass.</summary>
    public event EventHandler LayoutComplete;

    internal void SetOwner( SmartItemCollection items )
    {
      m_items = items;
      m_dirty = true;
    }

    /// <summary>The collection laid out.</summary>
    protected SmartItemCollection SmartItems
    {
      get { return m_items; }
    }

    /// <summary>The control the items are shown in.</summary>
    protected SmartControl SmartControl
    {
      get { return m_smartControl ?? ( m_items == null ? null : m_items.SmartControl ); }
    }

    /// <summary>The visible items, without the internal ones (those laid out by the layout itself, like the MDI buttons).</summary>
    protected ArrayList VisibleSmartItems
    {
      get
      {
        ArrayList list = new ArrayList();
        if( m_items != null )
        {
          foreach( SmartItem item in m_items )
            if( item.Visible && !SmartLayout.IsInternal( item ) )
              list.Add( item );
        }
        return list;
      }
    }

    /// <summary>The visible internal items (their class carries InternalSmartItem( true )).</summary>
    protected ArrayList InternalSmartItems
    {
      get
      {
        ArrayList list = new ArrayList();
        if( m_items != null )
        {
          foreach( SmartItem item in m_items )
            if( item.Visible && SmartLayout.IsInternal( item ) )
              list.Add( item );
        }
        return list;
      }
    }

    private static bool IsInternal( SmartItem item )
    {
      object[] attributes = item.GetType().GetCustomAttributes( typeof( InternalSmartItemAttribute ), true );
      return ( attributes.Length > 0 ) && ( (InternalSmartItemAttribute)attributes[ 0 ] ).IsInternal;
    }

    /// <summary>The room the items have: the container less the collection's margins.</summary>
    protected Size ContainerSize
    {
      get { return m_containerSize; }
    }

    /// <summary>The largest ideal width and the largest ideal height of the visible items.</summary>
    protected Size MaxIdealSize
    {
      get
      {
        Size max = Size.Empty;
        foreach( SmartItem item in this.VisibleSmartItems )
        {
          Size size = item.IdealSize;
          max.Width = Math.Max( max.Width, size.Width );
          max.Height = Math.Max( max.Height, size.Height );
        }
        return max;
      }
    }

    /// <summary>A parent item whose drop-down is shadowed (the drop-down form leaves room for its shadow).</summary>
    protected SmartItem ShadowedParentItem
    {
      get { return ( m_items == null ) ? null : m_items.ParentItem; }
    }

    protected virtual bool AutoHeight
    {
      get { return false; }
    }

    protected virtual bool AutoWidth
    {
      get { return false; }
    }

    internal bool IsAutoHeight { get { return this.AutoHeight; } }
    internal bool IsAutoWidth { get { return this.AutoWidth; } }

    /// <summary>Places an item; the rectangle is relative to the container.</summary>
    protected void SetSmartItemBounds( SmartItem item, Rectangle bounds )
    {
      bounds.Offset( m_origin );
      item.SetBounds( bounds );
    }

    /// <summary>Lays out an item's children in the given rectangle (relative to the container) with their own layout.</summary>
    protected void SetSmartItemsBounds( SmartItem item, Rectangle bounds )
    {
      SmartLayout childLayout = item.Layout;
      if( childLayout == null )
        return;

      bounds.Offset( m_origin );
      childLayout.PerformLayout( this.SmartControl, bounds );
    }

    /// <summary>Records the size the laid-out items take (without the margins).</summary>
    protected void SetSizeForDrawingSmartItems( Size size )
    {
      m_requiredSize = size;
    }

    /// <summary>
    /// Lays out below an item its expanded children (an IExpandable item that is expanded, or a Node that is), one
    /// per line, indented; returns the height they take.
    /// </summary>
    protected int LayoutVerticalSubItems( SmartItem item, int top, int left, int indent )
    {
      if( !SmartLayout.ShowsChildrenInline( item ) )
      {
        // A collapsed item's children keep no place where they were shown: not painted nor pressed there.
        if( item is IExpandable )
          SmartLayout.ClearBounds( item.Items );
        return 0;
      }

      int y = top;
      int childLeft = left + indent + SmartLayout.SubItemIndent;

      foreach( SmartItem child in item.Items )
      {
        if( !child.Visible )
          continue;

        Size size = child.IdealSize;
        if( child.FitWidthToLayout )
          size.Width = Math.Max( size.Width, m_containerSize.Width - childLeft );

        this.SetSmartItemBounds( child, new Rectangle( childLeft, y, size.Width, size.Height ) );
        y += size.Height;
        y += this.LayoutVerticalSubItems( child, y, childLeft, 0 );
      }

      return y - top;
    }

    internal const int SubItemIndent = 16;

    private static void ClearBounds( SmartItemCollection items )
    {
      foreach( SmartItem child in items )
      {
        child.SetBounds( Rectangle.Empty );
        SmartLayout.ClearBounds( child.Items );
      }
    }

    private static bool ShowsChildrenInline( SmartItem item )
    {
      if( item.HasDropDown || item.Items.Count == 0 )
        return false;

      IExpandable expandable = item as IExpandable;
      return ( expandable == null ) || expandable.Expanded;
    }

    /// <summary>The default layout: the visible items one per line, each as wide as the container.</summary>
    protected virtual void Layout()
    {
      int y = 0;
      foreach( SmartItem item in this.VisibleSmartItems )
      {
        Size size = item.IdealSize;
        size.Width = Math.Max( size.Width, m_containerSize.Width );
        this.SetSmartItemBounds( item, new Rectangle( 0, y, size.Width, size.Height ) );
        y += size.Height;
        y += this.LayoutVerticalSubItems( item, y, 0, 0 );
      }
      this.SetSizeForDrawingSmartItems( new Size( m_containerSize.Width, y ) );
    }

    /// <summary>Lays the items out again on the next paint.</summary>
    public void Refresh()
    {
      m_dirty = true;
      SmartControl control = this.SmartControl;
      if( control != null )
        control.Invalidate();
    }

    internal bool IsDirty
    {
      get { return m_dirty; }
    }

    internal void Invalidate()
    {
      m_dirty = true;
    }

    /// <summary>Lays the items out in a rectangle of the control; an auto-sized control is then resized to fit.</summary>
    internal void PerformLayout( SmartControl smartControl, Rectangle bounds )
    {
      if( m_items == null || m_inLayout )
        return;

      m_inLayout = true;
      try
      {
        m_smartControl = smartControl;
        Margins margins = m_items.Margins;
        // A tree that shows plus/minus buttons leaves their place left of its top nodes (a child's is the indent left
        // of it): the strip SmartTreeView's OnMouseDown toggles a node pressed in.
        TreeView.SmartTreeView tree = this.SmartControl as TreeView.SmartTreeView;
        if( tree != null && tree.ShowPlusMinus && m_items.ParentItem == null )
          margins.Left += SmartLayout.SubItemIndent + 4;
        m_origin = new Point( bounds.Left + margins.Left, bounds.Top + margins.Top );
        m_containerSize = new Size(
          Math.Max( 0, bounds.Width - margins.Left - margins.Right ),
          Math.Max( 0, bounds.Height - margins.Top - margins.Bottom ) );
        m_requiredSize = Size.Empty;

        this.Layout();

        if( m_requiredSize.IsEmpty )
        {
          foreach( SmartItem item in this.VisibleSmartItems )
          {
            m_requiredSize.Width = Math.Max( m_requiredSize.Width, item.Bounds.Right - m_origin.X );
            m_requiredSize.Height = Math.Max( m_requiredSize.Height, item.Bounds.Bottom - m_origin.Y );
          }
        }

        m_dirty = false;

        if( smartControl != null && smartControl.ParentItem == null && bounds == smartControl.ClientRectangle )
        {
          Size required = this.GetRequiredSize();
          int height = required.Height + margins.Top + margins.Bottom;
          int width = required.Width + margins.Left + margins.Right;
          // A side its docking sets is left to the parent: set here too, each would undo the other's size for ever
          // (a docked tool bar whose label changes while a batch runs repainted without end).
          DockStyle dock = smartControl.Dock;
          bool heightDocked = dock == DockStyle.Fill || dock == DockStyle.Left || dock == DockStyle.Right;
          bool widthDocked = dock == DockStyle.Fill || dock == DockStyle.Top || dock == DockStyle.Bottom;
          if( this.AutoHeight && !heightDocked && height > 0 && smartControl.ClientSize.Height != height )
            smartControl.ClientSize = new Size( smartControl.ClientSize.Width, height );
          if( this.AutoWidth && !widthDocked && width > 0 && smartControl.ClientSize.Width != width )
            smartControl.ClientSize = new Size( width, smartControl.ClientSize.Height );
        }
      }
      finally
      {
        m_inLayout = false;
      }

      if( this.LayoutComplete != null )
        this.LayoutComplete( this, EventArgs.Empty );
    }

    /// <summary>The size the items take once laid out; lays them out first when they never were.</summary>
    internal Size GetRequiredSize()
    {
      if( m_dirty && m_items != null && !m_inLayout )
      {
        SmartControl control = this.SmartControl;
        Rectangle bounds = ( control != null ) ? new Rectangle( Point.Empty, control.ClientSize ) : new Rectangle( 0, 0, 200, 0 );
        this.PerformLayout( null, bounds );
        m_dirty = true;
      }
      return m_requiredSize;
    }

    private SmartItemCollection m_items;
    private SmartControl m_smartControl;
    private Size m_containerSize;
    private Size m_requiredSize;
    private Point m_origin;
    private bool m_dirty = true;
    private bool m_inLayout;
  }
}
