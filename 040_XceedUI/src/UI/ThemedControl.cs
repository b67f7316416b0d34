/*
 * The Control counterpart of ThemedContainerControl, with the same settings table, UIStyle and
 * Theme resolution through IThemed ancestors, ResourceAssembly theming and system-color handling.
 * It also holds static helpers the themed classes share. CopyControlProperties and CopyProperties
 * copy designer-visible properties by reflection, fill content collections and clone child
 * controls, and back the copy constructors and CloneControl. GetNextIThemedParent walks up the
 * parent chain to resolve inherited settings. UpdateAmbientChildren walks down the control tree
 * after a theme change and restyles each themed descendant that has no theme of its own.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;

using Xceed.Utils.Collections;

namespace Xceed.UI
{
  // ThemedControl

  [ToolboxItem( false )]
  public class ThemedControl : Control, IThemed, IKeyboardHandling
  {
    // Private data

    private LightHashtable m_properties;

    // Initialization

    private static readonly Type ControlType = typeof( Control );

    // Constructors

    public ThemedControl()
    {
      this.Initialize();
    }

    /// <summary>
    /// Copies the properties TypeDescriptor reports for Control from the template, then seeds the
    /// settings table from the template's when it has one.
    /// </summary>
    protected ThemedControl( ThemedControl template )
    {
      this.Initialize();

      ThemedControl.CopyControlProperties( template, this, ControlType, null, null );

      if( template.m_properties != null )
        this.m_properties = new LightHashtable( template.m_properties );

      // Control's own CanSelect is read-only, so the descriptor pass over Control skips it and
      // never sets this class's CanSelect; it is copied here.
      this.CanSelect = template.CanSelect;
    }

    private void Initialize()
    {
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    // Cloning support

    public static Control CloneControl( Control source )
    {
      if( source == null )
        throw new ArgumentNullException( "source" );

      try
      {
        // Unlike the copy constructors, this builds an instance of the source's runtime type and
        // copies every property TypeDescriptor reports for that type, including those declared by
        // derived classes; the type needs a public parameterless constructor.
        Type type = source.GetType();

        // Use Activator in order to avoid requiring the copy constructors
        Control newControl = Activator.CreateInstance( type ) as Control;

        ThemedControl.CopyControlProperties( source, newControl, type, null, null );

        return newControl;
      }
      catch( Exception innerException )
      {
        // Any failure, from construction or from copying, is rethrown as InvalidOperationException
        // with the original as inner exception.
        throw new InvalidOperationException( "An attempt was made to clone a control that cannot be cloned.", innerException );
      }
    }

    // Properties copier

    public static void CopyControlProperties(
      Control source,
      Control destination,
      Type type,
      string[] excludedPropertyNames,
      Control[] excludedControls
    )
    {
      // Text is taken out of the descriptor pass and handled through this flag. With no exclusions
      // the list becomes Text alone, and a list holding only Size becomes Text, Size; in both
      // cases the flag stays false and Text is assigned directly at the end. If the caller already
      // lists Text, the flag is set true and Text is not copied at all.
      bool copiedText = false;

      // Layout is suspended and BeginInit called so the assignments are applied as one batch; the
      // finally block undoes both even when a copy throws, and ResumeLayout(false) does not force
      // an immediate layout.
      destination.SuspendLayout();

      ISupportInitialize initializeDestination = destination as ISupportInitialize;
      if( initializeDestination != null )
        initializeDestination.BeginInit();

      try
      {
        // Descriptors come from the type passed in, not the destination's runtime type, so with
        // Control or ContainerControl, as the copy constructors pass, properties declared lower in
        // the hierarchy are not copied.
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( type );

        if( excludedPropertyNames == null )
        {
          ThemedControl.CopyProperties( source, destination, properties, new string[] { "Text" }, excludedControls );
        }
        else if( Array.IndexOf<string>( excludedPropertyNames, "Text" ) == -1 )
        {
          string[] tempExcludedPropertyNames = new string[ excludedPropertyNames.Length + 1 ];
          tempExcludedPropertyNames[ 0 ] = "Text";
          excludedPropertyNames.CopyTo( tempExcludedPropertyNames, 1 );

          ThemedControl.CopyProperties( source, destination, properties, tempExcludedPropertyNames, excludedControls );
        }
        else
        {
          copiedText = true;
          ThemedControl.CopyProperties( source, destination, properties, excludedPropertyNames, excludedControls );
        }

        if( !copiedText )
          destination.Text = source.Text;
      }
      finally
      {
        if( initializeDestination != null )
          initializeDestination.EndInit();

        destination.ResumeLayout( false );
      }
    }

    /// <summary>
    /// General entry point for any object pair: it checks both arguments and wraps the copy in
    /// BeginInit and EndInit when the destination supports it. It suspends no layout, gives Text no
    /// special handling and excludes no controls.
    /// </summary>
    public static void CopyProperties( object source, object destination, Type type, string[] excludedPropertyNames )
    {
      if( source == null )
        throw new ArgumentNullException( "source" );
      if( destination == null )
        throw new ArgumentNullException( "destination" );

      ISupportInitialize init = destination as ISupportInitialize;
      if( init != null )
        init.BeginInit();

      try
      {
        PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( type );
        ThemedControl.CopyProperties( source, destination, properties, excludedPropertyNames, null );
      }
      finally
      {
        if( init != null )
          init.EndInit();
      }
    }

    private static void CopyProperties(
      object source,
      object destination,
      PropertyDescriptorCollection properties,
      string[] excludedPropertyNames,
      Control[] excludedControls
    )
    {
      // Child controls found in a Controls property are only remembered here and cloned after
      // every other property has been copied.
      IList sourceControls = null;
      IList newControls = null;

      int propCount = properties.Count;

      for( int i = 0; i < propCount; i++ )
      {
        PropertyDescriptor descriptor = properties[ i ];

        if( descriptor.Attributes.Contains( DesignerSerializationVisibilityAttribute.Hidden ) )
          continue;

        if( excludedPropertyNames != null )
        {
          string descName = descriptor.Name;
          bool excluded = false;
          // Names are matched exactly and case-sensitively against the exclusion list.
          for( int j = 0; j < excludedPropertyNames.Length; j++ )
          {
            if( descName == excludedPropertyNames[ j ] )
            {
              excluded = true;
              break;
            }
          }

          if( excluded )
            continue;
        }

        Object propValue = descriptor.GetValue( source );

        // Content properties are filled in place rather than assigned. A source Control's Controls
        // collection is deferred, and any other list has its items added to the destination's list
        // as the same objects. A non-list value is copied into the destination's instance by
        // recursion, using the value's runtime type.
        if( descriptor.Attributes.Contains( DesignerSerializationVisibilityAttribute.Content ) )
        {
          object innerObj = descriptor.GetValue( destination );

          if( ( ( source is Control ) && ( descriptor.Name == "Controls" ) ) )
          {
            sourceControls = ( propValue as IList );
            newControls = ( innerObj as IList );
          }
          else
          {
            IList items = ( propValue as IList );

            if( items != null )
            {
              IList innerList = ( innerObj as IList );

              foreach( object item in items )
              {
                innerList.Add( item );
              }
            }
            else
            {
              ThemedControl.CopyProperties( propValue, innerObj, propValue.GetType(), null );
            }
          }
        }
        else if( ( !descriptor.IsReadOnly ) && ( descriptor.ShouldSerializeValue( source ) ) )
        {
          // Plain properties are written only when writable and when ShouldSerializeValue reports
          // the source differs from its default, so default values are not pushed onto the
          // destination.
          descriptor.SetValue( destination, propValue );
        }
      }

      // Children are cloned only when the source has some and the destination exposes a Controls
      // list; the destination is laid out first.
      if( ( sourceControls != null ) && ( sourceControls.Count > 0 ) && ( newControls != null ) )
      {
        Control destControl = ( destination as Control );
        if( destControl != null )
          destControl.PerformLayout();

        foreach( object oldSubControl in sourceControls )
        {
          bool doClone = true;

          if( excludedControls != null )
          {
            for( int i = 0; i < excludedControls.Length; i++ )
            {
              // Exclusion compares references, so only the exact instances listed are left out.
              if( oldSubControl == excludedControls[ i ] )
              {
                doClone = false;
                break;
              }
            }
          }
          if( doClone )
          {
            ICloneable cloneable = oldSubControl as ICloneable;
            Control newSubControl;

            // A child implementing ICloneable clones itself; otherwise CloneControl creates it
            // through Activator and copies its runtime type's properties.
            if( cloneable != null )
            {
              newSubControl = cloneable.Clone() as Control;
            }
            else
            {
              //The newSubControl is created using Activator class in this method to avoid
              //any looping while cloning.

              newSubControl = CloneControl( oldSubControl as Control );
            }

            // A Clone result that is not a Control becomes null here and the child is dropped.
            if( newSubControl != null )
              newControls.Add( newSubControl );
          }
        }
      }
    }

    // CanSelect support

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

    private bool ShouldSerializeCanSelect()
    {
      return ( this.CanSelect != this.DefaultCanSelect );
    }

    [Description( "Indicates if the control can be selected." )]
    [Category( "Behavior" )]
    [Browsable( true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
    public bool CanSelect
    {
      get
      {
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
      // Clearing an explicit style also clears the stored theme, so both fall back to the
      // ancestors; nothing is raised when no style was stored.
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
        object value = this.GetPropertyValue( StaticPropertyKeys.UIStyleKey );
        if( value != null )
          return (UIStyle) value;

        // An unset style is inherited from the nearest IThemed ancestor of any themed class, and
        // System applies only when no such ancestor exists.
        IThemed iThemedParent = GetNextIThemedParent( this );
        if( iThemedParent != null )
          return iThemedParent.UIStyle;

        return UIStyle.System;
      }

      set
      {
        // Equality against the boxed stored value, null when unset, decides whether anything
        // happens; the theme is switched before the style is stored, so a throwing
        // UseResourceAssembly leaves the style and event untouched.
        if( !value.Equals( this.GetPropertyValue( StaticPropertyKeys.UIStyleKey ) ) )
        {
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
      // Only explicitly stored styles are written by the designer, never inherited ones.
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
        // Ambient means no theme is stored here; the downward walk in UpdateAmbientChildren
        // restyles only such controls.
        return this.GetPropertyValue( StaticPropertyKeys.ThemeKey ) == null;
      }
    }

    internal void UpdateSelfAndAmbientChildren()
    {
      this.UpdateStyles();

      Control.ControlCollection coll = this.Controls;
      if( coll.Count > 0 )
        ThemedControl.UpdateAmbientChildren( coll );
    }

    private void ResetTheme()
    {
      if( this.IsPropertyDefined( StaticPropertyKeys.ThemeKey ) )
      {
        // Removing the own theme makes this control ambient, so it and its ambient descendants are
        // restyled from the ancestors' theme.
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

      // Reassigning the theme already stored, per its Equals, skips both the store and the
      // restyle.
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
          // Reassigning the stored assembly returns before any event; a null value removes the
          // entry instead, without such a check.
          if( value.Equals( this.Properties[ StaticPropertyKeys.ResourceAssemblyKey ] ) )
            return;

          // Don't use SetValue or SetAssemblyValue, in order to avoid recursion.
          this.Properties[ StaticPropertyKeys.ResourceAssemblyKey ] = value;
        }
        else
          this.RemovePropertyValue( StaticPropertyKeys.ResourceAssemblyKey );

        // When UIStyle, own or inherited, resolves to ResourceAssembly, a theme built from the new
        // assembly, or WindowsXPBlue when it was cleared, is stored on this control.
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
      try
      {
        if( this.ResourceAssembly != null )
          this.SetUserTheme( new Xceed.UI.WindowsXP.WindowsXPTheme( this.ResourceAssembly.FullName, this.ResourceAssembly ) );
        else
          this.SetUserTheme( ThemeCache.WindowsXPBlue );
      }
      catch( Exception odd )
      {
        // The control is switched to WindowsXPBlue before the exception propagates.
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
      if( this.InvokeRequired )
      {
        // Invoke marshals the adjustment to the control's thread and blocks until it completes, so
        // it finishes before the base handler raises SystemColorsChanged.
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
      // Non-adaptive themes are left untouched; an adaptive one is recomputed and the control
      // restyled.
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
        // Any write through Properties creates the table; reads go through GetPropertyValue and
        // IsPropertyDefined, which treat a missing table as empty.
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
      // The table is dropped once empty, returning the control to the no-settings state.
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
      // Handlers registered under the key are looked up in the control's EventHandlerList and
      // invoked late-bound with sender and arguments.
      if( handler != null )
        handler.DynamicInvoke( new object[] { this, e } );
    }

    // Property/Event support

    protected override void OnVisibleChanged( EventArgs e )
    {
      // A restyle happens each time the control becomes visible, before the base class raises
      // VisibleChanged.
      if( this.Visible )
        this.UpdateStyles();

      base.OnVisibleChanged( e );
    }

    /// <summary>
    /// Starts at the control's parent, never the control itself, and returns the first ancestor
    /// implementing IThemed, or null once the chain ends. For example, a ThemedControl inside a
    /// plain Panel inside a ThemedContainerControl gets the container, skipping the Panel.
    /// </summary>
    internal static IThemed GetNextIThemedParent( Control control )
    {
      while( control != null )
      {
        control = control.Parent;

        IThemed iThemed = control as IThemed;
        if( iThemed != null )
          return iThemed;
      }

      return null;
    }

    /// <summary>
    /// Restyles descendants that follow an inherited theme after an ancestor's theme changes. Each
    /// ambient themed child restyles itself and its own subtree. A themed child with its own theme
    /// is skipped together with its subtree, because its descendants resolve through it and its
    /// theme has not changed. Other controls are not restyled, but their children are searched
    /// recursively, so themed controls nested in plain containers are still reached.
    /// </summary>
    internal static void UpdateAmbientChildren( Control.ControlCollection subControls )
    {
      // Don't optimize this.
      foreach( Control child in subControls )
      {
        ThemedContainerControl themedContainerControl = child as ThemedContainerControl;
        if( themedContainerControl != null )
        {
          if( themedContainerControl.IsThemeAmbient )
            themedContainerControl.UpdateSelfAndAmbientChildren();

          continue;
        }

        ThemedControl themedControl = child as ThemedControl;
        if( themedControl != null )
        {
          if( themedControl.IsThemeAmbient )
            themedControl.UpdateSelfAndAmbientChildren();

          continue;
        }

        // ThemedScrollableControl is handled the same way through its IsThemeAmbient and
        // UpdateSelfAndAmbientChildren members.
        ThemedScrollableControl themedScrollableControl = child as ThemedScrollableControl;
        if( themedScrollableControl != null )
        {
          if( themedScrollableControl.IsThemeAmbient )
            themedScrollableControl.UpdateSelfAndAmbientChildren();

          continue;
        }

        Control.ControlCollection subControls2 = child.Controls;
        if( subControls2.Count > 0 )
          ThemedControl.UpdateAmbientChildren( subControls2 );
      }
    }
  }
}
