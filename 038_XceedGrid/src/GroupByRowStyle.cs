/*
 * Stores optional cell settings for GroupByRows and, on Apply, copies the explicitly set ones onto
 * a GroupByRow. The settings are back color, fore color, font and layout, each kept in the base
 * class's Properties table under a private static key object. Every setting follows one pattern:
 * the getter falls back to a virtual default when no value is stored, the setter stores a value
 * and raises the setting's own event only when it differs, and Reset removes the value and raises
 * the event. Each of these events also calls OnStyleChanged. The colors and the font are hidden
 * from XmlSerializer and serialized through XmlColor/XmlFont wrapper properties, which are written
 * only while the setting is defined.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;
using Xceed.Utils.XmlSerialization;

namespace Xceed.Grid
{
  /// <summary>
  /// Encapsulates common formatting and layout setting for GroupByRows.
  /// Typically GroupByRowStyles are collected in a GroupByRowStylesCollection.
  /// </summary>
  public class GroupByRowStyle : VisualGridElementStyle
  {
    // Empty constructor to allow for serialization/deserialization.
    public GroupByRowStyle()
    {
    }

    /// <summary>
    /// Base settings are applied first, whatever the element type. Cell settings are then copied
    /// only where IsXxxDefined is true, so any setting never assigned on this style leaves the
    /// row's own value untouched.
    /// </summary>
    public override void Apply( GridElement element )
    {
      base.Apply( element );

      // The `as` cast gives null for any element that is not a GroupByRow, so such elements
      // receive only the base settings.
      GroupByRow groupByRow = element as GroupByRow;

      if( groupByRow == null )
        return;

      if( this.IsCellBackColorDefined == true )
        groupByRow.CellBackColor = this.CellBackColor;

      if( this.IsCellForeColorDefined == true )
        groupByRow.CellForeColor = this.CellForeColor;

      if( this.IsCellFontDefined == true )
        groupByRow.CellFont = this.CellFont;

      if( this.IsCellLayoutDefined == true )
        groupByRow.CellLayout = this.CellLayout;
    }

    public override object Clone()
    {
      // Goes through the protected copy constructor. A subclass that does not override Clone
      // therefore gets back a plain GroupByRowStyle, not an instance of its own type.
      return new GroupByRowStyle( this );
    }

    /// <summary>
    /// groupByRowStyle not being read-only, a copy is made.
    /// </summary>
    /// <param name="groupByRowStyle">
    /// The GroupByRowStyle being cloned.
    /// </param>
    protected GroupByRowStyle( GroupByRowStyle groupByRowStyle )
      : base( groupByRowStyle )
    {
    }

    ///////////////////////////////////////////////////////////////////////////////
    //
    //
    // Properties
    //
    //
    ///////////////////////////////////////////////////////////////////////////////
    #region PROPERTIES

    private static readonly object CellBackColorPropertyKey = new object( );

    [XmlIgnore()]
    public Color CellBackColor
    {
      get
      {
        // A null val means no value was stored, so the virtual default is returned. A stored
        // Color.Empty still counts as defined.
        object val = this.Properties[ CellBackColorPropertyKey ];

        if( val != null )
          return ( Color )val;

        return this.DefaultCellBackColor;
      }
      set
      {
        object val = this.Properties[ CellBackColorPropertyKey ];

        // The equality check only runs when a value is already stored. For example, assigning
        // Color.Empty while undefined still stores it, makes IsCellBackColorDefined true, raises
        // the event, and makes Apply copy Color.Empty onto the row.
        if( ( val != null ) && ( ( Color )val ) == value )
          return;

        this.Properties[ CellBackColorPropertyKey ] = value;
        this.OnCellBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Only the getter uses this default. Apply checks IsCellBackColorDefined, so an overridden
    /// default is never pushed onto rows.
    /// </summary>
    virtual protected Color DefaultCellBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

    [XmlIgnore()]
    [Browsable( false )]
    public bool IsCellBackColorDefined
    {
      get
      {
        // This tests for the key's presence, not for the value, so an explicitly stored default
        // still reads as defined.
        return ( this.Properties.Contains( CellBackColorPropertyKey ) == true );
      }
    }

    public void ResetCellBackColor()
    {
      // The event fires only when a value was actually removed, so resetting an undefined setting
      // is silent.
      if( this.Properties.Contains( CellBackColorPropertyKey ) == true )
      {
        this.Properties.Remove( CellBackColorPropertyKey );
        this.OnCellBackColorChanged( EventArgs.Empty );
      }
    }

    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public bool ShouldSerializeCellBackColor()
    {
      // Lets the designer persist the color only when it was explicitly set.
      return this.IsCellBackColorDefined;
    }

    [
    Description( "Raised when the value of the CellBackColor property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler CellBackColorChanged;

    /// <summary>
    /// Raises the specific event first and then the general style-changed notification. An override
    /// must call this base method to keep both notifications.
    /// </summary>
    protected virtual void OnCellBackColorChanged( EventArgs e )
    {
      if( this.CellBackColorChanged != null )
        this.CellBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "CellBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlCellBackColor
    {
      // Wraps the effective color, which may be the default. The matching ShouldSerialize method
      // keeps an undefined color out of the XML.
      get
      {
        return new XmlColor( this.CellBackColor );
      }
      set
      {
        // Deserialization goes through CellBackColor, so a color read from XML becomes defined and
        // raises CellBackColorChanged.
        this.CellBackColor = value.ToColor();
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlCellBackColor()
    {
      return this.ShouldSerializeCellBackColor();
    }

    private static readonly object CellForeColorPropertyKey = new object();

    [XmlIgnore()]
    public Color CellForeColor
    {
      get
      {
        object val = this.Properties[ CellForeColorPropertyKey ];

        if( val != null )
          return ( Color )val;

        return this.DefaultCellForeColor;
      }
      set
      {
        // Same rule as CellBackColor: when nothing is stored, any assigned value is stored and
        // makes the fore color defined.
        object val = this.Properties[ CellForeColorPropertyKey ];

        if( ( val != null ) && ( ( Color )val ) == value )
          return;

        this.Properties[ CellForeColorPropertyKey ] = value;
        this.OnCellForeColorChanged( EventArgs.Empty );
      }
    }

    virtual protected Color DefaultCellForeColor
    {
      get
      {
        // Color.Empty is only what the getter reports; Apply never copies it unless it was set
        // explicitly.
        return Color.Empty;
      }
    }

    [XmlIgnore()]
    [Browsable( false )]
    public bool IsCellForeColorDefined
    {
      get
      {
        return ( this.Properties.Contains( CellForeColorPropertyKey ) == true );
      }
    }

    public void ResetCellForeColor()
    {
      // The event is raised only if a stored fore color was removed.
      if( this.Properties.Contains( CellForeColorPropertyKey ) == true )
      {
        this.Properties.Remove( CellForeColorPropertyKey );
        this.OnCellForeColorChanged( EventArgs.Empty );
      }
    }

    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public bool ShouldSerializeCellForeColor()
    {
      return this.IsCellForeColorDefined;
    }

    [
    Description( "Raised when the value of the CellForeColor property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler CellForeColorChanged;

    protected virtual void OnCellForeColorChanged( EventArgs e )
    {
      if( this.CellForeColorChanged != null )
        this.CellForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "CellForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlCellForeColor
    {
      get
      {
        return new XmlColor( this.CellForeColor );
      }
      set
      {
        // Reading XML stores the color through CellForeColor and raises its changed event.
        this.CellForeColor = value.ToColor();
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlCellForeColor()
    {
      return this.ShouldSerializeCellForeColor();
    }

    private static readonly object CellFontPropertyKey = new object();

    [
    Description( "The font of the cells of the GroupByRow." ),
    Category( "Appearance" ),
    AmbientValue( null ),
    Localizable( true ),
    XmlIgnore()
    ]
    [ApplyToDesigner( true )]
    public Font CellFont
    {
      get
      {
        object val = this.Properties[ CellFontPropertyKey ];

        if( val != null )
          return ( Font )val;

        return this.DefaultCellFont;
      }
      set
      {
        // Null cannot be stored. It resets the font, so IsCellFontDefined becomes false and the
        // getter returns DefaultCellFont (null here).
        if( value == null )
        {
          this.ResetCellFont();
          return;
        }

        object val = this.Properties[ CellFontPropertyKey ];

        if( ( val != null ) && ( Font )val == value )
          return;

        this.Properties[ CellFontPropertyKey ] = value;
        this.OnCellFontChanged( EventArgs.Empty );
      }
    }

    virtual protected Font DefaultCellFont
    {
      get
      {
        // An undefined font therefore reads as null, which both XmlCellFont and any caller of
        // CellFont must handle.
        return null;
      }
    }

    [XmlIgnore()]
    [Browsable( false )]
    public bool IsCellFontDefined
    {
      get
      {
        return ( this.Properties.Contains( CellFontPropertyKey ) == true );
      }
    }

    public void ResetCellFont()
    {
      // Raises CellFontChanged only when an explicit font existed.
      if( this.Properties.Contains( CellFontPropertyKey ) == true )
      {
        this.Properties.Remove( CellFontPropertyKey );
        this.OnCellFontChanged( EventArgs.Empty );
      }
    }

    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public bool ShouldSerializeCellFont()
    {
      return this.IsCellFontDefined;
    }

    [
    Description( "Raised when the value of the CellFont property is changed." ),
    Category( "Property Changed" )
    ]
    public event EventHandler CellFontChanged;

    protected virtual void OnCellFontChanged( EventArgs e )
    {
      if( this.CellFontChanged != null )
        this.CellFontChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// IsNullable lets the XML carry an explicit nil element for the font; the setter maps that
    /// null back to a reset.
    /// </summary>
    [XmlElement( "CellFont", IsNullable = true )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlFont XmlCellFont
    {
      get
      {
        // CellFont is null when undefined and the default is null, so no XmlFont is built in that
        // case.
        if( this.CellFont != null )
          return new XmlFont( this.CellFont );
        else
          return null;
      }
      set
      {
        // A null wrapper resets the font through the CellFont setter instead of storing null.
        this.CellFont = ( value == null ) ? null : value.ToFont();
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlCellFont()
    {
      return this.ShouldSerializeCellFont();
    }

    private static readonly object CellLayoutPropertyKey = new object( );

    /// <summary>
    /// Unlike the colors and the font, this property has no XmlIgnore and no wrapper, so
    /// XmlSerializer handles it directly.
    /// </summary>
    public GroupByCellLayout CellLayout
    {
      get
      {
        object val = this.Properties[ CellLayoutPropertyKey ];

        if( val != null )
          return ( GroupByCellLayout )val;

        return this.DefaultCellLayout;
      }
      set
      {
        object val = this.Properties[ CellLayoutPropertyKey ];

        // Assigning Hierarchical while undefined still stores it and marks the layout defined, so
        // Apply will then copy it.
        if( ( val != null ) && ( ( GroupByCellLayout )val ) == value )
          return;

        this.Properties[ CellLayoutPropertyKey ] = value;
        this.OnCellLayoutChanged( EventArgs.Empty );
      }
    }

    virtual protected GroupByCellLayout DefaultCellLayout
    {
      get
      {
        // Hierarchical is the layout reported when none was set; it is not applied to rows by
        // Apply.
        return GroupByCellLayout.Hierarchical;
      }
    }

    [XmlIgnore()]
    [Browsable( false )]
    public bool IsCellLayoutDefined
    {
      get
      {
        return this.Properties.Contains( CellLayoutPropertyKey );
      }
    }

    public void ResetCellLayout()
    {
      // Removing the stored layout makes the getter fall back to DefaultCellLayout and raises
      // CellLayoutChanged.
      if( this.Properties.Contains( CellLayoutPropertyKey ) == true )
      {
        this.Properties.Remove( CellLayoutPropertyKey );
        this.OnCellLayoutChanged( EventArgs.Empty );
      }
    }

    [
    Browsable( false ),
    EditorBrowsable( EditorBrowsableState.Never )
    ]
    public bool ShouldSerializeCellLayout()
    {
      return this.IsCellLayoutDefined;
    }

    [
    Description( "Raised when the value of the CellLayout property is changed" ),
    Category( "Property Changed" )
    ]
    public event EventHandler CellLayoutChanged;

    /// <summary>
    /// Like the other setting handlers, this notifies its own subscribers and then the general
    /// style change.
    /// </summary>
    protected virtual void OnCellLayoutChanged( EventArgs e )
    {
      if( ( this.CellLayoutChanged != null ) )
        this.CellLayoutChanged( this, e );

      this.OnStyleChanged( e );
    }

    #endregion
  }
}
