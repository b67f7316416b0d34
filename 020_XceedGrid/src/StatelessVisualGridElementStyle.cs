/*
 * Keeps the background image, image alignment, image style and gradient map of a grid element
 * style in the inherited Properties bag. A stored key means the value was set explicitly; a
 * missing key means the overridable default applies. Each setter stores the value and raises its
 * own change event followed by OnStyleChanged, while setting the same value or reference again
 * does nothing. A null image or a -1 enum value resets instead of storing. Apply pushes only
 * explicitly set values onto an element or grid, the two static merge helpers copy values between
 * styles, and Clone, Equals and GetHashCode duplicate or compare effective values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Utils.Exceptions;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid
{
  /// <summary>
  /// The four settings declared here live in Properties under the private static keys at the end,
  /// while BackColor, Font, the text alignments and the other settings used by the merge helpers
  /// come from the base class.
  /// </summary>
  [Designer( "Xceed.Grid.Design.StatelessVisualGridElementStyleDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
  public class StatelessVisualGridElementStyle : GridElementStyle
  {
    /// <summary>
    /// Copies onto target only what source explicitly defines, so target keeps its own value for
    /// every property source leaves undefined. For the four properties declared here, copying a
    /// value target already holds raises no change event.
    /// </summary>
    internal static void FullyMergeVisualStyles( StatelessVisualGridElementStyle source, StatelessVisualGridElementStyle target )
    {
      if( source.IsBackColorDefined )
      {
        target.BackColor = source.BackColor;
      }

      if( source.IsBackgroundImageDefined )
      {
        target.BackgroundImage = source.BackgroundImage;
      }

      if( source.IsBackgroundImageAlignmentDefined )
      {
        target.BackgroundImageAlignment = source.BackgroundImageAlignment;
      }

      if( source.IsBackgroundImageStyleDefined )
      {
        target.BackgroundImageStyle = source.BackgroundImageStyle;
      }

      // Goes through the core accessors, so merging neither runs the licence check in the public
      // GradientMap property nor stores a default map in source as that property's getter would.
      if( source.IsGradientMapDefined )
      {
        target.SetGradientMapCore( source.GetGradientMapCore() );
      }

      if( source.IsForeColorDefined )
      {
        target.ForeColor = source.ForeColor;
      }

      if( source.IsFontDefined )
      {
        target.Font = source.Font;
      }

      if( source.IsHorizontalAlignmentDefined )
      {
        target.HorizontalAlignment = source.HorizontalAlignment;
      }

      if( source.IsVerticalAlignmentDefined )
      {
        target.VerticalAlignment = source.VerticalAlignment;
      }

      if( source.IsWordWrapDefined )
      {
        target.WordWrap = source.WordWrap;
      }

      if( source.IsClipPartialLineDefined )
      {
        target.ClipPartialLine = source.ClipPartialLine;
      }

      if( source.IsTrimmingDefined )
      {
        target.Trimming = source.Trimming;
      }

      if( source.IsOverrideUIStyleDefined )
      {
        target.OverrideUIStyle = source.OverrideUIStyle;
      }
    }

    /// <summary>
    /// Unlike FullyMergeVisualStyles, the five background values are copied whether or not source
    /// defines them, while the text settings below are still copied only when defined. Example: if
    /// source has no image and no alignment, target's image is reset through the null branch of its
    /// setter, but source's default alignment (MiddleCenter in this class) is stored in target as
    /// an explicit value and becomes defined there.
    /// </summary>
    internal static void MergeVisualStyles( StatelessVisualGridElementStyle source, StatelessVisualGridElementStyle target )
    {
      target.BackColor = source.BackColor;
      target.BackgroundImage = source.BackgroundImage;
      target.BackgroundImageAlignment = source.BackgroundImageAlignment;
      target.BackgroundImageStyle = source.BackgroundImageStyle;
      // A map equal to target's default is not stored: SetGradientMapCore resets target's map
      // instead, so an undefined source map leaves target without a non-default map when both
      // share the same default.
      target.SetGradientMapCore( source.GetGradientMapCore() );

      if( source.IsForeColorDefined )
      {
        target.ForeColor = source.ForeColor;
      }

      if( source.IsFontDefined )
      {
        target.Font = source.Font;
      }

      if( source.IsHorizontalAlignmentDefined )
      {
        target.HorizontalAlignment = source.HorizontalAlignment;
      }

      if( source.IsVerticalAlignmentDefined )
      {
        target.VerticalAlignment = source.VerticalAlignment;
      }

      if( source.IsWordWrapDefined )
      {
        target.WordWrap = source.WordWrap;
      }

      if( source.IsClipPartialLineDefined )
      {
        target.ClipPartialLine = source.ClipPartialLine;
      }

      if( source.IsTrimmingDefined )
      {
        target.Trimming = source.Trimming;
      }

      if( source.IsOverrideUIStyleDefined )
      {
        target.OverrideUIStyle = source.OverrideUIStyle;
      }
    }

    // Constructors / Finalizer / Destructors
    public StatelessVisualGridElementStyle()
    {
    }

    /// <summary>
    /// Clone builds its copy here; the base constructor receives the source first, and the gradient
    /// map is handled afterwards.
    /// </summary>
    protected StatelessVisualGridElementStyle( StatelessVisualGridElementStyle statelessVisualGridElementStyle )
      : base( statelessVisualGridElementStyle )
    {
      if( statelessVisualGridElementStyle.ShouldSerializeGradientMap() )
      {
        // Prevents cloned items to mix global object reference
        this.SetGradientMapCore( ( GradientMap )statelessVisualGridElementStyle.GetGradientMapCore().Clone() );
      }
      else
      {
        // When the source's map is missing or equal to its default, any gradient-map entry is
        // dropped from the copy, so the copy falls back to its own DefaultGradientMap instead of
        // holding the source's object.
        this.Properties.Remove( StatelessVisualGridElementStyle.GradientMapPropertyKey );
      }
    }

    // Constructors / Finalizer / Destructors

    // Properties (public)
    [ApplyToDesigner( true )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Localizable( true )]
    [System.ComponentModel.Description( "The background image that will be used by the grid element when the style is applied." )]
    [XmlIgnore]
    [System.ComponentModel.AmbientValue( null )]
    public System.Drawing.Image BackgroundImage
    {
      // Returns the stored image when the key is present, otherwise DefaultBackgroundImage, which
      // is null in this class.
      get
      {
        if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImagePropertyKey ) )
        {
          return ( System.Drawing.Image )this.Properties[ StatelessVisualGridElementStyle.BackgroundImagePropertyKey ];
        }

        return this.DefaultBackgroundImage;
      }
      // Null acts as a reset that removes the entry. Assigning the same Image reference is ignored
      // and raises nothing. A different reference, even of an identical picture, is stored and
      // raises BackgroundImageChanged, then OnStyleChanged.
      set
      {
        if( value == null )
        {
          this.ResetBackgroundImage();
        }
        else if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImagePropertyKey )
          && object.ReferenceEquals( ( System.Drawing.Image )this.Properties[ StatelessVisualGridElementStyle.BackgroundImagePropertyKey ], value ) )
        {
          // Do not update
        }
        else
        {
          this.Properties[ StatelessVisualGridElementStyle.BackgroundImagePropertyKey ] = value;
          this.OnBackgroundImageChanged( EventArgs.Empty );
        }
      }
    }

    /// <summary>
    /// Fallback returned while no image is stored; a derived style can supply one without it
    /// counting as defined.
    /// </summary>
    protected virtual System.Drawing.Image DefaultBackgroundImage
    {
      get
      {
        return null;
      }
    }

    [XmlIgnore]
    [System.ComponentModel.Browsable( false )]
    public bool IsBackgroundImageDefined
    {
      get
      {
        // It can be null
        return this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImagePropertyKey );
      }
    }

    /// <summary>
    /// Raises the change events only when an entry was actually removed, so resetting an undefined
    /// image is silent.
    /// </summary>
    public void ResetBackgroundImage()
    {
      if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImagePropertyKey ) )
      {
        this.Properties.Remove( StatelessVisualGridElementStyle.BackgroundImagePropertyKey );
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImage()
    {
      // Designer serialization hook: the image is written only when explicitly set, never for a
      // default.
      return this.IsBackgroundImageDefined;
    }

    [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
    [XmlElement( "BackgroundImage", IsNullable = true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    public XmlImage XmlBackgroundImage
    {
      // Serves XmlSerializer, since BackgroundImage itself carries XmlIgnore. The image is wrapped
      // in an XmlImage when read, converted back with ToImage when written, and a null element
      // passes through the setter's reset branch.
      get
      {
        return ( this.BackgroundImage == null ? null : new XmlImage( this.BackgroundImage ) );
      }
      set
      {
        this.BackgroundImage = ( value == null ? null : value.ToImage() );
      }
    }

    [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.Browsable( false )]
    public bool ShouldSerializeXmlBackgroundImage()
    {
      return this.ShouldSerializeBackgroundImage();
    }

    [System.ComponentModel.Description( "Raised when the value of the BackgroundImage property is changed" )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event System.EventHandler BackgroundImageChanged;

    /// <summary>
    /// Raises the specific event before OnStyleChanged, so per-property listeners run before
    /// general style listeners. An override that skips the base call suppresses both.
    /// </summary>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      if (BackgroundImageChanged != null)
        BackgroundImageChanged(this, e);
      this.OnStyleChanged( e );
    }

    [System.ComponentModel.Description( "The alignment of the grid element's background image that will be used when the style is applied." )]
    [ApplyToDesigner( true )]
    [System.ComponentModel.Localizable( true )]
    [System.ComponentModel.AmbientValue( ( System.Drawing.ContentAlignment )( -1 ) )]
    [System.ComponentModel.Category( "Appearance" )]
    public System.Drawing.ContentAlignment BackgroundImageAlignment
    {
      get
      {
        if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey ) )
        {
          return ( System.Drawing.ContentAlignment )this.Properties[ StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey ];
        }

        return this.DefaultBackgroundImageAlignment;
      }
      set
      {
        // -1 is not a ContentAlignment member and acts as the reset sentinel, matching the
        // AmbientValue attribute. Any other value is stored, even one equal to the default.
        // Example: setting MiddleCenter on a fresh style stores it, raises both events and makes
        // IsBackgroundImageAlignmentDefined true, although the effective value does not change.
        if( value == ( System.Drawing.ContentAlignment )( -1 ) )
        {
          this.ResetBackgroundImageAlignment();
        }
        else if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey )
          && ( ( System.Drawing.ContentAlignment )this.Properties[ StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey ] ) == value )
        {
          // Do not update
        }
        else
        {
          this.Properties[ StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey ] = value;
          this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual System.Drawing.ContentAlignment DefaultBackgroundImageAlignment
    {
      get
      {
        return System.Drawing.ContentAlignment.MiddleCenter;
      }
    }

    [XmlIgnore]
    [System.ComponentModel.Browsable( false )]
    public bool IsBackgroundImageAlignmentDefined
    {
      get
      {
        return this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey );
      }
    }

    /// <summary>
    /// Like the other resets, this is silent when nothing is stored.
    /// </summary>
    public void ResetBackgroundImageAlignment()
    {
      if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey ) )
      {
        this.Properties.Remove( StatelessVisualGridElementStyle.BackgroundImageAlignmentPropertyKey );
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    [System.ComponentModel.Browsable( false )]
    [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsBackgroundImageAlignmentDefined;
    }

    [System.ComponentModel.Description( "Raised when the value of the BackgroundImageAlignment property is changed" )]
    [System.ComponentModel.Category( "Property Changed" )]
    public event System.EventHandler BackgroundImageAlignmentChanged;

    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      if (BackgroundImageAlignmentChanged != null)
        BackgroundImageAlignmentChanged(this, e);
      this.OnStyleChanged( e );
    }

    [System.ComponentModel.Category( "Appearance" )]
    [ApplyToDesigner( true )]
    [System.ComponentModel.Localizable( true )]
    [System.ComponentModel.AmbientValue( ( ImageStyle )( -1 ) )]
    [System.ComponentModel.Description( "The style of the grid element's background image that will be used when the style is applied." )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey ) )
        {
          return ( ImageStyle )this.Properties[ StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey ];
        }

        return this.DefaultBackgroundImageStyle;
      }
      set
      {
        // Same -1 reset sentinel as the alignment. Without a stored value the getter falls back to
        // ImageStyle.Align.
        if( value == ( ImageStyle )( -1 ) )
        {
          this.ResetBackgroundImageStyle();
        }
        else if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey )
          && ( ( ImageStyle )this.Properties[ StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey ] ) == value )
        {
          // Do not update
        }
        else
        {
          this.Properties[ StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey ] = value;
          this.OnBackgroundImageStyleChanged( EventArgs.Empty );
        }
      }
    }

    protected virtual ImageStyle DefaultBackgroundImageStyle
    {
      get
      {
        return ImageStyle.Align;
      }
    }

    [System.ComponentModel.Browsable( false )]
    [XmlIgnore]
    public bool IsBackgroundImageStyleDefined
    {
      get
      {
        return this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey );
      }
    }

    public void ResetBackgroundImageStyle()
    {
      if( this.Properties.Contains( StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey ) )
      {
        this.Properties.Remove( StatelessVisualGridElementStyle.BackgroundImageStylePropertyKey );
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    [System.ComponentModel.EditorBrowsable( EditorBrowsableState.Never )]
    [System.ComponentModel.Browsable( false )]
    public bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsBackgroundImageStyleDefined;
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the BackgroundImageStyle property is changed" )]
    public event System.EventHandler BackgroundImageStyleChanged;

    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      if (BackgroundImageStyleChanged != null)
        BackgroundImageStyleChanged(this, e);
      this.OnStyleChanged( e );
    }

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [XmlIgnore]
    [System.ComponentModel.Description( "Represents the GradientMap of the visual grid element." )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [System.ComponentModel.Category( "Appearance" )]
    [System.ComponentModel.Localizable( true )]
    [ApplyToDesigner( true )]
    public GradientMap GradientMap
    {
      get
      {
        // The licence check runs on every public read and write of GradientMap. The internal core
        // accessors used by the merge helpers, Apply, Equals and GetHashCode skip it.
        Licenser.VerifyLicense( FeatureID.GradientMap );

        if( this.Properties.Contains( GradientMapPropertyKey ) )
        {
          return ( GradientMap )this.Properties[ GradientMapPropertyKey ];
        }

        // Unlike the other getters, a missing map is created from DefaultGradientMap and stored,
        // so a caller that edits the returned object in place changes this style's own map rather
        // than a discarded temporary.
        GradientMap defaultGradientMap = this.DefaultGradientMap;

        // A map stored here still counts as undefined, because IsGradientMapDefined compares it
        // with a fresh default.
        this.Properties[ GradientMapPropertyKey ] = defaultGradientMap;

        return defaultGradientMap;
      }
      set
      {
        Licenser.VerifyLicense( FeatureID.GradientMap );

        this.SetGradientMapCore( value );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [XmlElement( "GradientMap" )]
    public XmlGradientMap XmlGradientMap
    {
      get
      {
        // Reading goes through GradientMap, so it runs the licence check and may store a default
        // map. ShouldSerializeXmlGradientMap still suppresses output for a default map.
        return new XmlGradientMap( this.GradientMap );
      }
      set
      {
        this.GradientMap = value.ToGradientMap();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlGradientMap()
    {
      return this.ShouldSerializeGradientMap();
    }

    /// <summary>
    /// Reads without the licence check and without storing anything. When the key is missing, each
    /// call returns a new default map.
    /// </summary>
    internal GradientMap GetGradientMapCore()
    {
      if( this.Properties.Contains( GradientMapPropertyKey ) )
      {
        return ( GradientMap )this.Properties[ GradientMapPropertyKey ];
      }

      return DefaultGradientMap;
    }

    internal void SetGradientMapCore( GradientMap gradientMap )
    {
      // The parameter name "value" refers to the public setter, which forwards here.
      if( gradientMap == null )
        throw new ArgumentNullException( "value", "GradientMap cannot be null." );

      // Reassigning the same instance is ignored and raises no event.
      if( this.Properties.Contains( StatelessVisualGridElementStyle.GradientMapPropertyKey )
        && object.ReferenceEquals( ( GradientMap )this.Properties[ StatelessVisualGridElementStyle.GradientMapPropertyKey ], gradientMap ) )
        return;

      // A map equal to the default is not stored. ResetGradientMap removes the entry and raises
      // GradientMapChanged only if the stored map differed from the default. If the entry is
      // missing or already equal to the default, nothing changes.
      if( gradientMap.Equals( this.DefaultGradientMap ) )
      {
        this.ResetGradientMap();
      }
      else
      {
        this.Properties[ GradientMapPropertyKey ] = gradientMap;
        this.OnGradientMapChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returns a new instance on every call, so comparisons rely on GradientMap.Equals rather than
    /// reference identity.
    /// </summary>
    protected virtual GradientMap DefaultGradientMap
    {
      get
      {
        return ( new GradientMap() );
      }
    }

    [XmlIgnore]
    [Browsable( false )]
    public bool IsGradientMapDefined
    {
      get
      {
        // Defined means stored and different from the default, so a default map created by the
        // GradientMap getter does not count.
        return this.ShouldSerializeGradientMap();
      }
    }

    /// <summary>
    /// A stored map equal to the default is left in place and raises nothing.
    /// </summary>
    public void ResetGradientMap()
    {
      if( this.ShouldSerializeGradientMap() )
      {
        this.Properties.Remove( StatelessVisualGridElementStyle.GradientMapPropertyKey );
        this.OnGradientMapChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeGradientMap()
    {
      // Compares the stored map with a fresh default through Equals, because DefaultGradientMap
      // never returns the same reference twice.
      return ( this.Properties.Contains( StatelessVisualGridElementStyle.GradientMapPropertyKey ) ) && ( !this.Properties[ GradientMapPropertyKey ].Equals( this.DefaultGradientMap ) );
    }

    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the GradientMap property is changed" )]
    public event System.EventHandler GradientMapChanged;

    /// <summary>
    /// Same notification order as the other properties: the specific event first, then
    /// OnStyleChanged.
    /// </summary>
    protected virtual void OnGradientMapChanged( EventArgs e )
    {
      if (GradientMapChanged != null)
        GradientMapChanged(this, e);
      this.OnStyleChanged( e );
    }
    // Properties (public)

    // Methods (public)
    public override void Apply( GridElement element )
    {
      // The base applies its own settings first. After that, only explicitly defined values are
      // pushed, so the element keeps its own value for anything this style leaves undefined.
      base.Apply( element );

      VisualGridElement visualElement = element as VisualGridElement;

      if( visualElement != null )
      {
        if( this.IsBackgroundImageDefined )
        {
          visualElement.BackgroundImage = this.BackgroundImage;
        }

        if( this.IsBackgroundImageAlignmentDefined )
        {
          visualElement.BackgroundImageAlignment = this.BackgroundImageAlignment;
        }

        if( this.IsBackgroundImageStyleDefined )
        {
          visualElement.BackgroundImageStyle = this.BackgroundImageStyle;
        }

        if( this.IsGradientMapDefined )
        {
          visualElement.SetGradientMapCore( this.GetGradientMapCore() );
        }
      }

      // This check is independent of the VisualGridElement check above, so an element matching
      // both types receives the values through both branches.
      MasterGrid grid = element as MasterGrid;

      if( grid != null )
      {
        if( this.IsBackgroundImageDefined )
        {
          grid.BackgroundImage = this.BackgroundImage;
        }

        if( this.IsBackgroundImageAlignmentDefined )
        {
          grid.BackgroundImageAlignment = this.BackgroundImageAlignment;
        }

        if( this.IsBackgroundImageStyleDefined )
        {
          grid.BackgroundImageStyle = this.BackgroundImageStyle;
        }

        if( this.IsGradientMapDefined )
        {
          grid.SetGradientMapCore( this.GetGradientMapCore() );
        }
      }
    }

    /// <summary>
    /// Applies the same rule to a GridControl: base settings first, then only the defined
    /// background and gradient values.
    /// </summary>
    public override void Apply( GridControl grid )
    {
      base.Apply( grid );

      if( this.IsBackgroundImageDefined )
      {
        grid.BackgroundImage = this.BackgroundImage;
      }

      if( this.IsBackgroundImageAlignmentDefined )
      {
        grid.BackgroundImageAlignment = this.BackgroundImageAlignment;
      }

      if( this.IsBackgroundImageStyleDefined )
      {
        grid.BackgroundImageStyle = this.BackgroundImageStyle;
      }

      if( this.IsGradientMapDefined )
      {
        grid.SetGradientMapCore( this.GetGradientMapCore() );
      }
    }

    public override object Clone()
    {
      // Returns a StatelessVisualGridElementStyle even when called on a derived style, unless the
      // derived class overrides Clone.
      return new StatelessVisualGridElementStyle( this );
    }

    public override bool Equals( object obj )
    {
      StatelessVisualGridElementStyle styleVisual = obj as StatelessVisualGridElementStyle;

      if( styleVisual == null )
        return false;

      // Images are compared by reference, so two styles holding distinct but identical bitmaps are
      // unequal. Alignment, image style and gradient map are compared by effective value, so an
      // explicit value equal to the default matches an undefined one.
      if( ( !object.ReferenceEquals( styleVisual.BackgroundImage, this.BackgroundImage ) ) || ( styleVisual.BackgroundImageAlignment != this.BackgroundImageAlignment )
        || ( styleVisual.BackgroundImageStyle != this.BackgroundImageStyle )
        || ( !styleVisual.GetGradientMapCore().Equals( this.GetGradientMapCore() ) ) )
        return false;

      // The base comparison runs only after all local values match.
      return base.Equals( obj );
    }

    public override int GetHashCode()
    {
      // Combines the base hash with each effective value by XOR, so two styles that Equals treats
      // as equal also get equal hashes here as long as GradientMap's hash agrees with its Equals.
      int hashCode = base.GetHashCode();

      // BackgroundImage
      if( this.BackgroundImage != null )
      {
        // A null image contributes nothing to the hash.
        hashCode ^= this.BackgroundImage.GetHashCode();
      }

      // BackgroundImageAlignment
      hashCode ^= this.BackgroundImageAlignment.GetHashCode();

      // BackgroundImageStyle
      hashCode ^= this.BackgroundImageStyle.GetHashCode();

      hashCode ^= this.GetGradientMapCore().GetHashCode();

      return hashCode;
    }
    // Methods (public)

    // Fields
    private static readonly object BackgroundImagePropertyKey = new object();
    /// <summary>
    /// These keys are distinct object instances, so the entries they index in Properties cannot
    /// collide with any other key in the bag.
    /// </summary>
    private static readonly object BackgroundImageAlignmentPropertyKey = new object();
    private static readonly object BackgroundImageStylePropertyKey = new object();
    private static readonly object GradientMapPropertyKey = new object();
    // Fields
  }
}
