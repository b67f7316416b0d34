/*
 * Holds the optional print appearance settings of one grid report element in a sparse dictionary.
 * Each setting has its own private key, and an absent key means "not defined", in which case the
 * getter returns that setting's default. Every property follows the same pattern: the setter skips
 * unchanged values and otherwise stores the value and raises its Changed event; Reset removes the
 * key and raises the event only if something was removed; an Is...Defined flag and ShouldSerialize
 * methods expose whether the key is present. The Xml* companion properties carry Color and Font
 * through XmlSerializer. The ICustomTypeDescriptor implementation hands property grids end-user
 * descriptors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using System.Security.Permissions;

using Xceed.Grid;
using Xceed.Grid.Reporting;
using Xceed.Grid.Reporting.Design;
using Xceed.Utils.Collections;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid.Reporting
{
  /// <summary>
  /// Subclasses can change the Visible default through DefaultVisible and can hook the protected
  /// virtual On...Changed methods; the settings table itself is reached only through the protected
  /// Properties dictionary.
  /// </summary>
  public class GridElementReportStyle : ICloneable, ICustomTypeDescriptor
  {
    /// <summary>
    /// Leaves m_properties null, so a fresh style reports every setting as not defined until one is
    /// assigned.
    /// </summary>
    public GridElementReportStyle()
    {
    }

    /// <summary>
    /// Copy constructor used by Clone; it copies only the settings table, never the event
    /// subscribers.
    /// </summary>
    protected GridElementReportStyle( GridElementReportStyle gridElementReportStyle )
    {
      // A source whose table was never created stays null here; otherwise the copy receives the
      // table returned by LightHashtable.Clone rather than the source's own reference.
      m_properties = ( gridElementReportStyle.m_properties != null ) ? (LightHashtable)gridElementReportStyle.m_properties.Clone() : null;
    }

    #region BackColor Property

    /// <summary>
    /// A unique object instance used only as this setting's dictionary key, so no two settings can
    /// share an entry.
    /// </summary>
    private static readonly object BackColorPropertyKey = new object();

    [EndUserDisplayName( "Background Color" )]
    [Category( "Appearance" )]
    [Description( "The background color of this report element." )]
    [XmlIgnore]
    public System.Drawing.Color BackColor
    {
      // Returns Color.Empty when no color is stored, and Empty is never stored, so Empty reliably
      // means "not defined".
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.BackColorPropertyKey ) )
          return (System.Drawing.Color)this.Properties[ GridElementReportStyle.BackColorPropertyKey ];

        return System.Drawing.Color.Empty;
      }
      set
      {
        // Assigning Color.Empty acts as a reset, which removes the key and raises BackColorChanged
        // only if a color was defined.
        if( value.IsEmpty )
        {
          this.ResetBackColor();
          return;
        }

        // Color equality also compares names and known-color state, so Color.Red and FromArgb(255,
        // 0, 0) count as different here, and the second one is stored and raises the event.
        if( ( this.Properties.Contains( GridElementReportStyle.BackColorPropertyKey ) ) &&
            ( (System.Drawing.Color)Properties[ GridElementReportStyle.BackColorPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.BackColorPropertyKey ] = value;
        // The event is raised after the store, so handlers reading BackColor see the new value.
        this.OnBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// True only when a non-empty color is stored.
    /// </summary>
    [Browsable( false )]
    public bool IsBackColorDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.BackColorPropertyKey ) );
      }
    }

    /// <summary>
    /// When no color is defined this does nothing and raises no event.
    /// </summary>
    public void ResetBackColor()
    {
      if( this.Properties.Contains( GridElementReportStyle.BackColorPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.BackColorPropertyKey );
        this.OnBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by the designer's ShouldSerialize naming convention, so an undefined color is not
    /// written to designer code.
    /// </summary>
    private bool ShouldSerializeBackColor()
    {
      return ( this.IsBackColorDefined );
    }

    [Description( "Raised when the value of the BackColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BackColorChanged;

    /// <summary>
    /// Protected virtual hook; an override that does not call the base method stops
    /// BackColorChanged from being raised.
    /// </summary>
    protected virtual void OnBackColorChanged( EventArgs e )
    {
      if( this.BackColorChanged != null )
        this.BackColorChanged( this, e );
    }

    /// <summary>
    /// XmlSerializer writes this wrapper as the "BackColor" element because the Color property
    /// itself is XmlIgnore. It is hidden from the designer so the value is not persisted twice.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "BackColor" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlBackColor
    {
      get
      {
        // When no color is defined this wraps Color.Empty, but ShouldSerializeXmlBackColor keeps
        // the element out of the XML in that case.
        return new XmlColor( this.BackColor );
      }

      set
      {
        // On deserialization this goes through the BackColor setter, so a color that converts to
        // Empty resets the setting instead of storing it.
        this.BackColor = value.ToColor();
      }
    }

    /// <summary>
    /// XmlSerializer consults this method by name to decide whether to emit the BackColor element.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlBackColor()
    {
      return this.ShouldSerializeBackColor();
    }

    #endregion BackColor Property

    #region ClipPartialLine Property

    /// <summary>
    /// Key for the clipping flag. Unlike the color settings, no value of this setting acts as a
    /// reset.
    /// </summary>
    private static readonly object ClipPartialLinePropertyKey = new object();

    [EndUserBrowsable( false )]
    [Category( "Appearance" )]
    [Description( "Indicates if partial lines should be clipped." )]
    public bool ClipPartialLine
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.ClipPartialLinePropertyKey ) )
          return (bool)this.Properties[ GridElementReportStyle.ClipPartialLinePropertyKey ];

        // Default used while the flag is undefined.
        return true;
      }

      set
      {
        // On a fresh style, setting true finds no key, so it stores true and raises
        // ClipPartialLineChanged even though the visible value was already true; from then on the
        // flag counts as defined and is serialized.
        if( ( this.Properties.Contains( GridElementReportStyle.ClipPartialLinePropertyKey ) ) &&
            ( (bool)Properties[ GridElementReportStyle.ClipPartialLinePropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.ClipPartialLinePropertyKey ] = value;
        this.OnClipPartialLineChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsClipPartialLineDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.ClipPartialLinePropertyKey ) );
      }
    }

    /// <summary>
    /// The only way to make the flag undefined again.
    /// </summary>
    public void ResetClipPartialLine()
    {
      if( this.Properties.Contains( GridElementReportStyle.ClipPartialLinePropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.ClipPartialLinePropertyKey );
        this.OnClipPartialLineChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeClipPartialLine()
    {
      return ( this.IsClipPartialLineDefined );
    }

    [Description( "Raised when the value of the ClipPartialLine property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ClipPartialLineChanged;

    protected virtual void OnClipPartialLineChanged( EventArgs e )
    {
      if( this.ClipPartialLineChanged != null )
        this.ClipPartialLineChanged( this, e );
    }

    #endregion ClipPartialLine Property

    #region Font Property

    /// <summary>
    /// Key for the font setting.
    /// </summary>
    private static readonly object FontPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The font used for this report element." )]
    [Localizable( true )]
    [XmlIgnore]
    public Font Font
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.FontPropertyKey ) )
          return (Font)this.Properties[ GridElementReportStyle.FontPropertyKey ];

        // Null means no font is defined for this element.
        return null;
      }

      set
      {
        // Assigning null acts as a reset, so null is never stored.
        if( value == null )
        {
          this.ResetFont();
          return;
        }

        // Font does not overload ==, so this is a reference comparison: an equal but separate Font
        // instance is stored and raises FontChanged.
        if( ( this.Properties.Contains( GridElementReportStyle.FontPropertyKey ) ) &&
            ( (Font)this.Properties[ GridElementReportStyle.FontPropertyKey ] == value ) )
          return;

        // Stores the caller's Font object itself.
        this.Properties[ GridElementReportStyle.FontPropertyKey ] = value;
        this.OnFontChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsFontDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.FontPropertyKey ) );
      }
    }

    public void ResetFont()
    {
      if( this.Properties.Contains( GridElementReportStyle.FontPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.FontPropertyKey );
        this.OnFontChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeFont()
    {
      return ( this.IsFontDefined );
    }

    [Description( "Raised when the value of the Font property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler FontChanged;

    protected virtual void OnFontChanged( EventArgs e )
    {
      if( this.FontChanged != null )
        this.FontChanged( this, e );
    }

    /// <summary>
    /// Declared nullable for the "Font" element, and ShouldSerializeXmlFont omits it when no font
    /// is defined.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "Font", IsNullable = true )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlFont XmlFont
    {
      get
      {
        // Wraps the current font only when one is defined.
        if( this.Font != null )
          return new XmlFont( this.Font );

        return null;
      }

      set
      {
        // A null wrapper maps to null, which the Font setter turns into a reset.
        this.Font = ( value == null ) ? null : value.ToFont();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlFont()
    {
      return this.ShouldSerializeFont();
    }

    #endregion Font Property

    #region ForeColor Property

    /// <summary>
    /// Key for the foreground color. It follows the BackColor rules: Empty resets, and Empty is the
    /// undefined value.
    /// </summary>
    private static readonly object ForeColorPropertyKey = new object();

    [EndUserDisplayName( "Font Color" )]
    [Category( "Appearance" )]
    [Description( "The foreground color of this report element." )]
    [XmlIgnore]
    public System.Drawing.Color ForeColor
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.ForeColorPropertyKey ) )
          return (System.Drawing.Color)this.Properties[ GridElementReportStyle.ForeColorPropertyKey ];

        // Color.Empty here means no foreground color is defined.
        return System.Drawing.Color.Empty;
      }
      set
      {
        // Empty is never stored, so IsForeColorDefined implies a real color.
        if( value.IsEmpty )
        {
          this.ResetForeColor();
          return;
        }

        // Uses the same Color equality as BackColor, so a named color and a matching ARGB color
        // are treated as a change.
        if( ( this.Properties.Contains( GridElementReportStyle.ForeColorPropertyKey ) ) &&
            ( (System.Drawing.Color)Properties[ GridElementReportStyle.ForeColorPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.ForeColorPropertyKey ] = value;
        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsForeColorDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.ForeColorPropertyKey ) );
      }
    }

    public void ResetForeColor()
    {
      if( this.Properties.Contains( GridElementReportStyle.ForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.ForeColorPropertyKey );
        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Private; only the designer convention and ShouldSerializeXmlForeColor use it.
    /// </summary>
    private bool ShouldSerializeForeColor()
    {
      return ( this.IsForeColorDefined );
    }

    [Description( "Raised when the value of the ForeColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ForeColorChanged;

    protected virtual void OnForeColorChanged( EventArgs e )
    {
      if( this.ForeColorChanged != null )
        this.ForeColorChanged( this, e );
    }

    /// <summary>
    /// XML element "ForeColor" that stands in for the XmlIgnore ForeColor property.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [XmlElement( "ForeColor" )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlForeColor
    {
      get
      {
        return new XmlColor( this.ForeColor );
      }

      set
      {
        // Routes through the setter, so a color read back as Empty leaves the setting undefined.
        this.ForeColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlForeColor()
    {
      return this.ShouldSerializeForeColor();
    }

    #endregion ForeColor Property

    #region HorizontalAlignment Property

    /// <summary>
    /// Key for horizontal alignment.
    /// </summary>
    private static readonly object HorizontalAlignmentPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The horizontal alignment of this report element's content when the report is printed." )]
    [Localizable( true )]
    [EndUserDisplayName( "Horizontal Alignment" )]
    public Xceed.Grid.HorizontalAlignment HorizontalAlignment
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.HorizontalAlignmentPropertyKey ) )
          return (Xceed.Grid.HorizontalAlignment)this.Properties[ GridElementReportStyle.HorizontalAlignmentPropertyKey ];

        // HorizontalAlignment.Default doubles as the undefined value.
        return Xceed.Grid.HorizontalAlignment.Default;
      }

      set
      {
        // Assigning Default resets the setting, so Default is never stored and Is...Defined is
        // true only for a specific alignment.
        if( value == Xceed.Grid.HorizontalAlignment.Default )
        {
          this.ResetHorizontalAlignment();
          return;
        }

        // Skips the store and the event when the same alignment is already defined.
        if( ( this.Properties.Contains( GridElementReportStyle.HorizontalAlignmentPropertyKey ) ) &&
            ( (Xceed.Grid.HorizontalAlignment)this.Properties[ GridElementReportStyle.HorizontalAlignmentPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.HorizontalAlignmentPropertyKey ] = value;
        this.OnHorizontalAlignmentChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsHorizontalAlignmentDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.HorizontalAlignmentPropertyKey ) );
      }
    }

    public void ResetHorizontalAlignment()
    {
      if( this.Properties.Contains( GridElementReportStyle.HorizontalAlignmentPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.HorizontalAlignmentPropertyKey );
        this.OnHorizontalAlignmentChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeHorizontalAlignment()
    {
      return ( this.IsHorizontalAlignmentDefined );
    }

    [Description( "Raised when the value of the HorizontalAlignment property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler HorizontalAlignmentChanged;

    protected virtual void OnHorizontalAlignmentChanged( EventArgs e )
    {
      if( this.HorizontalAlignmentChanged != null )
        this.HorizontalAlignmentChanged( this, e );
    }

    #endregion HorizontalAlignment Property

    #region Trimming Property

    /// <summary>
    /// Key for text trimming. No trimming value acts as a reset.
    /// </summary>
    private static readonly object TrimmingPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "How text in this report element is trimmed if it exceeds the available space." )]
    [EndUserDisplayName( "Text Trimming Style" )]
    public System.Drawing.StringTrimming Trimming
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.TrimmingPropertyKey ) )
          return (System.Drawing.StringTrimming)this.Properties[ GridElementReportStyle.TrimmingPropertyKey ];

        // EllipsisWord is the default while the setting is undefined.
        return System.Drawing.StringTrimming.EllipsisWord;
      }

      set
      {
        // Setting EllipsisWord on a fresh style stores it and raises TrimmingChanged even though
        // the read value does not change, and it then becomes serialized.
        if( ( this.Properties.Contains( GridElementReportStyle.TrimmingPropertyKey ) ) &&
            ( (System.Drawing.StringTrimming)this.Properties[ GridElementReportStyle.TrimmingPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.TrimmingPropertyKey ] = value;
        this.OnTrimmingChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsTrimmingDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.TrimmingPropertyKey ) );
      }
    }

    /// <summary>
    /// The only way back to the undefined default.
    /// </summary>
    public void ResetTrimming()
    {
      if( this.Properties.Contains( GridElementReportStyle.TrimmingPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.TrimmingPropertyKey );
        this.OnTrimmingChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeTrimming()
    {
      return ( this.IsTrimmingDefined );
    }

    [Description( "Raised when the value of the Trimming property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler TrimmingChanged;

    protected virtual void OnTrimmingChanged( EventArgs e )
    {
      if( this.TrimmingChanged != null )
        this.TrimmingChanged( this, e );
    }

    #endregion Trimming Property

    #region VerticalAlignment Property

    /// <summary>
    /// Key for vertical alignment, which follows the same rules as horizontal alignment.
    /// </summary>
    private static readonly object VerticalAlignmentPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "The vertical alignment of this report element's content when the report is printed." )]
    [Localizable( true )]
    [EndUserDisplayName( "Vertical Alignment" )]
    public Xceed.Grid.VerticalAlignment VerticalAlignment
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.VerticalAlignmentPropertyKey ) )
          return (VerticalAlignment)this.Properties[ GridElementReportStyle.VerticalAlignmentPropertyKey ];

        // VerticalAlignment.Default doubles as the undefined value.
        return Xceed.Grid.VerticalAlignment.Default;
      }

      set
      {
        // Assigning Default resets the setting, so Default is never stored.
        if( value == Xceed.Grid.VerticalAlignment.Default )
        {
          this.ResetVerticalAlignment();
          return;
        }

        if( ( this.Properties.Contains( GridElementReportStyle.VerticalAlignmentPropertyKey ) ) &&
            ( (VerticalAlignment)this.Properties[ GridElementReportStyle.VerticalAlignmentPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.VerticalAlignmentPropertyKey ] = value;
        this.OnVerticalAlignmentChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsVerticalAlignmentDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.VerticalAlignmentPropertyKey ) );
      }
    }

    public void ResetVerticalAlignment()
    {
      if( this.Properties.Contains( GridElementReportStyle.VerticalAlignmentPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.VerticalAlignmentPropertyKey );
        this.OnVerticalAlignmentChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeVerticalAlignment()
    {
      return ( this.IsVerticalAlignmentDefined );
    }

    [Description( "Raised when the value of the VerticalAlignment property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler VerticalAlignmentChanged;

    protected virtual void OnVerticalAlignmentChanged( EventArgs e )
    {
      if( this.VerticalAlignmentChanged != null )
        this.VerticalAlignmentChanged( this, e );
    }

    #endregion VerticalAlignment Property

    #region Visible Property

    /// <summary>
    /// Key for the visibility flag.
    /// </summary>
    private static readonly object VisiblePropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "Indicates whether the report element will be printed." )]
    [EndUserGlobalBrowsable( false )]
    public bool Visible
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.VisiblePropertyKey ) )
          return (bool)this.Properties[ GridElementReportStyle.VisiblePropertyKey ];

        // Falls back to DefaultVisible, so a subclass can change the undefined default without
        // storing anything.
        return this.DefaultVisible;
      }

      set
      {
        // If a subclass default is false and true is assigned on a fresh style, the key is absent,
        // so true is stored and the event fires. The same happens when the assigned value equals
        // the default.
        if( ( this.Properties.Contains( GridElementReportStyle.VisiblePropertyKey ) ) &&
            ( (bool)this.Properties[ GridElementReportStyle.VisiblePropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.VisiblePropertyKey ] = value;
        this.OnVisibleChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsVisibleDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.VisiblePropertyKey ) );
      }
    }

    public void ResetVisible()
    {
      if( this.Properties.Contains( GridElementReportStyle.VisiblePropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.VisiblePropertyKey );
        this.OnVisibleChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeVisible()
    {
      // Serializes only an explicitly stored flag. An undefined flag therefore reloads as whatever
      // DefaultVisible returns at that time.
      return ( this.IsVisibleDefined );
    }

    /// <summary>
    /// Undefined-visibility default. The base class returns true.
    /// </summary>
    protected virtual bool DefaultVisible
    {
      get
      {
        return true;
      }
    }

    [Description( "Raised when the value of the Visible property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler VisibleChanged;

    protected virtual void OnVisibleChanged( EventArgs e )
    {
      if( this.VisibleChanged != null )
        this.VisibleChanged( this, e );
    }

    #endregion Visible Property

    #region WordWrap Property

    /// <summary>
    /// Key for the word-wrap flag. As with ClipPartialLine, no value acts as a reset.
    /// </summary>
    private static readonly object WordWrapPropertyKey = new object();

    [Category( "Appearance" )]
    [Description( "Indicates whether the text of the report element should be wrapped when the report is printed." )]
    [EndUserDisplayName( "Word Wrap" )]
    public bool WordWrap
    {
      get
      {
        if( this.Properties.Contains( GridElementReportStyle.WordWrapPropertyKey ) )
          return (bool)this.Properties[ GridElementReportStyle.WordWrapPropertyKey ];

        // Wrapping is on while the flag is undefined.
        return true;
      }

      set
      {
        // Setting true on a fresh style still stores it and raises WordWrapChanged, which marks
        // the flag as defined and serialized.
        if( ( this.Properties.Contains( GridElementReportStyle.WordWrapPropertyKey ) ) &&
            ( (bool)this.Properties[ GridElementReportStyle.WordWrapPropertyKey ] == value ) )
          return;

        this.Properties[ GridElementReportStyle.WordWrapPropertyKey ] = value;
        this.OnWordWrapChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    public bool IsWordWrapDefined
    {
      get
      {
        return ( this.Properties.Contains( GridElementReportStyle.WordWrapPropertyKey ) );
      }
    }

    public void ResetWordWrap()
    {
      if( this.Properties.Contains( GridElementReportStyle.WordWrapPropertyKey ) )
      {
        this.Properties.Remove( GridElementReportStyle.WordWrapPropertyKey );
        this.OnWordWrapChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeWordWrap()
    {
      return ( this.IsWordWrapDefined );
    }

    [Description( "Raised when the value of the WordWrap property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler WordWrapChanged;

    protected virtual void OnWordWrapChanged( EventArgs e )
    {
      if( this.WordWrapChanged != null )
        this.WordWrapChanged( this, e );
    }

    #endregion WordWrap Property

    /// <summary>
    /// Drops every setting at once by discarding the table. Unlike the per-property Reset methods,
    /// it raises no Changed events, so subscribers are not told that values reverted to defaults.
    /// </summary>
    public void Reset()
    {
      // The next access to Properties creates a new empty table.
      this.m_properties = null;
    }

    /// <summary>
    /// Builds the copy through the copy constructor, so a subclass that does not override this
    /// method gets a plain GridElementReportStyle, and the clone has no event subscribers.
    /// </summary>
    public virtual object Clone()
    {
      return new GridElementReportStyle( this );
    }

    /// <summary>
    /// Creates the table lazily, so any getter or Is...Defined check on a fresh or reset style
    /// allocates an empty table.
    /// </summary>
    protected IDictionary Properties
    {
      get
      {
        if( m_properties == null )
          m_properties = new LightHashtable();

        return m_properties;
      }
    }

    // Explicit implementation of the ICustomTypeDescriptor interface
    // that wraps each property in an EndUserPropertyDescriptor.
    TypeConverter ICustomTypeDescriptor.GetConverter()
    {
      // Passing true makes TypeDescriptor skip this object's ICustomTypeDescriptor, which would
      // otherwise call back into these methods and recurse. The same flag is used by every member
      // below.
      return TypeDescriptor.GetConverter( this, true );
    }

    EventDescriptorCollection ICustomTypeDescriptor.GetEvents( System.Attribute[] attributes )
    {
      return TypeDescriptor.GetEvents( this, attributes, true );
    }

    EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
    {
      return TypeDescriptor.GetEvents( this, true );
    }

    string ICustomTypeDescriptor.GetComponentName()
    {
      return TypeDescriptor.GetComponentName( this, true );
    }

    object ICustomTypeDescriptor.GetPropertyOwner( System.ComponentModel.PropertyDescriptor pd )
    {
      // Property values are read from this style itself, and the wrapping descriptors rely on
      // that.
      return this;
    }

    AttributeCollection ICustomTypeDescriptor.GetAttributes()
    {
      return TypeDescriptor.GetAttributes( this, true );
    }

    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties( System.Attribute[] attributes )
    {
      // Gets the standard descriptors, filtered by the caller's attributes, without going through
      // this interface again.
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( this, attributes, true );

      // Starts with an empty collection that is filled one wrapped descriptor at a time.
      PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection( null );

      // Every descriptor is kept; each is wrapped in EndUserPropertyDescriptor, so the result has
      // the same count as the input.
      foreach( PropertyDescriptor pd in properties )
      {
        filteredProperties.Add( new Xceed.Grid.Reporting.Design.EndUserPropertyDescriptor( pd ) );
      }

      return filteredProperties;
    }

    PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
    {
      // Same as the filtered overload without an attribute filter, so both entry points return
      // end-user descriptors.
      PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( this, true );

      PropertyDescriptorCollection filteredProperties = new PropertyDescriptorCollection( null );

      foreach( PropertyDescriptor pd in properties )
      {
        filteredProperties.Add( new Xceed.Grid.Reporting.Design.EndUserPropertyDescriptor( pd ) );
      }

      return filteredProperties;
    }

    object ICustomTypeDescriptor.GetEditor( Type editorBaseType )
    {
      return TypeDescriptor.GetEditor( this, editorBaseType, true );
    }

    PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
    {
      return TypeDescriptor.GetDefaultProperty( this, true );
    }

    EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
    {
      return TypeDescriptor.GetDefaultEvent( this, true );
    }

    string ICustomTypeDescriptor.GetClassName()
    {
      return TypeDescriptor.GetClassName( this, true );
    }

    /// <summary>
    /// Sparse settings table: null until first access or after Reset, and it holds entries only for
    /// settings that are defined.
    /// </summary>
    private LightHashtable m_properties;
  }
}
