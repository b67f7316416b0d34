// Stand-in (stubs/Xceed): the SmartUI item and control classes the 039 controls derive from and the clients create,
// which the repository lacks: Tool (tool bar), MenuItem (menu bar), Node (tree view), CheckedListBoxItem, Shortcut
// (Outlook shortcut bar), and the status bar (SmartStatusBar, Panel, ProgressPanel). Called members only.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.VirtualControls;

namespace Xceed.SmartUI.Controls.ToolBar
{
  /// <summary>An item of a SmartToolBar. A tool may host a real control (its virtual control) over its bounds.</summary>
  public class Tool : SmartItem
  {
    public Tool() : base() { }
    public Tool( string text ) : base( text ) { }
    public Tool( int imageIndex ) : base( imageIndex ) { }
    public Tool( string text, int imageIndex ) : base( text, imageIndex ) { }

    protected virtual VirtualControl CreateVirtualControl()
    {
      return null;
    }

    /// <summary>The hosted control; created on first use and put on the tool's SmartControl.</summary>
    public VirtualControl VirtualControl
    {
      get
      {
        if( m_virtualControl == null )
          m_virtualControl = this.CreateVirtualControl();
        return m_virtualControl;
      }
    }

    /// <summary>Places the hosted control over the given rectangle of the tool (tool coordinates).</summary>
    protected void SetVirtualControlBounds( Rectangle bounds )
    {
      VirtualControl virtualControl = this.VirtualControl;
      if( virtualControl == null )
        return;

      Control host = this.ParentSmartControl;
      if( host == null )
        return;

      if( virtualControl.Control.Parent != host )
        host.Controls.Add( virtualControl.Control );

      bounds.Offset( this.Bounds.Location );
      virtualControl.Control.Bounds = bounds;
      virtualControl.Control.Visible = this.Visible;
      virtualControl.Control.Enabled = this.Enabled;
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing && m_virtualControl != null )
        m_virtualControl.Control.Dispose();
      base.Dispose( disposing );
    }

    private VirtualControl m_virtualControl;
  }
}

namespace Xceed.SmartUI.Controls.MenuBar
{
  /// <summary>An item of a menu drop-down. Its children open in a popup menu.</summary>
  public class MenuItem : SmartItem
  {
    public MenuItem() : base() { }
    public MenuItem( string text ) : base( text ) { }
    public MenuItem( int imageIndex ) : base( imageIndex ) { }
    public MenuItem( string text, int imageIndex ) : base( text, imageIndex ) { }
    public MenuItem( string text, SmartItemClickEventHandler clickHandler ) : base( text ) { this.Click += clickHandler; }

    /// <summary>The narrowest image strip a menu draws on the left of its items.</summary>
    public static int GetMinStripWidth()
    {
      return 22;
    }

    /// <summary>Shown only while the menu is extended (after its chevron is clicked).</summary>
    public bool OnlyInExtendMode
    {
      get { return m_onlyInExtendMode; }
      set { m_onlyInExtendMode = value; }
    }

    public override bool CanBeSelected
    {
      get { return base.CanBeSelected; }
    }

    protected override bool DefaultFitWidthToLayout
    {
      get { return true; }
    }

    private bool m_onlyInExtendMode;
  }
}

namespace Xceed.SmartUI.Controls.TreeView
{
  /// <summary>A node of a SmartTreeView: its children show below it while it is expanded.</summary>
  public class Node : SmartItem, IExpandable
  {
    public Node() : base() { }
    public Node( string text ) : base( text ) { }
    public Node( int imageIndex ) : base( imageIndex ) { }
    public Node( string text, int imageIndex ) : base( text, imageIndex ) { }

    public event EventHandler ExpandedChanged;
    public event CancelEventHandler ExpandedChanging;

    public bool Expanded
    {
      get { return m_expanded; }
      set
      {
        if( m_expanded == value )
          return;
        if( this.ExpandedChanging != null )
        {
          CancelEventArgs e = new CancelEventArgs();
          this.ExpandedChanging( this, e );
          if( e.Cancel )
            return;
        }
        m_expanded = value;
        if( this.ExpandedChanged != null )
          this.ExpandedChanged( this, EventArgs.Empty );
        this.InvalidateLayout();
      }
    }

    public void Expand() { this.Expanded = true; }
    public void Collapse() { this.Expanded = false; }
    public void Toggle() { this.Expanded = !this.Expanded; }

    /// <summary>Paints the node's image and text in the rectangle (item coordinates).</summary>
    protected void PaintNode( SmartPaint smartPaint, Rectangle bounds )
    {
      Image image = this.GetCurrentImage();
      if( image != null )
      {
        smartPaint.DrawImage( bounds, ContentAlignment.MiddleLeft );
        bounds = new Rectangle( bounds.Left + image.Width + 2, bounds.Top, Math.Max( 0, bounds.Width - image.Width - 2 ), bounds.Height );
      }

      if( this.Selected )
        smartPaint.FillRectangle( SystemColors.Highlight, bounds );

      Color foreColor = smartPaint.ForeColor;
      if( this.Selected )
        smartPaint.ForeColor = SystemColors.HighlightText;
      smartPaint.DrawString( this.Text, bounds, ContentAlignment.MiddleLeft );
      smartPaint.ForeColor = foreColor;
    }

    private bool m_expanded;
  }
}

namespace Xceed.SmartUI.Controls.CheckedListBox
{
  public class CheckedListBoxItem : SmartItem
  {
    public CheckedListBoxItem() : base() { }
    public CheckedListBoxItem( string text ) : base( text ) { }
    public CheckedListBoxItem( string text, bool isChecked ) : base( text ) { m_checked = isChecked; }

    public event EventHandler CheckedChanged;

    public bool Checked
    {
      get { return m_checked; }
      set
      {
        if( m_checked == value )
          return;
        m_checked = value;
        if( this.CheckedChanged != null )
          this.CheckedChanged( this, EventArgs.Empty );
        this.Invalidate();
      }
    }

    /// <summary>A click toggles the check mark, then raises Click.</summary>
    protected override void OnClick( SmartItemClickEventArgs e )
    {
      this.Checked = !this.Checked;
      base.OnClick( e );
    }

    private bool m_checked;
  }
}

namespace Xceed.SmartUI.Controls.OutlookShortcutBar
{
  public class Shortcut : SmartItem
  {
    public Shortcut() : base() { }
    public Shortcut( string text ) : base( text ) { }
    public Shortcut( string text, int imageIndex ) : base( text, imageIndex ) { }
  }
}

namespace Xceed.SmartUI.Controls.StatusBar
{
  /// <summary>A status bar: its panels are laid out left to right along the bottom of the form.</summary>
  public class SmartStatusBar : SmartControl, ISupportInitialize
  {
    public SmartStatusBar()
    {
      this.Dock = DockStyle.Bottom;
      this.Height = 23;
      this.TabStop = false;
    }

    public SmartStatusBar( IContainer container )
      : this()
    {
      if( container != null )
        container.Add( this );
    }

    protected override SmartLayout CreateDefaultLayout()
    {
      return new StatusBarLayout();
    }

    void ISupportInitialize.BeginInit()
    {
      this.SuspendUpdate();
    }

    void ISupportInitialize.EndInit()
    {
      this.ResumeUpdate();
    }

    /// <summary>Panels side by side, each as wide as it asks, over the whole height; a spring panel takes the rest.</summary>
    private class StatusBarLayout : SmartLayout
    {
      protected override void Layout()
      {
        int x = 0;
        int height = this.ContainerSize.Height;
        System.Collections.ArrayList items = this.VisibleSmartItems;
        int fixedWidth = 0;
        int springs = 0;

        foreach( SmartItem item in items )
        {
          if( item.FitWidthToLayout )
            springs++;
          else
            fixedWidth += this.GetWidth( item );
        }

        int springWidth = ( springs > 0 ) ? Math.Max( 0, this.ContainerSize.Width - fixedWidth ) / springs : 0;

        foreach( SmartItem item in items )
        {
          int width = item.FitWidthToLayout ? springWidth : this.GetWidth( item );
          this.SetSmartItemBounds( item, new Rectangle( x, 0, width, height ) );
          x += width;
        }

        this.SetSizeForDrawingSmartItems( new Size( x, height ) );
      }

      private int GetWidth( SmartItem item )
      {
        Panel panel = item as Panel;
        if( panel != null && panel.Width > 0 )
          return panel.Width;
        return item.IdealSize.Width;
      }
    }
  }

  /// <summary>A panel of a status bar: text and image in a sunken frame.</summary>
  public class Panel : SmartItem
  {
    public Panel() : base() { }
    public Panel( string text ) : base( text ) { }
    public Panel( string text, int imageIndex ) : base( text, imageIndex ) { }
    public Panel( int imageIndex ) : base( imageIndex ) { }

    /// <summary>A fixed width in pixels; 0 sizes the panel to its text.</summary>
    public int Width
    {
      get { return m_width; }
      set
      {
        m_width = Math.Max( 0, value );
        this.InvalidateLayout();
      }
    }

    public override bool CanBeSelected
    {
      get { return false; }
    }

    protected override void PaintBackground( SmartItemPaintEventArgs e )
    {
      e.SmartPaint.DrawSunkenBorder( e.Bounds );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      base.PaintForeground( new SmartItemPaintEventArgs( e.SmartPaint, Rectangle.Inflate( e.Bounds, -2, -1 ) ) );
    }

    private int m_width;
  }

  /// <summary>A status-bar panel that shows a progress bar between Minimum and Maximum (a new range brings the value into it).</summary>
  public class ProgressPanel : Panel
  {
    public ProgressPanel() : base() { }

    public int Minimum
    {
      get { return m_minimum; }
      set
      {
        m_minimum = value;
        if( m_maximum < value ) m_maximum = value;
        this.Value = Math.Min( Math.Max( m_value, m_minimum ), m_maximum );
      }
    }

    public int Maximum
    {
      get { return m_maximum; }
      set
      {
        m_maximum = value;
        if( m_minimum > value ) m_minimum = value;
        this.Value = Math.Min( Math.Max( m_value, m_minimum ), m_maximum );
      }
    }

    public int Value
    {
      get { return m_value; }
      set
      {
        if( value < m_minimum || value > m_maximum )
          throw new ArgumentOutOfRangeException( "Value", value, "Value must be between Minimum and Maximum." );
        m_value = value;
        this.Invalidate();
      }
    }

    public int Step
    {
      get { return m_step; }
      set { m_step = value; }
    }

    public void PerformStep()
    {
      this.Value = Math.Min( m_maximum, m_value + m_step );
    }

    protected override void PaintForeground( SmartItemPaintEventArgs e )
    {
      Rectangle bar = Rectangle.Inflate( e.Bounds, -3, -3 );
      int range = m_maximum - m_minimum;
      if( range > 0 && bar.Width > 0 )
      {
        bar.Width = (int)( (long)bar.Width * ( m_value - m_minimum ) / range );
        e.SmartPaint.FillRectangle( SystemColors.Highlight, bar );
      }
    }

    private int m_minimum;
    private int m_maximum = 100;
    private int m_value;
    private int m_step = 10;
  }
}
