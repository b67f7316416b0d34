/*
 * Holds grid-wide appearance settings: border style, grid lines, focus and clipping flags, error
 * and selection colors, and three nested visual styles. Each setting is kept under its own private
 * static key in the inherited Properties store, and its getter falls back to a virtual Default
 * value while the key is absent. Every setter and reset goes through an On...Changed method, which
 * raises that setting's event and then OnStyleChanged. Color settings are left out of XML
 * themselves and are written through XmlColor wrapper properties instead. Apply copies only the
 * defined settings onto a GridControl, then onto its root grid and the DetailGrid or MasterGrid it
 * turns out to be. GetColorPattern builds colors from a packed four-byte-per-entry table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Xceed.Utils.Data;
using Xceed.Utils.XmlSerialization;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Xceed.Grid
{
  /// <summary>
  /// Adds grid-level settings on top of the inherited element style; each one is undefined until it
  /// is assigned, and Apply copies only the defined ones.
  /// </summary>
  public class GridStyle : StatelessVisualGridElementStyle
  {
    #region Constructors

    /// <summary>
    /// Leaves every setting undefined, so each getter reports its Default value until a setter
    /// runs.
    /// </summary>
    public GridStyle()
    {
    }

    #endregion

    #region BorderStyle Public Property

    /// <summary>
    /// Returns the stored value if there is one, otherwise DefaultBorderStyle. Assigning the same
    /// stored value does nothing, but assigning Fixed3D while nothing is stored still stores it,
    /// marks it defined and raises BorderStyleChanged.
    /// </summary>
    public BorderStyle BorderStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.BorderStylePropertyKey ) )
        {
          return ( BorderStyle )this.Properties[ GridStyle.BorderStylePropertyKey ];
        }

        return this.DefaultBorderStyle;
      }
      set
      {
        // The Contains check comes first, so the cast only runs when a value is actually stored.
        if( this.Properties.Contains( GridStyle.BorderStylePropertyKey ) && ( ( BorderStyle )this.Properties[ GridStyle.BorderStylePropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.BorderStylePropertyKey ] = value;
        this.OnBorderStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Virtual so a derived style can report another fallback. Overriding it changes what an
    /// undefined BorderStyle reads as, but it raises no event and does not make the value defined.
    /// </summary>
    protected virtual BorderStyle DefaultBorderStyle
    {
      get
      {
        return BorderStyle.Fixed3D;
      }
    }

    /// <summary>
    /// Tests whether the key is present, not whether the value differs from the default. An
    /// explicit Fixed3D therefore counts as defined and is pushed by Apply(GridControl).
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsBorderStyleDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.BorderStylePropertyKey );
      }
    }

    /// <summary>
    /// Raises BorderStyleChanged only when a stored value was actually removed; calling it on an
    /// undefined setting does nothing.
    /// </summary>
    public void ResetBorderStyle()
    {
      if( this.Properties.Contains( GridStyle.BorderStylePropertyKey ) )
      {
        this.Properties.Remove( GridStyle.BorderStylePropertyKey );
        this.OnBorderStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Uses the ShouldSerialize naming pattern, so the value is written out exactly when it is
    /// defined, whatever it equals.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeBorderStyle()
    {
      return this.IsBorderStyleDefined;
    }

    [Description( "Raised when the value of the BorderStyle property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler BorderStyleChanged;

    /// <summary>
    /// Raises the specific event first and OnStyleChanged second, so per-property subscribers see
    /// the change before general style listeners. Every On...Changed method in this class keeps
    /// that order.
    /// </summary>
    protected virtual void OnBorderStyleChanged( EventArgs e )
    {
      if( this.BorderStyleChanged != null )
        this.BorderStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// A private static object used as an identity key into the inherited store; one distinct
    /// instance per setting keeps the settings from colliding.
    /// </summary>
    static readonly private object BorderStylePropertyKey = new object();

    #endregion BorderStyle Public Property

    #region ClipCurrentCellSelection Public Property

    /// <summary>
    /// Compares through value.Equals against the boxed stored bool, so assigning the same bool
    /// twice raises ClipCurrentCellSelectionChanged only once.
    /// </summary>
    public bool ClipCurrentCellSelection
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) )
        {
          return ( bool )this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ];
        }

        return this.DefaultClipCurrentCellSelection;
      }
      set
      {
        if( ( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ] ) ) )
          return;

        this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ] = value;
        this.OnClipCurrentCellSelectionChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Falls back to true. Being protected internal, the fallback can be read from elsewhere in the
    /// assembly and overridden by derived styles.
    /// </summary>
    protected internal virtual bool DefaultClipCurrentCellSelection
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// Becomes true once any value is assigned, even true itself; Apply(GridElement) uses it to
    /// decide whether to overwrite a MasterGrid's setting.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsClipCurrentCellSelectionDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey );
      }
    }

    /// <summary>
    /// Removing the key makes the getter fall back to DefaultClipCurrentCellSelection again; the
    /// event fires only if something was removed.
    /// </summary>
    public void ResetClipCurrentCellSelection()
    {
      if( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ClipCurrentCellSelectionPropertyKey );
        this.OnClipCurrentCellSelectionChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Internal, where the BorderStyle and color counterparts are public; like them, it checks only
    /// whether the key is present.
    /// </summary>
    internal bool ShouldSerializeClipCurrentCellSelection()
    {
      return ( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) );
    }

    public event EventHandler ClipCurrentCellSelectionChanged;

    /// <summary>
    /// Raises the setting's own event and then OnStyleChanged, so a single assignment notifies both
    /// kinds of subscriber.
    /// </summary>
    protected virtual void OnClipCurrentCellSelectionChanged( EventArgs e )
    {
      if( this.ClipCurrentCellSelectionChanged != null )
        this.ClipCurrentCellSelectionChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the clipping flag in the inherited store.
    /// </summary>
    static readonly private object ClipCurrentCellSelectionPropertyKey = new object();

    #endregion ClipCurrentCellSelection Public Property

    #region ShowFocusRectangle Public Property

    /// <summary>
    /// A stored false has to win over the true default, which is why the getter tests presence with
    /// Contains instead of relying on the stored value itself.
    /// </summary>
    public bool ShowFocusRectangle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) )
        {
          return ( bool )this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ];
        }

        return this.DefaultShowFocusRectangle;
      }
      set
      {
        if( ( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ] ) ) )
          return;

        this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ] = value;
        this.OnShowFocusRectangleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Falls back to true while no value is stored; derived styles may override it.
    /// </summary>
    protected internal virtual bool DefaultShowFocusRectangle
    {
      get
      {
        return true;
      }
    }

    /// <summary>
    /// True whenever a value is stored, including one equal to the default.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsShowFocusRectangleDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey );
      }
    }

    /// <summary>
    /// Clears the stored flag so reads return DefaultShowFocusRectangle; does nothing when nothing
    /// is stored.
    /// </summary>
    public void ResetShowFocusRectangle()
    {
      if( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ShowFocusRectanglePropertyKey );
        this.OnShowFocusRectangleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Reports key presence only, matching IsShowFocusRectangleDefined.
    /// </summary>
    internal bool ShouldSerializeShowFocusRectangle()
    {
      return ( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) );
    }

    public event EventHandler ShowFocusRectangleChanged;

    /// <summary>
    /// Raises ShowFocusRectangleChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnShowFocusRectangleChanged( EventArgs e )
    {
      if( this.ShowFocusRectangleChanged != null )
        this.ShowFocusRectangleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the focus rectangle flag.
    /// </summary>
    static readonly private object ShowFocusRectanglePropertyKey = new object();

    #endregion ShowFocusRectangle Public Property

    #region GridLineColor Public Property

    /// <summary>
    /// Left out of XML itself; XmlGridLineColor writes the value in its place, wrapped in XmlColor
    /// under the element name GridLineColor.
    /// </summary>
    [XmlIgnore]
    public Color GridLineColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.GridLineColorPropertyKey ];
        }

        return this.DefaultGridLineColor;
      }
      set
      {
        // Color's == operator also compares whether a color is named, so a named color and an
        // unnamed color with the same ARGB value count as different here and both raise the event.
        if( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.GridLineColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.GridLineColorPropertyKey ] = value;
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty is the fallback. Apply skips an undefined color, so the grid keeps its own line
    /// color rather than receiving this value.
    /// </summary>
    protected virtual Color DefaultGridLineColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Presence of the key decides this, not the color value.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsGridLineColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.GridLineColorPropertyKey );
      }
    }

    /// <summary>
    /// Returns the color to DefaultGridLineColor and raises GridLineColorChanged only if one was
    /// stored.
    /// </summary>
    public void ResetGridLineColor()
    {
      if( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.GridLineColorPropertyKey );
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Lets design-time code generation skip the color while it is undefined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGridLineColor()
    {
      return this.IsGridLineColorDefined;
    }

    /// <summary>
    /// The getter wraps the current color, the fallback included, in a new XmlColor. The setter
    /// converts back with ToColor and assigns through GridLineColor, so loading from XML raises
    /// GridLineColorChanged and marks the color defined.
    /// </summary>
    [XmlElement( "GridLineColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlGridLineColor
    {
      get
      {
        return new XmlColor( this.GridLineColor );
      }
      set
      {
        this.GridLineColor = value.ToColor();
      }
    }

    /// <summary>
    /// Follows ShouldSerializeGridLineColor, so the GridLineColor element is written only when the
    /// color is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlGridLineColor()
    {
      return this.ShouldSerializeGridLineColor();
    }

    [Description( "Raised when the value of the GridLineColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler GridLineColorChanged;

    /// <summary>
    /// Raises GridLineColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnGridLineColorChanged( EventArgs e )
    {
      if( this.GridLineColorChanged != null )
        this.GridLineColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the grid line color.
    /// </summary>
    static readonly private object GridLineColorPropertyKey = new object();

    #endregion GridLineColor Public Property

    #region GridLineStyle Public Property

    /// <summary>
    /// Reads the stored DashStyle, or DefaultGridLineStyle when none is stored. Assigning the
    /// current stored value is ignored; any other assignment stores it and raises
    /// GridLineStyleChanged.
    /// </summary>
    public DashStyle GridLineStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) )
        {
          return ( DashStyle )this.Properties[ GridStyle.GridLineStylePropertyKey ];
        }

        return this.DefaultGridLineStyle;
      }
      set
      {
        if( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) && ( ( DashStyle )this.Properties[ GridStyle.GridLineStylePropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.GridLineStylePropertyKey ] = value;
        this.OnGridLineStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Solid is the fallback; being virtual, a derived style can pick another.
    /// </summary>
    protected virtual DashStyle DefaultGridLineStyle
    {
      get
      {
        return DashStyle.Solid;
      }
    }

    /// <summary>
    /// True as soon as any DashStyle has been assigned, Solid included.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsGridLineStyleDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.GridLineStylePropertyKey );
      }
    }

    /// <summary>
    /// Removes the stored style and notifies only when one existed.
    /// </summary>
    public void ResetGridLineStyle()
    {
      if( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) )
      {
        this.Properties.Remove( GridStyle.GridLineStylePropertyKey );
        this.OnGridLineStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Writes GridLineStyle out whenever it is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGridLineStyle()
    {
      return this.IsGridLineStyleDefined;
    }

    [Description( "Raised when the value of the GridLineStyle property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler GridLineStyleChanged;

    /// <summary>
    /// Raises GridLineStyleChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnGridLineStyleChanged( EventArgs e )
    {
      if( this.GridLineStyleChanged != null )
        this.GridLineStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the grid line dash style.
    /// </summary>
    static readonly private object GridLineStylePropertyKey = new object();

    #endregion GridLineStyle Public Property

    #region ErrorBackColor Public Property

    /// <summary>
    /// Kept out of XML; XmlErrorBackColor writes it instead. Like the other colors, it reads as
    /// DefaultErrorBackColor until assigned.
    /// </summary>
    [XmlIgnore]
    public Color ErrorBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.ErrorBackColorPropertyKey ];
        }

        return this.DefaultErrorBackColor;
      }
      set
      {
        // Skips storing and notifying only when the same Color is already stored; an unstored key
        // always leads to a store and an event.
        if( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.ErrorBackColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.ErrorBackColorPropertyKey ] = value;
        this.OnErrorBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultErrorBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Decides whether Apply(GridElement) copies this color onto a DetailGrid.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsErrorBackColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey );
      }
    }

    /// <summary>
    /// Clears the stored color; raises ErrorBackColorChanged only if a value was removed.
    /// </summary>
    public void ResetErrorBackColor()
    {
      if( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ErrorBackColorPropertyKey );
        this.OnErrorBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Tied to key presence, so an explicitly assigned Color.Empty is still serialized.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeErrorBackColor()
    {
      return this.IsErrorBackColorDefined;
    }

    [Description( "Raised when the value of the ErrorBackColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ErrorBackColorChanged;

    /// <summary>
    /// Raises ErrorBackColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnErrorBackColorChanged( EventArgs e )
    {
      if( this.ErrorBackColorChanged != null )
        this.ErrorBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Round-trips ErrorBackColor through XmlColor under the element name ErrorBackColor; assigning
    /// it goes through the public property and so raises its event.
    /// </summary>
    [XmlElement( "ErrorBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlErrorBackColor
    {
      get
      {
        return new XmlColor( this.ErrorBackColor );
      }
      set
      {
        this.ErrorBackColor = value.ToColor();
      }
    }

    /// <summary>
    /// Writes the XML element only when ErrorBackColor is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlErrorBackColor()
    {
      return this.ShouldSerializeErrorBackColor();
    }

    /// <summary>
    /// Identity key for the error background color.
    /// </summary>
    static readonly private object ErrorBackColorPropertyKey = new object();

    #endregion ErrorBackColor Public Property

    #region ErrorForeColor Public Property

    /// <summary>
    /// Kept out of XML; XmlErrorForeColor writes it instead. Falls back to DefaultErrorForeColor
    /// while unset.
    /// </summary>
    [XmlIgnore]
    public Color ErrorForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.ErrorForeColorPropertyKey ];
        }

        return this.DefaultErrorForeColor;
      }
      set
      {
        // Same guard as the other colors: only an identical stored Color suppresses the store and
        // the event.
        if( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.ErrorForeColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.ErrorForeColorPropertyKey ] = value;
        this.OnErrorForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultErrorForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Key presence only; drives Apply(GridElement) and serialization.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsErrorForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey );
      }
    }

    /// <summary>
    /// Reverts to the fallback and notifies only when a stored value existed.
    /// </summary>
    public void ResetErrorForeColor()
    {
      if( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ErrorForeColorPropertyKey );
        this.OnErrorForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Lets designer code generation skip ErrorForeColor while it is undefined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeErrorForeColor()
    {
      return this.IsErrorForeColorDefined;
    }

    [Description( "Raised when the value of the ErrorForeColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler ErrorForeColorChanged;

    /// <summary>
    /// Raises ErrorForeColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnErrorForeColorChanged( EventArgs e )
    {
      if( this.ErrorForeColorChanged != null )
        this.ErrorForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// XML form of ErrorForeColor; the setter goes through the public property, so loading marks
    /// the color defined.
    /// </summary>
    [XmlElement( "ErrorForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlErrorForeColor
    {
      get
      {
        return new XmlColor( this.ErrorForeColor );
      }
      set
      {
        this.ErrorForeColor = value.ToColor();
      }
    }

    /// <summary>
    /// Emits the XML element only when ErrorForeColor is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlErrorForeColor()
    {
      return this.ShouldSerializeErrorForeColor();
    }

    /// <summary>
    /// Identity key for the error foreground color.
    /// </summary>
    static readonly private object ErrorForeColorPropertyKey = new object();

    #endregion ErrorForeColor Public Property

    #region SelectionBackColor Public Property

    /// <summary>
    /// Kept out of XML; XmlSelectionBackColor writes it instead. Returns DefaultSelectionBackColor
    /// until assigned.
    /// </summary>
    [XmlIgnore]
    public Color SelectionBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.SelectionBackColorPropertyKey ];
        }

        return this.DefaultSelectionBackColor;
      }
      set
      {
        // An identical stored Color makes the assignment a no-op; otherwise the value is stored
        // and SelectionBackColorChanged is raised.
        if( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.SelectionBackColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.SelectionBackColorPropertyKey ] = value;
        this.OnSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultSelectionBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Checked by Apply(GridElement) before copying this color to a DetailGrid.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsSelectionBackColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey );
      }
    }

    /// <summary>
    /// Clears the stored value; no event is raised when nothing was stored.
    /// </summary>
    public void ResetSelectionBackColor()
    {
      if( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.SelectionBackColorPropertyKey );
        this.OnSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Key presence decides serialization, so a default-valued assignment is still written.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeSelectionBackColor()
    {
      return this.IsSelectionBackColorDefined;
    }

    [Description( "Raised when the value of the SelectionBackColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler SelectionBackColorChanged;

    /// <summary>
    /// Raises SelectionBackColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnSelectionBackColorChanged( EventArgs e )
    {
      if( this.SelectionBackColorChanged != null )
        this.SelectionBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// XML form of SelectionBackColor, serialized under that element name through XmlColor.
    /// </summary>
    [XmlElement( "SelectionBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlSelectionBackColor
    {
      get
      {
        return new XmlColor( this.SelectionBackColor );
      }
      set
      {
        this.SelectionBackColor = value.ToColor();
      }
    }

    /// <summary>
    /// Emits the XML element only when SelectionBackColor is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlSelectionBackColor()
    {
      return this.ShouldSerializeSelectionBackColor();
    }

    /// <summary>
    /// Identity key for the selection background color.
    /// </summary>
    static readonly private object SelectionBackColorPropertyKey = new object();

    #endregion SelectionBackColor Public Property

    #region SelectionForeColor Public Property

    /// <summary>
    /// Kept out of XML; XmlSelectionForeColor writes it instead. Returns DefaultSelectionForeColor
    /// until assigned.
    /// </summary>
    [XmlIgnore]
    public Color SelectionForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.SelectionForeColorPropertyKey ];
        }

        return this.DefaultSelectionForeColor;
      }
      set
      {
        // Stores and notifies unless the same Color is already stored.
        if( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.SelectionForeColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.SelectionForeColorPropertyKey ] = value;
        this.OnSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultSelectionForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Controls whether Apply(GridElement) copies this color to a DetailGrid.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsSelectionForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey );
      }
    }

    /// <summary>
    /// Reverts to the fallback; notifies only if a value was stored.
    /// </summary>
    public void ResetSelectionForeColor()
    {
      if( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.SelectionForeColorPropertyKey );
        this.OnSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Serializes SelectionForeColor whenever it is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeSelectionForeColor()
    {
      return this.IsSelectionForeColorDefined;
    }

    [Description( "Raised when the value of the SelectionForeColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler SelectionForeColorChanged;

    /// <summary>
    /// Raises SelectionForeColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnSelectionForeColorChanged( EventArgs e )
    {
      if( this.SelectionForeColorChanged != null )
        this.SelectionForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// XML form of SelectionForeColor; loading it assigns through the public property.
    /// </summary>
    [XmlElement( "SelectionForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlSelectionForeColor
    {
      get
      {
        return new XmlColor( this.SelectionForeColor );
      }
      set
      {
        this.SelectionForeColor = value.ToColor();
      }
    }

    /// <summary>
    /// Emits the XML element only when SelectionForeColor is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlSelectionForeColor()
    {
      return this.ShouldSerializeSelectionForeColor();
    }

    /// <summary>
    /// Identity key for the selection foreground color.
    /// </summary>
    static readonly private object SelectionForeColorPropertyKey = new object();

    #endregion SelectionForeColor Public Property

    #region InactiveSelectionBackColor Public Property

    /// <summary>
    /// Kept out of XML; XmlInactiveSelectionBackColor writes it instead. Falls back to
    /// DefaultInactiveSelectionBackColor.
    /// </summary>
    [XmlIgnore]
    public Color InactiveSelectionBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ];
        }

        return this.DefaultInactiveSelectionBackColor;
      }
      set
      {
        // Only an identical stored Color suppresses the store and the
        // InactiveSelectionBackColorChanged event.
        if( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ] = value;
        this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultInactiveSelectionBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Decides whether this color reaches a DetailGrid in Apply(GridElement).
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsInactiveSelectionBackColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey );
      }
    }

    /// <summary>
    /// Clears the stored color; does nothing and raises nothing when it was undefined.
    /// </summary>
    public void ResetInactiveSelectionBackColor()
    {
      if( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.InactiveSelectionBackColorPropertyKey );
        this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Key presence drives serialization.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeInactiveSelectionBackColor()
    {
      return this.IsInactiveSelectionBackColorDefined;
    }

    [Description( "Raised when the value of the InactiveSelectionBackColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler InactiveSelectionBackColorChanged;

    /// <summary>
    /// Raises InactiveSelectionBackColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnInactiveSelectionBackColorChanged( EventArgs e )
    {
      if( this.InactiveSelectionBackColorChanged != null )
        this.InactiveSelectionBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// XML form of InactiveSelectionBackColor, under that element name.
    /// </summary>
    [XmlElement( "InactiveSelectionBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlInactiveSelectionBackColor
    {
      get
      {
        return new XmlColor( this.InactiveSelectionBackColor );
      }
      set
      {
        this.InactiveSelectionBackColor = value.ToColor();
      }
    }

    /// <summary>
    /// Emits the XML element only when the color is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlInactiveSelectionBackColor()
    {
      return this.ShouldSerializeInactiveSelectionBackColor();
    }

    /// <summary>
    /// Identity key for the inactive selection background color.
    /// </summary>
    static readonly private object InactiveSelectionBackColorPropertyKey = new object();

    #endregion InactiveSelectionBackColor Public Property

    #region InactiveSelectionForeColor Public Property

    /// <summary>
    /// Kept out of XML; XmlInactiveSelectionForeColor writes it instead. Falls back to
    /// DefaultInactiveSelectionForeColor.
    /// </summary>
    [XmlIgnore]
    public Color InactiveSelectionForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) )
        {
          return ( Color )this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ];
        }

        return this.DefaultInactiveSelectionForeColor;
      }
      set
      {
        // Stores and notifies unless the identical Color is already stored.
        if( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) && ( ( Color )this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ] ) == value )
          return;

        this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ] = value;
        this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback, overridable in derived styles.
    /// </summary>
    protected virtual Color DefaultInactiveSelectionForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    /// <summary>
    /// Decides whether this color reaches a DetailGrid in Apply(GridElement).
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsInactiveSelectionForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey );
      }
    }

    /// <summary>
    /// Clears the stored color; notifies only if one existed.
    /// </summary>
    public void ResetInactiveSelectionForeColor()
    {
      if( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.InactiveSelectionForeColorPropertyKey );
        this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Key presence drives serialization.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeInactiveSelectionForeColor()
    {
      return this.IsInactiveSelectionForeColorDefined;
    }

    [Description( "Raised when the value of the InactiveSelectionForeColor property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler InactiveSelectionForeColorChanged;

    /// <summary>
    /// Raises InactiveSelectionForeColorChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnInactiveSelectionForeColorChanged( EventArgs e )
    {
      if( this.InactiveSelectionForeColorChanged != null )
        this.InactiveSelectionForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// XML form of InactiveSelectionForeColor, converted through XmlColor in both directions.
    /// </summary>
    [XmlElement( "InactiveSelectionForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlInactiveSelectionForeColor
    {
      get
      {
        return new XmlColor( this.InactiveSelectionForeColor );
      }
      set
      {
        this.InactiveSelectionForeColor = value.ToColor();
      }
    }

    /// <summary>
    /// Emits the XML element only when the color is defined.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlInactiveSelectionForeColor()
    {
      return this.ShouldSerializeInactiveSelectionForeColor();
    }

    /// <summary>
    /// Identity key for the inactive selection foreground color.
    /// </summary>
    static readonly private object InactiveSelectionForeColorPropertyKey = new object();

    #endregion InactiveSelectionForeColor Public Property

    #region SelectionVisualStyle Public Property

    /// <summary>
    /// Never returns null. A read with nothing stored stores a fresh default, so later reads hand
    /// back that same instance and edits made to it stay with this style.
    /// </summary>
    [Description( "The visual style of a selected row in the grid." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public StatelessVisualGridElementStyle SelectionVisualStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.SelectionVisualStylePropertyKey ];

        // This lazy store adds the key without raising SelectionVisualStyleChanged, so key
        // presence alone cannot mean "defined" for this setting.
        StatelessVisualGridElementStyle selectionVisualStyle = this.DefaultSelectionVisualStyle;
        this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] = selectionVisualStyle;

        return selectionVisualStyle;
      }
      set
      {
        // Null is rejected outright; clearing is done through ResetSelectionVisualStyle or by
        // assigning a value equal to the default.
        if( value == null )
          throw new ArgumentNullException( "value", "SelectionVisualStyle cannot be null." );

        // A value equal to a fresh default counts as clearing: it routes to the reset and is not
        // stored.
        if( value.Equals( this.DefaultSelectionVisualStyle ) )
        {
          this.ResetSelectionVisualStyle();
          return;
        }

        // Skips storing and notifying when the stored style already equals the new one.
        if( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey )
            && ( value.Equals( this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] ) ) )
          return;

        this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] = value;
        this.OnSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returns a new instance on every read, so the comparisons against it in this class succeed
    /// only if Equals compares contents rather than references.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultSelectionVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// Here "defined" means stored and different from the default, because the getter itself may
    /// have stored a default on first read.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsSelectionVisualStyleDefined
    {
      get
      {
        return this.ShouldSerializeSelectionVisualStyle();
      }
    }

    /// <summary>
    /// Removes the style only when the stored one differs from the default. A lazily stored default
    /// stays in place, and no event is raised for it.
    /// </summary>
    public void ResetSelectionVisualStyle()
    {
      if( this.ShouldSerializeSelectionVisualStyle() )
      {
        this.Properties.Remove( GridStyle.SelectionVisualStylePropertyKey );
        this.OnSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Contains is tested first, so reading SelectionVisualStyle here cannot trigger the getter's
    /// lazy store.
    /// </summary>
    private bool ShouldSerializeSelectionVisualStyle()
    {
      if( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey ) && ( !this.SelectionVisualStyle.Equals( this.DefaultSelectionVisualStyle ) ) )
        return true;

      return false;
    }

    [Description( "Raised when the value of the SelectionVisualStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler SelectionVisualStyleChanged;

    /// <summary>
    /// Raises SelectionVisualStyleChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnSelectionVisualStyleChanged( EventArgs e )
    {
      if( this.SelectionVisualStyleChanged != null )
        this.SelectionVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the selection visual style.
    /// </summary>
    static readonly private object SelectionVisualStylePropertyKey = new object();

    #endregion SelectionVisualStyle Public Property

    #region InactiveSelectionVisualStyle Public Property

    /// <summary>
    /// Never returns null: a fresh default is created and stored on the first read without raising
    /// any event, and later reads return that same instance.
    /// </summary>
    [Description( "The visual style of an inactive selected row in the grid." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ];

        // After this store the key exists, which is why IsInactiveSelectionVisualStyleDefined
        // compares the value against the default instead of testing presence.
        StatelessVisualGridElementStyle inactiveSelectionVisualStyle = this.DefaultInactiveSelectionVisualStyle;
        this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] = inactiveSelectionVisualStyle;

        return inactiveSelectionVisualStyle;
      }
      set
      {
        // Null is rejected; use the reset or a default-equal value to clear the setting.
        if( value == null )
          throw new ArgumentNullException( "value", "InactiveSelectionVisualStyle cannot be null." );

        // Equal to a fresh default means clear: the setter resets and returns without storing.
        if( value.Equals( this.DefaultInactiveSelectionVisualStyle ) )
        {
          this.ResetInactiveSelectionVisualStyle();
          return;
        }

        // An equal stored style makes the assignment a no-op.
        if( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey )
            && ( value.Equals( this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] ) ) )
          return;

        this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] = value;
        this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fresh instance on every read; comparisons against it depend on Equals.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultInactiveSelectionVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// True only when a stored style differs from the default.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsInactiveSelectionVisualStyleDefined
    {
      get
      {
        return this.ShouldSerializeInactiveSelectionVisualStyle();
      }
    }

    /// <summary>
    /// Removes and notifies only when the stored style is non-default.
    /// </summary>
    public void ResetInactiveSelectionVisualStyle()
    {
      if( this.ShouldSerializeInactiveSelectionVisualStyle() )
      {
        this.Properties.Remove( GridStyle.InactiveSelectionVisualStylePropertyKey );
        this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Short-circuits on Contains, so the getter's lazy store is not triggered here.
    /// </summary>
    private bool ShouldSerializeInactiveSelectionVisualStyle()
    {
      if( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey ) && ( !this.InactiveSelectionVisualStyle.Equals( this.DefaultInactiveSelectionVisualStyle ) ) )
        return true;

      return false;
    }

    [Description( "Raised when the value of the InactiveSelectionVisualStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler InactiveSelectionVisualStyleChanged;

    /// <summary>
    /// Raises InactiveSelectionVisualStyleChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnInactiveSelectionVisualStyleChanged( EventArgs e )
    {
      if( this.InactiveSelectionVisualStyleChanged != null )
        this.InactiveSelectionVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the inactive selection visual style.
    /// </summary>
    static readonly private object InactiveSelectionVisualStylePropertyKey = new object();

    #endregion InactiveSelectionVisualStyle Public Property

    #region ErrorVisualStyle Public Property

    /// <summary>
    /// Never returns null. The first read creates and stores a default without notifying, and later
    /// reads return the stored instance.
    /// </summary>
    [Description( "The visual style of a row that contains a cell that contains an error in the grid." )]
    [Category( "Appearance" )]
    [ApplyToDesigner( true )]
    public StatelessVisualGridElementStyle ErrorVisualStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.ErrorVisualStylePropertyKey ];

        // This store makes the key present while the value still equals the default, which
        // IsErrorVisualStyleDefined accounts for.
        StatelessVisualGridElementStyle errorVisualStyle = this.DefaultErrorVisualStyle;
        this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] = errorVisualStyle;

        return errorVisualStyle;
      }
      set
      {
        // Null is rejected with ArgumentNullException.
        if( value == null )
          throw new ArgumentNullException( "value", "ErrorVisualStyle cannot be null." );

        // A default-equal value resets the setting instead of being stored.
        if( value.Equals( this.DefaultErrorVisualStyle ) )
        {
          this.ResetErrorVisualStyle();
          return;
        }

        // An equal stored style makes the assignment a no-op.
        if( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey )
            && ( value.Equals( this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] ) ) )
          return;

        this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] = value;
        this.OnErrorVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fresh instance on every read; comparisons against it depend on Equals.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultErrorVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// True only when a stored style differs from the default.
    /// </summary>
    [XmlIgnore]
    [Browsable( false )]
    public bool IsErrorVisualStyleDefined
    {
      get
      {
        return this.ShouldSerializeErrorVisualStyle();
      }
    }

    /// <summary>
    /// Removes and notifies only when the stored style is non-default.
    /// </summary>
    public void ResetErrorVisualStyle()
    {
      if( this.ShouldSerializeErrorVisualStyle() )
      {
        this.Properties.Remove( GridStyle.ErrorVisualStylePropertyKey );
        this.OnErrorVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Short-circuits on Contains, so reading ErrorVisualStyle here cannot store a default.
    /// </summary>
    private bool ShouldSerializeErrorVisualStyle()
    {
      if( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey ) && ( !this.ErrorVisualStyle.Equals( this.DefaultErrorVisualStyle ) ) )
        return true;

      return false;
    }

    [Description( "Raised when the value of the ErrorVisualStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler ErrorVisualStyleChanged;

    /// <summary>
    /// Raises ErrorVisualStyleChanged and then OnStyleChanged.
    /// </summary>
    protected virtual void OnErrorVisualStyleChanged( EventArgs e )
    {
      if( this.ErrorVisualStyleChanged != null )
        this.ErrorVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Identity key for the error visual style.
    /// </summary>
    static readonly private object ErrorVisualStylePropertyKey = new object();

    #endregion ErrorVisualStyle Public Property

    #region Methods

    /// <summary>
    /// Applies the inherited settings first, then the border style if it is defined, then
    /// everything else through the GridElement overload on the root grid.
    /// </summary>
    public override void Apply( GridControl grid )
    {
      base.Apply( grid );

      // BorderStyle is set on the control itself, so it is the one setting applied directly here
      // rather than on a grid element.
      if( this.IsBorderStyleDefined )
        grid.BorderStyle = this.BorderStyle;

      // The explicit cast makes overload resolution pick Apply(GridElement) rather than this
      // method.
      this.Apply( ( GridElement )grid.RootGrid );
    }

    /// <summary>
    /// Copies only defined settings, so anything undefined keeps the element's current value
    /// instead of being reset to this style's fallback.
    /// </summary>
    public override void Apply( GridElement element )
    {
      base.Apply( element );

      // Elements that are not a DetailGrid receive only the inherited settings.
      DetailGrid detailGrid = element as DetailGrid;

      if( detailGrid == null )
        return;

      if( this.IsSelectionForeColorDefined )
        detailGrid.SelectionForeColor = this.SelectionForeColor;

      if( this.IsSelectionBackColorDefined )
        detailGrid.SelectionBackColor = this.SelectionBackColor;

      if( this.IsErrorBackColorDefined )
        detailGrid.ErrorBackColor = this.ErrorBackColor;

      if( this.IsErrorForeColorDefined )
        detailGrid.ErrorForeColor = this.ErrorForeColor;

      if( this.IsInactiveSelectionForeColorDefined )
        detailGrid.InactiveSelectionForeColor = this.InactiveSelectionForeColor;

      if( this.IsInactiveSelectionBackColorDefined )
        detailGrid.InactiveSelectionBackColor = this.InactiveSelectionBackColor;

      // Assigns the result of Clone instead of the instance this style stores; the same holds for
      // the next two visual styles.
      if( this.IsSelectionVisualStyleDefined )
        detailGrid.SelectionVisualStyle = ( StatelessVisualGridElementStyle )this.SelectionVisualStyle.Clone();

      if( this.IsInactiveSelectionVisualStyleDefined )
        detailGrid.InactiveSelectionVisualStyle = ( StatelessVisualGridElementStyle )this.InactiveSelectionVisualStyle.Clone();

      if( this.IsErrorVisualStyleDefined )
        detailGrid.ErrorVisualStyle = ( StatelessVisualGridElementStyle )this.ErrorVisualStyle.Clone();

      // Only DetailGrid elements reach this point, and of those only MasterGrid ones also receive
      // the grid line, clipping and focus rectangle settings.
      MasterGrid masterGrid = element as MasterGrid;

      if( masterGrid == null )
        return;

      if( this.IsGridLineColorDefined )
        masterGrid.GridLineColor = this.GridLineColor;

      if( this.IsGridLineStyleDefined )
        masterGrid.GridLineStyle = this.GridLineStyle;

      if( this.IsClipCurrentCellSelectionDefined )
        masterGrid.ClipCurrentCellSelection = this.ClipCurrentCellSelection;

      if( this.IsShowFocusRectangleDefined )
        masterGrid.ShowFocusRectangle = this.ShowFocusRectangle;
    }

    /// <summary>
    /// Returns a GridStyle built by the copy constructor; a derived style that does not override
    /// this comes back as a plain GridStyle.
    /// </summary>
    public override object Clone()
    {
      return new GridStyle( this );
    }

    #endregion Methods

    /// <summary>
    /// Adds nothing to the base copy. Every setting declared here lives in the inherited store, so
    /// what the copy carries is decided by base(gridStyle).
    /// </summary>
    protected GridStyle( GridStyle gridStyle )
      : base( gridStyle )
    {
    }

    /// <summary>
    /// Reads entry colorIndex from m_styleColorPatterns, four bytes per entry, passed to
    /// Color.FromArgb as alpha, red, green and blue. The table holds 128 bytes, so colorCount is 32
    /// and valid indexes run from 0 to 31; for example, index 3 gives offset 12 and reads bytes 12
    /// through 15.
    /// </summary>
    internal Color GetColorPattern( int colorIndex )
    {
      // Integer division drops any trailing bytes that do not form a full entry.
      int colorCount = m_styleColorPatterns.Length / 4;

      // Rejects negative indexes and indexes at or past colorCount before the array is touched, so
      // callers get ArgumentOutOfRangeException naming colorIndex instead of an array indexing
      // error.
      if( ( colorIndex < 0 ) || ( colorIndex >= colorCount ) )
        throw new ArgumentOutOfRangeException( "colorIndex", colorIndex, "The color index must be between 0 and " + colorCount.ToString( CultureInfo.InvariantCulture ) );

      int offset = colorIndex * 4;

      return Color.FromArgb(
        m_styleColorPatterns[ offset ],
        m_styleColorPatterns[ offset + 1 ],
        m_styleColorPatterns[ offset + 2 ],
        m_styleColorPatterns[ offset + 3 ] );
    }

    /// <summary>
    /// Flat table of four-byte entries read by GetColorPattern. Adding or removing an entry must
    /// add or remove exactly four bytes, or every later entry shifts to the wrong offset.
    /// </summary>
    static byte[] m_styleColorPatterns = new byte[]{
0xDB,0x87,0x3B,0x8D,
0x5B,0xFE,0x7B,0xA9,
0x24,0xCC,0x8D,0x3B,
0x8D,0x6B,0xFE,0x79,
0x9A,0x4D,0xFA,0x88,
0x0E,0xFF,0x5F,0xF8,
0x43,0x99,0x36,0xF1,
0x86,0x7C,0xF9,0x56,
0xF4,0x48,0xDD,0x24,
0xCC,0x8B,0x3B,0xFF,
0x51,0xCC,0x4F,0xA0,
0x4D,0xF4,0x8A,0x7C,
0xFD,0x6D,0xFD,0x49,
0xDD,0x3C,0xC9,0xFF,
0x08,0xF5,0x69,0x8F,
0x75,0x98,0x0A,0xC8,
0xBB,0x7C,0xD4,0x5C,
0xF4,0x79,0xDD,0x33,
0xCC,0x80,0x3B,0xF8,
0x5E,0xCC,0x78,0x9A,
0x73,0x8F,0xA4,0x08,
0x8D,0x55,0xFA,0x3D,
0xF8,0x3C,0xFF,0x94,
0x0E,0xF6,0x57,0xF7,
0x49,0xDD,0x75,0xCA,
0xC4,0x7C,0xBF,0x1E,
0xBF,0x0F,0xDD,0x72,
0x8F,0xB7,0x39,0xCA,
0x69,0xCB,0x3D,0x88,
0x3C,0xC9,0x8B,0x15,
0xCE,0x5C,0xC8,0x3D,
0x86,0x33,0xCA,0xC1 };
  }
}
