using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using System.Security.Permissions;

namespace Xceed.SmartUI.Controls.ExplorerTaskPane
{
  [Description( "Represents a SmartControl designed to be used as an Explorer taskpane." )]
  [ToolboxItem( true )]
  public class SmartExplorerTaskPane : SmartControl
  {
    #region Member Variables

    /// <summary>
    /// Default gap in pixels between groups and default outer margin around the pane.
    /// </summary>
    internal const int DefaultGroupSpacing = 15;
    internal const int DefaultMarginWidth = 12;

    #endregion

    /// <summary>
    /// Only callers and subclasses signed with the matching strong-name key may use this
    /// constructor.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public SmartExplorerTaskPane( Type callerType )
      : base( callerType )
    {
      this.Initialize();
    }

    public SmartExplorerTaskPane()
      : base()
    {
      this.Initialize();
    }

    public SmartExplorerTaskPane( System.ComponentModel.IContainer components )
      : base( components )
    {
      this.Initialize();
    }

    private void Initialize()
    {
      // A tall list of expanded groups scrolls vertically instead of being clipped.
      this.Items.VerticalScrollBarVisibility = Xceed.SmartUI.ScrollBarVisibility.Auto;
      // Docking left is the default here, and the Dock override declares it so the designer does
      // not serialize it.
      this.Dock = DockStyle.Left;
    }

    #region GroupSpacing Property

    /// <summary>
    /// Raised when the value of the GroupSpacing property is changed.
    /// </summary>
    [Browsable( true )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the GroupSpacing property is changed." )]
    public event EventHandler GroupSpacingChanged;

    static private readonly object GroupSpacingPropertyKey = new object();

    /// <summary>
    /// The spacing between the groups in a SmartExplorerTaskPane
    /// </summary>
    [Browsable( true )]
    [Category( "Layout" )]
    [MergableProperty( true )]
    [DefaultValue( DefaultGroupSpacing )]
    [Description( "The spacing between the groups in a SmartExplorerTaskPane" )]
    [Localizable( false )]
    public int GroupSpacing
    {
      get
      {
        return ( int )this.GetPropertyValue( GroupSpacingPropertyKey, DefaultGroupSpacing );
      }

      // As with ItemSpacing, the event is raised before the layout is refreshed.
      set
      {
        if( this.GroupSpacing != value )
        {
          this.SetPropertyValue( GroupSpacingPropertyKey, value );

          this.OnGroupSpacingChanged( EventArgs.Empty );

          if( this.Items.Layout != null )
            this.Items.Layout.Refresh();
        }
      }
    }

    /// <summary>
    /// Raises the GroupSpacingChanged event.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected virtual void OnGroupSpacingChanged( EventArgs e )
    {
      if( this.GroupSpacingChanged != null )
        this.GroupSpacingChanged( this, e );
    }

    #endregion //eof GroupSpacing

    #region MarginWidth Property

    /// <summary>
    /// Raised when the value of the MarginWidth property is changed.
    /// </summary>
    [Description( "Raised when the value of the MarginWidth property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( true )]
    public event EventHandler MarginWidthChanged;

    static private readonly object MarginWidthPropertyKey = new object();

    /// <summary>
    /// The width of the margin surrounding the SmartExplorerTaskPane.
    /// </summary>
    [Category( "Layout" )]
    [Description( "The width of the margin surrounding the SmartExplorerTaskPane." )]
    [Localizable( false )]
    [DefaultValue( DefaultMarginWidth )]
    [Browsable( true )]
    [MergableProperty( true )]
    public int MarginWidth
    {
      get
      {
        return ( int )this.GetPropertyValue( MarginWidthPropertyKey, DefaultMarginWidth );
      }

      set
      {
        if( this.MarginWidth != value )
        {
          this.SetPropertyValue( MarginWidthPropertyKey, value );

          this.OnMarginWidthChanged( EventArgs.Empty );

          if( this.Items.Layout != null )
            this.Items.Layout.Refresh();
        }
      }
    }

    /// <summary>
    /// Raises the MarginWidthChanged event.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected virtual void OnMarginWidthChanged( EventArgs e )
    {
      if( this.MarginWidthChanged != null )
        this.MarginWidthChanged( this, e );
    }

    #endregion //eof MarginWidth

    #region Accessibility

    /// <summary>
    /// Overrides the method CreateAccessibilityInstance.
    /// </summary>
    /// <return>Returns a reference to the AccessibleObject object.</return>
    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new SmartExplorerTaskPaneAccessibleObject( this );
    }

    #endregion

    #region DefaultLayout Implementation

    /// <summary>
    /// Overrides the method CreateDefaultLayout.
    /// </summary>
    /// <return>Returns the default layout.</return>
    protected override SmartLayout CreateDefaultLayout()
    {
      return new ExplorerTaskPaneLayout();
    }

    #endregion //DefaultLayout Implementation

    #region PreferredChildrenTypes

    /// <summary>
    /// Overrides the property PreferredSmartItemTypes.
    /// </summary>
    /// <return>Returns the preferred item types.</return>
    protected override Type[] PreferredSmartItemTypes
    {
      get
      {
        return new Type[] { typeof( Group ) };
      }
    }

    /// <summary>
    /// Overrides the property ExcludedSmartItemTypes.
    /// </summary>
    /// <return>Returns null, as no types are excluded.</return>
    protected override Type[] ExcludedSmartItemTypes
    {
      get
      {
        return null;
      }
    }

    #endregion //PreferredChildrenTypes

    #region Property Overrides

    /// <summary>
    /// Overrides the property Dock.
    /// </summary>
    /// <return>Returns the Dock property.</return>
    [DefaultValue( DockStyle.Left )]
    public override DockStyle Dock
    {
      get
      {
        return base.Dock;
      }
      set
      {
        base.Dock = value;
      }
    }

    /// <summary>
    /// Overrides the property DefaultBackColor.
    /// </summary>
    /// <return>Returns the default background color.</return>
    protected override Color DefaultBackColor
    {
      get
      {
        return SystemColors.Window;
      }
    }

    /// <summary>
    /// Overrides the method IsUIStyleSupported.
    /// </summary>
    /// <return>Returns if the UIStyle is supported.</return>
    /// <param name="style">The UIStyle.</param>
    protected override bool IsUIStyleSupported( UIStyle.UIStyle style )
    {
      // Any other UI style is refused; Group painting has branches only for these three.
      switch( style )
      {
        case Xceed.SmartUI.UIStyle.UIStyle.Normal: return true;
        case Xceed.SmartUI.UIStyle.UIStyle.Office2003: return true;
        case Xceed.SmartUI.UIStyle.UIStyle.Office2007: return true;
      }

      return false;
    }

    /// <summary>
    /// Overrides the property DefaultSize.
    /// </summary>
    /// <return>Returns the default size of the control.</return>
    protected override Size DefaultSize
    {
      get
      {
        return new Size( 144, 144 );
      }
    }

    #endregion //Property Overrides

    #region Drawing Code

    /// <summary>
    /// Overrides the method PaintItemsBackground.
    /// </summary>
    /// <param name="e">The arguments of the event.</param>
    protected override void PaintItemsBackground( SmartPaintEventArgs e )
    {
      // The themed background is drawn only when the user has not set a BackColor or
      // BackgroundImage, so either of them wins over the theme.
      if( ( ( ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2003 ) || ( e.SmartPaint.UIStyle == Xceed.SmartUI.UIStyle.UIStyle.Office2007 ) )
        && ( ( this.ShouldSerializeBackColor() == false )
        && ( this.BackgroundImage == null ) ) ) )
      {
        e.SmartPaint.DrawThemePart( ThemePart.RootBackgroundLeftWindowsXP, e.Bounds );

        Color borderColor = e.SmartPaint.GetColorFromTheme( ThemeColor.ControlBorderNormalColor );
        // Only the left and bottom edges get a border line.
        e.SmartPaint.DrawLine( borderColor, e.Bounds.Location, new Point( e.Bounds.Left, e.Bounds.Bottom - 1 ) );
        e.SmartPaint.DrawLine( borderColor, new Point( e.Bounds.Left + 1, e.Bounds.Bottom - 1 ), new Point( e.Bounds.Right - 1, e.Bounds.Bottom - 1 ) );
      }

      base.PaintItemsBackground( e );
    }

    #endregion //Drawing Code

    #region Input Handling Code

    /// <summary>
    /// Arrow keys are claimed as input so they reach the item handlers instead of moving focus
    /// between controls; Group handles Up and Down.
    /// </summary>
    protected override bool IsInputKey( Keys keyData )
    {
      switch( keyData )
      {
        case Keys.Up:
          return true;
        case Keys.Down:
          return true;
        case Keys.Left:
          return true;
        case Keys.Right:
          return true;
      }

      return base.IsInputKey( keyData );
    }


    #endregion
  }


}
