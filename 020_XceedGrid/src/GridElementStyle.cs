/*
 * Stores an optional set of visual settings (font, colors, clipping, wrapping, alignments,
 * trimming and a UI-style override) and copies the ones that were set onto a grid element or a
 * whole grid. Each setting lives in a dictionary that is created when first needed, under its own
 * key. A getter returns the stored value, or else a virtual default that subclasses can replace,
 * so "defined" means "present in the dictionary", not "different from the default". Every setter
 * and per-property reset raises that setting's own change event and then StyleChanged, which a
 * full Reset also raises. Apply clears the target's explicit styles and then assigns only the
 * defined settings, while Equals and GetHashCode work on the effective values, defaults included.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Utils.Collections;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid
{

  [DefaultEvent( "BackColorChanged" )]
  [DesignTimeVisible( false )]
  [ToolboxItem( false )]
  [DefaultProperty( "BackColor" )]
  public class GridElementStyle : ICloneable, IComponent
  {
    // Keys for Properties (in the right order)
    private static readonly object FontPropertyKey = new object();
    /// <summary>
    /// Each key is a distinct object compared by identity, so no two settings can collide in the
    /// dictionary; the keys are private, so a subclass reaches the values only through the public
    /// properties.
    /// </summary>
    private static readonly object ForeColorPropertyKey = new object();
    private static readonly object BackColorPropertyKey = new object();
    private static readonly object ClipPartialLinePropertyKey = new object();
    private static readonly object WordWrapPropertyKey = new object();
    private static readonly object HorizontalAlignmentPropertyKey = new object();
    private static readonly object VerticalAlignmentPropertyKey = new object();
    private static readonly object TrimmingPropertyKey = new object();
    private static readonly object OverrideUIStylePropertyKey = new object();

    // Events
    private EventHandler FontChangedEventHandler;
    /// <summary>
    /// One delegate field per public event, combined and removed by the custom accessors below; a
    /// field stays null until its first subscriber, which is why each OnXChanged method checks for
    /// null before invoking.
    /// </summary>
    private EventHandler ForeColorChangedEventHandler;
    private EventHandler BackColorChangedEventHandler;
    private EventHandler ClipPartialLineChangedEventHandler;
    private EventHandler WordWrapChangedEventHandler;
    private EventHandler HorizontalAlignmentChangedEventHandler;
    private EventHandler VerticalAlignmentChangedEventHandler;
    private EventHandler TrimmingChangedEventHandler;
    private EventHandler OverrideUIStyleChangedEventHandler;
    private EventHandler StyleChangedEventHandler;

    /// <summary>
    /// Starts with no dictionary at all; it is created on the first access to Properties, so a
    /// fresh style reports every setting as undefined.
    /// </summary>
    public GridElementStyle()
    {
    }

    /// <summary>
    /// Copies another style's settings by cloning its dictionary, so later sets or resets on the
    /// copy do not add or remove entries in the source; a source whose dictionary was never
    /// created, or was dropped by Reset, yields a copy that has none either. Clone uses this
    /// constructor.
    /// </summary>
    protected GridElementStyle( GridElementStyle gridElementStyle )
    {
      m_properties = ( gridElementStyle.m_properties != null ) ? 
        (LightHashtable)gridElementStyle.m_properties.Clone() : 
        null;
    }

    /// <summary>
    /// Font setting; with nothing stored it returns DefaultFont, which is null in this class, so
    /// callers must expect a null Font from a plain GridElementStyle.
    /// </summary>
    [
    Description( "The grid element's font." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    Localizable( true ),
    AmbientValue( null ),
    XmlIgnore
    ]
    public Font Font
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.FontPropertyKey ) )
        {
          return (Font)this.Properties[ GridElementStyle.FontPropertyKey ];
        }

        return this.DefaultFont;
      }
      set
      {
        // Assigning null is the way to undefine the font: it goes through ResetFont, which raises
        // FontChanged only if a font was stored.
        if( value == null )
        {
          this.ResetFont();
          return;
        }

        // The early return applies only when a font is already stored; assigning a font to a style
        // that has none always stores it and raises the events, even if it matches DefaultFont.
        if( this.Properties.Contains( GridElementStyle.FontPropertyKey )
          && ( (Font)this.Properties[ GridElementStyle.FontPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        // Storing the key is what makes IsFontDefined true, which in turn drives
        // ShouldSerializeFont, XmlFont serialization and the copy in both Apply overloads.
        this.Properties[ GridElementStyle.FontPropertyKey ] = value;
        this.OnFontChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback used by the Font getter, and so by Equals and GetHashCode, when no font is stored;
    /// it is never written into the dictionary.
    /// </summary>
    protected virtual Font DefaultFont
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Reading this, like every Is...Defined property, goes through Properties, so it creates the
    /// empty dictionary if none exists yet.
    /// </summary>
    [ XmlIgnore(), Browsable( false ) ]
    public bool IsFontDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.FontPropertyKey );
      }
    }

    /// <summary>
    /// Removes the stored font so the getter falls back to DefaultFont; it raises FontChanged and
    /// StyleChanged only when something was actually removed, so calling it on an undefined font is
    /// silent.
    /// </summary>
    public void ResetFont()
    {
      if( this.Properties.Contains( GridElementStyle.FontPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.FontPropertyKey );
        this.OnFontChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeFont()
    {
      // Follows the ShouldSerialize naming pattern read by the Windows Forms designer: the font is
      // persisted only when explicitly set, not when it merely comes from DefaultFont.
      return this.IsFontDefined;
    }

    [ 
    Description( "Raised when the value of the Font property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler FontChanged
    {
      // Subscribers are kept in FontChangedEventHandler; Delegate.Remove of a handler that was
      // never added leaves the list unchanged.
      add
      {
        this.FontChangedEventHandler = (EventHandler)Delegate.Combine( this.FontChangedEventHandler, value );
      }
      remove
      {
        this.FontChangedEventHandler = (EventHandler)Delegate.Remove( this.FontChangedEventHandler, value );
      }
    }

    /// <summary>
    /// Raises FontChanged first and then StyleChanged with the same arguments, so listeners of the
    /// specific event run before general style listeners; an override that skips the base call
    /// suppresses both.
    /// </summary>
    protected virtual void OnFontChanged( EventArgs e )
    {
      if( this.FontChangedEventHandler != null )
        this.FontChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }


    #region XmlFont XmlSerialization Property (IGridSerializable Members)

    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    XmlElement( "Font", IsNullable = true ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public XmlFont XmlFont
    {
      get
      {
        // Uses the effective font, so with nothing set and a null DefaultFont this yields null,
        // written as a nil element because IsNullable is set; ShouldSerializeXmlFont decides
        // whether the element is written at all.
        if( this.Font != null )
          return new XmlFont( this.Font );

        return null;
      }

      set
      {
        // Routing through the Font setter means a null element read back undefines the font and
        // raises the change events like any other assignment.
        this.Font = ( value == null ) ? null : value.ToFont();
      }
    }

    /// <exclude/>
    [ EditorBrowsable( EditorBrowsableState.Never ), Browsable( false ) ]
    public bool ShouldSerializeXmlFont()
    {
      return this.ShouldSerializeFont();
    }

    #endregion

    /// <summary>
    /// Color settings follow the same stored-or-default pattern as Font, with Color.Empty playing
    /// the role that null plays for Font.
    /// </summary>
    [
    Description( "The foreground color of the grid element." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    XmlIgnore
    ]
    public Color ForeColor
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.ForeColorPropertyKey ) )
        {
          return (Color)this.Properties[ GridElementStyle.ForeColorPropertyKey ];
        }

        return this.DefaultForeColor;
      }
      set
      {
        // Color.Empty is treated as "no value": assigning it undefines the color instead of
        // storing Empty, so IsForeColorDefined is never true with an Empty value stored.
        if( value.IsEmpty )
        {
          this.ResetForeColor();
          return;
        }

        // Compared with the Color equality operator against the stored value; when no color is
        // stored, any non-empty color is stored and raises the events.
        if( this.Properties.Contains( GridElementStyle.ForeColorPropertyKey )
          && ( (Color)this.Properties[ GridElementStyle.ForeColorPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.ForeColorPropertyKey ] = value;
        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returned when no ForeColor is stored; Empty here, so an unset plain style reports
    /// Color.Empty.
    /// </summary>
    protected virtual Color DefaultForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.ForeColorPropertyKey );
      }
    }

    public void ResetForeColor()
    {
      if( this.Properties.Contains( GridElementStyle.ForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.ForeColorPropertyKey );
        this.OnForeColorChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeForeColor()
    {
      return this.IsForeColorDefined;
    }

    [ 
    Description( "Raised when the value of the ForeColor property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler ForeColorChanged
    {
      add
      {
        this.ForeColorChangedEventHandler = (EventHandler)Delegate.Combine( this.ForeColorChangedEventHandler, value );
      }
      remove
      {
        this.ForeColorChangedEventHandler = (EventHandler)Delegate.Remove( this.ForeColorChangedEventHandler, value );
      }
    }

    protected virtual void OnForeColorChanged( EventArgs e )
    {
      if( this.ForeColorChangedEventHandler != null )
        this.ForeColorChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }


    #region XmlForeColor XmlSerialization Property (IGridSerializable Members)

    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    XmlElement( "ForeColor" ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public XmlColor XmlForeColor
    {
      get
      {
        // Always wraps the effective color, Empty included; whether it is written is decided by
        // ShouldSerializeXmlForeColor, which only checks whether a color is stored.
        return new XmlColor( this.ForeColor );
      }

      set
      {
        // Goes through the ForeColor setter, so an XML color that converts to Color.Empty
        // undefines the color rather than storing it.
        this.ForeColor = value.ToColor();
      }
    }

    /// <exclude/>
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeXmlForeColor()
    {
      return this.ShouldSerializeForeColor();
    }

    #endregion

    /// <summary>
    /// Mirrors ForeColor: Empty resets, a value equal to the stored one is ignored, and with
    /// nothing stored the getter uses the virtual DefaultBackColor, Empty in this class.
    /// </summary>
    [
    Description( "The background color of the grid element." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    XmlIgnore
    ]
    public Color BackColor
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.BackColorPropertyKey ) )
        {
          return (Color)this.Properties[ GridElementStyle.BackColorPropertyKey ];
        }

        return this.DefaultBackColor;
      }
      set
      {
        if( value.IsEmpty )
        {
          this.ResetBackColor();
          return;
        }

        if( this.Properties.Contains( GridElementStyle.BackColorPropertyKey )
          && ( (Color)this.Properties[ GridElementStyle.BackColorPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.BackColorPropertyKey ] = value;
        this.OnBackColorChanged( EventArgs.Empty );
      }
    }

    protected virtual Color DefaultBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsBackColorDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.BackColorPropertyKey );
      }
    }

    public void ResetBackColor()
    {
      if( this.Properties.Contains( GridElementStyle.BackColorPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.BackColorPropertyKey );
        this.OnBackColorChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeBackColor()
    {
      return this.IsBackColorDefined;
    }

    [ 
    Description( "Raised when the value of the BackColor property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler BackColorChanged
    {
      add
      {
        this.BackColorChangedEventHandler = (EventHandler)Delegate.Combine( this.BackColorChangedEventHandler, value );
      }
      remove
      {
        this.BackColorChangedEventHandler = (EventHandler)Delegate.Remove( this.BackColorChangedEventHandler, value );
      }
    }

    protected virtual void OnBackColorChanged( EventArgs e )
    {
      if( this.BackColorChangedEventHandler != null )
        this.BackColorChangedEventHandler( this, e );

      this.OnStyleChanged( EventArgs.Empty );
    }


    #region XmlBackColor XmlSerialization Property (IGridSerializable Members)

    [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    XmlElement( "BackColor" ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public XmlColor XmlBackColor
    {
      get
      {
        return new XmlColor( this.BackColor );
      }

      set
      {
        this.BackColor = value.ToColor();
      }
    }

    /// <exclude/>
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeXmlBackColor()
    {
      return this.ShouldSerializeBackColor();
    }

    #endregion

    /// <summary>
    /// A bool has no "no value" sentinel, so the only way to undefine ClipPartialLine is
    /// ResetClipPartialLine; assigning any value, including one equal to the default, makes it
    /// defined.
    /// </summary>
    [
    Description( "Indicates if partial lines should be clipped." ),
    Category( "Appearance" ),
    ApplyToDesigner( true )
    ]
    public bool ClipPartialLine
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.ClipPartialLinePropertyKey ) )
        {
          return (bool)this.Properties[ GridElementStyle.ClipPartialLinePropertyKey ];
        }

        return this.DefaultClipPartialLine;
      }
      set
      {
        if( this.Properties.Contains( GridElementStyle.ClipPartialLinePropertyKey )
          && ( (bool)this.Properties[ GridElementStyle.ClipPartialLinePropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        // Example: on a fresh style ClipPartialLine already reads true from
        // DefaultClipPartialLine, yet assigning true still stores it, raises
        // ClipPartialLineChanged and StyleChanged, and makes Apply copy it to targets.
        this.Properties[ GridElementStyle.ClipPartialLinePropertyKey ] = value;
        this.OnClipPartialLineChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Defaults to true; since Equals reads through the getter, a style with ClipPartialLine
    /// explicitly true equals one that never set it.
    /// </summary>
    protected virtual bool DefaultClipPartialLine
    {
      get
      {
        return true;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsClipPartialLineDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.ClipPartialLinePropertyKey );
      }
    }

    public void ResetClipPartialLine()
    {
      if( this.Properties.Contains( GridElementStyle.ClipPartialLinePropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.ClipPartialLinePropertyKey );
        this.OnClipPartialLineChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeClipPartialLine()
    {
      return this.IsClipPartialLineDefined;
    }

    [ 
    Description( "Raised when the value of the ClipPartialLine property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler ClipPartialLineChanged
    {
      add
      {
        this.ClipPartialLineChangedEventHandler = (EventHandler)Delegate.Combine( this.ClipPartialLineChangedEventHandler, value );
      }
      remove
      {
        this.ClipPartialLineChangedEventHandler = (EventHandler)Delegate.Remove( this.ClipPartialLineChangedEventHandler, value );
      }
    }

    protected virtual void OnClipPartialLineChanged( EventArgs e )
    {
      if( this.ClipPartialLineChangedEventHandler != null )
        this.ClipPartialLineChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Same pattern as ClipPartialLine: no value undefines it, so only ResetWordWrap removes it,
    /// and the default is true.
    /// </summary>
    [
    Description( "Indicates if the text of the grid element should be wrapped." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    ]
    public bool WordWrap
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.WordWrapPropertyKey ) )
        {
          return (bool)this.Properties[ GridElementStyle.WordWrapPropertyKey ];
        }

        return this.DefaultWordWrap;
      }
      set
      {
        if( this.Properties.Contains( GridElementStyle.WordWrapPropertyKey )
          && ( (bool)this.Properties[ GridElementStyle.WordWrapPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.WordWrapPropertyKey ] = value;
        this.OnWordWrapChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultWordWrap
    {
      get
      {
        return true;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsWordWrapDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.WordWrapPropertyKey );
      }
    }

    public void ResetWordWrap()
    {
      if( this.Properties.Contains( GridElementStyle.WordWrapPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.WordWrapPropertyKey );
        this.OnWordWrapChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeWordWrap()
    {
      return this.IsWordWrapDefined;
    }

    [ 
    Description( "Raised when the value of the WordWrap property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler WordWrapChanged
    {
      add
      {
        this.WordWrapChangedEventHandler = (EventHandler)Delegate.Combine( this.WordWrapChangedEventHandler, value );
      }
      remove
      {
        this.WordWrapChangedEventHandler = (EventHandler)Delegate.Remove( this.WordWrapChangedEventHandler, value );
      }
    }

    protected virtual void OnWordWrapChanged( EventArgs e )
    {
      if( this.WordWrapChangedEventHandler != null )
        this.WordWrapChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// HorizontalAlignment.Default is the sentinel here: assigning it calls
    /// ResetHorizontalAlignment, so the dictionary never holds Default and the getter then returns
    /// DefaultHorizontalAlignment.
    /// </summary>
    [
    Description( "The horizontal alignment of the grid element's content." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    Localizable( true ),
    AmbientValue( HorizontalAlignment.Default )
    ]
    public HorizontalAlignment HorizontalAlignment
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.HorizontalAlignmentPropertyKey ) )
        {
          return (HorizontalAlignment)this.Properties[ GridElementStyle.HorizontalAlignmentPropertyKey ];
        }

        return this.DefaultHorizontalAlignment;
      }
      set
      {
        if( value == HorizontalAlignment.Default )
        {
          this.ResetHorizontalAlignment();
          return;
        }

        if( this.Properties.Contains( GridElementStyle.HorizontalAlignmentPropertyKey )
          && ( (HorizontalAlignment)this.Properties[ GridElementStyle.HorizontalAlignmentPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.HorizontalAlignmentPropertyKey ] = value;
        this.OnHorizontalAlignmentChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returns Default itself, so an unset plain style reports HorizontalAlignment.Default; a
    /// subclass may substitute a concrete alignment.
    /// </summary>
    protected virtual HorizontalAlignment DefaultHorizontalAlignment
    {
      get
      {
        return HorizontalAlignment.Default;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsHorizontalAlignmentDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.HorizontalAlignmentPropertyKey );
      }
    }

    public void ResetHorizontalAlignment()
    {
      if( this.Properties.Contains( GridElementStyle.HorizontalAlignmentPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.HorizontalAlignmentPropertyKey );
        this.OnHorizontalAlignmentChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeHorizontalAlignment()
    {
      return this.IsHorizontalAlignmentDefined;
    }

    [ 
    Description( "Raised when the value of the HorizontalAlignment property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler HorizontalAlignmentChanged
    {
      add
      {
        this.HorizontalAlignmentChangedEventHandler = (EventHandler)Delegate.Combine( this.HorizontalAlignmentChangedEventHandler, value );
      }
      remove
      {
        this.HorizontalAlignmentChangedEventHandler = (EventHandler)Delegate.Remove( this.HorizontalAlignmentChangedEventHandler, value );
      }
    }

    protected virtual void OnHorizontalAlignmentChanged( EventArgs e )
    {
      if( this.HorizontalAlignmentChangedEventHandler != null )
        this.HorizontalAlignmentChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Same rules as the horizontal setting: VerticalAlignment.Default undefines it, and any other
    /// value is stored unless it equals the stored one.
    /// </summary>
    [
    Description( "The vertical alignment of the grid element's content when it is printed in a report." ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    Localizable( true ),
    AmbientValue( VerticalAlignment.Default )
    ]
    public VerticalAlignment VerticalAlignment
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.VerticalAlignmentPropertyKey ) )
        {
          return (VerticalAlignment)this.Properties[ GridElementStyle.VerticalAlignmentPropertyKey ];
        }

        return this.DefaultVerticalAlignment;
      }
      set
      {
        if( value == VerticalAlignment.Default )
        {
          this.ResetVerticalAlignment();
          return;
        }

        if( this.Properties.Contains( GridElementStyle.VerticalAlignmentPropertyKey )
          && ( (VerticalAlignment)this.Properties[ GridElementStyle.VerticalAlignmentPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.VerticalAlignmentPropertyKey ] = value;
        this.OnVerticalAlignmentChanged( EventArgs.Empty );
      }
    }

    protected virtual VerticalAlignment DefaultVerticalAlignment
    {
      get
      {
        return VerticalAlignment.Default;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsVerticalAlignmentDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.VerticalAlignmentPropertyKey );
      }
    }

    public void ResetVerticalAlignment()
    {
      if( this.Properties.Contains( GridElementStyle.VerticalAlignmentPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.VerticalAlignmentPropertyKey );
        this.OnVerticalAlignmentChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeVerticalAlignment()
    {
      return this.IsVerticalAlignmentDefined;
    }

    [ 
    Description( "Raised when the value of the VerticalAlignment property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler VerticalAlignmentChanged
    {
      add
      {
        this.VerticalAlignmentChangedEventHandler = (EventHandler)Delegate.Combine( this.VerticalAlignmentChangedEventHandler, value );
      }
      remove
      {
        this.VerticalAlignmentChangedEventHandler = (EventHandler)Delegate.Remove( this.VerticalAlignmentChangedEventHandler, value );
      }
    }

    protected virtual void OnVerticalAlignmentChanged( EventArgs e )
    {
      if( this.VerticalAlignmentChangedEventHandler != null )
        this.VerticalAlignmentChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Trimming has no sentinel: any StringTrimming value, including the EllipsisWord default, is
    /// stored when assigned, and only ResetTrimming removes it.
    /// </summary>
    [
    Description( "Indicates how text displayed in cells will be trimmed when it exceeds the edges of the layout rectangle. " ),
    Category( "Appearance" ),
    ApplyToDesigner( true ),
    ]
    public StringTrimming Trimming
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.TrimmingPropertyKey ) )
        {
          return (StringTrimming)this.Properties[ GridElementStyle.TrimmingPropertyKey ];
        }

        return this.DefaultTrimming;
      }
      set
      {
        if( this.Properties.Contains( GridElementStyle.TrimmingPropertyKey )
          && ( (StringTrimming)this.Properties[ GridElementStyle.TrimmingPropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.TrimmingPropertyKey ] = value;
        this.OnTrimmingChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Used when no Trimming is stored, and therefore also what Equals and GetHashCode see for an
    /// unset style.
    /// </summary>
    protected virtual StringTrimming DefaultTrimming
    {
      get
      {
        return StringTrimming.EllipsisWord;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsTrimmingDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.TrimmingPropertyKey );
      }
    }

    public void ResetTrimming()
    {
      if( this.Properties.Contains( GridElementStyle.TrimmingPropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.TrimmingPropertyKey );
        this.OnTrimmingChanged( EventArgs.Empty );
      }
    }

    ///<exclude />
    [ Browsable( false ), EditorBrowsable( EditorBrowsableState.Never ) ]
    public bool ShouldSerializeTrimming()
    {
      return this.IsTrimmingDefined;
    }

    [ 
    Description( "Raised when the value of the Trimming property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler TrimmingChanged
    {
      add
      {
        this.TrimmingChangedEventHandler = (EventHandler)Delegate.Combine( this.TrimmingChangedEventHandler, value );
      }
      remove
      {
        this.TrimmingChangedEventHandler = (EventHandler)Delegate.Remove( this.TrimmingChangedEventHandler, value );
      }
    }
    
    protected virtual void OnTrimmingChanged( EventArgs e )
    {
      if( this.TrimmingChangedEventHandler != null )
        this.TrimmingChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Follows the bool pattern with a default of false; it is the only setting here placed in the
    /// Behavior category, and it carries no ApplyToDesigner attribute.
    /// </summary>
    [
    Description( "Indicates whether the UIStyle of the GridControl will be overridden." ),
    Category( "Behavior" )
    ]
    public bool OverrideUIStyle
    {
      get
      {
        if( this.Properties.Contains( GridElementStyle.OverrideUIStylePropertyKey ) )
        {
          return (bool)this.Properties[ GridElementStyle.OverrideUIStylePropertyKey ];
        }

        return this.DefaultOverrideUIStyle;
      }
      set
      {
        if( this.Properties.Contains( GridElementStyle.OverrideUIStylePropertyKey )
          && ( (bool)this.Properties[ GridElementStyle.OverrideUIStylePropertyKey ] == value ) )
        {
          // same value as the one already set, just return
          return;
        }

        this.Properties[ GridElementStyle.OverrideUIStylePropertyKey ] = value;
        this.OnOverrideUIStyleChanged( EventArgs.Empty );
      }
    }

    protected virtual bool DefaultOverrideUIStyle
    {
      get
      {
        return false;
      }
    }

    [ XmlIgnore(), Browsable( false ) ]
    public bool IsOverrideUIStyleDefined
    {
      get
      {
        return this.Properties.Contains( GridElementStyle.OverrideUIStylePropertyKey );
      }
    }

    public void ResetOverrideUIStyle()
    {
      if( this.Properties.Contains( GridElementStyle.OverrideUIStylePropertyKey ) )
      {
        this.Properties.Remove( GridElementStyle.OverrideUIStylePropertyKey );
        this.OnOverrideUIStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Checks the same key as IsOverrideUIStyleDefined, but is internal and carries none of the
    /// attributes the other ShouldSerialize methods have.
    /// </summary>
    internal bool ShouldSerializeOverrideUIStyle()
    {
      return this.Properties.Contains( GridElementStyle.OverrideUIStylePropertyKey );
    }

    [ 
    Description( "Raised when the value of the OverrideUIStyle property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler OverrideUIStyleChanged
    {
      add
      {
        this.OverrideUIStyleChangedEventHandler = (EventHandler)Delegate.Combine( this.OverrideUIStyleChangedEventHandler, value );
      }
      remove
      {
        this.OverrideUIStyleChangedEventHandler = (EventHandler)Delegate.Remove( this.OverrideUIStyleChangedEventHandler, value );
      }
    }

    protected virtual void OnOverrideUIStyleChanged( EventArgs e )
    {
      if( this.OverrideUIStyleChangedEventHandler != null )
        this.OverrideUIStyleChangedEventHandler( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Aggregate event raised after each property-specific event and on Reset; a single property
    /// set or reset raises it exactly once.
    /// </summary>
    [
    Description( "Raised when the value of any visual property has been changed." ),
    Category( "Property Changed" )
    ]
    public event EventHandler StyleChanged
    {
      add
      {
        this.StyleChangedEventHandler = (EventHandler)Delegate.Combine( this.StyleChangedEventHandler, value );
      }
      remove
      {
        this.StyleChangedEventHandler = (EventHandler)Delegate.Remove( this.StyleChangedEventHandler, value );
      }
    }

    /// <summary>
    /// Final step of every change notification; an override here sees every change, including
    /// Reset, which raises no per-property event.
    /// </summary>
    protected virtual void OnStyleChanged( EventArgs e )
    {
      if( this.StyleChangedEventHandler != null )
        this.StyleChangedEventHandler( this, e );
    }

    #region IComponent Members

    event EventHandler IComponent.Disposed
    {
      add
      {
        //Not implemented
      }
      remove
      {
        //Not implemented
      }
    }


    /// <summary>
    /// Holds whatever site is assigned through IComponent.Site so the style can be sited like a
    /// component; the value is only stored and returned.
    /// </summary>
    private ISite m_site;
    ISite IComponent.Site
    {
      get
      {
        return m_site;
      }
      set
      {
        m_site = value;
      }
    }

    #endregion

    #region IDisposable Members

    void IDisposable.Dispose()
    {
    }

    #endregion

    /// <summary>
    /// Removes the values of all properties that have been explicitly set.
    /// </summary>
    public void Reset()
    {
      // Drops the whole dictionary so every setting falls back to its default at once; unlike the
      // per-property resets this raises only StyleChanged, and it raises it even when nothing was
      // defined.
      m_properties = null;
      this.OnStyleChanged( EventArgs.Empty );
    }

    /// <summary>
    /// The element must not be null. Clearing its explicit styles first means settings this style
    /// leaves undefined revert on the element instead of keeping earlier values: an element with an
    /// explicit ForeColor, given a style that defines only BackColor, ends with the new BackColor
    /// and no explicit ForeColor.
    /// </summary>
    public virtual void Apply( GridElement element )
    {
      if( element == null )
        throw new ArgumentNullException( "element" );

      // remove explicitly set styles
      element.ResetStyle();

      // For a row that holds cells, each cell's explicit styles are cleared too; the cells receive
      // no values from this style, only the row itself does.
      CellRow cellRow = element as CellRow;
      if( cellRow != null )
      {
        // remove explicitly set styles from cells
        foreach( Cell cell in cellRow.Cells )
        {
          cell.ResetStyle();
        }
      }

      // Each copy tests the Is...Defined flag rather than comparing with a default, so a value
      // explicitly set equal to its default is still pushed onto the element.
      if( this.IsFontDefined )
      {
        element.Font = this.Font;
      }

      if( this.IsForeColorDefined )
      {
        element.ForeColor = this.ForeColor;
      }

      if( this.IsBackColorDefined )
      {
        element.BackColor = this.BackColor;
      }

      if( this.IsClipPartialLineDefined )
      {
        element.ClipPartialLine = this.ClipPartialLine;
      }

      if( this.IsWordWrapDefined )
      {
        element.WordWrap = this.WordWrap;
      }

      if( this.IsHorizontalAlignmentDefined )
      {
        element.HorizontalAlignment = this.HorizontalAlignment;
      }

      if( this.IsVerticalAlignmentDefined )
      {
        element.VerticalAlignment = this.VerticalAlignment;
      }

      if( this.IsTrimmingDefined )
      {
        element.Trimming = this.Trimming;
      }

      if( this.IsOverrideUIStyleDefined )
      {
        element.OverrideUIStyle = this.OverrideUIStyle;
      }
    }

    ///<summary>
    ///Applies this <see cref="Xceed.Grid.GridElementStyle"/> to the specified <see cref="Xceed.Grid.GridControl"/>.
    ///</summary>
    ///<param name="grid">The <see cref="Xceed.Grid.GridControl"/> that will receive the <see cref="Xceed.Grid.GridElementStyle"/> values.</param>
    ///<exception cref="System.ArgumentNullException">The parameter grid is <see langword="null"/>.</exception>
    public virtual void Apply( GridControl grid )
    {
      // Same clear-then-copy sequence as the element overload, applied to the grid control itself;
      // there is no per-cell pass here.
      if( grid == null )
        throw new ArgumentNullException( "grid" );

      // remove explicitly set styles
      grid.ResetStyle();

      if( this.IsFontDefined )
      {
        grid.Font = this.Font;
      }

      if( this.IsForeColorDefined )
      {
        grid.ForeColor = this.ForeColor;
      }

      if( this.IsBackColorDefined )
      {
        grid.BackColor = this.BackColor;
      }

      if( this.IsClipPartialLineDefined )
      {
        grid.ClipPartialLine = this.ClipPartialLine;
      }

      if( this.IsWordWrapDefined )
      {
        grid.WordWrap = this.WordWrap;
      }

      if( this.IsHorizontalAlignmentDefined )
      {
        grid.HorizontalAlignment = this.HorizontalAlignment;
      }

      if( this.IsVerticalAlignmentDefined )
      {
        grid.VerticalAlignment = this.VerticalAlignment;
      }

      if( this.IsTrimmingDefined )
      {
        grid.Trimming = this.Trimming;
      }

      if( this.IsOverrideUIStyleDefined )
      {
        grid.OverrideUIStyle = this.OverrideUIStyle;
      }
    }

    ///<summary>
    ///Creates a <see cref="Xceed.Grid.GridElementStyle"/> that is a copy of the current instance.
    ///</summary>
    ///<returns>A clone of this instance of <see cref="Xceed.Grid.GridElementStyle"/>.</returns>
    public virtual object Clone()
    {
      // Returns a plain GridElementStyle built by the copy constructor; a subclass that needs its
      // own type back must override Clone.
      return new GridElementStyle( this );
    }

    //Properties
    protected System.Collections.IDictionary Properties
    {
      // Creates the dictionary on first access, so getters and Is...Defined checks never see null;
      // after Reset it is recreated empty on the next access.
      get
      {
        if( m_properties == null )
        {
          m_properties = new LightHashtable();
        }

        return m_properties;
      }
    }

    //Data Members
    private LightHashtable m_properties;

    //Framework Overrides
    public override bool Equals( object obj )
    {
      // Any object that is not a GridElementStyle, null included, compares unequal.
      GridElementStyle style = obj as GridElementStyle;

      if( style == null )
        return false;

      //GridElement.Styles.Equals() is not accurate because it uses all defined properties for the comparison, including
      //properties like Font whose value will not show in the PropertyGrid (since it's ambient). 
      //For the GridElement.Styles, the most accurate comparison should be with the Apply() method, but this 
      //would mean expanding the object twice. Another option would be to compare properties that
      //show in a PropertyGrid control when used normally.

      if( ( style.BackColor != this.BackColor )
        || ( style.ForeColor != this.ForeColor )
        || ( style.Font != this.Font )
        || ( style.HorizontalAlignment != this.HorizontalAlignment )
        || ( style.VerticalAlignment != this.VerticalAlignment )
        || ( style.ClipPartialLine != this.ClipPartialLine )
        || ( style.Trimming != this.Trimming )
        || ( style.WordWrap != this.WordWrap )
        || ( style.OverrideUIStyle != this.OverrideUIStyle ) )
      {
        // Reached as soon as one effective value differs; because each side is read through its
        // own virtual getters, a subclass with different defaults can differ from a base style
        // even when neither defines anything.
        return false;
      }

      // Reached only when every compared property matches, so the two styles are equal.
      return true;
    }

    /// <summary>
    /// Hashes the same nine effective values that Equals compares, combined with XOR, so two styles
    /// that compare equal get the same code.
    /// </summary>
    public override int GetHashCode()
    {
      int hashCode = this.BackColor.GetHashCode();
      hashCode ^= this.ForeColor.GetHashCode();

      // Font is the only setting here that can be null, so it is skipped rather than dereferenced
      // and then adds nothing to the hash.
      if( this.Font != null )
        hashCode ^= this.Font.GetHashCode();

      hashCode ^= this.HorizontalAlignment.GetHashCode();
      hashCode ^= this.VerticalAlignment.GetHashCode();
      hashCode ^= this.Trimming.GetHashCode();
      // XOR ignores order and cancels equal parts: with WordWrap and ClipPartialLine both at their
      // default true, each bool hashes to 1, and 1 ^ 1 leaves no trace of either.
      hashCode ^= this.WordWrap.GetHashCode();
      hashCode ^= this.ClipPartialLine.GetHashCode();
      hashCode ^= this.OverrideUIStyle.GetHashCode();

      return hashCode;
    }
  }
}
