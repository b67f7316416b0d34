// Stand-in (stubs/Xceed): the smaller pieces of the SmartUI core the 039 controls and the clients call: borders,
// attributes, accessible objects, IExpandable, the UIStyle margins, the virtual (hosted) controls and the SmartUI
// Licenser. Called members only.
using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.UIStyle;

namespace Xceed.SmartUI.UIStyle
{
  /// <summary>Space around the items of a collection, in pixels.</summary>
  public class Margins
  {
    public Margins( int left, int top, int right, int bottom )
    {
      this.Left = left;
      this.Top = top;
      this.Right = right;
      this.Bottom = bottom;
    }

    public int Left;
    public int Top;
    public int Right;
    public int Bottom;

    public void Add( Margins margins )
    {
      this.Left += margins.Left;
      this.Top += margins.Top;
      this.Right += margins.Right;
      this.Bottom += margins.Bottom;
    }

    public void Subtract( Margins margins )
    {
      this.Left -= margins.Left;
      this.Top -= margins.Top;
      this.Right -= margins.Right;
      this.Bottom -= margins.Bottom;
    }
  }
}

namespace Xceed.SmartUI.Attributes
{
  /// <summary>Marks an item class that shows its children in a drop-down form of the given type.</summary>
  [AttributeUsage( AttributeTargets.Class, Inherited = true )]
  public sealed class DropDownAttribute : Attribute
  {
    public DropDownAttribute( Type dropDownFormType )
      : this( dropDownFormType, true, false )
    {
    }

    public DropDownAttribute( Type dropDownFormType, bool closeOnClick )
      : this( dropDownFormType, closeOnClick, false )
    {
    }

    public DropDownAttribute( Type dropDownFormType, bool closeOnClick, bool keepFocus )
    {
      if( dropDownFormType == null || !typeof( DropDownForm ).IsAssignableFrom( dropDownFormType ) )
        throw new ArgumentException( "The type must derive from DropDownForm.", "dropDownFormType" );
      this.DropDownFormType = dropDownFormType;
      this.CloseOnClick = closeOnClick;
      this.KeepFocus = keepFocus;
    }

    public readonly Type DropDownFormType;
    public readonly bool CloseOnClick;
    public readonly bool KeepFocus;
  }

}

namespace Xceed.SmartUI
{
  /// <summary>Marks an item class the layouts place themselves (outside the visible items), like the MDI buttons.</summary>
  [AttributeUsage( AttributeTargets.Class, Inherited = true )]
  public sealed class InternalSmartItemAttribute : Attribute
  {
    public InternalSmartItemAttribute( bool isInternal )
    {
      this.IsInternal = isInternal;
    }

    public readonly bool IsInternal;
  }

  /// <summary>An item whose children can be shown (expanded) or hidden below it.</summary>
  public interface IExpandable
  {
    bool Expanded { get; set; }
  }

  internal interface IAccessibleChildNavigationSupport
  {
    AccessibleObject NavigateTo( AccessibleObject referenceChild, AccessibleNavigation direction );
  }

  #region Borders

  /// <summary>The border drawn around a collection of items; its widths are added to the collection's margins.</summary>
  public class SmartBorders
  {
    public SmartBorders()
      : this( 0, 0, 0, 0 )
    {
    }

    public SmartBorders( int left, int top, int right, int bottom )
    {
      m_margins = new Margins( left, top, right, bottom );
    }

    public Margins Margins
    {
      get { return m_margins; }
    }

    internal void Paint( SmartPaintEventArgs e )
    {
      this.OnPaint( e );
    }

    internal SmartItemCollection Owner
    {
      get { return m_owner; }
      set { m_owner = value; }
    }

    /// <summary>Paints the borders again.</summary>
    public void Refresh()
    {
      if( m_owner != null )
        m_owner.Invalidate();
    }

    private SmartItemCollection m_owner;

    protected virtual void OnPaint( SmartPaintEventArgs e )
    {
    }

    private Margins m_margins;
  }

  public class SunkenBorders : SmartBorders
  {
    public SunkenBorders() : base( 2, 2, 2, 2 ) { }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      ControlPaint.DrawBorder3D( e.Graphics, e.Bounds, Border3DStyle.Sunken );
    }
  }

  public class SoftSunkenBorders : SmartBorders
  {
    public SoftSunkenBorders() : base( 1, 1, 1, 1 ) { }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      e.SmartPaint.DrawBorder( SystemColors.ControlDark, SystemColors.ControlLightLight, e.Bounds );
    }
  }

  public class RaisedBorders : SmartBorders
  {
    public RaisedBorders( Color color ) : base( 2, 2, 2, 2 )
    {
      m_color = color;
    }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      ControlPaint.DrawBorder( e.Graphics, e.Bounds, m_color, ButtonBorderStyle.Outset );
    }

    private Color m_color;
  }

  public class SingleLineBorders : SmartBorders
  {
    public SingleLineBorders() : base( 1, 1, 1, 1 ) { }

    public Color Color
    {
      get { return m_color; }
      set { m_color = value; }
    }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      e.SmartPaint.DrawRectangle( m_color, e.Bounds );
    }

    private Color m_color = SystemColors.ControlDark;
  }

  public class DoubleLineBorders : SmartBorders
  {
    public DoubleLineBorders() : base( 2, 2, 2, 2 ) { }

    public Color OuterLineColor
    {
      get { return m_outer; }
      set { m_outer = value; }
    }

    public Color InnerLineColor
    {
      get { return m_inner; }
      set { m_inner = value; }
    }

    protected override void OnPaint( SmartPaintEventArgs e )
    {
      e.SmartPaint.DrawRectangle( m_outer, e.Bounds );
      e.SmartPaint.DrawRectangle( m_inner, Rectangle.Inflate( e.Bounds, -1, -1 ) );
    }

    private Color m_outer = SystemColors.ControlDark;
    private Color m_inner = SystemColors.Window;
  }

  #endregion

  #region Accessibility

  public class SmartItemAccessibleObject : AccessibleObject
  {
    public SmartItemAccessibleObject( SmartItem owner )
    {
      m_owner = owner;
    }

    public SmartItem Owner
    {
      get { return m_owner; }
    }

    public override string Name
    {
      get { return m_owner.AccessibleName ?? m_owner.Text.Replace( "&", "" ); }
      set { m_owner.AccessibleName = value; }
    }

    public override string Description
    {
      get { return m_owner.AccessibleDescription; }
    }

    public override string DefaultAction
    {
      get { return m_owner.AccessibleDefaultActionDescription; }
    }

    public override AccessibleRole Role
    {
      get { return this.GetRoleCore(); }
    }

    public override AccessibleStates State
    {
      get { return this.GetStateCore(); }
    }

    public override string Value
    {
      get { return this.GetValueCore(); }
      set { }
    }

    public override Rectangle Bounds
    {
      get
      {
        Control host = m_owner.GetHostControl();
        return ( host != null && host.IsHandleCreated ) ? host.RectangleToScreen( m_owner.Bounds ) : m_owner.Bounds;
      }
    }

    public override AccessibleObject Parent
    {
      get
      {
        if( m_owner.ParentItem != null )
          return m_owner.ParentItem.AccessibilityObject;
        return ( m_owner.ParentSmartControl != null ) ? m_owner.ParentSmartControl.AccessibilityObject : null;
      }
    }

    public override int GetChildCount()
    {
      return m_owner.Items.Count;
    }

    public override AccessibleObject GetChild( int index )
    {
      return ( index >= 0 && index < m_owner.Items.Count ) ? m_owner.Items[ index ].AccessibilityObject : null;
    }

    /// <summary>The index of a child's accessible object among the owner's items, or -1.</summary>
    public int GetChildIndex( AccessibleObject child )
    {
      for( int i = 0; i < m_owner.Items.Count; i++ )
        if( m_owner.Items[ i ].AccessibilityObject == child )
          return i;
      return -1;
    }

    public override void DoDefaultAction()
    {
      this.DoDefaultActionCore();
    }

    protected virtual void DoDefaultActionCore()
    {
      m_owner.PerformClick();
    }

    protected virtual AccessibleRole GetRoleCore()
    {
      return AccessibleRole.MenuItem;
    }

    protected virtual AccessibleStates GetStateCore()
    {
      AccessibleStates states = AccessibleStates.Selectable;
      if( !m_owner.Enabled )
        states |= AccessibleStates.Unavailable;
      if( !m_owner.Visible )
        states |= AccessibleStates.Invisible;
      if( m_owner.Selected )
        states |= AccessibleStates.Selected | AccessibleStates.Focused;
      if( m_owner.HasMouseOver )
        states |= AccessibleStates.HotTracked;
      return states;
    }

    protected virtual string GetValueCore()
    {
      return null;
    }

    private SmartItem m_owner;
  }

  /// <summary>The accessible object of an item that hosts a real control (a text box tool).</summary>
  public class VirtualSmartItemAccessibleObject : SmartItemAccessibleObject
  {
    public VirtualSmartItemAccessibleObject( SmartItem owner )
      : base( owner )
    {
    }
  }

  public class SmartControlAccessibleObject : Control.ControlAccessibleObject
  {
    public SmartControlAccessibleObject( SmartControl owner )
      : base( owner )
    {
      m_owner = owner;
    }

    public override int GetChildCount()
    {
      return m_owner.Items.Count;
    }

    public override AccessibleObject GetChild( int index )
    {
      return ( index >= 0 && index < m_owner.Items.Count ) ? m_owner.Items[ index ].AccessibilityObject : null;
    }

    public int GetChildIndex( AccessibleObject child )
    {
      for( int i = 0; i < m_owner.Items.Count; i++ )
        if( m_owner.Items[ i ].AccessibilityObject == child )
          return i;
      return -1;
    }

    private SmartControl m_owner;
  }

  #endregion

  public static class Licenser
  {
    /// <summary>
    /// The SmartUI licence key. The key format is not in the repository, so no key is accepted here: setting a
    /// non-empty key is refused like an unknown key.
    /// </summary>
    public static string LicenseKey
    {
      get { return s_licenseKey; }
      set
      {
        if( value == null )
          throw new ArgumentNullException( "LicenseKey" );
        if( value.Length > 0 )
          throw new System.ComponentModel.LicenseException( typeof( Licenser ), null, "The license key '" + value + "' is not a valid Xceed SmartUI license key." );
        s_licenseKey = value;
      }
    }

    private static string s_licenseKey = string.Empty;
  }
}

namespace Xceed.SmartUI.VirtualControls
{
  /// <summary>A real control an item hosts on its SmartControl, placed over the item.</summary>
  public class VirtualControl
  {
    protected VirtualControl( Control control )
    {
      m_control = control;
    }

    public Control Control
    {
      get { return m_control; }
    }

    public Color BackColor
    {
      get { return m_control.BackColor; }
      set { m_control.BackColor = value; }
    }

    public string Text
    {
      get { return m_control.Text; }
      set { m_control.Text = value; }
    }

    private Control m_control;
  }

  public class VirtualTextBox : VirtualControl
  {
    public VirtualTextBox()
      : base( new TextBox() )
    {
      ( (TextBox)this.Control ).BorderStyle = BorderStyle.None;
    }

    public int PreferredHeight
    {
      get { return ( (TextBox)this.Control ).PreferredHeight; }
    }
  }
}

namespace Xceed.SmartUI.Controls.ToolBar
{
  /// <summary>The accessible object of a CheckTool: a check button whose state tells whether it is checked.</summary>
  internal class CheckToolAccessibleObject : SmartItemAccessibleObject
  {
    public CheckToolAccessibleObject( CheckTool owner )
      : base( owner )
    {
    }

    protected override System.Windows.Forms.AccessibleRole GetRoleCore()
    {
      return System.Windows.Forms.AccessibleRole.CheckButton;
    }

    protected override System.Windows.Forms.AccessibleStates GetStateCore()
    {
      System.Windows.Forms.AccessibleStates states = base.GetStateCore();
      if( ( (CheckTool)this.Owner ).Checked )
        states |= System.Windows.Forms.AccessibleStates.Checked;
      return states;
    }
  }
}

namespace Xceed.SmartUI.Controls.OfficeTaskPane
{
  /// <summary>The accessible object of an Office task pane task: a list item.</summary>
  internal class TaskAccessibleObject : SmartItemAccessibleObject
  {
    public TaskAccessibleObject( Task owner )
      : base( owner )
    {
    }

    protected override System.Windows.Forms.AccessibleRole GetRoleCore()
    {
      return System.Windows.Forms.AccessibleRole.ListItem;
    }
  }
}
