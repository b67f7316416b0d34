/*
 * Base class for grid elements that take up screen space. It keeps appearance settings (drop
 * permission, background image and its placement, gradient map, hot-state style) in the inherited
 * keyed property store. It raises change, mouse, key, drag-drop and paint events through keyed
 * handler lists, and it maps its coordinates through the owning grid's paint manager. Every stored
 * property follows one pattern: the getter returns the local entry or an overridable Default
 * value, and the setter stores only a real change, then invalidates and raises the matching event.
 * Reset and ShouldSerialize limit designer output to locally set values. GetDisplayVisualStyle
 * merges the element's own look with a state style (parent grid selection, inactive selection or
 * error, or the element's hot style). PaintVisualStyle draws that merged style as a colour fill,
 * then a gradient, then an image.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xceed.Grid.Reporting;
using Xceed.Utils.Drawing;
using Xceed.UI;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Xceed.Grid
{
  /// <summary>
  /// Abstract, so only derived element types are ever created. The Click event declared below is
  /// what the designer opens by default.
  /// </summary>
  [DefaultEvent( "Click" )]
  public abstract class VisualGridElement : GridElement
  {
    #region Protected Constructors

    /// <summary>
    /// Nothing is stored at construction; every appearance property resolves to its Default value
    /// until set.
    /// </summary>
    protected VisualGridElement()
      : base()
    { }

    /// <summary>
    /// Passes the template to the base class. The GradientMap and HotVisualStyle getters later read
    /// Template and IsTemplatePropertyDefined to seed their local value from it.
    /// </summary>
    protected VisualGridElement( VisualGridElement template )
      : base( template )
    { }

    #endregion Protected Constructors

    #region Public Properties

    [Category( "Behavior" )]
    [Description( "Indicates whether the grid element can accept data that the user drags onto it." )]
    public bool AllowDrop
    {
      // PropertyNotSetObject marks an absent entry, so a stored false is returned as false instead
      // of falling back to DefaultAllowDrop.
      get
      {
        // first check if property has been set locally, if so, take it
        object val = this.GetPropertyValue( VisualGridElement.AllowDropPropertyKey );
        if( val != PropertyNotSetObject )
          return (bool)val;

        return DefaultAllowDrop;
      }

      // Stores the value and raises AllowDropChanged when there is no local entry or the boxed
      // value differs. Assigning the same value twice raises nothing the second time. Assigning
      // false still creates a local entry, which ShouldSerializeAllowDrop then reports. Unlike the
      // image setters, no repaint is requested here.
      set
      {
        // if a local setting already exists, save as props below
        if( !IsPropertyDefined( VisualGridElement.AllowDropPropertyKey ) ||
            !value.Equals( this.GetPropertyValue( VisualGridElement.AllowDropPropertyKey ) ) )
        {
          base.SetPropertyValue( VisualGridElement.AllowDropPropertyKey, value );
          this.OnAllowDropChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Derived elements override this to change the value used when nothing is set locally.
    /// </summary>
    protected virtual bool DefaultAllowDrop
    {
      get
      {
        return false;
      }
    }
    /// <summary>
    /// Removing the entry makes the getter fall back to DefaultAllowDrop. The event fires only if
    /// an entry actually existed, so calling this twice raises it at most once.
    /// </summary>
    public void ResetAllowDrop()
    {
      if( IsPropertyDefined( VisualGridElement.AllowDropPropertyKey ) )
      {
        base.RemovePropertyValue( VisualGridElement.AllowDropPropertyKey );
        this.OnAllowDropChanged( EventArgs.Empty );
      }
    }
    /// <summary>
    /// Found by name by the designer serializer. It is true exactly when a local entry exists,
    /// whatever its value.
    /// </summary>
    private bool ShouldSerializeAllowDrop()
    {
      return this.IsPropertyDefined( VisualGridElement.AllowDropPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the AllowDrop property is changed." )]
    public event EventHandler AllowDropChanged
    {
      // Handlers live in the base class's keyed handler list under AllowDropChangedEventKey, not
      // in a delegate field of this class.
      add
      {
        this.AddHandler( VisualGridElement.AllowDropChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.AllowDropChangedEventKey, value );
      }
    }
    /// <summary>
    /// Called after the store has changed, so handlers already read the new value.
    /// </summary>
    protected virtual void OnAllowDropChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.AllowDropChangedEventKey, e );
    }

    [Localizable( true )]
    [Category( "Appearance" )]
    [Description( "The background image of the grid element." )]
    [ApplyToDesigner( true )]
    [AmbientValue( ( string ) null )]
    public Image BackgroundImage
    {
      get
      {
        // first check if property has been set locally, if so, take it
        object val = this.GetPropertyValue( VisualGridElement.BackgroundImagePropertyKey );
        if( val != PropertyNotSetObject )
          return (Image)val;

        return DefaultBackgroundImage;
      }
      // A null value is handled as a reset request, so null is never stored locally; the null
      // AmbientValue tells the designer the same thing. The change test uses reference inequality,
      // so a different Image object with identical content is still stored, repainted and
      // announced.
      set
      {
        if( value == null )
        {
          this.ResetBackgroundImage();
        }
        else if( !IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey ) ||
          ( (Image)this.GetPropertyValue( VisualGridElement.BackgroundImagePropertyKey ) != value ) )
        {
          base.SetPropertyValue( VisualGridElement.BackgroundImagePropertyKey, value );
          this.Invalidate();
          this.OnBackgroundImageChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// With a null default, no image is drawn unless one is set locally or comes from a state style
    /// in GetDisplayVisualStyle.
    /// </summary>
    protected virtual Image DefaultBackgroundImage
    {
      get
      {
        return null;
      }
    }
    /// <summary>
    /// Invalidates and raises the event only when a local image existed. The BackgroundImage setter
    /// also routes null here.
    /// </summary>
    public void ResetBackgroundImage()
    {
      if( IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey ) )
      {
        base.RemovePropertyValue( VisualGridElement.BackgroundImagePropertyKey );
        this.Invalidate();
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }
    /// <summary>
    /// True exactly when a local image is stored.
    /// </summary>
    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImage property is changed." )]
    public event EventHandler BackgroundImageChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageChangedEventKey, value );
      }
    }
    /// <summary>
    /// Raised after the store change and the Invalidate call, so the repaint request is already
    /// queued when handlers run.
    /// </summary>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageChangedEventKey, e );
    }

    [Category( "Appearance" )]
    [Description( "The alignment of the grid element's background image." )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [AmbientValue( ( ContentAlignment ) ( -1 ) )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        // first check if property has been set locally, if so, take it
        object val = this.GetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey );
        if( val != PropertyNotSetObject )
          return (ContentAlignment)val;

        return DefaultBackgroundImageAlignment;
      }
      // (ContentAlignment)(-1) is a sentinel outside the enum and matches the AmbientValue.
      // Assigning it resets to DefaultBackgroundImageAlignment (MiddleCenter) instead of storing
      // it. Other values are compared with Equals against the boxed stored value.
      set
      {
        if( value == (ContentAlignment)( -1 ) )
        {
          this.ResetBackgroundImageAlignment();
        }
        else if( !IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey ) ||
          ( !( value ).Equals( GetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey ) ) ) )
        {
          base.SetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey, value );
          this.Invalidate();
          this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
        }
      }
    }
    /// <summary>
    /// Used when no local entry exists. PaintVisualStyle passes the resolved value to
    /// DrawTool.DrawImage.
    /// </summary>
    protected virtual ContentAlignment DefaultBackgroundImageAlignment
    {
      get
      {
        return ContentAlignment.MiddleCenter;
      }
    }
    /// <summary>
    /// Same shape as ResetBackgroundImage: remove, repaint, then notify, and only if an entry
    /// existed.
    /// </summary>
    public void ResetBackgroundImageAlignment()
    {
      if( IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey ) )
      {
        base.RemovePropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey );
        this.Invalidate();
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }
    private bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageAlignment property is changed." )]
    public event EventHandler BackgroundImageAlignmentChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageAlignmentChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageAlignmentChangedEventKey, value );
      }
    }
    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageAlignmentChangedEventKey, e );
    }

    [Category( "Appearance" )]
    [Description( "The style of the grid element's background image." )]
    [Localizable( true )]
    [ApplyToDesigner( true )]
    [AmbientValue( ( ImageStyle ) ( -1 ) )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        // first check if property has been set locally, if so, take it
        object val = this.GetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey );
        if( val != PropertyNotSetObject )
          return (ImageStyle)val;

        return DefaultBackgroundImageStyle;
      }
      // (ImageStyle)(-1) is the reset sentinel, matching the AmbientValue. Other values are stored
      // only when they differ by Equals from the stored entry.
      set
      {
        if( value == ( (ImageStyle)( -1 ) ) )
        {
          this.ResetBackgroundImageStyle();
        }
        else if( !IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey ) ||
          ( !( value ).Equals( GetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey ) ) ) )
        {
          base.SetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey, value );
          this.Invalidate();
          this.OnBackgroundImageStyleChanged( EventArgs.Empty );
        }
      }
    }
    /// <summary>
    /// PaintVisualStyle casts this enum to the drawing library's ImageStyle by numeric value, so
    /// the members of the two enums must line up.
    /// </summary>
    protected virtual ImageStyle DefaultBackgroundImageStyle
    {
      get
      {
        return ImageStyle.Align;
      }
    }
    /// <summary>
    /// Repaints and raises BackgroundImageStyleChanged only when a local style was removed.
    /// </summary>
    public void ResetBackgroundImageStyle()
    {
      if( IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey ) )
      {
        base.RemovePropertyValue( VisualGridElement.BackgroundImageStylePropertyKey );
        this.Invalidate();
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }
    private bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BackgroundImageStyle property is changed." )]
    public event EventHandler BackgroundImageStyleChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageStyleChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageStyleChangedEventKey, value );
      }
    }
    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageStyleChangedEventKey, e );
    }

    [ApplyToDesigner( true )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Localizable( true )]
    [Category( "Appearance" )]
    [Description( "Represents the GradientMap of the visual grid element." )]
    [XmlIgnore()]
    public GradientMap GradientMap
    {
      // Both reads and writes run the license check. It goes through the owning grid when there is
      // one, and through the static Licenser for a detached element.
      get
      {
        GridControl grid = this.GridControl;
        if( grid != null )
          grid.VerifyLicense( FeatureID.GradientMap );
        else
          Licenser.VerifyLicense( FeatureID.GradientMap );

        // GetEntryValue gives null when there is no local entry, unlike GetPropertyValue, which
        // gives PropertyNotSetObject.
        object val = GetEntryValue( GradientMapPropertyKey );

        if( val != null )
          return (GradientMap)val;

        // With no local entry, the map comes from Clone() on the template's map or from a fresh
        // DefaultGradientMap, and it is stored locally before being returned. The first read
        // therefore turns the property into a local setting, and later reads return that same
        // object, so editing its stops changes this element's stored map.
        if( IsTemplatePropertyDefined( GradientMapPropertyKey ) )
        {
          val = ( (VisualGridElement)Template ).GetGradientMapCore().Clone() as GradientMap;
        }
        else
        {
          val = DefaultGradientMap;
        }

        SetPropertyValue( GradientMapPropertyKey, val );

        return (GradientMap)val;
      }
      // After the license check, SetGradientMapCore applies the null, unchanged and default rules.
      set
      {
        GridControl grid = this.GridControl;
        if( grid != null )
          grid.VerifyLicense( FeatureID.GradientMap );
        else
          Licenser.VerifyLicense( FeatureID.GradientMap );

        this.SetGradientMapCore( value );
      }
    }

    /// <summary>
    /// Unlike the public getter, this runs no license check, ignores the template and stores
    /// nothing. With no local entry it returns a new DefaultGradientMap on every call. Painting,
    /// AmbientBackColor and the idle style read through it, so drawing never creates local entries.
    /// </summary>
    internal GradientMap GetGradientMapCore()
    {
      // first check if property has been set locally, if so, take it
      object val = this.GetPropertyValue( VisualGridElement.GradientMapPropertyKey );
      if( val != PropertyNotSetObject )
        return (GradientMap)val;

      return DefaultGradientMap;
    }

    /// <summary>
    /// The rules run in this order. A null map throws ArgumentNullException. The very object
    /// already stored is ignored. A map equal to the default, when no template defines one, removes
    /// the local entry instead of being stored. Anything else is stored and GradientMapChanged is
    /// raised.
    /// </summary>
    internal void SetGradientMapCore( GradientMap gradientMap )
    {
      if( gradientMap == null )
        throw new ArgumentNullException( "value", "GradientMap cannot be null." );

      // if value has not changed, do nothing
      if( this.IsPropertyDefined( GradientMapPropertyKey )
        && object.ReferenceEquals( (GradientMap)this.GetPropertyValue( GradientMapPropertyKey ), gradientMap ) )
        return;

      // test if we should remove the local setting
      if( !this.IsTemplatePropertyDefined( GradientMapPropertyKey )
        && gradientMap.Equals( this.DefaultGradientMap ) )
      {
        // The reset raises GradientMapChanged only if the removed entry differed from the default.
        this.ResetGradientMap();
        return;
      }

      // save the new value locally
      this.SetPropertyValue( VisualGridElement.GradientMapPropertyKey, gradientMap );
      this.OnGradientMapChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Returns a new instance on every call, so a stored default is never shared between elements.
    /// The equality tests against it rely on GradientMap.Equals.
    /// </summary>
    protected virtual GradientMap DefaultGradientMap
    {
      get
      {
        return new GradientMap();
      }
    }

    /// <summary>
    /// Removes the local entry only when ShouldSerializeGradientMap is true, that is, when the
    /// entry exists and differs from a new default. An entry equal to the default, such as one
    /// created by a plain read of the getter, stays in place and no event fires.
    /// </summary>
    public void ResetGradientMap()
    {
      if( this.ShouldSerializeGradientMap() )
      {
        this.RemovePropertyValue( GradientMapPropertyKey );
        this.OnGradientMapChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Public but hidden from the editor, so ShouldSerializeXmlGradientMap can call it. A stored
    /// map that equals a new default counts as not set.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeGradientMap()
    {
      // first check if property has been set locally, if so, take it
      if( this.IsPropertyDefined( GradientMapPropertyKey )
        && !this.GetPropertyValue( GradientMapPropertyKey ).Equals( this.DefaultGradientMap ) )
        return true;

      return false;

    }

    /// <summary>
    /// A plain field-backed event, unlike the keyed events in the rest of the class. This is why
    /// there is no matching ChangedEventKey among the static keys.
    /// </summary>
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the GradientMap property is changed" )]
    public event EventHandler GradientMapChanged;
    /// <summary>
    /// Invokes the delegate field directly. With no handlers attached, nothing happens.
    /// </summary>
    protected virtual void OnGradientMapChanged( EventArgs e )
    {
      if( this.GradientMapChanged != null )
        this.GradientMapChanged( this, e );
    }

    /// <summary>
    /// XML form of GradientMap, which itself is XmlIgnore. The getter goes through the public
    /// GradientMap getter, so it runs the license check and materializes a local entry. The setter
    /// converts with ToGradientMap and goes through the public setter.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "GradientMap" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlGradientMap XmlGradientMap
    {
      get
      {
        return new XmlGradientMap( this.GradientMap );
      }
      set
      {
        this.GradientMap = value.ToGradientMap();
      }
    }

    /// <summary>
    /// XmlSerializer calls ShouldSerialize members by name; this one writes the element only when
    /// the gradient differs from the default.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlGradientMap()
    {
      return this.ShouldSerializeGradientMap();
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Rectangle Bounds
    {
      // Rectangle.Empty for an element outside a grid; otherwise the owning grid's paint manager
      // supplies the rectangle. Invalidate reads this to limit the repaint.
      get
      {
        GridControl grid = this.GridControl;

        if( grid == null )
          return Rectangle.Empty;

        return grid.PaintManager.GetVisualElementBounds( this );
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Rectangle ClientRectangle
    {
      // Same detached rule as Bounds. The client rectangle comes from the paint manager.
      get
      {
        GridControl grid = this.GridControl;

        if( grid == null )
          return Rectangle.Empty;

        return grid.PaintManager.GetVisualElementClientRectangle( this );
      }
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public Rectangle DisplayRectangle
    {
      // Same detached rule as Bounds. PaintBorders draws just outside the display rectangle it
      // receives, offset by the Borders amounts.
      get
      {
        GridControl grid = this.GridControl;

        if( grid == null )
          return Rectangle.Empty;

        return grid.PaintManager.GetVisualElementDisplayRectangle( this );
      }
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Description( "The report style of the grid element." )]
    public VisualGridElementReportStyle ReportStyle
    {
      // The cast holds as long as the base report style is the VisualGridElementReportStyle built
      // by CreateReportStyle.
      get
      {
        return ( VisualGridElementReportStyle ) base.ReportStyle;
      }
    }

    /// <summary>
    /// Overrides the base factory so that the report style object has the visual subtype that
    /// ReportStyle casts to.
    /// </summary>
    internal override GridElementReportStyle CreateReportStyle()
    {
      return new VisualGridElementReportStyle();
    }

    #region HotVisualStyle Public Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [ApplyToDesigner( false )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Category( "Appearance" )]
    [Description( "Represents the style of a VisualGridElement in a hot state." )]
    public StatelessVisualGridElementStyle HotVisualStyle
    {
      // Same lazy pattern as GradientMap: with no local entry, the template's style passed through
      // Clone(), or a new default, is stored locally and returned. Reading the property therefore
      // creates a local setting that later edits act on.
      get
      {
        // first check if property has been set locally, if so, take it
        object val = this.GetEntryValue( VisualGridElement.HotVisualStylePropertyKey );

        if( val != null )
          return (StatelessVisualGridElementStyle)val;

        if( IsTemplatePropertyDefined( HotVisualStylePropertyKey ) )
        {
          val = ( ( VisualGridElement )Template ).GetHotVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
        }
        else
        {
          val = DefaultHotVisualStyle;
        }

        SetPropertyValue( HotVisualStylePropertyKey, val );

        return (StatelessVisualGridElementStyle)val;
      }
      // Unlike SetGradientMapCore, the default test runs before the unchanged test, and equality
      // is by Equals rather than reference. With no template setting, a style equal to a new
      // default resets. A style equal to the stored one is ignored. Anything else is stored,
      // repainted and announced.
      set
      {
        if( value == null )
          throw new ArgumentNullException( "value", "HotVisualStyle cannot be null." );

        // test if we should remove the local setting
        if( !this.IsTemplatePropertyDefined( HotVisualStylePropertyKey ) && value.Equals( this.DefaultHotVisualStyle ) )
        {
          this.ResetHotVisualStyle();
          return;
        }

        // if value has not changed, do nothing
        if( this.IsPropertyDefined( HotVisualStylePropertyKey ) && value.Equals( GetPropertyValue( HotVisualStylePropertyKey ) ) )
          return;

        // save the new value locally
        this.SetPropertyValue( VisualGridElement.HotVisualStylePropertyKey, value );
        this.Invalidate();
        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returns the local style or a new default. It never consults the template and never stores
    /// anything, so GetDisplayVisualStyle can read the hot style without creating entries.
    /// </summary>
    internal StatelessVisualGridElementStyle GetHotVisualStyleCore()
    {
      // first check if property has been set locally, if so, take it
      object val = this.GetPropertyValue( VisualGridElement.HotVisualStylePropertyKey );
      if( val != PropertyNotSetObject )
        return (StatelessVisualGridElementStyle)val;

      return DefaultHotVisualStyle;
    }

    /// <summary>
    /// Each call builds a new instance, so the equality checks in the setter and in
    /// ShouldSerializeHotVisualStyle compare with a fresh default.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultHotVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }
    /// <summary>
    /// Removes, repaints and notifies only when a local style exists and differs from the default.
    /// </summary>
    public void ResetHotVisualStyle()
    {
      if( this.ShouldSerializeHotVisualStyle() )
      {
        base.RemovePropertyValue( VisualGridElement.HotVisualStylePropertyKey );
        this.Invalidate();
        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }
    /// <summary>
    /// Calls the HotVisualStyle getter only when a local entry exists. In that case the getter
    /// returns that entry and stores nothing new.
    /// </summary>
    private bool ShouldSerializeHotVisualStyle()
    {
      // first check if property has been set locally, if so, take it
      if( ( this.IsPropertyDefined( HotVisualStylePropertyKey ) )
        && !HotVisualStyle.Equals( DefaultHotVisualStyle ) )
        return true;

      return false;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the HotVisualStyle property is changed." )]
    public event EventHandler HotVisualStyleChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.HotVisualStyleChangedEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.HotVisualStyleChangedEventKey, value );
      }
    }
    protected virtual void OnHotVisualStyleChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.HotVisualStyleChangedEventKey, e );
    }

    #endregion HotVisualStyle Public Property

    #endregion Public Properties

    #region Drag Drop Events

    /// <summary>
    /// The drag-drop events are raised only through the OnDragDrop, OnDragEnter, OnDragLeave,
    /// OnDragOver, OnGiveFeedback and OnQueryContinueDrag methods below. Handlers can change values
    /// on the arguments, for example DragEventArgs.Effect.
    /// </summary>
    [Category( "Drag Drop" )]
    [Description( "Raised when a drag-and-drop operation is completed." )]
    public event DragEventHandler DragDrop
    {
      add
      {
        this.AddHandler( VisualGridElement.DragDropEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.DragDropEventKey, value );
      }
    }

    [Category( "Drag Drop" )]
    [Description( "Raised when an object is dragged into the grid element's bounds." )]
    public event DragEventHandler DragEnter
    {
      add
      {
        this.AddHandler( VisualGridElement.DragEnterEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.DragEnterEventKey, value );
      }
    }

    [Category( "Drag Drop" )]
    [Description( "Raised when an object is dragged out of the grid element's bounds." )]
    public event EventHandler DragLeave
    {
      add
      {
        this.AddHandler( VisualGridElement.DragLeaveEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.DragLeaveEventKey, value );
      }
    }

    [Category( "Drag Drop" )]
    [Description( "Raised when an object is dragged over the grid element's bounds." )]
    public event DragEventHandler DragOver
    {
      add
      {
        this.AddHandler( VisualGridElement.DragOverEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.DragOverEventKey, value );
      }
    }

    [Category( "Drag Drop" )]
    [Description( "Raised during a drag operation." )]
    public event GiveFeedbackEventHandler GiveFeedback
    {
      add
      {
        this.AddHandler( VisualGridElement.GiveFeedbackEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.GiveFeedbackEventKey, value );
      }
    }

    [Category( "Drag Drop" )]
    [Description( "Allows the drag operations to be cancelled." )]
    public event QueryContinueDragEventHandler QueryContinueDrag
    {
      add
      {
        this.AddHandler( VisualGridElement.QueryContinueDragEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.QueryContinueDragEventKey, value );
      }
    }

    #endregion Drag Drop Events

    #region Mouse Events

    /// <summary>
    /// The mouse events are raised through the OnMouse* methods below. OnMouseEnter and
    /// OnMouseLeave update IsMouseOver before raising their events.
    /// </summary>
    [Category( "Mouse" )]
    [Description( "Raised when the mouse pointer is over the grid element and a  mouse button is pressed." )]
    public event MouseEventHandler MouseDown
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseDownEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.MouseDownEventKey, value );
      }
    }

    [Category( "Mouse" )]
    [Description( "Raised when the mouse pointer is over the grid element and a mouse button is released." )]
    public event MouseEventHandler MouseUp
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseUpEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.MouseUpEventKey, value );
      }
    }

    [Category( "Mouse" )]
    [Description( "Raised when the mouse pointer is moved over the grid element." )]
    public event MouseEventHandler MouseMove
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseMoveEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.MouseMoveEventKey, value );
      }
    }

    [Category( "Mouse" )]
    [Description( "Raised when the mouse pointer enters the grid element." )]
    public event EventHandler MouseEnter
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseEnterEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.MouseEnterEventKey, value );
      }
    }

    [Category( "Mouse" )]
    [Description( "Raised when the mouse pointer leaves the grid element." )]
    public event EventHandler MouseLeave
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseLeaveEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.MouseLeaveEventKey, value );
      }
    }

    /// <summary>
    /// The class's DefaultEvent attribute names this event. It is raised through OnClick.
    /// </summary>
    [Category( "Action" )]
    [Description( "Raised when the grid element is clicked." )]
    public event EventHandler Click
    {
      add
      {
        this.AddHandler( VisualGridElement.ClickEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.ClickEventKey, value );
      }
    }

    [Category( "Action" )]
    [Description( "Raised when the grid element is double clicked." )]
    public event EventHandler DoubleClick
    {
      add
      {
        this.AddHandler( VisualGridElement.DoubleClickEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.DoubleClickEventKey, value );
      }
    }

    #endregion Mouse Events

    #region Key Events

    /// <summary>
    /// The key events are raised through OnKeyDown, OnKeyPress and OnKeyUp. IsInputKey and
    /// IsInputChar return false in this class and can be overridden by derived elements.
    /// </summary>
    [Category( "Key" )]
    [Description( "Raised when a key is pressed while the grid element has focus." )]
    public event KeyEventHandler KeyDown
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyDownEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.KeyDownEventKey, value );
      }
    }

    [Category( "Key" )]
    [Description( "Raised when a key is pressed while the grid element has focus." )]
    public event KeyPressEventHandler KeyPress
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyPressEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.KeyPressEventKey, value );
      }
    }

    [Category( "Key" )]
    [Description( "Raised when a key is released while the grid element has focus." )]
    public event KeyEventHandler KeyUp
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyUpEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.KeyUpEventKey, value );
      }
    }

    #endregion Key Events

    #region MouseOver protected methods

    /// <summary>
    /// The flag is the presence of a key in the store, not a stored value: a defined key means the
    /// pointer is over the element.
    /// </summary>
    protected internal bool IsMouseOver
    {
      get
      {
        return this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey );
      }
    }

    /// <summary>
    /// Does nothing when the state is unchanged, so repeated enter or leave notifications cause no
    /// extra repaint. A real change invalidates because GetHotUIState, and so the hot painting,
    /// depends on the flag.
    /// </summary>
    internal void SetIsMouseOver( bool isMouseOver )
    {
      if( isMouseOver )
      {
        if( this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey ) )
          return;

        // The stored value is never read back; only IsPropertyDefined is checked.
        this.SetPropertyValue( VisualGridElement.IsMouseOverPropertyKey, true );
      }
      else
      {
        if( !this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey ) )
          return;

        this.RemovePropertyValue( VisualGridElement.IsMouseOverPropertyKey );
      }

      this.Invalidate();
    }

    #endregion

    #region Paint Event

    /// <summary>
    /// Raised through OnPaint with GridPaintEventArgs, which carry the Graphics, the display
    /// rectangle and the merged style to draw.
    /// </summary>
    [Category( "Appearance" )]
    [Description( "Raised after the grid element's background and foreground have been painted." )]
    public event GridPaintEventHandler Paint
    {
      add
      {
        this.AddHandler( VisualGridElement.PaintEventKey, value );
      }
      remove
      {
        this.RemoveHandler( VisualGridElement.PaintEventKey, value );
      }
    }

    #endregion Paint Event

    #region Public Methods

    /// <summary>
    /// Requests a repaint of this element's bounds only. It is skipped for a detached element, when
    /// the paint manager reports IsDirty, or when Bounds is empty. Every appearance setter and
    /// reset, plus SetIsMouseOver, rely on it.
    /// </summary>
    public void Invalidate()
    {
      GridControl grid = this.GridControl;

      if( grid == null )
        return;

      if( !grid.PaintManager.IsDirty )
      {
        Rectangle bounds = this.Bounds;
        if( !bounds.IsEmpty )
          grid.Invalidate( bounds );
      }
    }

    /// <summary>
    /// Resets the five style properties declared here, each raising its own change event if it had
    /// a local value, and then lets the base class reset its own properties.
    /// </summary>
    public override void ResetStyle()
    {
      this.ResetBackgroundImage();
      this.ResetBackgroundImageAlignment();
      this.ResetBackgroundImageStyle();
      this.ResetGradientMap();
      this.ResetHotVisualStyle();

      base.ResetStyle();
    }

    #endregion Public Methods

    #region Protected Properties

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool Capture
    {
      // True only when the element belongs to a grid whose CurrentCapture is this element.
      get
      {
        GridControl grid = this.GridControl;
        return ( ( grid != null ) && ( grid.CurrentCapture == this ) );
      }

      // Capture is held by the grid: setting true makes this element the grid's CurrentCapture,
      // and setting false clears it to null.
      set
      {
        GridControl grid = this.GridControl;

        // Capture needs a grid, so a detached element throws instead of silently ignoring the
        // request.
        if( grid == null )
          throw new System.InvalidOperationException( "An attempt was made to set the mouse capture on a grid element that does not belong to a grid." );

        // Returns early when the state already matches. Setting false while another element holds
        // capture also returns here, so one element cannot clear another's capture.
        if( ( value && ( grid.CurrentCapture == this ) ) ||
            ( !value && ( grid.CurrentCapture != this ) ) )
          return;

        grid.CurrentCapture = value ? this : null;
      }
    }

    #endregion Protected Properties

    #region Protected Methods

    /// <summary>
    /// Throws InvalidOperationException for a detached element. Otherwise the grid runs the
    /// operation for this element and returns the effect it reports.
    /// </summary>
    public DragDropEffects DoDragDrop( object data, DragDropEffects allowedEffects )
    {
      GridControl grid = this.GridControl;

      if( grid == null )
        throw new System.InvalidOperationException( "An attempt was made to initiate the drag & drop operation on a grid element that does not belong to a grid." );

      return grid.DoGridElementDragDrop( this, data, allowedEffects );
    }

    /// <summary>
    /// The grid first turns the screen point into grid coordinates, and then ClientPosition is
    /// subtracted. For example, a point that maps to grid (50,30) on an element whose client
    /// position is (40,20) gives (10,10).
    /// </summary>
    public Point PointToClient( Point point )
    {
      GridControl grid = this.GridControl;

      if( grid == null )
        throw new System.InvalidOperationException( "An attempt was made to convert screen coordinates for an element that does not belong to a grid." );

      return GridPointToClient( grid.PointToClient( point ) );
    }

    /// <summary>
    /// The reverse of PointToClient: add ClientPosition, then let the grid convert to screen
    /// coordinates. Element point (10,10) with client position (40,20) becomes grid (50,30) before
    /// the screen conversion.
    /// </summary>
    public Point PointToScreen( Point point )
    {
      GridControl grid = this.GridControl;

      if( grid == null )
        throw new System.InvalidOperationException( "An attempt was made to convert screen coordinates for an element that does not belong to a grid." );

      return grid.PointToScreen( ClientPointToGrid( point ) );
    }

    /// <summary>
    /// Only the location is converted; the size is kept, since both coordinate spaces use the same
    /// scale here.
    /// </summary>
    public Rectangle RectangleToClient( Rectangle rectangle )
    {
      return new Rectangle( this.PointToClient( rectangle.Location ), rectangle.Size );
    }

    /// <summary>
    /// Converts the location through PointToScreen and keeps the size, so it throws for a detached
    /// element just as PointToScreen does.
    /// </summary>
    public Rectangle RectangleToScreen( Rectangle rectangle )
    {
      return new Rectangle( this.PointToScreen( rectangle.Location ), rectangle.Size );
    }

    /// <summary>
    /// ClientPosition is Point.Empty for a detached element, so the conversion then returns the
    /// point unchanged.
    /// </summary>
    public Point GridPointToClient( Point point )
    {
      Point clientPosition = this.ClientPosition;
      return new Point( point.X - clientPosition.X, point.Y - clientPosition.Y );
    }

    /// <summary>
    /// The inverse of GridPointToClient: client (10,10) with client position (40,20) gives grid
    /// (50,30).
    /// </summary>
    public Point ClientPointToGrid( Point point )
    {
      Point clientPosition = this.ClientPosition;
      return new Point( clientPosition.X + point.X, clientPosition.Y + point.Y );
    }

    /// <summary>
    /// Location converted, size kept.
    /// </summary>
    public Rectangle GridRectangleToClient( Rectangle rectangle )
    {
      return new Rectangle( this.GridPointToClient( rectangle.Location ), rectangle.Size );
    }

    /// <summary>
    /// Location converted, size kept.
    /// </summary>
    public Rectangle ClientRectangleToGrid( Rectangle rectangle )
    {
      return new Rectangle( this.ClientPointToGrid( rectangle.Location ), rectangle.Size );
    }

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual Borders Borders
    {
      // The grid line pen width is truncated to an int and passed as the last two Borders
      // arguments, with zeros for the first two. For example, a pen width of 1.5 gives 1. A
      // detached element has Borders.Empty.
      get
      {
        GridControl grid = this.GridControl;

        if( grid != null )
        {
          // The cast truncates, so a pen narrower than 1 gives zero-width borders, and
          // PaintBorders then draws nothing for those sides.
          int gridLinesWidth = ( int )grid.GridLinePen.Width;
          return new Borders( 0, 0, gridLinesWidth, gridLinesWidth );
        }

        return Borders.Empty;
      }
    }

    /// <summary>
    /// Reports Transparent when the element has a background image or a gradient with at least one
    /// stop; otherwise it defers to the base ambient colour. The gradient is read through
    /// GetGradientMapCore, so this check never creates a local map.
    /// </summary>
    protected override Color AmbientBackColor
    {
      get
      {
        if( this.BackgroundImage == null
          && this.GetGradientMapCore().GradientStops.Count == 0 )
          return base.AmbientBackColor;

        return Color.Transparent;
      }
    }

    /// <summary>
    /// Returns the plain BackColor with none of the state merging that GetDisplayVisualStyle
    /// performs.
    /// </summary>
    [Obsolete( "The GetBackColorToPaint method is obsolete and has been replaced by GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetBackColorToPaint()
    {
      return this.BackColor;
    }

    /// <summary>
    /// Delegates to GetBackColorToPaint, so an override of that method also changes this one.
    /// </summary>
    [Obsolete( "The GetDisplayBackColor method is obsolete and has been replaced by GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetDisplayBackColor()
    {
      return this.GetBackColorToPaint();
    }

    /// <summary>
    /// Builds the look for an element in no special state from its own resolved properties. The
    /// result is a new style object, so later changes to it do not touch the element.
    /// </summary>
    private StatelessVisualGridElementStyle GetIdleDisplayVisualStyle()
    {
      StatelessVisualGridElementStyle displayVisualStyle = new StatelessVisualGridElementStyle();

      displayVisualStyle.BackColor = this.BackColor;
      displayVisualStyle.ForeColor = this.ForeColor;
      displayVisualStyle.Font = this.Font;

      displayVisualStyle.WordWrap = this.WordWrap;
      displayVisualStyle.ClipPartialLine = this.ClipPartialLine;
      displayVisualStyle.Trimming = this.Trimming;

      HorizontalAlignment horizontalAlignment = this.HorizontalAlignment;
      VerticalAlignment verticalAlignment = this.VerticalAlignment;

      // A Default alignment is replaced by the element's own default, so the resulting style
      // always carries a concrete alignment.
      if( horizontalAlignment == HorizontalAlignment.Default )
        horizontalAlignment = this.GetDefaultHorizontalAlignment();

      if( verticalAlignment == VerticalAlignment.Default )
        verticalAlignment = this.GetDefaultVerticalAlignment();

      displayVisualStyle.HorizontalAlignment = horizontalAlignment;
      displayVisualStyle.VerticalAlignment = verticalAlignment;

      displayVisualStyle.BackgroundImage = this.BackgroundImage;
      displayVisualStyle.BackgroundImageAlignment = this.BackgroundImageAlignment;
      displayVisualStyle.BackgroundImageStyle = this.BackgroundImageStyle;
      // The local-or-default gradient goes in here, not the template-seeded one that the public
      // getter would materialize.
      displayVisualStyle.SetGradientMapCore( this.GetGradientMapCore() );

      displayVisualStyle.OverrideUIStyle = this.OverrideUIStyle;

      return displayVisualStyle;
    }

    /// <summary>
    /// Merges a state style over a fresh style. Selection, InactiveSelection and Error take their
    /// style and fallback colours from the parent grid. Hot takes the element's own hot style. Any
    /// other case returns the idle style built from the element's properties.
    /// </summary>
    public virtual StatelessVisualGridElementStyle GetDisplayVisualStyle( VisualGridElementState visualGridElementState )
    {
      StatelessVisualGridElementStyle displayVisualStyle = new StatelessVisualGridElementStyle();

      StatelessVisualGridElementStyle elementStateStyle = null;

      switch( visualGridElementState )
      {
        // Back and fore colours come from the grid's selection style when that style defines them;
        // otherwise they come from the grid's SelectionBackColor and SelectionForeColor.
        case VisualGridElementState.Selection:
          {
            DetailGrid parentGrid = this.ParentGrid;

            if( parentGrid != null )
            {
              elementStateStyle = parentGrid.GetSelectionVisualStyleCore();
              displayVisualStyle.BackColor = ( elementStateStyle.IsBackColorDefined ) ? ( elementStateStyle.BackColor ) : ( parentGrid.SelectionBackColor );
              displayVisualStyle.ForeColor = ( elementStateStyle.IsForeColorDefined ) ? ( elementStateStyle.ForeColor ) : ( parentGrid.SelectionForeColor );
            }
          }
          break;

        // Same fallback scheme, using the grid's inactive-selection style and colours.
        case VisualGridElementState.InactiveSelection:
          {
            DetailGrid parentGrid = this.ParentGrid;

            if( parentGrid != null )
            {
              elementStateStyle = parentGrid.GetInactiveSelectionVisualStyleCore();
              displayVisualStyle.BackColor = ( elementStateStyle.IsBackColorDefined ) ? ( elementStateStyle.BackColor ) : ( parentGrid.InactiveSelectionBackColor );
              displayVisualStyle.ForeColor = ( elementStateStyle.IsForeColorDefined ) ? ( elementStateStyle.ForeColor ) : ( parentGrid.InactiveSelectionForeColor );
            }
          }
          break;

        // Same fallback scheme, using the grid's error style and colours.
        case VisualGridElementState.Error:
          {
            DetailGrid parentGrid = this.ParentGrid;

            if( parentGrid != null )
            {
              elementStateStyle = parentGrid.GetErrorVisualStyleCore();
              displayVisualStyle.BackColor = ( elementStateStyle.IsBackColorDefined ) ? ( elementStateStyle.BackColor ) : ( parentGrid.ErrorBackColor );
              displayVisualStyle.ForeColor = ( elementStateStyle.IsForeColorDefined ) ? ( elementStateStyle.ForeColor ) : ( parentGrid.ErrorForeColor );
            }
          }
          break;

        // The hot style's colours are copied as they are, with no IsBackColorDefined fallback, so
        // an unset colour stays whatever the hot style reports for it.
        case VisualGridElementState.Hot:
          {
            elementStateStyle = this.GetHotVisualStyleCore();
            displayVisualStyle.BackColor = elementStateStyle.BackColor;
            displayVisualStyle.ForeColor = elementStateStyle.ForeColor;
          }
          break;
      }

      // Falls back to the idle style when there is no state style. This covers Idle, any state not
      // listed above, and the three parent-grid states when ParentGrid is null.
      if( elementStateStyle == null )
        return this.GetIdleDisplayVisualStyle();

      // From here on, only attributes the state style defines overwrite the result. Undefined ones
      // keep the values of the fresh style created at the top, not this element's own settings.
      if( elementStateStyle.IsFontDefined )
        displayVisualStyle.Font = elementStateStyle.Font;

      if( elementStateStyle.IsHorizontalAlignmentDefined )
        displayVisualStyle.HorizontalAlignment = elementStateStyle.HorizontalAlignment;

      if( elementStateStyle.IsVerticalAlignmentDefined )
        displayVisualStyle.VerticalAlignment = elementStateStyle.VerticalAlignment;

      if( elementStateStyle.IsWordWrapDefined )
        displayVisualStyle.WordWrap = elementStateStyle.WordWrap;

      if( elementStateStyle.IsClipPartialLineDefined )
        displayVisualStyle.ClipPartialLine = elementStateStyle.ClipPartialLine;

      if( elementStateStyle.IsTrimmingDefined )
        displayVisualStyle.Trimming = elementStateStyle.Trimming;

      // Image, alignment and image style travel together. A state style that defines an image also
      // supplies its placement, even where the element set a different one.
      if( elementStateStyle.IsBackgroundImageDefined )
      {
        displayVisualStyle.BackgroundImage = elementStateStyle.BackgroundImage;
        displayVisualStyle.BackgroundImageAlignment = elementStateStyle.BackgroundImageAlignment;
        displayVisualStyle.BackgroundImageStyle = elementStateStyle.BackgroundImageStyle;
      }

      if( elementStateStyle.IsGradientMapDefined )
        displayVisualStyle.SetGradientMapCore( elementStateStyle.GetGradientMapCore() );

      if( elementStateStyle.IsOverrideUIStyleDefined )
        displayVisualStyle.OverrideUIStyle = elementStateStyle.OverrideUIStyle;

      return displayVisualStyle;
    }

    [Obsolete( "The GetForeColorToPaint method is obsolete and has been replaced by GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetForeColorToPaint()
    {
      return this.ForeColor;
    }

    [Obsolete( "The GetDisplayForeColor method is obsolete and has been replaced by GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetDisplayForeColor()
    {
      return this.GetForeColorToPaint();
    }

    /// <summary>
    /// Builds a new StringFormat from the element's ContentAlignment and text settings on each
    /// call. The caller receives an IDisposable object.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual StringFormat GetStringFormatToPaint()
    {
      return VisualGridElement.GetStringFormat( this.Alignment, this.WordWrap, this.ClipPartialLine, this.Trimming );
    }

    /// <summary>
    /// Delegates to GetStringFormatToPaint, so overriding that method changes this one too.
    /// </summary>
    [Obsolete( "The GetDisplayStringFormat method is obsolete and has been replaced by GetDisplayVisualStyle." )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual StringFormat GetDisplayStringFormat()
    {
      return this.GetStringFormatToPaint();
    }

    /// <summary>
    /// Extension point called at the end of the instance GetStringFormat. The object it returns is
    /// what that method hands back.
    /// </summary>
    protected virtual StringFormat CalculateStringFormat( StringFormat stringFormat )
    {
      return stringFormat;
    }

    protected internal virtual void PaintBorders( GridPaintEventArgs e )
    {
      // The grid is taken from the event arguments when present, otherwise from the element. With
      // neither, nothing is drawn.
      GridControl grid = e.GridControl;

      if( grid == null )
      {
        grid = this.GridControl;

        if( grid == null )
          return;
      }

      PaintManager paintManager = grid.PaintManager;

      Rectangle displayRectangle = e.DisplayRectangle;

      Borders borders = this.Borders;

      // The edges sit just outside the display rectangle by the border amounts. The -1 on right
      // and bottom gives the last pixel inside them. For example, display (10,5,100,20) with
      // Right=1 and Bottom=1 gives left=10, right=110, top=5, bottom=25.
      int left = displayRectangle.Left - borders.Left;
      int right = displayRectangle.Right + borders.Right - 1;

      int top = displayRectangle.Top - borders.Top;
      int bottom = displayRectangle.Bottom + borders.Bottom - 1;

      // Each side is drawn only when its border amount is positive. With the Borders property of
      // this class, only the right and bottom lines qualify.
      if( borders.Top > 0 )
        paintManager.DrawHorizontalGridLine( e.Graphics, left, top, ( right - left ) + 1, e.ClientPosition.X + displayRectangle.X + left );

      // The bottom line's length comes from the event arguments rather than from right-left+1, and
      // a zero or negative width suppresses it.
      int bottomBorderWidth = e.BottomBorderWidth;

      if( borders.Bottom > 0 && bottomBorderWidth > 0 )
        paintManager.DrawHorizontalGridLine( e.Graphics, left, bottom, bottomBorderWidth, e.ClientPosition.X + displayRectangle.X + left );

      // Vertical lines span bottom-top+1 pixels. In the example above, the right line runs 21
      // pixels from y=5 to y=25.
      if( borders.Left > 0 )
        paintManager.DrawVerticalGridLine( e.Graphics, left, top, ( bottom - top ) + 1, e.ClientPosition.Y + displayRectangle.Y + top );

      if( borders.Right > 0 )
        paintManager.DrawVerticalGridLine( e.Graphics, right, top, ( bottom - top ) + 1, e.ClientPosition.Y + displayRectangle.Y + top );
    }

    /// <summary>
    /// The background is the merged display style drawn by PaintVisualStyle.
    /// </summary>
    protected internal virtual void PaintBackground( GridPaintEventArgs e )
    {
      PaintVisualStyle( e );
    }

    /// <summary>
    /// Empty here; derived elements draw their content by overriding it.
    /// </summary>
    protected internal virtual void PaintForeground( GridPaintEventArgs e )
    {
    }

    /// <summary>
    /// Draws the same way as PaintBackground. The hot look comes from the DisplayVisualStyle the
    /// caller placed in the event arguments.
    /// </summary>
    protected internal virtual void PaintHotState( GridPaintEventArgs e )
    {
      PaintVisualStyle( e );
    }

    /// <summary>
    /// Use the visualstyle of the ParentGrid, or the GridElement to paint itself (this includes backcolor, gradientmap, backgroundimage)
    /// </summary>
    internal void PaintVisualStyle( GridPaintEventArgs e )
    {
      // Draws three layers in order: a solid fill, then the gradient, then the image. A later
      // layer covers an earlier one where it is opaque.
      StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;

      System.Drawing.Color backColorToPaint = displayVisualStyle.BackColor;

      // Transparent and Empty both mean no fill. Any other colour fills the whole display
      // rectangle with a short-lived brush disposed by the using block.
      if( ( backColorToPaint != Color.Transparent ) && ( backColorToPaint != Color.Empty ) )
      {
        using( System.Drawing.Brush solidBrush = new System.Drawing.SolidBrush( backColorToPaint ) )
        {
          e.Graphics.FillRectangle( solidBrush, e.DisplayRectangle );
        }
      }

      GradientMap gradientMapToUse = displayVisualStyle.GetGradientMapCore();

      // A gradient with no stops is skipped. GradientMode.Horizontal gives a horizontal gradient,
      // and every other mode is drawn vertical.
      if( gradientMapToUse.GradientStops.Count > 0 )
      {
        Xceed.Utils.Drawing.GradientStyle gradientStyle;

        if( gradientMapToUse.GradientMode == GradientMode.Horizontal )
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Horizontal;
        else
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Vertical;

        double[] offsetStops;
        Color[] colorStops;

        // Offsets and colours come back as parallel arrays, which DrawTool.DrawGradientMap takes
        // as stop positions and stop colours.
        gradientMapToUse.GetOffsetColorPairs( out offsetStops, out colorStops );

        DrawTool.DrawGradientMap( e.Graphics, e.DisplayRectangle, gradientStyle, offsetStops, colorStops );
      }

      Image backgroundImage = displayVisualStyle.BackgroundImage;
      if( backgroundImage != null )
      {
        // The grid's ImageStyle is cast to the drawing library's enum by numeric value.
        DrawTool.DrawImage( e.Graphics, e.DisplayRectangle, backgroundImage, displayVisualStyle.BackgroundImageAlignment, (Xceed.Utils.Drawing.ImageStyle)displayVisualStyle.BackgroundImageStyle, true, 1 );
      }
    }

    /// <summary>
    /// The drag-drop raisers only dispatch to the keyed handlers; the grid decides when to call
    /// them.
    /// </summary>
    protected internal virtual void OnDragDrop( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragDropEventKey, e );
    }

    protected internal virtual void OnDragEnter( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragEnterEventKey, e );
    }

    protected internal virtual void OnDragLeave( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragLeaveEventKey, e );
    }

    protected internal virtual void OnDragOver( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragOverEventKey, e );
    }

    protected internal virtual void OnGiveFeedback( GiveFeedbackEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.GiveFeedbackEventKey, e );
    }

    protected internal virtual void OnQueryContinueDrag( QueryContinueDragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.QueryContinueDragEventKey, e );
    }

    /// <summary>
    /// The mouse raisers pass the event arguments through unchanged to the keyed handlers.
    /// </summary>
    protected internal virtual void OnMouseDown( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseDownEventKey, e );
    }

    protected internal virtual void OnMouseUp( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseUpEventKey, e );
    }

    protected internal virtual void OnMouseMove( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseMoveEventKey, e );
    }

    /// <summary>
    /// The flag is set, and a repaint requested, before handlers run, so they already see
    /// IsMouseOver as true.
    /// </summary>
    protected internal virtual void OnMouseEnter( EventArgs e )
    {
      this.SetIsMouseOver( true );
      this.RaiseEvent( VisualGridElement.MouseEnterEventKey, e );
    }

    /// <summary>
    /// The flag is cleared before handlers run, so they see IsMouseOver as false.
    /// </summary>
    protected internal virtual void OnMouseLeave( EventArgs e )
    {
      this.SetIsMouseOver( false );
      this.RaiseEvent( VisualGridElement.MouseLeaveEventKey, e );
    }

    protected internal virtual void OnClick( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.ClickEventKey, e );
    }

    protected internal virtual void OnDoubleClick( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DoubleClickEventKey, e );
    }

    protected internal virtual void OnKeyDown( KeyEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyDownEventKey, e );
    }

    protected internal virtual void OnKeyPress( KeyPressEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyPressEventKey, e );
    }

    protected internal virtual void OnKeyUp( KeyEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyUpEventKey, e );
    }

    /// <summary>
    /// Raises the Paint event through the keyed handlers with the same arguments used for drawing.
    /// </summary>
    protected internal virtual void OnPaint( GridPaintEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.PaintEventKey, e );
    }

    /// <summary>
    /// False by default, so no key is treated as input for this element until a derived class
    /// overrides it.
    /// </summary>
    protected internal virtual bool IsInputKey( Keys keyData )
    {
      return false;
    }

    /// <summary>
    /// The element's origin in grid coordinates, as given by the paint manager. It is Point.Empty
    /// when detached, which makes the grid and client conversions identity mappings.
    /// </summary>
    internal Point ClientPosition
    {
      get
      {
        GridControl grid = this.GridControl;
        if( grid == null )
          return Point.Empty;

        return grid.PaintManager.GetVisualElementClientPosition( this );
      }
    }

    /// <summary>
    /// False by default; derived elements override it to accept characters.
    /// </summary>
    protected internal virtual bool IsInputChar( char charCode )
    {
      return false;
    }

    /// <summary>
    /// Overriding is restricted by a strong-name identity inheritance demand. The base answer is
    /// simply the mouse-over flag.
    /// </summary>
    [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual bool GetHotUIState()
    {
      return this.IsMouseOver;
    }

    #endregion Protected Methods

    #region Internal Methods

    /// <summary>
    /// Maps grid alignments to StringAlignment values: Left/Top give Near, Center gives Center, and
    /// Right/Bottom give Far. Default is resolved first, and any other value stays Near. For
    /// example, Right, Bottom, wordWrap false and clipPartialLine true give Alignment Far,
    /// LineAlignment Far and flags NoWrap|LineLimit.
    /// </summary>
    internal StringFormat GetStringFormat( HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment, bool wordWrap, bool clipPartialLine, System.Drawing.StringTrimming trimming )
    {
      if( horizontalAlignment == HorizontalAlignment.Default )
        horizontalAlignment = this.GetDefaultHorizontalAlignment();

      if( verticalAlignment == VerticalAlignment.Default )
        verticalAlignment = this.GetDefaultVerticalAlignment();

      System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Near;
      System.Drawing.StringAlignment lineAlignment = System.Drawing.StringAlignment.Near;

      switch( horizontalAlignment )
      {
        case HorizontalAlignment.Left:
          stringAlignment = System.Drawing.StringAlignment.Near;
          break;

        case HorizontalAlignment.Center:
          stringAlignment = System.Drawing.StringAlignment.Center;
          break;

        case HorizontalAlignment.Right:
          stringAlignment = System.Drawing.StringAlignment.Far;
          break;
      }

      switch( verticalAlignment )
      {
        case VerticalAlignment.Top:
          lineAlignment = System.Drawing.StringAlignment.Near;
          break;

        case VerticalAlignment.Center:
          lineAlignment = System.Drawing.StringAlignment.Center;
          break;

        case VerticalAlignment.Bottom:
          lineAlignment = System.Drawing.StringAlignment.Far;
          break;
      }

      StringFormat ret = null;

      try
      {
        // Flags are passed to the constructor; alignment and trimming are set on the object
        // afterwards.
        System.Drawing.StringFormatFlags flags = (System.Drawing.StringFormatFlags)0;

        if( !wordWrap )
          flags |= System.Drawing.StringFormatFlags.NoWrap;

        if( clipPartialLine )
          flags |= System.Drawing.StringFormatFlags.LineLimit;

        ret = new StringFormat( flags );

        ret.LineAlignment = lineAlignment;
        ret.Alignment = stringAlignment;

        ret.Trimming = trimming;

        // The derived-class hook runs last, so it sees the fully configured format.
        ret = this.CalculateStringFormat( ret );
      }
      catch
      {
        // If construction, a property set or the hook throws, the partly built format is disposed
        // before the exception is rethrown, so no GDI+ object is left undisposed on failure.
        if( ret != null )
          ret.Dispose();

        throw;
      }

      return ret;
    }

    #endregion Internal Methods

    #region Static Methods

    /// <summary>
    /// Reverse of the instance GetStringFormat mapping. Alignment values outside Near, Center and
    /// Far leave the Left and Top starting values.
    /// </summary>
    static void ExtractStringFormat( StringFormat stringFormat, out HorizontalAlignment horizontalAlignment, out VerticalAlignment verticalAlignment, out bool wordWrap, out bool clipPartialLine, out System.Drawing.StringTrimming trimming )
    {
      System.Drawing.StringFormatFlags stringFormatFlags = stringFormat.FormatFlags;

      // Word wrap is on unless NoWrap is set, and partial-line clipping is on when LineLimit is
      // set. This mirrors how the builders set those flags.
      wordWrap = ( stringFormatFlags & System.Drawing.StringFormatFlags.NoWrap ) == 0;
      clipPartialLine = ( ( stringFormatFlags & System.Drawing.StringFormatFlags.LineLimit ) != 0 );
      trimming = stringFormat.Trimming;

      horizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      verticalAlignment = Xceed.Grid.VerticalAlignment.Top;

      switch( stringFormat.Alignment )
      {
        case System.Drawing.StringAlignment.Near:
          horizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
          break;

        case System.Drawing.StringAlignment.Center:
          horizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
          break;

        case System.Drawing.StringAlignment.Far:
          horizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
          break;
      }

      switch( stringFormat.LineAlignment )
      {
        case System.Drawing.StringAlignment.Near:
          verticalAlignment = Xceed.Grid.VerticalAlignment.Top;
          break;

        case System.Drawing.StringAlignment.Center:
          verticalAlignment = Xceed.Grid.VerticalAlignment.Center;
          break;

        case System.Drawing.StringAlignment.Far:
          verticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
          break;
      }
    }

    /// <summary>
    /// Turns a ContentAlignment into a new StringFormat. In this switch the first local receives
    /// the vertical component and the second the horizontal one, and the assignments after the
    /// constructor cross them over. For example, BottomLeft sets Far and Near, giving LineAlignment
    /// Far and Alignment Near.
    /// </summary>
    internal static StringFormat GetStringFormat( ContentAlignment alignment, bool wordWrap, bool clipPartialLine, System.Drawing.StringTrimming trimming )
    {
      // Both start at Near, so an alignment value not handled below behaves like TopLeft.
      System.Drawing.StringAlignment stringAlignment = System.Drawing.StringAlignment.Near;
      System.Drawing.StringAlignment lineAlignment = System.Drawing.StringAlignment.Near;

      switch( alignment )
      {
        case ContentAlignment.BottomCenter:
          stringAlignment = System.Drawing.StringAlignment.Far;
          lineAlignment = System.Drawing.StringAlignment.Center;
          break;

        case ContentAlignment.BottomLeft:
          stringAlignment = System.Drawing.StringAlignment.Far;
          lineAlignment = System.Drawing.StringAlignment.Near;
          break;

        case ContentAlignment.BottomRight:
          stringAlignment = System.Drawing.StringAlignment.Far;
          lineAlignment = System.Drawing.StringAlignment.Far;
          break;

        case ContentAlignment.MiddleCenter:
          stringAlignment = System.Drawing.StringAlignment.Center;
          lineAlignment = System.Drawing.StringAlignment.Center;
          break;

        case ContentAlignment.MiddleLeft:
          stringAlignment = System.Drawing.StringAlignment.Center;
          lineAlignment = System.Drawing.StringAlignment.Near;
          break;

        case ContentAlignment.MiddleRight:
          stringAlignment = System.Drawing.StringAlignment.Center;
          lineAlignment = System.Drawing.StringAlignment.Far;
          break;

        case ContentAlignment.TopCenter:
          stringAlignment = System.Drawing.StringAlignment.Near;
          lineAlignment = System.Drawing.StringAlignment.Center;
          break;

        case ContentAlignment.TopLeft:
          stringAlignment = System.Drawing.StringAlignment.Near;
          lineAlignment = System.Drawing.StringAlignment.Near;
          break;

        case ContentAlignment.TopRight:
          stringAlignment = System.Drawing.StringAlignment.Near;
          lineAlignment = System.Drawing.StringAlignment.Far;
          break;
      }

      StringFormat ret = null;

      try
      {
        // We need to use the generic version. The one on the
        // StringFormat will modify GenericTypographic if we use
        // a horizontal tab; we need this even if we don't use
        // local formatting (since all the cells would have to be
        // kept in memory).
        // By doing the StringFormatFlags, we are ignoring all the
        // specific stuff and calling the plain old constructor
        // (but we need the Flags because we can't us the flags
        // and the other settings together).

        System.Drawing.StringFormatFlags flags = (System.Drawing.StringFormatFlags)0;

        if( !wordWrap )
          flags |= System.Drawing.StringFormatFlags.NoWrap;

        if( clipPartialLine )
          flags |= System.Drawing.StringFormatFlags.LineLimit;

        // Only the flags go to the constructor; the alignment and trimming set afterwards complete
        // the format.
        ret = new StringFormat( flags );

        // The values of the alignment must be set after the constructor call.
        ret.LineAlignment = stringAlignment;
        ret.Alignment = lineAlignment;

        ret.Trimming = trimming;
      }
      catch
      {
        // Disposes a partly built format before rethrowing, as the instance builder does.
        if( ret != null )
          ret.Dispose();

        throw;
      }

      return ret;
    }

    /// <summary>
    /// Produces display text for a cell value. Null, DBNull and any value that Equals
    /// formatInfo.NullValue all yield NullText. For example, a NullValue of boxed 0 makes a value
    /// of 0 display as NullText.
    /// </summary>
    internal static string FormatValue( object value, CellTextFormatInfo formatInfo )
    {
      string valueToPaint;

      // The NullValue test uses the value's own Equals, so a boxed int 0 does not match a
      // NullValue of boxed long 0.
      if( value == null
        || value == DBNull.Value
        || value.Equals( formatInfo.NullValue ) )
      {
        valueToPaint = formatInfo.NullText;
      }
      else
      {
        IFormatProvider formatProvider = formatInfo.FormatProvider;

        string formatSpecifier = formatInfo.FormatSpecifier;

        // A provider, when given, is used both with and without a specifier. Without a provider, a
        // specifier is applied with the current culture, and with neither the value's ToString is
        // used. For example, specifier "N2" on 3.14159 gives "3.14" under a culture that uses a
        // period as decimal separator.
        if( formatProvider != null )
        {
          // The specifier is wrapped into a composite format item, so "N2" becomes "{0:N2}".
          // FormatSpecifier must not be null, since Length is read directly.
          if( formatSpecifier.Length > 0 )
            valueToPaint = string.Format( formatProvider, "{0:" + formatSpecifier + "}", value );
          else
            valueToPaint = string.Format( formatProvider, "{0}", value );
        }
        else if( formatSpecifier.Length > 0 )
        {
          valueToPaint = string.Format( CultureInfo.CurrentCulture, "{0:" + formatSpecifier + "}", value );
        }
        else
        {
          valueToPaint = value.ToString();
        }
      }

      return valueToPaint;
    }

    #endregion Static Methods

    #region collection of static types

    /// <summary>
    /// Each key is a unique object instance, used only by identity to look up entries in the
    /// inherited property store and handler list. Two keys never collide, even when derived classes
    /// declare their own.
    /// </summary>
    private static readonly object AllowDropPropertyKey =
      new object();
    private static readonly object AllowDropChangedEventKey =
      new object();

    private static readonly object BackgroundImagePropertyKey =
      new object();
    private static readonly object BackgroundImageChangedEventKey =
      new object();

    private static readonly object BackgroundImageAlignmentPropertyKey =
      new object();
    private static readonly object BackgroundImageAlignmentChangedEventKey =
      new object();

    private static readonly object BackgroundImageStylePropertyKey =
      new object();
    private static readonly object BackgroundImageStyleChangedEventKey =
      new object();

    /// <summary>
    /// The gradient map has a property key only; its change event is the field-backed
    /// GradientMapChanged.
    /// </summary>
    private static readonly object GradientMapPropertyKey =
      new object();

    private static readonly object HotVisualStylePropertyKey =
      new object();
    private static readonly object HotVisualStyleChangedEventKey =
      new object();

    private static readonly object DragDropEventKey =
      new object();
    private static readonly object DragEnterEventKey =
      new object();
    private static readonly object DragLeaveEventKey =
      new object();
    private static readonly object DragOverEventKey =
      new object();
    private static readonly object GiveFeedbackEventKey =
      new object();
    private static readonly object QueryContinueDragEventKey =
      new object();

    private static readonly object MouseDownEventKey =
      new object();
    private static readonly object MouseUpEventKey =
      new object();
    private static readonly object MouseMoveEventKey =
      new object();
    private static readonly object MouseEnterEventKey =
      new object();
    private static readonly object MouseLeaveEventKey =
      new object();
    private static readonly object ClickEventKey =
      new object();
    private static readonly object DoubleClickEventKey =
      new object();

    private static readonly object KeyDownEventKey =
      new object();
    private static readonly object KeyPressEventKey =
      new object();
    private static readonly object KeyUpEventKey =
      new object();

    /// <summary>
    /// Only the presence of an entry under this key matters; see IsMouseOver.
    /// </summary>
    private static readonly object IsMouseOverPropertyKey =
      new object();

    private static readonly object PaintEventKey =
      new object();
    #endregion

    #region Private Struct
    /// <summary>
    /// A reusable holder for a row, its error behaviours, a colour category and the fore and back
    /// colours to paint. Reset returns it to the empty state so one instance can serve many rows.
    /// </summary>
    internal class ColorToPaint
    {
      /// <summary>
      /// The colour category of an element; None is the state after construction and after Reset.
      /// </summary>
      internal enum ColorType
      {
        None,
        Custom,
        InactiveSelection,
        Selection,
        Error
      }

      public ErrorBehaviors ErrorBehaviors ;
      public Row            Row ;
      public ColorType      ElementColorType;

      /// <summary>
      /// Color.Empty means no colour has been chosen yet; Reset restores this.
      /// </summary>
      public Color ForeColor = System.Drawing.Color.Empty;
      public Color BackColor = System.Drawing.Color.Empty;

      public ColorToPaint()
      {
      }

      /// <summary>
      /// Reassigns the row and error behaviours, and clears the category to None and both colours
      /// to Empty, so nothing carries over from the previous row.
      /// </summary>
      public void Reset( Row row, ErrorBehaviors errorBehaviors )
      {
        this.Row = row;
        this.ErrorBehaviors = errorBehaviors;
        this.ElementColorType = ColorType.None;

        this.ForeColor = System.Drawing.Color.Empty;
        this.BackColor = System.Drawing.Color.Empty;
      }
    }

    #endregion Private Struct
  }
}
