/*
 * A ContainerControl whose appearance comes from a Theme that is either stored on the control
 * itself or taken from the nearest IThemed ancestor, with the shared System theme as the last
 * fallback. The UIStyle, Theme and ResourceAssembly settings live in a lazily created
 * LightHashtable that is set back to null when its last entry is removed, so every read must allow
 * for a null table. Setting UIStyle picks a theme from ThemeCache or builds one from
 * ResourceAssembly, stores it, and restyles this control and its ambient-themed descendants. Only
 * then does it record the style and raise UIStyleChanged.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

using Xceed.Utils.Collections;

namespace Xceed.UI
{
  // ThemedContainerControl

  [ToolboxItem( false )]
  public class ThemedContainerControl : ContainerControl, IThemed, IKeyboardHandling
  {
    // Private data

    private LightHashtable m_properties;

    // Initialization

    private static readonly Type ContainerControlType = typeof( ContainerControl );

    // Constructors

    public ThemedContainerControl()
    {
      this.Initialize();
    }

    /// <summary>
    /// Copies the properties TypeDescriptor reports for ContainerControl from the template, then
    /// seeds this control's settings table from the template's, when it has one, so UIStyle, Theme
    /// and ResourceAssembly carry over.
    /// </summary>
    protected ThemedContainerControl( ThemedContainerControl template )
    {
      this.Initialize();

      ThemedControl.CopyControlProperties(
        template,
        this,
        ThemedContainerControl.ContainerControlType,
        null,
        null );

      if( template.m_properties != null )
        this.m_properties = new LightHashtable( template.m_properties );

      // This class's CanSelect is not among ContainerControl's properties, so the descriptor pass
      // never writes it and it is copied here.
      this.CanSelect = template.CanSelect;
    }

    private void Initialize()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    // Selection support

    public void ResetCanSelect()
    {
      this.CanSelect = this.DefaultCanSelect;
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    protected virtual bool DefaultCanSelect
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Found by name through the designer's ShouldSerialize convention: CanSelect is written out
    /// only when it differs from DefaultCanSelect, which derived classes may override.
    /// </summary>
    private bool ShouldSerializeCanSelect()
    {
      return ( this.CanSelect != this.DefaultCanSelect );
    }

    [Description( "Indicates if the Control can be selected." )]
    [Category( "Behavior" )]
    [Browsable( true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public bool CanSelect
    {
      get
      {
        // CanSelect keeps no field of its own; it is the Selectable control style, and the
        // setter's UpdateStyles applies a change to the window.
        return this.GetStyle( ControlStyles.Selectable );
      }

      set
      {
        if( this.GetStyle( ControlStyles.Selectable ) != value )
        {
          this.SetStyle( ControlStyles.Selectable, value );
          this.UpdateStyles();
        }
      }
    }

    // UIStyle support

    public void ResetUIStyle()
    {
      // Only an explicitly stored style is reset; afterwards UIStyle and Theme both fall back to
      // the ancestors, and the event is raised only if something was removed.
      if( this.IsPropertyDefined( StaticPropertyKeys.UIStyleKey ) )
      {
        this.RemovePropertyValue( StaticPropertyKeys.UIStyleKey );

        this.ResetTheme();

        this.OnUIStyleChanged( EventArgs.Empty );
      }
    }

    [Description( "Indicates the appearance of the control/editor." )]
    [Category( "Appearance" )]
    public UIStyle UIStyle
    {
      get
      {
        // Resolution order is own setting, nearest IThemed ancestor, then System; for example a
        // control with no own style inside a container set to WindowsClassic reports
        // WindowsClassic.
        object value = this.GetPropertyValue( StaticPropertyKeys.UIStyleKey );
        if( value != null )
          return (UIStyle) value;

        IThemed iThemedParent = ThemedControl.GetNextIThemedParent( this );
        if( iThemedParent != null )
          return iThemedParent.UIStyle;

        return UIStyle.System;
      }

      set
      {
        // The comparison is against the boxed stored style, which is null when unset, so even
        // assigning System to an unset control stores it and makes it explicit rather than
        // inherited.
        if( !value.Equals( this.GetPropertyValue( StaticPropertyKeys.UIStyleKey ) ) )
        {
          // The theme is switched before the style is stored; if this step throws, as
          // UseResourceAssembly may, the stored style stays unchanged and no event is raised.
          switch( value )
          {
            case UIStyle.ResourceAssembly:
              this.UseResourceAssembly();
              break;

            case UIStyle.WindowsClassic:
              this.SetUserTheme( ThemeCache.WindowsClassic );
              break;

            case UIStyle.WindowsXP:
              this.SetUserTheme( ThemeCache.WindowsXP );
              break;

            case UIStyle.System:
              this.SetUserTheme( ThemeCache.System );
              break;

            default:
              throw new InvalidOperationException( "The value of the UIStyle property was set to an unexpected value." );
          }

          // Don't use SetValue or SetBooleanValue, in order to avoid recursion.
          this.Properties[ StaticPropertyKeys.UIStyleKey ] = value;
          this.OnUIStyleChanged( EventArgs.Empty );
        }
      }
    }

    private bool ShouldSerializeUIStyle()
    {
      return this.IsPropertyDefined( StaticPropertyKeys.UIStyleKey );
    }

    [Description( "Raised when the value of the UIStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler UIStyleChanged
    {
      add
      {
        this.Events.AddHandler( StaticPropertyKeys.UIStyleChangedEventKey, value );
      }

      remove
      {
        this.Events.RemoveHandler( StaticPropertyKeys.UIStyleChangedEventKey, value );
      }
    }

    protected internal virtual void OnUIStyleChanged( EventArgs e )
    {
      this.RaiseEvent( StaticPropertyKeys.UIStyleChangedEventKey, e );
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Theme Theme
    {
      get
      {
        object value = this.GetPropertyValue( StaticPropertyKeys.ThemeKey );
        if( value != null )
          return value as Theme;

        IThemed iThemedParent = ThemedControl.GetNextIThemedParent( this );
        if( iThemedParent != null )
          return iThemedParent.Theme;

        return ThemeCache.System;
      }
    }

    internal bool IsThemeAmbient
    {
      get
      {
        // True when no theme is stored here, meaning the control follows its ancestors;
        // UpdateAmbientChildren uses this to decide which descendants to restyle.
        return this.GetPropertyValue( StaticPropertyKeys.ThemeKey ) == null;
      }
    }

    internal void UpdateSelfAndAmbientChildren()
    {
      this.UpdateStyles();

      ControlCollection coll = this.Controls;
      if( coll.Count > 0 )
        ThemedControl.UpdateAmbientChildren( coll );
    }

    private void ResetTheme()
    {
      if( this.IsPropertyDefined( StaticPropertyKeys.ThemeKey ) )
      {
        this.RemovePropertyValue( StaticPropertyKeys.ThemeKey );

        this.UpdateSelfAndAmbientChildren();
      }
    }

    private void SetUserTheme( Theme value )
    {
      if( value == null )
      {
        this.ResetTheme();
        return;
      }

      // Reassigning the theme already stored, as its Equals judges, neither stores nor restyles
      // anything.
      if( value.Equals( this.GetPropertyValue( StaticPropertyKeys.ThemeKey ) ) )
        return;

      this.Properties[ StaticPropertyKeys.ThemeKey ] = value;
      this.UpdateSelfAndAmbientChildren();
    }

    [Description( "Indicates the assembly representing the resource from which the UI style is loaded." )]
    [DefaultValue( null )]
    [Browsable( false )]
    public System.Reflection.Assembly ResourceAssembly
    {
      get
      {
        return ( System.Reflection.Assembly ) this.GetPropertyValue( StaticPropertyKeys.ResourceAssemblyKey );
      }

      set
      {
        if( value != null )
        {
          // This path goes through Properties, which creates the table if needed, while clearing
          // uses RemovePropertyValue without comparing, so clearing always goes on to the re-theme
          // check and the event.
          if( value.Equals( this.Properties[ StaticPropertyKeys.ResourceAssemblyKey ] ) )
            return;

          // Don't use SetValue or SetAssemblyValue, in order to avoid recursion.
          this.Properties[ StaticPropertyKeys.ResourceAssemblyKey ] = value;
        }
        else
          this.RemovePropertyValue( StaticPropertyKeys.ResourceAssemblyKey );

        // The theme is rebuilt only while UIStyle resolves to ResourceAssembly, which may be
        // inherited from an ancestor; the resulting theme is then stored on this control.
        if( this.UIStyle == UIStyle.ResourceAssembly )
          this.UseResourceAssembly();

        this.OnResourceAssemblyChanged( EventArgs.Empty );
      }
    }

    [Description( "Raised when the value of the ResourceAssembly property is changed." )]
    [Category( "Property Changed" )]
    [Browsable( true )]
    public event System.EventHandler ResourceAssemblyChanged;

    protected virtual void OnResourceAssemblyChanged( EventArgs e )
    {
      if( this.ResourceAssemblyChanged != null )
        this.ResourceAssemblyChanged( this, e );
    }

    // Use Assembly for UI styling

    private void UseResourceAssembly()
    {
      // A set assembly yields a new WindowsXPTheme built from its full name and the assembly,
      // otherwise the shared WindowsXPBlue is used; if building or applying fails, WindowsXPBlue
      // is applied and the exception passed on.
      try
      {
        if( this.ResourceAssembly != null )
          this.SetUserTheme( new Xceed.UI.WindowsXP.WindowsXPTheme( this.ResourceAssembly.FullName, this.ResourceAssembly ) );
        else
          this.SetUserTheme( ThemeCache.WindowsXPBlue );
      }
      catch( Exception odd )
      {
        this.SetUserTheme( ThemeCache.WindowsXPBlue );
        throw odd;
      }
    }

    bool IKeyboardHandling.IsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    bool IKeyboardHandling.IsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    protected override void OnSystemColorsChanged( System.EventArgs e )
    {
      // A system color change can arrive off the control's thread; Invoke runs the adjustment on
      // the UI thread and waits for it before the base handler runs.
      if( this.InvokeRequired )
      {
        this.Invoke( new AdjustToSystemColorsHandler( this.AdjustToSystemColors ) );
      }
      else
      {
        this.AdjustToSystemColors();
      }

      base.OnSystemColorsChanged( e );
    }

    private delegate void AdjustToSystemColorsHandler();

    [EditorBrowsable( EditorBrowsableState.Never )]
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    public virtual void AdjustToSystemColors()
    {
      // Only an AdaptiveTheme, possibly inherited from an ancestor, is adjusted; with any other
      // theme nothing happens.
      Xceed.UI.Adaptive.AdaptiveTheme theme = this.Theme as Xceed.UI.Adaptive.AdaptiveTheme;
      if( theme != null )
      {
        theme.AdjustToSystemColors();
        this.UpdateStyles();
      }
    }

    // Properties support

    protected IDictionary Properties
    {
      get
      {
        if( m_properties == null )
          m_properties = new LightHashtable();
        return m_properties;
      }
    }

    protected object GetPropertyValue( object key )
    {
      if( m_properties == null )
        return null;
      return m_properties[ key ];
    }

    protected void RemovePropertyValue( object key )
    {
      if( m_properties == null )
        return;

      m_properties.Remove( key );
      // An emptied table is released, which is why the readers and the Properties getter all check
      // for null.
      if( m_properties.Count == 0 )
        m_properties = null;
    }

    protected bool IsPropertyDefined( object key )
    {
      if( m_properties == null )
        return false;
      return m_properties.IndexOf( key ) != -1;
    }

    // Event support

    protected void RaiseEvent( object eventKey, EventArgs e )
    {
      Delegate handler = this.Events[ eventKey ];
      if( handler != null )
        handler.DynamicInvoke( new object[] { this, e } );
    }

    // Property/Event support

    protected override void OnVisibleChanged( EventArgs e )
    {
      // Styles are refreshed each time the control becomes visible; hiding it does not restyle.
      if( this.Visible )
        this.UpdateStyles();

      base.OnVisibleChanged (e);
    }
  }
}
