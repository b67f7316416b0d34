// Stand-in (stubs/Xceed): Xceed.SmartUI.DropDownForm and SettingLocationEventArgs. A drop-down form is the borderless
// top-most window an item opens (a menu's popup, a combo box tool's list). It holds a SmartControl that shows the
// item's children with the item's layout; its place is proposed below the item and can be moved by the subclass's
// OnSettingLocation. Called members only.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.SmartUI
{
  public class DropDownForm : Form
  {
    public DropDownForm( Form owner, SmartItem parentItem )
    {
      m_parentItem = parentItem;

      this.FormBorderStyle = FormBorderStyle.None;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.Manual;
      this.TopMost = true;
      this.KeyPreview = true;

      if( owner != null )
        this.Owner = owner;

      m_smartControl = new SmartControl( parentItem );
      m_smartControl.Dock = DockStyle.Fill;
      this.Controls.Add( m_smartControl );
    }

    /// <summary>The control that shows the parent item's children.</summary>
    public SmartControl SmartControl
    {
      get { return m_smartControl; }
    }

    public SmartItem ParentItem
    {
      get { return m_parentItem; }
    }

    /// <summary>Whether the form casts a shadow (kept for the styles that draw one).</summary>
    public bool Shadowed
    {
      get { return m_shadowed; }
      set { m_shadowed = value; }
    }

    /// <summary>Whether the parent item is drawn with a shadow while the form is open.</summary>
    public bool ShadowedParentItem
    {
      get { return m_shadowedParentItem; }
      set { m_shadowedParentItem = value; }
    }

    public bool SmartDesignMode
    {
      get
      {
        SmartControl root = ( m_parentItem != null ) ? m_parentItem.ParentSmartControl : null;
        return ( root != null ) && root.SmartDesignMode;
      }
    }

    protected override bool ShowWithoutActivation
    {
      get { return true; }
    }

    /// <summary>Shows the form for its item: sizes it to the items, places it and shows it.</summary>
    internal void ShowFor( SmartItem item )
    {
      this.DroppingDown();

      Size size = m_smartControl.Items.GetRequiredSize();
      size.Width = Math.Max( size.Width, 100 );
      size.Height = Math.Max( size.Height, 4 );

      Rectangle anchor = DropDownForm.GetScreenBounds( item );
      SettingLocationEventArgs e = new SettingLocationEventArgs( new Point( anchor.Left, anchor.Bottom ), size, anchor );

      this.Size = size;
      this.OnSettingLocation( e );
      this.Location = e.Location;
      if( this.Size == size )
        this.Size = e.Size;

      m_smartControl.Items.InvalidateLayout();

      if( !this.Visible )
        this.Show();
    }

    internal void HideDropDown()
    {
      this.Hide();
      if( this.Owner != null )
        this.Owner.Activate();
      // A submenu's keys go back to its menu (activating the menu's form does not move the focus).
      if( this.Owner is DropDownForm )
        ( (DropDownForm)this.Owner ).SmartControl.Focus();
    }

    /// <summary>Called before the form is shown; subclasses update their content here.</summary>
    protected virtual void DroppingDown()
    {
    }

    /// <summary>Proposes the form's location (below the anchor); subclasses move it and may change its size.</summary>
    protected virtual void OnSettingLocation( SettingLocationEventArgs e )
    {
      Screen screen = Screen.FromPoint( e.Location );
      Point location = e.Location;

      if( location.Y + e.Size.Height > screen.Bounds.Bottom && e.AnchorRectangle.Top - e.Size.Height >= screen.Bounds.Top )
        location.Y = e.AnchorRectangle.Top - e.Size.Height;

      location.X = Math.Max( screen.Bounds.Left, Math.Min( location.X, screen.Bounds.Right - e.Size.Width ) );
      e.Location = location;
    }

    private static Rectangle GetScreenBounds( SmartItem item )
    {
      Control host = item.GetHostControl();
      if( host == null || !host.IsHandleCreated )
        return new Rectangle( Control.MousePosition, Size.Empty );

      return host.RectangleToScreen( item.Bounds );
    }

    protected override void OnDeactivate( EventArgs e )
    {
      base.OnDeactivate( e );
    }

    protected override void OnKeyDown( KeyEventArgs e )
    {
      // With the focus in the items, Escape is left to the control's handlers (a menu's gives the selection back to its item).
      if( e.KeyCode == Keys.Escape && m_parentItem != null && !m_smartControl.Focused )
      {
        m_parentItem.CloseDropDown();
        e.Handled = true;
        return;
      }
      base.OnKeyDown( e );
    }

    private SmartItem m_parentItem;
    private SmartControl m_smartControl;
    private bool m_shadowed;
    private bool m_shadowedParentItem;
  }

  public class SettingLocationEventArgs : EventArgs
  {
    public SettingLocationEventArgs( Point location, Size size, Rectangle anchorRectangle )
    {
      m_location = location;
      m_size = size;
      m_anchorRectangle = anchorRectangle;
    }

    /// <summary>The proposed screen location of the form.</summary>
    public Point Location
    {
      get { return m_location; }
      set { m_location = value; }
    }

    public Size Size
    {
      get { return m_size; }
      set { m_size = value; }
    }

    /// <summary>The screen bounds of the item the form drops from.</summary>
    public Rectangle AnchorRectangle
    {
      get { return m_anchorRectangle; }
    }

    private Point m_location;
    private Size m_size;
    private Rectangle m_anchorRectangle;
  }
}
