/*
 * Defines the abstract base for grid elements, whose appearance and behavior settings each resolve
 * in three steps: a stored value, then the value inherited from the ambient parent, then a
 * built-in default. Every settable property keeps its value in the base class's keyed property
 * store under a private static key. Each setter, and each Reset method, removes or stores that
 * entry, asks for a repaint or a layout pass, and then raises a change event held in a keyed
 * handler list. The parent chains (AmbientParent and ParentGrid) also drive visibility,
 * paintability, root-grid lookup and the path from any element to its GridControl and theme.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Xml.Serialization;
using System.Security.Permissions;
using System.ComponentModel.Design;
using System.Globalization;

using Xceed.Utils.Data;
using Xceed.UI;
using Xceed.Utils;
using Xceed.Grid.Reporting;
using Xceed.Utils.Exceptions;

namespace Xceed.Grid
{
  /// <summary>
  /// Abstract element that is also an IComponent, so designers can select it and edit its
  /// properties; it is hidden from the toolbox and from design-time component lists.
  /// </summary>
  [DesignTimeVisible( false )]
  [ToolboxItem( false )]
  [DefaultProperty( "BackColor" )]
  [DefaultEvent( "BackColorChanged" )]
  [Designer( "Xceed.Grid.Design.GridElementDesigner,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public abstract class GridElement : GridElementBase, IComponent
  {

    #region Base Property Constants
    
    /// <summary>
    /// Each key is a distinct object that is used only for its identity, so an entry in the
    /// property store or the handler list can never collide with another property's entry.
    /// Properties come in pairs: one key for the stored value and one for the change event.
    /// </summary>
    static private readonly object FontPropertyKey = new object();
    static private readonly object FontChangedEventKey = new object();

    static private readonly object ForeColorPropertyKey = new object();
    static private readonly object ForeColorChangedEventKey = new object();

    static private readonly object BackColorPropertyKey = new object();
    static private readonly object BackColorChangedEventKey = new object();

    static private readonly object ClipPartialLinePropertyKey = new object();
    static private readonly object ClipPartialLineChangedEventKey = new object();

    static private readonly object WordWrapPropertyKey = new object();
    static private readonly object WordWrapChangedEventKey = new object();

    static private readonly object HorizontalAlignmentPropertyKey = new object();
    static private readonly object HorizontalAlignmentChangedEventKey = new object();

    static private readonly object VerticalAlignmentPropertyKey = new object();
    static private readonly object VerticalAlignmentChangedEventKey = new object();

    static private readonly object TrimmingPropertyKey = new object();
    static private readonly object TrimmingChangedEventKey = new object();

    static private readonly object ReadOnlyPropertyKey = new object();
    static private readonly object ReadOnlyChangedEventKey = new object();

    static private readonly object ReportStylePropertyKey = new object();
    static private readonly object ReportStyleChangedEventKey = new object();

    static private readonly object VisiblePropertyKey = new object();
    static private readonly object VisibleChangedEventKey = new object();

    /// <summary>
    /// Tag has a value key but no event key, because changing Tag raises no event and triggers no
    /// repaint.
    /// </summary>
    static private readonly object TagPropertyKey = new object();

    static private readonly object OverrideUIStylePropertyKey = new object();
    static private readonly object OverrideUIStyleChangedEventKey = new object();

    #endregion

    #region Private Variables

    /// <summary>
    /// Holds the accessible object that AccessibilityObject creates on first use, so later reads
    /// return the same instance.
    /// </summary>
    static private readonly object AccessibilityObjectPropertyKey = new object();

    #endregion

    #region Protected Enums

    /// <summary>
    /// Three-state flag used by SetVisibleCore: True and False store an explicit value, and Ambient
    /// removes the stored value so the element falls back to its parent and default.
    /// </summary>
    protected enum AmbientBool
    {
      True = 1,
      False = 0,
      Ambient = -1
    }

    #endregion
    
    #region Private Variables

    /// <summary>
    /// Holds the ISite assigned through the explicit IComponent.Site implementation.
    /// </summary>
    static private readonly object SiteFieldKey = new object();

    #endregion
    
    #region Constructor

    /// <summary>
    /// Runs once, before this type is first used. It calls Licenser.Unlock only when the license
    /// manager reports design-time usage.
    /// </summary>
    static GridElement()
    {
      if( LicenseManager.UsageMode == LicenseUsageMode.Designtime )
        Licenser.Unlock();
    }

    protected GridElement()
    {
    }

    /// <summary>
    /// Passes the template to the base class. The template is later read by ReportStyle through
    /// IsTemplatePropertyDefined and Template.
    /// </summary>
    protected GridElement( GridElement template )
      : base( template )
    {
    }

    /// <summary>
    /// The flag is not read here, and the base class is initialized through its parameterless
    /// constructor rather than from a template.
    /// </summary>
    internal GridElement( bool minimumContentForMasterGridClonning )
    {
    }

    #endregion

    #region Abstract Members

    /// <summary>
    /// Grid that directly contains this element. GetRootGrid climbs these links to find the top
    /// grid, and SmartInvalidate asks this grid to recompute rectangles.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public abstract DetailGrid ParentGrid
    {
      get;
    }

    /// <summary>
    /// Element that supplies inherited values for every ambient property and visibility. When it is
    /// null, the Ambient getters fall back to the element's own defaults, and GetParentVisible
    /// treats the parent as visible.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public abstract GridElement AmbientParent
    {
      get;
    }

    public abstract void BringIntoView();

    #endregion

    #region Font Property (Settable)

    /// <summary>
    /// Font used to draw the element; a value stored locally wins over the font inherited from the
    /// ambient parent.
    /// </summary>
    [Description( "The font of the grid element." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public Font Font
    {
      get
      {
        // When the store holds no value and the font is not defined locally, the ambient font is
        // used. The default font is reached only when the property reports defined but no value
        // comes back.
        object o = this.GetPropertyValue( GridElement.FontPropertyKey );

        if( o != PropertyNotSetObject )
          return ( Font )o;

        if( this.IsFontAmbient == true )
          return this.AmbientFont;

        return this.DefaultFont;
      }
      set
      {
        // Null cannot be stored; assigning null clears the local font so the element inherits
        // again, and a change event is raised only if a value was actually removed.
        if( value == null )
        {
          this.ResetFont();
          return;
        }

        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.FontPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.FontPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.FontPropertyKey, value );
          // Passing true for both flags asks SmartInvalidate for a full layout pass whenever the
          // row's auto-height mode depends on the font, because a new font can change the row
          // height in either mode.
          this.SmartInvalidate( true, true );

          // The event fires after the value is stored and the invalidation is requested, so
          // handlers already read the new font.
          this.OnFontChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual Font DefaultFont
    {
      get
      {
        return Control.DefaultFont;
      }
    }

    /// <summary>
    /// Walks up one level. The parent's Font getter repeats the same resolution, so the lookup
    /// climbs until it finds an element with a stored font or reaches one with no ambient parent,
    /// which returns its own DefaultFont.
    /// </summary>
    protected virtual Font AmbientFont
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.Font;

        return this.DefaultFont;
      }
    }

    /// <summary>
    /// True while no font is stored locally; the designer can use this to show the value as
    /// inherited.
    /// </summary>
    [Browsable( false )]
    public virtual bool IsFontAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.FontPropertyKey ) == false );
      }
    }

    /// <summary>
    /// Acts only when a local font exists, so calling it twice raises FontChanged once. After the
    /// reset, layout is refreshed the same way as in the setter.
    /// </summary>
    public void ResetFont()
    {
      if( this.IsPropertyDefined( GridElement.FontPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.FontPropertyKey );
        this.SmartInvalidate( true, true );

        this.OnFontChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// True only when a local font is stored, so an inherited font is not written out.
    /// </summary>
    internal bool ShouldSerializeFont()
    {
      return ( this.IsPropertyDefined( GridElement.FontPropertyKey ) == true );
    }

    [Description( "Raised when the value of the Font property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler FontChanged
    {
      add
      {
        this.AddHandler( GridElement.FontChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.FontChangedEventKey, value );
      }
    }

    /// <summary>
    /// Raises FontChanged through the keyed handler list; overrides should call this base method or
    /// subscribers are not notified.
    /// </summary>
    protected virtual void OnFontChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.FontChangedEventKey, e );
    }

    #endregion

    #region ForeColor Property (Settable)

    /// <summary>
    /// Text color of the element, resolved as stored, then ambient, then default, like Font.
    /// </summary>
    [Description( "The foreground color of the grid element." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public Color ForeColor
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.ForeColorPropertyKey );

        if( o != PropertyNotSetObject )
          return ( Color )o;

        if( this.IsForeColorAmbient == true )
          return this.AmbientForeColor;

        return this.DefaultForeColor;
      }
      set
      {
        // Color.Empty plays the role that null plays for Font: assigning it clears the local color
        // instead of storing an empty color.
        if( value.IsEmpty == true )
        {
          this.ResetForeColor();
          return;
        }

        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.ForeColorPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.ForeColorPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.ForeColorPropertyKey, value );
          // A color change cannot affect sizes, so only a repaint is requested and no layout pass
          // is run.
          this.InvalidateSelfOrGrid();

          this.OnForeColorChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual Color DefaultForeColor
    {
      get
      {
        return Control.DefaultForeColor;
      }
    }

    /// <summary>
    /// Returns the parent's resolved ForeColor, so a color set on a grid reaches every descendant
    /// that has no color of its own.
    /// </summary>
    protected virtual Color AmbientForeColor
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.ForeColor;

        return this.DefaultForeColor;
      }
    }

    [Browsable( false )]
    public virtual bool IsForeColorAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.ForeColorPropertyKey ) == false );
      }
    }

    public void ResetForeColor()
    {
      if( this.IsPropertyDefined( GridElement.ForeColorPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.ForeColorPropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeForeColor()
    {
      return ( this.IsPropertyDefined( GridElement.ForeColorPropertyKey ) == true );
    }

    [Description( "Raised when the value of the ForeColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ForeColorChanged
    {
      add
      {
        this.AddHandler( GridElement.ForeColorChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.ForeColorChangedEventKey, value );
      }
    }

    protected virtual void OnForeColorChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.ForeColorChangedEventKey, e );
    }

    #endregion

    #region BackColor Property (Settable)

    /// <summary>
    /// Background color, with the same rules as ForeColor: Color.Empty resets the value, and a
    /// change only repaints.
    /// </summary>
    [Description( "The background color of the grid element." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public Color BackColor
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.BackColorPropertyKey );

        if( o != PropertyNotSetObject )
          return ( Color )o;

        if( this.IsBackColorAmbient == true )
          return this.AmbientBackColor;

        return this.DefaultBackColor;
      }
      set
      {
        if( value.IsEmpty == true )
        {
          this.ResetBackColor();
          return;
        }

        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.BackColorPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.BackColorPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.BackColorPropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnBackColorChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual Color DefaultBackColor
    {
      get
      {
        return Control.DefaultBackColor;
      }
    }

    protected virtual Color AmbientBackColor
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.BackColor;

        return this.DefaultBackColor;
      }
    }

    [Browsable( false )]
    public virtual bool IsBackColorAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.BackColorPropertyKey ) == false );
      }
    }

    public void ResetBackColor()
    {
      if( this.IsPropertyDefined( GridElement.BackColorPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.BackColorPropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnBackColorChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeBackColor()
    {
      return ( this.IsPropertyDefined( GridElement.BackColorPropertyKey ) == true );
    }

    [Description( "Raised when the value of the BackColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackColorChanged
    {
      add
      {
        this.AddHandler( GridElement.BackColorChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.BackColorChangedEventKey, value );
      }
    }

    protected virtual void OnBackColorChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.BackColorChangedEventKey, e );
    }

    #endregion

    #region ClipPartialLine Property (Settable)

    /// <summary>
    /// Boolean setting with no reset-on-assign value; both true and false are stored, and only
    /// ResetClipPartialLine returns the element to the inherited value.
    /// </summary>
    [Description( "Indicates if partial lines should be clipped." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool ClipPartialLine
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.ClipPartialLinePropertyKey );

        if( o != PropertyNotSetObject )
          return ( bool )o;

        if( this.IsClipPartialLineAmbient == true )
          return this.AmbientClipPartialLine;

        return this.DefaultClipPartialLine;
      }
      set
      {
        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.ClipPartialLinePropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.ClipPartialLinePropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.ClipPartialLinePropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnClipPartialLineChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Used when no element in the ambient chain stores a value; partial lines are clipped unless a
    /// value is set somewhere.
    /// </summary>
    protected virtual bool DefaultClipPartialLine
    {
      get
      {
        return true;
      }
    }

    protected virtual bool AmbientClipPartialLine
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.ClipPartialLine;

        return this.DefaultClipPartialLine;
      }
    }

    [Browsable( false )]
    public virtual bool IsClipPartialLineAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.ClipPartialLinePropertyKey ) == false );
      }
    }

    public void ResetClipPartialLine()
    {
      if( this.IsPropertyDefined( GridElement.ClipPartialLinePropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.ClipPartialLinePropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnClipPartialLineChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeClipPartialLine()
    {
      return ( this.IsPropertyDefined( GridElement.ClipPartialLinePropertyKey ) == true );
    }

    [Description( "Raised when the value of the ClipPartialLine property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ClipPartialLineChanged
    {
      add
      {
        this.AddHandler( GridElement.ClipPartialLineChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.ClipPartialLineChangedEventKey, value );
      }
    }

    protected virtual void OnClipPartialLineChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.ClipPartialLineChangedEventKey, e );
    }

    #endregion

    #region WordWrap Property (Settable)

    /// <summary>
    /// Controls text wrapping. Both true and false are stored; ResetWordWrap is the only way to
    /// inherit again.
    /// </summary>
    [Description( "Indicates if the text of the grid element should be wrapped." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public bool WordWrap
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.WordWrapPropertyKey );

        if( o != PropertyNotSetObject )
          return ( bool )o;

        if( this.IsWordWrapAmbient == true )
          return this.AmbientWordWrap;

        return this.DefaultWordWrap;
      }
      set
      {
        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.WordWrapPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.WordWrapPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.WordWrapPropertyKey, value );
          // Only the all-content flag is passed, so a row whose AutoHeightMode is AllContent
          // recomputes its layout. A row in Minimum mode only repaints, because wrapping is
          // treated as not affecting the minimum height.
          this.SmartInvalidate( false, true );

          this.OnWordWrapChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Wrapping is on when no element in the chain stores a value.
    /// </summary>
    protected virtual bool DefaultWordWrap
    {
      get
      {
        return true;
      }
    }

    protected virtual bool AmbientWordWrap
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.WordWrap;

        return this.DefaultWordWrap;
      }
    }

    [Browsable( false )]
    public virtual bool IsWordWrapAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.WordWrapPropertyKey ) == false );
      }
    }

    public void ResetWordWrap()
    {
      if( this.IsPropertyDefined( GridElement.WordWrapPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.WordWrapPropertyKey );
        this.SmartInvalidate( false, true );

        this.OnWordWrapChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeWordWrap()
    {
      return ( this.IsPropertyDefined( GridElement.WordWrapPropertyKey ) == true );
    }

    [Description( "Raised when the value of the WordWrap property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler WordWrapChanged
    {
      add
      {
        this.AddHandler( GridElement.WordWrapChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.WordWrapChangedEventKey, value );
      }
    }

    protected virtual void OnWordWrapChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.WordWrapChangedEventKey, e );
    }

    #endregion

    #region HorizontalAlignment Property (Settable)

    /// <summary>
    /// Horizontal placement of the content. HorizontalAlignment.Default is never stored and means
    /// "decide from the data", which Alignment resolves later.
    /// </summary>
    [Description( "The horizontal alignment of the grid element's content." )]
    [Category( "Appearance" )]
    [AmbientValue( HorizontalAlignment.Default )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public HorizontalAlignment HorizontalAlignment
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.HorizontalAlignmentPropertyKey );

        if( o != PropertyNotSetObject )
          return ( HorizontalAlignment )o;

        if( this.IsHorizontalAlignmentAmbient == true )
          return this.AmbientHorizontalAlignment;

        return this.DefaultHorizontalAlignment;
      }
      set
      {
        // Assigning Default clears the local value, the same way null clears Font.
        if( value == HorizontalAlignment.Default )
        {
          this.ResetHorizontalAlignment();
          return;
        }

        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.HorizontalAlignmentPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.HorizontalAlignmentPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.HorizontalAlignmentPropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnHorizontalAlignmentChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// The fallback is itself Default, so this property can return Default, and Alignment then
    /// converts it through GetDefaultHorizontalAlignment.
    /// </summary>
    protected virtual HorizontalAlignment DefaultHorizontalAlignment
    {
      get
      {
        return HorizontalAlignment.Default;
      }
    }

    protected virtual HorizontalAlignment AmbientHorizontalAlignment
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.HorizontalAlignment;

        return this.DefaultHorizontalAlignment;
      }
    }

    [Browsable( false )]
    public virtual bool IsHorizontalAlignmentAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.HorizontalAlignmentPropertyKey ) == false );
      }
    }

    public void ResetHorizontalAlignment()
    {
      if( this.IsPropertyDefined( GridElement.HorizontalAlignmentPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.HorizontalAlignmentPropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnHorizontalAlignmentChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeHorizontalAlignment()
    {
      return ( this.IsPropertyDefined( GridElement.HorizontalAlignmentPropertyKey ) == true );
    }

    [Description( "Raised when the value of the HorizontalAlignment property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler HorizontalAlignmentChanged
    {
      add
      {
        this.AddHandler( GridElement.HorizontalAlignmentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.HorizontalAlignmentChangedEventKey, value );
      }
    }

    protected virtual void OnHorizontalAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.HorizontalAlignmentChangedEventKey, e );
    }

    #endregion

    #region VerticalAlignment Property (Settable)

    /// <summary>
    /// Vertical placement of the content. VerticalAlignment.Default follows the same conventions as
    /// HorizontalAlignment.Default.
    /// </summary>
    [Description( "The vertical alignment of the grid element's content." )]
    [Category( "Appearance" )]
    [AmbientValue( VerticalAlignment.Default )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    public VerticalAlignment VerticalAlignment
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.VerticalAlignmentPropertyKey );

        if( o != PropertyNotSetObject )
          return ( VerticalAlignment )o;

        if( this.IsVerticalAlignmentAmbient == true )
          return this.AmbientVerticalAlignment;

        return this.DefaultVerticalAlignment;
      }
      set
      {
        if( value == VerticalAlignment.Default )
        {
          this.ResetVerticalAlignment();
          return;
        }

        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.VerticalAlignmentPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.VerticalAlignmentPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.VerticalAlignmentPropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnVerticalAlignmentChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual VerticalAlignment DefaultVerticalAlignment
    {
      get
      {
        return VerticalAlignment.Default;
      }
    }

    protected virtual VerticalAlignment AmbientVerticalAlignment
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.VerticalAlignment;

        return this.DefaultVerticalAlignment;
      }
    }

    [Browsable( false )]
    public virtual bool IsVerticalAlignmentAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.VerticalAlignmentPropertyKey ) == false );
      }
    }

    public void ResetVerticalAlignment()
    {
      if( this.IsPropertyDefined( GridElement.VerticalAlignmentPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.VerticalAlignmentPropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnVerticalAlignmentChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeVerticalAlignment()
    {
      return ( this.IsPropertyDefined( GridElement.VerticalAlignmentPropertyKey ) == true );
    }

    [Description( "Raised when the value of the VerticalAlignement property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler VerticalAlignmentChanged
    {
      add
      {
        this.AddHandler( GridElement.VerticalAlignmentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.VerticalAlignmentChangedEventKey, value );
      }
    }

    protected virtual void OnVerticalAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.VerticalAlignmentChangedEventKey, e );
    }

    #endregion

    #region Alignment Property (Gettable)

    /// <summary>
    /// Combines the two alignment properties into one ContentAlignment for drawing. Any Default
    /// value is first replaced by a data-type-based choice.
    /// </summary>
    [Browsable( false )]
    public ContentAlignment Alignment
    {
      get
      {
        VerticalAlignment vAlignment = this.VerticalAlignment;
        HorizontalAlignment hAlignment = this.HorizontalAlignment;

        // For example, an unset Int32 cell column resolves to Right and Top, which gives TopRight.
        // A nullable Boolean column resolves to Center and Center, which gives MiddleCenter.
        if( hAlignment == HorizontalAlignment.Default )
          hAlignment = this.GetDefaultHorizontalAlignment();

        if( vAlignment == VerticalAlignment.Default )
          vAlignment = this.GetDefaultVerticalAlignment();

        // Each of the three vertical values is paired with each of the three horizontal values,
        // giving nine results. Default cannot reach this point because it was replaced above.
        switch( vAlignment )
        {
          case VerticalAlignment.Top:
            if( hAlignment == HorizontalAlignment.Left )
              return ContentAlignment.TopLeft;

            else if( hAlignment == HorizontalAlignment.Center )
              return ContentAlignment.TopCenter;

            else if( hAlignment == HorizontalAlignment.Right )
              return ContentAlignment.TopRight;

            break;

          case VerticalAlignment.Center:
            if( hAlignment == HorizontalAlignment.Left )
              return ContentAlignment.MiddleLeft;

            else if( hAlignment == HorizontalAlignment.Center )
              return ContentAlignment.MiddleCenter;

            else if( hAlignment == HorizontalAlignment.Right )
              return ContentAlignment.MiddleRight;

            break;

          case VerticalAlignment.Bottom:
            if( hAlignment == HorizontalAlignment.Left )
              return ContentAlignment.BottomLeft;

            else if( hAlignment == HorizontalAlignment.Center )
              return ContentAlignment.BottomCenter;

            else if( hAlignment == HorizontalAlignment.Right )
              return ContentAlignment.BottomRight;

            break;
        }

        // Control never gets to this line, because all 2D combinations have been tested previously,
        // but C# forces us to write this statement. It will be executed if GridElement.HorizontalAlignment or
        // GridElement.VerticalAlignment were corrupted from the outside.

        throw new GridInternalException( "The values of the HorizontalAlignment or VerticalAlignment properties are set to unexcepted values." );
      }
    }

    /// <summary>
    /// Chooses the alignment used when HorizontalAlignment resolves to Default. Only a Cell with a
    /// parent column is inspected; any other element gets Left.
    /// </summary>
    internal HorizontalAlignment GetDefaultHorizontalAlignment()
    {
      Cell cell = this as Cell;

      if( cell != null )
      {
        Column column = cell.ParentColumn;

        if( column != null )
        {
          // handle the nullable types
          Type t = column.DataType;
          // Nullable column types are unwrapped, so an int? column aligns like int. A null
          // DataType skips the unwrap, matches none of the checks and yields Left.
          Type underlyingType = null;

          if( t != null )
            underlyingType = Nullable.GetUnderlyingType( t );

          if( underlyingType != null )
            t = underlyingType;

          // Integer, floating-point and decimal CLR types, and their Sql counterparts in this
          // list, are right-aligned. The Boolean type is centered, and every other type, such as
          // strings or dates, is left-aligned.
          if( t == SystemTypes.Int16Type ||
            t == SystemTypes.Int32Type ||
            t == SystemTypes.Int64Type ||
            t == SystemTypes.ByteType ||
            t == SystemTypes.DecimalType ||
            t == SystemTypes.DoubleType ||
            t == SystemTypes.SByteType ||
            t == SystemTypes.SingleType ||
            t == SystemTypes.UInt16Type ||
            t == SystemTypes.UInt32Type ||
            t == SystemTypes.UInt64Type ||
            t == SqlTypes.Int16Type ||
            t == SqlTypes.Int32Type ||
            t == SqlTypes.Int64Type ||
            t == SqlTypes.ByteType ||
            t == SqlTypes.DecimalType ||
            t == SqlTypes.DoubleType ||
            t == SqlTypes.SingleType )
          {
            return HorizontalAlignment.Right;
          }
          else if( t == SystemTypes.BooleanType )
          {
            return HorizontalAlignment.Center;
          }
        }
      }

      return HorizontalAlignment.Left;
    }

    /// <summary>
    /// Vertical counterpart of GetDefaultHorizontalAlignment: only a Boolean cell column, nullable
    /// or not, is centered, and everything else is placed at the top.
    /// </summary>
    internal VerticalAlignment GetDefaultVerticalAlignment()
    {
      Cell cell = this as Cell;

      if( cell != null )
      {
        Column column = cell.ParentColumn;

        if( column != null )
        {
          // handle the nullable types
          Type t = column.DataType;
          Type underlyingType = null;

          if( t != null )
            underlyingType = Nullable.GetUnderlyingType( t );

          if( underlyingType != null )
            t = underlyingType;

          if( t == SystemTypes.BooleanType )
            return VerticalAlignment.Center;
        }
      }

      return VerticalAlignment.Top;
    }

    #endregion

    #region Trimming Property (Settable)

    /// <summary>
    /// How text that overflows its bounds is cut. It resolves like the other ambient properties,
    /// and every StringTrimming value, including None, is stored as given.
    /// </summary>
    [Description( "Indicates how text displayed in the cell will be trimmed when it exceeds the edges of the layout rectangle." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public StringTrimming Trimming
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.TrimmingPropertyKey );

        if( o != PropertyNotSetObject )
          return ( StringTrimming )o;

        if( this.IsTrimmingAmbient == true )
          return this.AmbientTrimming;

        return this.DefaultTrimming;
      }
      set
      {
        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.TrimmingPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.TrimmingPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.TrimmingPropertyKey, value );
          // Trimming can change how many lines the text needs, so a row in AllContent mode
          // recomputes its layout, while Minimum mode only repaints.
          this.SmartInvalidate( false, true );

          this.OnTrimmingChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// With no stored value anywhere in the chain, overflowing text ends at a word boundary
    /// followed by an ellipsis.
    /// </summary>
    protected virtual StringTrimming DefaultTrimming
    {
      get
      {
        return StringTrimming.EllipsisWord;
      }
    }

    protected virtual StringTrimming AmbientTrimming
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.Trimming;

        return this.DefaultTrimming;
      }
    }

    [Browsable( false )]
    public virtual bool IsTrimmingAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.TrimmingPropertyKey ) == false );
      }
    }

    public void ResetTrimming()
    {
      if( this.IsPropertyDefined( GridElement.TrimmingPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.TrimmingPropertyKey );
        this.SmartInvalidate( false, true );

        this.OnTrimmingChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeTrimming()
    {
      return ( this.IsPropertyDefined( GridElement.TrimmingPropertyKey ) == true );
    }

    [Description( "Raised when the value of the Trimming property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler TrimmingChanged
    {
      add
      {
        this.AddHandler( GridElement.TrimmingChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.TrimmingChangedEventKey, value );
      }
    }

    protected virtual void OnTrimmingChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.TrimmingChangedEventKey, e );
    }

    #endregion

    #region ReadOnly Property Members (Settable)

    /// <summary>
    /// Whether the element's content may be edited, inherited through the ambient chain like the
    /// appearance properties; a change only repaints.
    /// </summary>
    [Description( "Indicates if the content of cells(s) can be edited." )]
    [Category( "Behavior" )]
    public bool ReadOnly
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.ReadOnlyPropertyKey );

        if( o != PropertyNotSetObject )
          return ( bool )o;

        if( this.IsReadOnlyAmbient == true )
          return this.AmbientReadOnly;

        return this.DefaultReadOnly;
      }
      set
      {
        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.ReadOnlyPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.ReadOnlyPropertyKey ) ) == false )
        {
          this.SetPropertyValue( GridElement.ReadOnlyPropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnReadOnlyChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Editing is allowed unless some element in the chain stores true.
    /// </summary>
    protected virtual bool DefaultReadOnly
    {
      get
      {
        return false;
      }
    }

    protected virtual bool AmbientReadOnly
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.ReadOnly;

        return this.DefaultReadOnly;
      }
    }

    [Browsable( false )]
    public virtual bool IsReadOnlyAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.ReadOnlyPropertyKey ) == false );
      }
    }

    public void ResetReadOnly()
    {
      if( this.IsPropertyDefined( GridElement.ReadOnlyPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.ReadOnlyPropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnReadOnlyChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeReadOnly()
    {
      return ( this.IsPropertyDefined( GridElement.ReadOnlyPropertyKey ) == true );
    }

    [Description( "Raised when the value of the ReadOnly property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ReadOnlyChanged
    {
      add
      {
        this.AddHandler( GridElement.ReadOnlyChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.ReadOnlyChangedEventKey, value );
      }
    }

    protected virtual void OnReadOnlyChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.ReadOnlyChangedEventKey, e );
    }

    #endregion

    #region ReportStyle Property (Settable)

    /// <summary>
    /// Report style of this element. Unlike the other properties, it is never inherited from the
    /// ambient parent: each element gets its own instance, either copied from its template or newly
    /// created.
    /// </summary>
    [Description( "The report style of the grid element." )]
    [Category( "Appearance" )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public GridElementReportStyle ReportStyle
    {
      get
      {
        // Special handling: We cannot use GetPropertyValue(PropertyNotSetObject) 
        // here, because a Template record may
        // return SyleDefinitions when using its
        // GetPropertyValue(). Continuous retrieving can lead to massive overhead.
        object o = this.GetEntryValue( GridElement.ReportStylePropertyKey );

        // GetEntryValue reads only this element's own entry, so a style already created for this
        // element is returned directly.
        if( o != null )
          return ( GridElementReportStyle )o;

        // When the template defines a report style, this element receives a clone rather than the
        // template's instance, so later edits here do not change the template.
        if( this.IsTemplatePropertyDefined( GridElement.ReportStylePropertyKey ) == true )
        {
          GridElement templ = ( GridElement )this.Template;
          o = templ.GetReportStyleCore().Clone() as GridElementReportStyle;
        }
        else
        {
          o = this.CreateReportStyle();
        }

        // Reading the property stores the style, so even a plain read makes a style exist for this
        // element. Later reads return the same object.
        this.SetPropertyValue( GridElement.ReportStylePropertyKey, o );
        return ( GridElementReportStyle )o;
      }
    }

    /// <summary>
    /// Returns whatever the store gives for the report-style key, or null when nothing is set;
    /// unlike ReportStyle, it never creates a style.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [StrongNameIdentityPermissionAttribute( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    public GridElementReportStyle GetReportStyleCore()
    {
      object o = this.GetPropertyValue( GridElement.ReportStylePropertyKey );

      if( o != PropertyNotSetObject )
      {
        return ( GridElementReportStyle )o;
      }

      return null;
    }

    /// <summary>
    /// Reports whether a report style entry exists. Reading ReportStyle creates one, so this can
    /// change without any explicit assignment.
    /// </summary>
    [Browsable( false )]
    public bool IsReportStyleDefined
    {
      get
      {
        return this.IsPropertyDefined( GridElement.ReportStylePropertyKey );
      }
    }

    /// <summary>
    /// Drops the style so the next read of ReportStyle builds a fresh one. No repaint is requested
    /// and no event is raised.
    /// </summary>
    public void ResetReportStyle()
    {
      if( this.IsPropertyDefined( GridElement.ReportStylePropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.ReportStylePropertyKey );
      }
    }

    /// <summary>
    /// Factory used by ReportStyle when no template style exists; subclasses override it to supply
    /// a more specific style type.
    /// </summary>
    internal virtual GridElementReportStyle CreateReportStyle()
    {
      return new GridElementReportStyle();
    }
    #endregion

    #region Visible Members (Settable)

    /// <summary>
    /// Effective visibility: an element counts as visible only if it is visible itself and its
    /// ambient parent is visible too.
    /// </summary>
    [Description( "Indicated if the GridElement is visible." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( false )]
    public bool Visible
    {
      get
      {
        // Resolution: a stored false always gives false; a stored true gives the parent's
        // visibility; with nothing stored, the result is DefaultVisible when the parent is visible
        // and false otherwise.
        object o = this.GetPropertyValue( GridElement.VisiblePropertyKey );

        if( o != PropertyNotSetObject )
        {
          bool isSelfVisible = ( bool )o;

          if( isSelfVisible == false )
            return false;

          return this.ParentVisible;
        }
        else if( this.ParentVisible == true )
        {
          return this.DefaultVisible;
        }

        // Nothing is stored and the parent is hidden, so the element is hidden regardless of its
        // default.
        return false;
      }
      set
      {
        // Only set the property, if its not defined already (performance optimization)
        if( this.IsPropertyDefined( GridElement.VisiblePropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.VisiblePropertyKey ) ) == false )
        {
          // The new value is stored through SetVisibleCore, so subclasses can react to it. Storing
          // true under a hidden parent still leaves the getter returning false.
          this.SetVisibleCore( value ? AmbientBool.True : AmbientBool.False );
          this.InvalidateSelfOrGrid();

          this.OnVisibleChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual bool DefaultVisible
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Maps the three-state flag onto the store: True and False store a boolean, and Ambient
    /// removes the entry so the getter falls back to the parent and default.
    /// </summary>
    protected virtual void SetVisibleCore( AmbientBool visible )
    {
      if( visible == AmbientBool.False )
      {
        this.SetPropertyValue( GridElement.VisiblePropertyKey, false );
      }
      else if( visible == AmbientBool.True )
      {
        this.SetPropertyValue( GridElement.VisiblePropertyKey, true );
      }
      else
      {
        this.RemovePropertyValue( GridElement.VisiblePropertyKey );
      }
    }

    /// <summary>
    /// Wrapper over the virtual GetParentVisible, which subclasses can override.
    /// </summary>
    protected bool ParentVisible
    {
      get
      {
        return this.GetParentVisible();
      }
    }

    /// <summary>
    /// An element with no ambient parent treats its parent as visible. Otherwise the result is the
    /// parent's full Visible value, which itself recurses upward.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual bool GetParentVisible()
    {
      GridElement ambientParent = this.AmbientParent;

      return ( ambientParent == null || ambientParent.Visible );
    }

    /// <summary>
    /// Visibility of this element alone, ignoring its parents: the stored value, or DefaultVisible
    /// when nothing is stored. GetPaintableAssumingParentIsPaintable uses it.
    /// </summary>
    internal bool MySelfVisible
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.VisiblePropertyKey );

        if( o != PropertyNotSetObject )
          return ( bool )o;

        return this.DefaultVisible;
      }
    }

    /// <summary>
    /// Goes through SetVisibleCore with Ambient rather than removing the entry directly, so
    /// subclass overrides of SetVisibleCore also see resets.
    /// </summary>
    public void ResetVisible()
    {
      if( this.IsPropertyDefined( GridElement.VisiblePropertyKey ) == true )
      {
        this.SetVisibleCore( AmbientBool.Ambient );
        this.InvalidateSelfOrGrid();
        this.OnVisibleChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeVisible()
    {
      return ( this.IsPropertyDefined( GridElement.VisiblePropertyKey ) == true );
    }

    [Description( "Raised when the value of the Visible property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler VisibleChanged
    {
      add
      {
        this.AddHandler( GridElement.VisibleChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.VisibleChangedEventKey, value );
      }
    }

    protected virtual void OnVisibleChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.VisibleChangedEventKey, e );
    }

    #endregion

    #region Theme Property

    /// <summary>
    /// Theme of the hosting GridControl, or null while the element is not attached to a grid
    /// control.
    /// </summary>
    protected internal Theme Theme
    {
      get
      {
        GridControl gridControl = this.GridControl;

        if( gridControl == null )
          return null;

        return gridControl.Theme;
      }
    }

    #endregion

    #region Tag Property (Settable)

    /// <summary>
    /// Arbitrary user data. It has no ambient inheritance, no change event and no repaint.
    /// </summary>
    [Description( "The object that contains data about the grid element" )]
    [Category( "Data" )]
    [TypeConverter( typeof( StringConverter ) )]
    [ApplyToDesigner( true )]
    public object Tag
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.TagPropertyKey );

        if( o != PropertyNotSetObject )
          return o;

        return this.DefaultTag;
      }
      set
      {
        // Null cannot be stored; it clears the entry, and the getter then returns DefaultTag.
        if( value == null )
        {
          this.ResetTag();
        }
        else if( this.IsPropertyDefined( GridElement.TagPropertyKey ) == false ||
          value.Equals( this.GetPropertyValue( GridElement.TagPropertyKey ) ) == false )
        {
          // Equality uses the value's own Equals, so assigning an object equal to the stored one
          // keeps the original instance.
          this.SetPropertyValue( GridElement.TagPropertyKey, value );
        }
      }
    }

    protected virtual object DefaultTag
    {
      get
      {
        return null;
      }
    }

    public void ResetTag()
    {
      if( this.IsPropertyDefined( GridElement.TagPropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.TagPropertyKey );
      }
    }

    internal bool ShouldSerializeTag()
    {
      return ( this.IsPropertyDefined( GridElement.TagPropertyKey ) == true );
    }

    #endregion

    #region OverrideUIStyle Property (Settable)

    /// <summary>
    /// Boolean inherited through the ambient chain like ReadOnly; a change triggers a repaint and
    /// raises OverrideUIStyleChanged.
    /// </summary>
    [Description( "Indicates whether the content of cells can be edited." )]
    [Category( "Behavior" )]
    public bool OverrideUIStyle
    {
      get
      {
        object o = this.GetPropertyValue( GridElement.OverrideUIStylePropertyKey );

        if( o != PropertyNotSetObject )
          return ( bool )o;

        if( this.IsOverrideUIStyleAmbient == true )
          return this.AmbientOverrideUIStyle;

        return this.DefaultOverrideUIStyle;
      }
      set
      {
        // The stored entry is unboxed to bool for the comparison.
        if( this.IsPropertyDefined( GridElement.OverrideUIStylePropertyKey ) == false ||
          ( bool )this.GetPropertyValue( GridElement.OverrideUIStylePropertyKey ) != value )
        {
          this.SetPropertyValue( GridElement.OverrideUIStylePropertyKey, value );
          this.InvalidateSelfOrGrid();

          this.OnOverrideUIStyleChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual bool AmbientOverrideUIStyle
    {
      get
      {
        GridElement ambientParent = this.AmbientParent;

        if( ambientParent != null )
          return ambientParent.OverrideUIStyle;

        return this.DefaultOverrideUIStyle;
      }
    }

    [Browsable( false )]
    public virtual bool IsOverrideUIStyleAmbient
    {
      get
      {
        return ( this.IsPropertyDefined( GridElement.OverrideUIStylePropertyKey ) == false );
      }
    }

    /// <summary>
    /// Unless an element in the chain stores true, the value is false.
    /// </summary>
    protected virtual bool DefaultOverrideUIStyle
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// Same test as IsOverrideUIStyleAmbient with the opposite result, excluded from XML
    /// serialization and from the property grid.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsOverrideUIStyleDefined
    {
      get
      {
        return this.IsPropertyDefined( GridElement.OverrideUIStylePropertyKey );
      }
    }

    public void ResetOverrideUIStyle()
    {
      if( this.IsPropertyDefined( GridElement.OverrideUIStylePropertyKey ) == true )
      {
        this.RemovePropertyValue( GridElement.OverrideUIStylePropertyKey );
        this.InvalidateSelfOrGrid();

        this.OnOverrideUIStyleChanged( EventArgs.Empty );
      }
    }

    internal bool ShouldSerializeOverrideUIStyle()
    {
      return ( this.IsPropertyDefined( GridElement.OverrideUIStylePropertyKey ) == true );
    }

    [Description( "Raised when the value of the OverrideUIStyle property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler OverrideUIStyleChanged
    {
      add
      {
        this.AddHandler( GridElement.OverrideUIStyleChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( GridElement.OverrideUIStyleChangedEventKey, value );
      }
    }

    protected virtual void OnOverrideUIStyleChanged( EventArgs e )
    {
      this.RaiseEvent( GridElement.OverrideUIStyleChangedEventKey, e );
    }

    #endregion

    #region GridControl Property (Gettable)

    /// <summary>
    /// Found by climbing to the root master grid. It is null when the element is not under a
    /// MasterGrid or the root has no control.
    /// </summary>
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public GridControl GridControl
    {
      get
      {
        MasterGrid rootGrid = this.GetRootGrid();

        if( rootGrid != null )
          return rootGrid.InternalGridControl;

        return null;
      }
    }

    #endregion

    #region ResetStyle Method

    /// <summary>
    /// Clears the local appearance settings so the element inherits them again. ReadOnly, Visible,
    /// Tag and ReportStyle are kept. Each reset raises its event only if a value was stored.
    /// </summary>
    public virtual void ResetStyle()
    {
      this.ResetFont();
      this.ResetForeColor();
      this.ResetBackColor();
      this.ResetClipPartialLine();
      this.ResetWordWrap();
      this.ResetHorizontalAlignment();
      this.ResetVerticalAlignment();
      this.ResetTrimming();
      this.ResetOverrideUIStyle();
    }

	#endregion ResetStyle Method

    #region GridCanBePaintable Property (Gettable)

    /// <summary>
    /// True only if this element and every element up its ambient chain allow painting. An element
    /// whose ambient parent is null returns false here, so the top of the chain must override this
    /// to end the recursion with true.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual bool GetCanBePaintable()
    {
      if( this.GetCanBePaintableAssumingParentIsPaintable() == false )
        return false;

      GridElement ambientParent = this.AmbientParent;

      if( ambientParent == null )
        return false;

      return ambientParent.GetCanBePaintable();
    }

    /// <summary>
    /// Hook for subclasses; the base element places no condition of its own, so only its ancestors
    /// decide.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual bool GetCanBePaintableAssumingParentIsPaintable()
    {
      return true;
    }

    #endregion

    #region GridPaintable Property (Gettable)

    /// <summary>
    /// Like GetCanBePaintable, but each level must also be visible on its own. The recursion
    /// therefore requires every element in the chain to be visible through MySelfVisible and again
    /// ends with false at a null parent unless overridden.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual bool GetPaintable()
    {
      if( this.GetPaintableAssumingParentIsPaintable() == false )
        return false;

      GridElement ambientParent = this.AmbientParent;

      if( ambientParent == null )
        return false;

      return ambientParent.GetPaintable();
    }

    /// <summary>
    /// Uses MySelfVisible rather than Visible, because GetPaintable already checks the parents
    /// through the recursion and calling Visible would walk the chain twice.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual bool GetPaintableAssumingParentIsPaintable()
    {
      return this.MySelfVisible;
    }

    #endregion

    #region GetRootGrid Method

    /// <summary>
    /// Walks ParentGrid links to the top. For example, a cell in detail grid D under master M
    /// starts at D, moves to M, finds no parent, and returns M.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual MasterGrid GetRootGrid()
    {
      DetailGrid ascendParent = this.ParentGrid;
      // The element itself is the starting candidate when it is a grid, so a top-level MasterGrid
      // with no parent returns itself.
      DetailGrid retval = this as DetailGrid;

      while( ascendParent != null )
      {
        retval = ascendParent;
        ascendParent = ascendParent.ParentGrid;
      }

      // Null when the topmost grid is not a MasterGrid, or when the element is not a grid and has
      // no parent grid.
      return retval as MasterGrid;
    }

    #endregion

    #region MakeVisible Method

    /// <summary>
    /// Makes the element visible while storing as little as possible. It removes the local value
    /// when inheritance alone would show the element, and stores true only when that is not enough.
    /// </summary>
    internal void MakeVisible()
    {
      if( this.ParentVisible == true && this.DefaultVisible == true )
      {
        // Under a visible parent with a default of true, clearing the local value is enough; the
        // check below stores true only if a subclass still reports the element hidden.
        this.ResetVisible();
        
        if( this.Visible == false )
          this.Visible = true;
      }
      else
      {
        // Otherwise an explicit true is stored. Under a hidden parent, Visible still reads false
        // until the parent is shown.
        this.Visible = true;
      }
    }

    #endregion

    #region SmartInvalidate Method

    /// <summary>
    /// Chooses between a full layout pass and a plain repaint. affectsMinimum marks changes that
    /// matter for rows sized in AutoHeightMode.Minimum, and affectsAllContents marks changes that
    /// matter for AllContent rows.
    /// </summary>
    internal void SmartInvalidate( bool affectsMinimum, bool affectsAllContents )
    {
      // Elements that are neither rows nor cells of a row redo the layout whenever either flag is
      // set.
      bool invalidate = ( affectsMinimum || affectsAllContents );
      Row row = this as Row;

      if( row == null )
      {
        Cell cell = this as Cell;

        if( cell != null )
        {
          row = cell.ParentRow;
        }
      }

      // For a row, or a cell's parent row, only the flag matching the row's mode counts. For
      // example, SmartInvalidate(false, true) on a row in Minimum mode gives false, so it only
      // repaints.
      if( row != null )
      {
        AutoHeightMode autoHeightMode = row.AutoHeightMode;

        invalidate =
          ( ( ( affectsMinimum == true ) && ( autoHeightMode == AutoHeightMode.Minimum ) ) ||
          ( ( affectsAllContents == true ) && ( autoHeightMode == AutoHeightMode.AllContent ) ) );
      }

      // Layout is redone by the parent grid recomputing its rectangles. An element without a
      // parent grid gets neither a layout pass nor a repaint on this path.
      if( invalidate )
      {
        DetailGrid grid = this.ParentGrid;

        if( grid != null )
        {
          grid.UpdateRectangles();
        }
      }
      else
      {
        this.InvalidateSelfOrGrid();
      }
    }

    /// <summary>
    /// Repaints just this element when it is a VisualGridElement; otherwise the whole grid control
    /// is invalidated. Nothing happens when the element is not attached to a control.
    /// </summary>
    private void InvalidateSelfOrGrid()
    {
      VisualGridElement visualSelf = this as VisualGridElement;

      if( visualSelf != null )
      {
        visualSelf.Invalidate();
      }
      else
      {
        GridControl gridControl = this.GridControl;

        if( gridControl != null )
          gridControl.Invalidate();
      }
    }

    #endregion

    #region CreateAccessibilityInstance Method

    /// <summary>
    /// Factory for the accessible object; the base returns null, so elements that do not override
    /// it have no accessible object.
    /// </summary>
    [StrongNameIdentityPermissionAttribute( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071e9d3e8fb4b521b04ea8f76d94c5fe657793ff51e88dd9dd1ad6d05652545" +
 "4770a74b63478a1b63ed2ad979e65bee25de44ba686242ce430f0c7df1475c18beb5467555f740" +
 "961a969e5e411ca4567c73b471f32815041356c9a106309d46ef9f232cb4bb0b0746475b5db8ce" +
 "1d4fcf17d99a80a0f7205dfd03d43b109583c2" )]
    internal virtual GridElementAccessibleObject CreateAccessibilityInstance()
    {
      return null;
    }

    #endregion

    #region AccessibilityObject Property (Gettable)

    /// <summary>
    /// Created on first read and then kept in the store, so the factory normally runs once per
    /// element.
    /// </summary>
    internal GridElementAccessibleObject AccessibilityObject
    {
      get
      {
        if( this.GetPropertyValue( GridElement.AccessibilityObjectPropertyKey ) == PropertyNotSetObject )
        {
          object a = this.CreateAccessibilityInstance();

          this.SetPropertyValue( GridElement.AccessibilityObjectPropertyKey, a );
        }

        return this.GetPropertyValue( GridElement.AccessibilityObjectPropertyKey ) as GridElementAccessibleObject;
      }
    }

    #endregion

    #region GenerateAccessibleName Method

    /// <summary>
    /// Turns an identifier into a readable name: each uppercase ASCII letter after the first
    /// character becomes a space plus the lowercase letter, and each digit after the first
    /// character gets a space before it. For example, "FirstName2" becomes "First name 2". The
    /// argument must not be null, because its Length is read without a check; an empty string gives
    /// an empty result.
    /// </summary>
    internal static string GenerateAccessibleName( string unformatedText )
    {
      StringBuilder name = new StringBuilder( 64 );

      bool first = true;
      bool lastIsSpace = false;

      for( int i = 0; i < unformatedText.Length; i++ )
      {
        char currentChar = unformatedText[ i ];

        if( ( currentChar >= 'A' ) && ( currentChar <= 'Z' ) && ( first == false ) )
        {
          if( lastIsSpace == false )
            name.Append( ' ' );

          name.Append( currentChar.ToString().ToLower( System.Globalization.CultureInfo.InvariantCulture ) );
        }
        else if( ( currentChar >= '0' ) && ( currentChar <= '9' ) && ( first == false ) )
        {
          // No extra space is added after an existing space, so "Row 2" stays "Row 2".
          if( lastIsSpace == false )
            name.Append( ' ' );

          name.Append( currentChar );
        }
        else
        {
          // The first character keeps its case, and everything that is not an uppercase ASCII
          // letter or a digit is copied unchanged.
          name.Append( currentChar );
        }

        // Tracks only the source character, so a space is skipped after a literal space but not
        // after an inserted one.
        lastIsSpace = ( currentChar == ' ' );
        first = false;
      }

      return name.ToString();
    }

    #endregion

    #region IComponent Members

    /// <summary>
    /// Handlers passed to add and remove are dropped, so subscribers to IComponent.Disposed are
    /// never stored or called.
    /// </summary>
    event EventHandler IComponent.Disposed
    {
      add
      {
        // This is not wanted within GridElement.
      }
      remove
      {
        // This is not wanted within GridElement.
      }
    }

    /// <summary>
    /// The site is kept in the property store rather than in a field, like every other per-element
    /// value.
    /// </summary>
    ISite IComponent.Site
    {
      get
      {
        return this.GetPropertyValue( GridElement.SiteFieldKey ) as ISite;
      }
      set
      {
        this.SetPropertyValue( GridElement.SiteFieldKey, value );
      }
    }
    #endregion

    /// <summary>
    /// Explicit IDisposable implementation with an empty body; disposing an element releases
    /// nothing and raises no event.
    /// </summary>
    void IDisposable.Dispose()
    {
    }
  }
}
