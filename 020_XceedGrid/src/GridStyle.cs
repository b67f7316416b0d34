/*
 * Holds optional grid-wide appearance settings and copies the ones that were set onto a grid
 * control and its root grid. Each setting is stored in the inherited Properties bag under its own
 * private key, and a missing key means the getter returns a virtual Default* value. Setters store
 * a changed value and then raise the setting's own event followed by OnStyleChanged, and the
 * Reset* methods remove the key and raise the same pair. Apply sets border style on the control,
 * then passes the root grid to the element overload, which copies colors and visual styles to a
 * DetailGrid and line and focus settings to a MasterGrid, skipping anything undefined. The three
 * visual-style settings differ: their getters store a default on first read, so "defined" means
 * the stored style differs from the default.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Utils.Data;
using Xceed.Utils.XmlSerialization;
using System.ComponentModel;

namespace Xceed.Grid
{
  /// <summary>
  /// Extends the stateless element style with grid-level settings. Because a value enters
  /// Properties only when a setter runs, an absent key means both "use the default on read" and
  /// "leave the target grid alone" when Apply runs.
  /// </summary>
  public class GridStyle : StatelessVisualGridElementStyle
  {
    /// <summary>
    /// Starts with an empty bag, so every getter returns its Default* value and every Is*Defined
    /// property reports false until a setter or a visual-style getter writes to Properties.
    /// </summary>
    public GridStyle()
    {
    }

    #region Properties

    #region BorderStyle

    /// <summary>
    /// Private identity key: only its reference is used to index Properties, so no other code can
    /// read or collide with this slot.
    /// </summary>
    private static readonly object BorderStylePropertyKey = new object();

    public System.Windows.Forms.BorderStyle BorderStyle
    {
      get
      {
        // A stored value wins even when it equals the default; only a missing key falls through to
        // DefaultBorderStyle.
        if( this.Properties.Contains( GridStyle.BorderStylePropertyKey ) )
          return ( System.Windows.Forms.BorderStyle )this.Properties[ GridStyle.BorderStylePropertyKey ];

        return this.DefaultBorderStyle;
      }
      set
      {
        // Returns early only when the same value is already stored. Assigning Fixed3D to a fresh
        // style still stores it and raises the events, because the check looks at the bag and not
        // at the default.
        if( ( this.Properties.Contains( GridStyle.BorderStylePropertyKey ) )
            && ( ( System.Windows.Forms.BorderStyle )this.Properties[ GridStyle.BorderStylePropertyKey ] == value ) )
        {
          return;
        }

        // The value is stored before the event is raised, so handlers that read BorderStyle see
        // the new value.
        this.Properties[ GridStyle.BorderStylePropertyKey ] = value;
        this.OnBorderStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Virtual so derived styles can choose another fallback; the fallback is used only for reads
    /// and is never pushed to a grid by Apply.
    /// </summary>
    protected virtual System.Windows.Forms.BorderStyle DefaultBorderStyle
    {
      get
      {
        return System.Windows.Forms.BorderStyle.Fixed3D;
      }
    }

    /// <summary>
    /// Tests key presence only, so an explicitly assigned Fixed3D counts as defined and is both
    /// serialized and applied by Apply.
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
    /// Raises the change events only when a stored value was actually removed. Calling it twice in
    /// a row raises them once.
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
    /// Follows the ShouldSerialize&lt;Name&gt; convention, so the designer and serializers write
    /// BorderStyle only when a value was assigned here.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeBorderStyle()
    {
      return this.IsBorderStyleDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the BorderStyle property is changed" )]
    public event EventHandler BorderStyleChanged;

    /// <summary>
    /// Raises the specific event first, then the general style-changed notification. An override
    /// that skips the base call silences both.
    /// </summary>
    protected virtual void OnBorderStyleChanged( EventArgs e )
    {
      if( this.BorderStyleChanged != null )
        this.BorderStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    #endregion BorderStyle

    #region ClipCurrentCellSelection

    /// <summary>
    /// Key for the bool stored in Properties; the bool is boxed there, which is why the setter
    /// compares with Equals rather than ==.
    /// </summary>
    private static readonly object ClipCurrentCellSelectionPropertyKey = new object();

    public bool ClipCurrentCellSelection
    {
      get
      {
        // The stored object is unboxed back to bool; only this class writes this key, and it
        // always writes a bool.
        if( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) )
          return ( bool )this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ];

        return this.DefaultClipCurrentCellSelection;
      }
      set
      {
        // value.Equals(object) compares the bool against the boxed stored value. For example,
        // stored true and assigned false gives false, so the new value is stored and the events
        // fire.
        if( ( this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ] ) ) )
        {
          return;
        }

        this.Properties[ GridStyle.ClipCurrentCellSelectionPropertyKey ] = value;
        this.OnClipCurrentCellSelectionChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of true when nothing is stored. It is protected internal, so other code in this
    /// assembly can read the default directly.
    /// </summary>
    protected internal virtual bool DefaultClipCurrentCellSelection
    {
      get
      {
        return true;
      }
    }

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
    /// Removes the stored flag so reads fall back to DefaultClipCurrentCellSelection. Events fire
    /// only if something was removed.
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
    /// Same key-presence test as IsClipCurrentCellSelectionDefined, so an explicit true is reported
    /// for serialization like any other value.
    /// </summary>
    internal bool ShouldSerializeClipCurrentCellSelection()
    {
      return this.Properties.Contains( GridStyle.ClipCurrentCellSelectionPropertyKey );
    }

    public event EventHandler ClipCurrentCellSelectionChanged;

    /// <summary>
    /// Specific handlers run before OnStyleChanged, so a listener to both sees the specific event
    /// first.
    /// </summary>
    protected virtual void OnClipCurrentCellSelectionChanged( EventArgs e )
    {
      if( this.ClipCurrentCellSelectionChanged != null )
        this.ClipCurrentCellSelectionChanged( this, e );

      this.OnStyleChanged( e );
    }
    #endregion ClipCurrentCellSelection

    #region ShowFocusRectangle

    /// <summary>
    /// Key for the boxed bool behind ShowFocusRectangle. It follows the same store-on-set,
    /// fall-back-on-read pattern as ClipCurrentCellSelection.
    /// </summary>
    private static readonly object ShowFocusRectanglePropertyKey = new object();

    public bool ShowFocusRectangle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) )
          return ( bool )this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ];

        return this.DefaultShowFocusRectangle;
      }
      set
      {
        // Early return only for an identical stored value. Setting true on a fresh style stores it
        // and raises the events even though true is also the default.
        if( ( this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ] ) ) )
        {
          return;
        }

        this.Properties[ GridStyle.ShowFocusRectanglePropertyKey ] = value;
        this.OnShowFocusRectangleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Fallback of true, visible to the assembly, used only when no value is stored.
    /// </summary>
    protected internal virtual bool DefaultShowFocusRectangle
    {
      get
      {
        return true;
      }
    }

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
    /// Events are raised only when a stored flag existed and was removed.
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
    /// Key presence alone decides serialization, matching IsShowFocusRectangleDefined.
    /// </summary>
    internal bool ShouldSerializeShowFocusRectangle()
    {
      return this.Properties.Contains( GridStyle.ShowFocusRectanglePropertyKey );
    }

    public event EventHandler ShowFocusRectangleChanged;

    /// <summary>
    /// Raises ShowFocusRectangleChanged, then the general style change.
    /// </summary>
    protected virtual void OnShowFocusRectangleChanged( EventArgs e )
    {
      if( this.ShowFocusRectangleChanged != null )
        this.ShowFocusRectangleChanged( this, e );

      this.OnStyleChanged( e );
    }

    #endregion ShowFocusRectangle

    #region GridLineColor

    /// <summary>
    /// Key for the stored Color. Colors are serialized through the XmlGridLineColor wrapper rather
    /// than directly.
    /// </summary>
    private static readonly object GridLineColorPropertyKey = new object();

    /// <summary>
    /// XmlIgnore keeps the serializer away from the raw Color. The XmlGridLineColor property writes
    /// the same element name instead.
    /// </summary>
    [XmlIgnore]
    public Color GridLineColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.GridLineColorPropertyKey ];

        return this.DefaultGridLineColor;
      }
      set
      {
        // Color's == operator also compares named-color state, so Color.Red and
        // Color.FromArgb(255, 255, 0, 0) count as different here and the second assignment stores
        // and raises events.
        if( ( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.GridLineColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.GridLineColorPropertyKey ] = value;
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty is only the read fallback. Because Apply copies nothing undefined, the target
    /// grid keeps its own line color.
    /// </summary>
    protected virtual Color DefaultGridLineColor
    {
      get
      {
        return Color.Empty;
      }
    }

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
    /// Removing the key makes GridLineColor read Color.Empty again and stops Apply from copying it.
    /// </summary>
    public void ResetGridLineColor()
    {
      if( this.Properties.Contains( GridStyle.GridLineColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.GridLineColorPropertyKey );
        this.OnGridLineColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeGridLineColor()
    {
      return this.IsGridLineColorDefined;
    }

    /// <summary>
    /// Serialized under the element name "GridLineColor" so the XML looks like the plain property.
    /// It is hidden from the designer so the color is not written twice there.
    /// </summary>
    [XmlElement( "GridLineColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlGridLineColor
    {
      get
      {
        // Wraps whatever GridLineColor returns, so an undefined color produces a wrapper of
        // Color.Empty.
        return new XmlColor( this.GridLineColor );
      }
      set
      {
        // Deserialization goes through the public setter, so loading XML stores the color and
        // raises GridLineColorChanged and the style-changed event.
        this.GridLineColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlGridLineColor()
    {
      // XmlSerializer honours ShouldSerialize<Member> methods. Delegating here makes the XML and
      // designer paths agree on when the color is written.
      return this.ShouldSerializeGridLineColor();
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the GridLineColor property is changed" )]
    public event EventHandler GridLineColorChanged;

    /// <summary>
    /// Specific event first, then OnStyleChanged.
    /// </summary>
    protected virtual void OnGridLineColorChanged( EventArgs e )
    {
      if( this.GridLineColorChanged != null )
        this.GridLineColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    #endregion GridLineColor

    #region GridLineStyle

    /// <summary>
    /// Key for the stored DashStyle used for grid lines.
    /// </summary>
    private static readonly object GridLineStylePropertyKey = new object();

    public DashStyle GridLineStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) )
          return ( DashStyle )this.Properties[ GridStyle.GridLineStylePropertyKey ];

        return this.DefaultGridLineStyle;
      }
      set
      {
        // Enum comparison with ==. An equal stored value skips the store and the events.
        if( ( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) )
            && ( ( DashStyle )this.Properties[ GridStyle.GridLineStylePropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.GridLineStylePropertyKey ] = value;
        this.OnGridLineStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Solid is the read fallback only. Apply does not send it to the grid unless a value was
    /// assigned.
    /// </summary>
    protected virtual DashStyle DefaultGridLineStyle
    {
      get
      {
        return DashStyle.Solid;
      }
    }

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
    /// Raises events only when a stored style existed.
    /// </summary>
    public void ResetGridLineStyle()
    {
      if( this.Properties.Contains( GridStyle.GridLineStylePropertyKey ) )
      {
        this.Properties.Remove( GridStyle.GridLineStylePropertyKey );
        this.OnGridLineStyleChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeGridLineStyle()
    {
      return this.IsGridLineStyleDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the GridLineStyle property is changed" )]
    public event EventHandler GridLineStyleChanged;

    /// <summary>
    /// Raises GridLineStyleChanged, then the general style change.
    /// </summary>
    protected virtual void OnGridLineStyleChanged( EventArgs e )
    {
      if( this.GridLineStyleChanged != null )
        this.GridLineStyleChanged( this, e );

      this.OnStyleChanged( e );
    }

    #endregion GridLineStyle

    #region ErrorBackColor

    /// <summary>
    /// Key for the stored error background color.
    /// </summary>
    private static readonly object ErrorBackColorPropertyKey = new object();

    [XmlIgnore]
    public Color ErrorBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.ErrorBackColorPropertyKey ];

        return this.DefaultErrorBackColor;
      }
      set
      {
        // Uses Color equality, including the named-color distinction. Only an identical stored
        // Color suppresses the store and events.
        if( ( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.ErrorBackColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.ErrorBackColorPropertyKey ] = value;
        this.OnErrorBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Color.Empty fallback for reads. An unset value is not copied by Apply.
    /// </summary>
    protected virtual Color DefaultErrorBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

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
    /// Events fire only when a stored color was removed.
    /// </summary>
    public void ResetErrorBackColor()
    {
      if( this.Properties.Contains( GridStyle.ErrorBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ErrorBackColorPropertyKey );
        this.OnErrorBackColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeErrorBackColor()
    {
      return this.IsErrorBackColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ErrorBackColor property is changed" )]
    public event EventHandler ErrorBackColorChanged;

    /// <summary>
    /// Specific event, then OnStyleChanged.
    /// </summary>
    protected virtual void OnErrorBackColorChanged( EventArgs e )
    {
      if( this.ErrorBackColorChanged != null )
        this.ErrorBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    /// <summary>
    /// Carries ErrorBackColor through XML under its own element name. The raw Color property is
    /// XmlIgnore.
    /// </summary>
    [XmlElement( "ErrorBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlErrorBackColor
    {
      get
      {
        return new XmlColor( this.ErrorBackColor );
      }
      set
      {
        // Routes through the public setter, so reading XML raises the change events.
        this.ErrorBackColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlErrorBackColor()
    {
      // Shares the decision with the designer-facing ShouldSerializeErrorBackColor.
      return this.ShouldSerializeErrorBackColor();
    }

    #endregion ErrorBackColor

    #region ErrorForeColor

    /// <summary>
    /// Key for the stored error text color.
    /// </summary>
    private static readonly object ErrorForeColorPropertyKey = new object();

    [XmlIgnore]
    public Color ErrorForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.ErrorForeColorPropertyKey ];

        return this.DefaultErrorForeColor;
      }
      set
      {
        // Same Color equality rule as the other color setters.
        if( ( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.ErrorForeColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.ErrorForeColorPropertyKey ] = value;
        this.OnErrorForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Empty fallback. The grid's own error text color stays in effect unless a value is assigned
    /// here.
    /// </summary>
    protected virtual Color DefaultErrorForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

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
    /// Removes the stored color; no events if none was stored.
    /// </summary>
    public void ResetErrorForeColor()
    {
      if( this.Properties.Contains( GridStyle.ErrorForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.ErrorForeColorPropertyKey );
        this.OnErrorForeColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeErrorForeColor()
    {
      return this.IsErrorForeColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ErrorForeColor property is changed" )]
    public event EventHandler ErrorForeColorChanged;

    /// <summary>
    /// Specific event, then the general style change.
    /// </summary>
    protected virtual void OnErrorForeColorChanged( EventArgs e )
    {
      if( this.ErrorForeColorChanged != null )
        this.ErrorForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "ErrorForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlErrorForeColor
    {
      get
      {
        return new XmlColor( this.ErrorForeColor );
      }
      set
      {
        // Deserializing goes through ErrorForeColor, storing the value and raising events.
        this.ErrorForeColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlErrorForeColor()
    {
      return this.ShouldSerializeErrorForeColor();
    }

    #endregion ErrorForeColor

    #region SelectionBackColor

    /// <summary>
    /// Key for the stored selection background color.
    /// </summary>
    private static readonly object SelectionBackColorPropertyKey = new object();

    [XmlIgnore]
    public Color SelectionBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.SelectionBackColorPropertyKey ];

        return this.DefaultSelectionBackColor;
      }
      set
      {
        // An identical stored Color suppresses the store and events. A different representation of
        // the same ARGB does not.
        if( ( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.SelectionBackColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.SelectionBackColorPropertyKey ] = value;
        this.OnSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Empty fallback, not applied to grids.
    /// </summary>
    protected virtual Color DefaultSelectionBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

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
    /// Events only when something was removed.
    /// </summary>
    public void ResetSelectionBackColor()
    {
      if( this.Properties.Contains( GridStyle.SelectionBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.SelectionBackColorPropertyKey );
        this.OnSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeSelectionBackColor()
    {
      return this.IsSelectionBackColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectionBackColor property is changed" )]
    public event EventHandler SelectionBackColorChanged;

    /// <summary>
    /// Specific event, then OnStyleChanged.
    /// </summary>
    protected virtual void OnSelectionBackColorChanged( EventArgs e )
    {
      if( this.SelectionBackColorChanged != null )
        this.SelectionBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "SelectionBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlSelectionBackColor
    {
      get
      {
        return new XmlColor( this.SelectionBackColor );
      }
      set
      {
        // Deserialized values take the public setter path with its events.
        this.SelectionBackColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlSelectionBackColor()
    {
      return this.ShouldSerializeSelectionBackColor();
    }

    #endregion SelectionBackColor

    #region SelectionForeColor

    /// <summary>
    /// Key for the stored selection text color.
    /// </summary>
    private static readonly object SelectionForeColorPropertyKey = new object();

    [XmlIgnore]
    public Color SelectionForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.SelectionForeColorPropertyKey ];

        return this.DefaultSelectionForeColor;
      }
      set
      {
        // Early return only when the identical Color is already stored.
        if( ( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.SelectionForeColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.SelectionForeColorPropertyKey ] = value;
        this.OnSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Empty fallback for reads only.
    /// </summary>
    protected virtual Color DefaultSelectionForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    [XmlIgnore]
    [Browsable( false )]
    public bool IsSelectionForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey );
      }
    }

    public void ResetSelectionForeColor()
    {
      if( this.Properties.Contains( GridStyle.SelectionForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.SelectionForeColorPropertyKey );
        this.OnSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeSelectionForeColor()
    {
      return this.IsSelectionForeColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectionForeColor property is changed" )]
    public event EventHandler SelectionForeColorChanged;

    /// <summary>
    /// Specific event, then the general style change.
    /// </summary>
    protected virtual void OnSelectionForeColorChanged( EventArgs e )
    {
      if( this.SelectionForeColorChanged != null )
        this.SelectionForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "SelectionForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlSelectionForeColor
    {
      get
      {
        return new XmlColor( this.SelectionForeColor );
      }
      set
      {
        // XML input flows through the public setter.
        this.SelectionForeColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlSelectionForeColor()
    {
      return this.ShouldSerializeSelectionForeColor();
    }

    #endregion SelectionForeColor

    #region InactiveSelectionBackColor

    /// <summary>
    /// Key for the selection background color used when the grid is inactive.
    /// </summary>
    private static readonly object InactiveSelectionBackColorPropertyKey = new object();

    [XmlIgnore]
    public Color InactiveSelectionBackColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ];

        return this.DefaultInactiveSelectionBackColor;
      }
      set
      {
        // Identical stored Color returns early; otherwise the value is stored and events are
        // raised.
        if( ( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.InactiveSelectionBackColorPropertyKey ] = value;
        this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Empty fallback; Apply skips it unless assigned.
    /// </summary>
    protected virtual Color DefaultInactiveSelectionBackColor
    {
      get
      {
        return Color.Empty;
      }
    }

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
    /// Events only when a stored color was removed.
    /// </summary>
    public void ResetInactiveSelectionBackColor()
    {
      if( this.Properties.Contains( GridStyle.InactiveSelectionBackColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.InactiveSelectionBackColorPropertyKey );
        this.OnInactiveSelectionBackColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeInactiveSelectionBackColor()
    {
      return this.IsInactiveSelectionBackColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the InactiveSelectionBackColor property is changed" )]
    public event EventHandler InactiveSelectionBackColorChanged;

    /// <summary>
    /// Specific event, then OnStyleChanged.
    /// </summary>
    protected virtual void OnInactiveSelectionBackColorChanged( EventArgs e )
    {
      if( this.InactiveSelectionBackColorChanged != null )
        this.InactiveSelectionBackColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "InactiveSelectionBackColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlInactiveSelectionBackColor
    {
      get
      {
        return new XmlColor( this.InactiveSelectionBackColor );
      }
      set
      {
        // Deserialization path through the public setter.
        this.InactiveSelectionBackColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlInactiveSelectionBackColor()
    {
      return this.ShouldSerializeInactiveSelectionBackColor();
    }

    #endregion InactiveSelectionBackColor

    #region InactiveSelectionForeColor

    /// <summary>
    /// Key for the inactive selection text color.
    /// </summary>
    private static readonly object InactiveSelectionForeColorPropertyKey = new object();

    [XmlIgnore]
    public Color InactiveSelectionForeColor
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) )
          return ( Color )this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ];

        return this.DefaultInactiveSelectionForeColor;
      }
      set
      {
        // Same store-unless-identical rule as the other colors.
        if( ( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) )
            && ( ( Color )this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ] == value ) )
        {
          return;
        }

        this.Properties[ GridStyle.InactiveSelectionForeColorPropertyKey ] = value;
        this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Empty fallback for reads only.
    /// </summary>
    protected virtual Color DefaultInactiveSelectionForeColor
    {
      get
      {
        return Color.Empty;
      }
    }

    [XmlIgnore]
    [Browsable( false )]
    public bool IsInactiveSelectionForeColorDefined
    {
      get
      {
        return this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey );
      }
    }

    public void ResetInactiveSelectionForeColor()
    {
      if( this.Properties.Contains( GridStyle.InactiveSelectionForeColorPropertyKey ) )
      {
        this.Properties.Remove( GridStyle.InactiveSelectionForeColorPropertyKey );
        this.OnInactiveSelectionForeColorChanged( EventArgs.Empty );
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeInactiveSelectionForeColor()
    {
      return this.IsInactiveSelectionForeColorDefined;
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the InactiveSelectionForeColor property is changed" )]
    public event EventHandler InactiveSelectionForeColorChanged;

    /// <summary>
    /// Specific event, then the general style change.
    /// </summary>
    protected virtual void OnInactiveSelectionForeColorChanged( EventArgs e )
    {
      if( this.InactiveSelectionForeColorChanged != null )
        this.InactiveSelectionForeColorChanged( this, e );

      this.OnStyleChanged( e );
    }

    [XmlElement( "InactiveSelectionForeColor" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    public XmlColor XmlInactiveSelectionForeColor
    {
      get
      {
        return new XmlColor( this.InactiveSelectionForeColor );
      }
      set
      {
        // XML input goes through InactiveSelectionForeColor and raises its events.
        this.InactiveSelectionForeColor = value.ToColor();
      }
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool ShouldSerializeXmlInactiveSelectionForeColor()
    {
      return this.ShouldSerializeInactiveSelectionForeColor();
    }

    #endregion InactiveSelectionForeColor

    #region SelectionVisualStyle

    /// <summary>
    /// Key for a nested style object, not a plain value. The getter may fill this slot with a
    /// default instance.
    /// </summary>
    private static readonly object SelectionVisualStylePropertyKey = new object();

    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [Description( "The visual style of a selected row in the grid." )]
    public StatelessVisualGridElementStyle SelectionVisualStyle
    {
      get
      {
        // Once anything is stored, later reads return that same instance.
        if( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.SelectionVisualStylePropertyKey ];

        // With nothing stored, a new default is created and stored without raising events. A
        // caller who reads the property and edits the returned object keeps those edits, though
        // this class raises no event for them.
        StatelessVisualGridElementStyle defaultSelectionVisualStyle = this.DefaultSelectionVisualStyle;
        this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] = defaultSelectionVisualStyle;
        return defaultSelectionVisualStyle;
      }
      set
      {
        // Null is rejected outright; ResetSelectionVisualStyle is the way back to the default.
        if( value == null )
          throw new ArgumentNullException( "value", "SelectionVisualStyle cannot be null." );

        // A value equal to a fresh default resets instead of storing. For example, assigning a new
        // StatelessVisualGridElementStyle removes a customised entry and raises the events. If the
        // stored style already equals the default, nothing happens.
        if( value.Equals( this.DefaultSelectionVisualStyle ) )
        {
          this.ResetSelectionVisualStyle();
          return;
        }

        // Equals decides sameness, so an equal but distinct instance is not stored and raises no
        // event.
        if( ( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] )))
        {
          return;
        }

        // Stores the caller's instance itself, so later edits to that object through the caller's
        // reference show up here.
        this.Properties[ GridStyle.SelectionVisualStylePropertyKey ] = value;
        this.OnSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Builds a new instance on every read. Comparisons against it therefore depend on Equals, not
    /// on reference identity.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultSelectionVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// Cannot use key presence like the plain properties, because merely reading
    /// SelectionVisualStyle stores a default. It is true only when the stored style differs from
    /// the default.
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
    /// Removes the entry only when it differs from the default. A stored default left by the getter
    /// stays in place and raises no events.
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
    /// Contains is tested first, so the getter call that follows always reads the stored instance
    /// and never creates one.
    /// </summary>
    private bool ShouldSerializeSelectionVisualStyle()
    {
      return ( ( this.Properties.Contains( GridStyle.SelectionVisualStylePropertyKey ) )
          && ( !this.SelectionVisualStyle.Equals( this.DefaultSelectionVisualStyle ) ) );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the SelectionVisualStyle property is changed." )]
    public event EventHandler SelectionVisualStyleChanged;

    /// <summary>
    /// Specific event, then OnStyleChanged.
    /// </summary>
    protected virtual void OnSelectionVisualStyleChanged( EventArgs e )
    {
      if( this.SelectionVisualStyleChanged != null )
        this.SelectionVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }
    #endregion SelectionVisualStyle

    #region InactiveSelectionVisualStyle

    /// <summary>
    /// Key for the nested style used for inactive selected rows. It follows the same lazy-default
    /// rules as SelectionVisualStyle.
    /// </summary>
    private static readonly object InactiveSelectionVisualStylePropertyKey = new object();

    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [Description( "The visual style of an inactive selected row in the grid." )]
    public StatelessVisualGridElementStyle InactiveSelectionVisualStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ];

        // First read with nothing stored creates and stores a default silently, so edits to the
        // returned object persist.
        StatelessVisualGridElementStyle defaultInactiveSelectionVisualStyle = this.DefaultInactiveSelectionVisualStyle;
        this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] = defaultInactiveSelectionVisualStyle;
        return defaultInactiveSelectionVisualStyle;
      }
      set
      {
        // Null throws; use ResetInactiveSelectionVisualStyle to return to the default.
        if( value == null )
          throw new ArgumentNullException( "value", "InactiveSelectionVisualStyle cannot be null." );

        // Assigning something equal to the default resets rather than stores.
        if( value.Equals( this.DefaultInactiveSelectionVisualStyle ) )
        {
          this.ResetInactiveSelectionVisualStyle();
          return;
        }

        // An equal stored style makes the assignment a no-op with no events.
        if( ( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] ) ) )
        {
          return;
        }

        this.Properties[ GridStyle.InactiveSelectionVisualStylePropertyKey ] = value;
        this.OnInactiveSelectionVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// New instance per read; the comparisons rely on Equals.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultInactiveSelectionVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// Defined means "stored and different from the default", not just "stored".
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
    /// Removes and notifies only when the stored style differs from the default.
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
    /// Checks Contains before reading, so the getter never creates an instance here.
    /// </summary>
    private bool ShouldSerializeInactiveSelectionVisualStyle()
    {
      return ( ( this.Properties.Contains( GridStyle.InactiveSelectionVisualStylePropertyKey ) )
          && ( !this.InactiveSelectionVisualStyle.Equals( this.DefaultInactiveSelectionVisualStyle ) ) );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the InactiveSelectionVisualStyle property is changed." )]
    public event EventHandler InactiveSelectionVisualStyleChanged;

    /// <summary>
    /// Specific event, then the general style change.
    /// </summary>
    protected virtual void OnInactiveSelectionVisualStyleChanged( EventArgs e )
    {
      if( this.InactiveSelectionVisualStyleChanged != null )
        this.InactiveSelectionVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }
    #endregion InactiveSelectionVisualStyle

    #region ErrorVisualStyle

    /// <summary>
    /// Key for the nested style used for rows whose cells hold errors. It uses the same
    /// lazy-default rules as the other two visual styles.
    /// </summary>
    private static readonly object ErrorVisualStylePropertyKey = new object();

    [ApplyToDesigner( true )]
    [Category( "Appearance" )]
    [Description( "The visual style of a row that contains a cell that contains an error in the grid." )]
    public StatelessVisualGridElementStyle ErrorVisualStyle
    {
      get
      {
        if( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey ) )
          return ( StatelessVisualGridElementStyle )this.Properties[ GridStyle.ErrorVisualStylePropertyKey ];

        // Stores a freshly created default on first read, with no events.
        StatelessVisualGridElementStyle defaultErrorVisualStyle = this.DefaultErrorVisualStyle;
        this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] = defaultErrorVisualStyle;
        return defaultErrorVisualStyle;
      }
      set
      {
        // Null throws; use ResetErrorVisualStyle to return to the default.
        if( value == null )
          throw new ArgumentNullException( "value", "ErrorVisualStyle cannot be null." );

        // Equal-to-default values reset instead of being stored.
        if( value.Equals( this.DefaultErrorVisualStyle ) )
        {
          this.ResetErrorVisualStyle();
          return;
        }

        // An equal stored style suppresses the store and events.
        if( ( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey ) )
            && ( value.Equals( this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] ) ) )
        {
          return;
        }

        this.Properties[ GridStyle.ErrorVisualStylePropertyKey ] = value;
        this.OnErrorVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// New instance per read; the comparisons rely on Equals.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultErrorVisualStyle
    {
      get
      {
        return new StatelessVisualGridElementStyle();
      }
    }

    /// <summary>
    /// True only when the stored style differs from the default.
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
    /// Removes and notifies only when the stored style differs from the default.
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
    /// Contains comes first, so ErrorVisualStyle here returns the stored instance without creating
    /// one.
    /// </summary>
    private bool ShouldSerializeErrorVisualStyle()
    {
      return ( ( this.Properties.Contains( GridStyle.ErrorVisualStylePropertyKey ) ) && 
          ( !this.ErrorVisualStyle.Equals( this.DefaultErrorVisualStyle ) ) );
    }

    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ErrorVisualStyle property is changed." )]
    public event EventHandler ErrorVisualStyleChanged;

    /// <summary>
    /// Specific event, then OnStyleChanged.
    /// </summary>
    protected virtual void OnErrorVisualStyleChanged( EventArgs e )
    {
      if( this.ErrorVisualStyleChanged != null )
        this.ErrorVisualStyleChanged( this, e );

      this.OnStyleChanged( e );
    }
    #endregion ErrorVisualStyle

    #endregion Properties

    /// <summary>
    /// Applies the inherited settings first, then BorderStyle on the control itself, then the
    /// remaining settings to the root grid. Undefined values are never written, so the control
    /// keeps its own.
    /// </summary>
    public override void Apply( GridControl grid )
    {
      base.Apply( grid );

      // BorderStyle
      if( this.IsBorderStyleDefined )
        grid.BorderStyle = this.BorderStyle;

      // Border style belongs to the control, while the selection, error, line and focus settings
      // are copied by the element overload onto the root grid.
      this.Apply( grid.RootGrid );
    }

    public override void Apply( GridElement element )
    {
      // Base settings go to every element; the settings below reach only grid elements.
      base.Apply( element );

      // Elements that are not a DetailGrid receive only the base settings.
      DetailGrid detailGrid = element as DetailGrid;

      // Each color is copied only if defined. Each visual style is copied only if it differs from
      // the default, and the grid receives its own Clone() rather than the instance held by this
      // style.
      if( detailGrid != null )
      {
        // SelectionForeColor
        if( this.IsSelectionForeColorDefined )
          detailGrid.SelectionForeColor = this.SelectionForeColor;

        // SelectionBackColor
        if( this.IsSelectionBackColorDefined )
          detailGrid.SelectionBackColor = this.SelectionBackColor;

        // ErrorBackColor
        if( this.IsErrorBackColorDefined )
          detailGrid.ErrorBackColor = this.ErrorBackColor;

        // ErrorForeColor
        if( this.IsErrorForeColorDefined )
          detailGrid.ErrorForeColor = this.ErrorForeColor;

        // InactiveSelectionForeColor
        if( this.IsInactiveSelectionForeColorDefined )
          detailGrid.InactiveSelectionForeColor = this.InactiveSelectionForeColor;

        // InactiveSelectionBackColor
        if( this.IsInactiveSelectionBackColorDefined )
          detailGrid.InactiveSelectionBackColor = this.InactiveSelectionBackColor;

        // SelectionVisualStyle
        if (this.IsSelectionVisualStyleDefined)
          detailGrid.SelectionVisualStyle = (StatelessVisualGridElementStyle)this.SelectionVisualStyle.Clone();

        // InactiveSelectionVisualStyle
        if (this.IsInactiveSelectionVisualStyleDefined)
          detailGrid.InactiveSelectionVisualStyle = (StatelessVisualGridElementStyle)this.InactiveSelectionVisualStyle.Clone();

        // ErrorVisualStyle
        if (this.IsErrorVisualStyleDefined)
          detailGrid.ErrorVisualStyle = (StatelessVisualGridElementStyle)this.ErrorVisualStyle.Clone();

        // This check sits inside the DetailGrid branch, so line color, line style, clipping and
        // focus rectangle are applied only to an element that is also a DetailGrid.
        MasterGrid masterGrid = element as MasterGrid;

        if( masterGrid != null )
        {
          // GridLineColor
          if( this.IsGridLineColorDefined )
            masterGrid.GridLineColor = this.GridLineColor;

          // GridLineStyle
          if( this.IsGridLineStyleDefined )
            masterGrid.GridLineStyle = this.GridLineStyle;

          // ClipCurrentCellSelection
          if( this.IsClipCurrentCellSelectionDefined )
            masterGrid.ClipCurrentCellSelection = this.ClipCurrentCellSelection;

          // ShowFocusRectangle
          if( this.IsShowFocusRectangleDefined )
            masterGrid.ShowFocusRectangle = this.ShowFocusRectangle;
        }
      }
    }

    /// <summary>
    /// Builds the copy through the protected copy constructor, keeping the runtime type as
    /// GridStyle.
    /// </summary>
    public override object Clone()
    {
      return new GridStyle( this );
    }

    /// <summary>
    /// Copies nothing itself; any copying of the stored values happens in the base constructor.
    /// </summary>
    protected GridStyle( GridStyle gridStyle )
      : base( gridStyle )
    {
    }

    /// <summary>
    /// Reads entry colorIndex from the four-bytes-per-entry table and builds a Color from it. For
    /// example, colorIndex 2 reads bytes 8, 9, 10 and 11.
    /// </summary>
    internal Color GetColorPattern( int colorIndex )
    {
      // The valid range is computed from the table length. With 128 bytes that gives 32 entries,
      // so indices 0 through 31 are accepted and anything else throws ArgumentOutOfRangeException.
      if( colorIndex < 0 || colorIndex >= m_styleColorPatterns.Length / 4 )
      {
        throw new ArgumentOutOfRangeException( "colorIndex", colorIndex, "The color index must be between 0 and " +
            ( m_styleColorPatterns.Length / 4 ).ToString( System.Globalization.CultureInfo.InvariantCulture ) );
      }

      // Bytes are passed in table order as alpha, red, green and blue. Each byte is at most 255,
      // so every component is within the range Color.FromArgb accepts.
      return Color.FromArgb( ( int )m_styleColorPatterns[ colorIndex * 4 ],
          ( int )m_styleColorPatterns[ colorIndex * 4 + 1 ],
          ( int )m_styleColorPatterns[ colorIndex * 4 + 2 ],
          ( int )m_styleColorPatterns[ colorIndex * 4 + 3 ] );
    }

    #region Style color patterns

    /// <summary>
    /// Static table shared by all instances, read only by GetColorPattern. Adding a row of four
    /// bytes extends the accepted index range by one, because the bound is derived from Length / 4.
    /// </summary>
    private static byte[] m_styleColorPatterns =
      new byte[]
         {
            219, 135,  59, 141, // Color 0
             91, 254, 123, 169, // Color 1
             36, 204, 141,  59, // Color 2
            141, 107, 254, 121, // Color 3
            154,  77, 250, 136, // Color 4
             14, 255,  95, 248, // Color 5
             67, 153,  54, 241, // Color 6
            134, 124, 249,  86, // Color 7
            244,  72, 221,  36, // Color 8
            204, 139,  59, 255, // Color 9
             81, 204,  79, 160, // Color 10
             77, 244, 138, 124, // Color 11
            253, 109, 253,  73, // Color 12
            221,  60, 201, 255, // Color 13
              8, 245, 105, 143, // Color 14
            117, 152,  10, 200, // Color 15
            187, 124, 212,  92, // Color 16
            244, 121, 221,  51, // Color 17
            204, 128,  59, 248, // Color 18
             94, 204, 120, 154, // Color 19
            115, 143, 164,   8, // Color 20
            141,  85, 250,  61, // Color 21
            248,  60, 255, 148, // Color 22
             14, 246,  87, 247, // Color 23
             73, 221, 117, 202, // Color 24
            196, 124, 191,  30, // Color 25
            191,  15, 221, 114, // Color 26
            143, 183,  57, 202, // Color 27
            105, 203,  61, 136, // Color 28
             60, 201, 139,  21, // Color 29
            206,  92, 200,  61, // Color 30
            134,  51, 202, 193  // Color 31
         };
    #endregion Style color patterns
  }
}
